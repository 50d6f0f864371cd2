/*
 * Marks a DevExpress control by painting its background yellow, and clears the mark with the light
 * gray 248, 248, 248; only Appearance.BackColor is changed.
 */
using System.Drawing;

using DevExpress.XtraEditors;

namespace Velledex.EA.WinUIForms.DevicePages
{
    internal static class ControlHighliter
    {
        internal static void HighlightButton(BaseStyleControl control)
        {
            control.Appearance.BackColor = Color.Yellow;
        }

        internal static void UnHighlightButton(BaseButton button)
        {
            ((BaseStyleControl)button).Appearance.BackColor = Color.FromArgb(248, 248, 248);
        }
    }
}
