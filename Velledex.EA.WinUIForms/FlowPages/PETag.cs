/*
 * Identifies a primary element by category, type and id, and carries its screen name and the
 * standards it is the default for. The controller stores one in each tree node's Tag and compares
 * it with the current primary element.
 */
namespace Velledex.EA.WinUIForms.FlowPages
{
    using System;
    class PETag : IEquatable<PETag>
    {
        /// <summary>
        /// Short form for key-only comparisons. It has an empty screen and no defaults, so
        /// IsDefaultFor returns true for any standard.
        /// </summary>
        public PETag(int category, int type, int id)
            : this(category, type, id, "", new string[] { })
        { }
        public PETag(int category, int type, int id, string screen, string[] defaults)
        {
            Category = category;
            Type = type;
            Id = id;
            Screen = screen;
            Defaults = defaults;
        }
        public int Id;
        public int Category;
        public int Type;
        public string Screen;
        public string[] Defaults;
        public bool IsEmpty
        {
            // True when any key part is zero. For example, (1, 0, 5) is empty.
            get { return ((Id == 0) || (Category == 0) || (Type == 0)); }
        }
        public bool IsDefaultFor(string standard)
        {
            // An empty array counts as default for every standard.
            if (Defaults.Length == 0)
            {
                return true;
            }
            foreach (string stand in Defaults)
            {
                if (stand == standard)
                {
                    return true;
                }
            }
            return false;
        }
        #region IEquatable<PETag> Members

        public bool Equals(PETag other)
        {
            // Screen and Defaults are ignored, so a node tag and a tag built from state match on
            // the three keys alone.
            return ((Id == other.Id) && (Category == other.Category) && (Type == other.Type));
        }

        #endregion IEquatable<PETag> Members
    }
}
