using System;
using System.Windows.Forms;
using System.Drawing;

namespace Velledex.EA.WinUIControls
{
    public class BackComboBox : ComboBox
    {
        #region Construction
        public BackComboBox()
        {
            // Without owner-draw mode OnDrawItem is never called and the list draws itself.
            DrawMode = DrawMode.OwnerDrawFixed;
        }
        #endregion

        #region Implementation of ComboBox
        /// <summary>
        /// Index is -1 when there is no entry to draw; the background is still painted but no text
        /// is drawn.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            //Create Brush
            SolidBrush sb;
            //If it's the selected item, do the default
            if (e.Index == SelectedIndex)
            {
                e.DrawBackground();
                sb = new SolidBrush(e.ForeColor);
            }
            //Otherwise draw my way
            else
            {
                //Create Brush
                sb = new SolidBrush(BackColor);
                e.Graphics.FillRectangle(sb, e.Bounds);
                // Dispose the fill brush before reusing the variable, or its GDI handle is never
                // released.
                sb.Dispose();
                //Create Brush
                sb = new SolidBrush(ForeColor);
            }
            //Make sure the item is there
            if (e.Index >= 0)
                //Draw
                e.Graphics.DrawString(GetItemText(Items[e.Index]), e.Font, sb, e.Bounds);
            //Clear the brush
            sb.Dispose();
        }

        #endregion
    }
}
