/*
 * Defines an immutable holder nested in the page control that pairs a description with a value, a
 * format string and a group flag; the shorter constructors chain to the four-argument one, which
 * sets every field once.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraTreeList;

namespace Velledex.EA.WinUIForms.FlowPages
{
    public partial class SaveSendPageCtrl : DevExpress.XtraEditors.XtraUserControl
    {
        private class TestValue
        {
            public readonly string Description;
            public readonly object Value;
            public readonly string Format;
            public readonly bool Group;
            /// <summary>
            /// Without a format argument, the format defaults to a single space rather than an
            /// empty string or null, and the group flag defaults to false.
            /// </summary>
            public TestValue(string desc, object val) : this(desc, val, " ", false) { }
            public TestValue(string desc, object val, string format) : this(desc, val, format, false) { }
            public TestValue(string desc, object val, string format, bool group) {
                Description = desc;
                Value = val;
                Format = format;
                Group = group;
            }
        }
    }
}
