/*
 * Pairs a tag string with a list of screen name strings, both readable and replaceable.
 */
using System;
using System.Collections.Generic;
namespace Velledex.EA.WinUIForms
{
    class GuiSubgroup
    {
        String tag;
        public String Tag
        {
          get { return tag; }
          set { this.tag = value; }
        }

        /// <summary>
        /// Starts empty, so Screens is never null unless the setter is given null.
        /// </summary>
        List<String> screens = new List<String>();

        public List<String> Screens
        {
            get { return screens; }
            set { this.screens = value; }
        }
    }
}
