using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velledex.EA.WinUIForms;

namespace EA.Tests.WinUIForms
{
    /// <summary>
    /// What the window tests read of the program's forms: their fields, buttons and tree nodes, and the program's texts.
    /// </summary>
    internal static class Ui
    {
        /// <summary>
        /// The named field of the object, declared by its class or a base class.
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        internal static object Field(object owner, string name)
        {
            return Field<object>(owner, name);
        }

        /// <summary>
        /// A text of the program's resources (Velledex.EA.WinUIForms Properties.Resources).
        /// </summary>
        internal static string Resource(string name)
        {
            return (string)typeof(MainFrame).Assembly.GetType("Velledex.EA.WinUIForms.Properties.Resources")
                .GetProperty(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// The nodes of the tree, each followed by its children.
        /// </summary>
        internal static IEnumerable<TreeNode> Nodes(TreeNodeCollection nodes)
        {
            return nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Nodes(n.Nodes)));
        }

        /// <summary>
        /// The buttons on the control and on the controls in it.
        /// </summary>
        internal static IEnumerable<Button> Buttons(Control control)
        {
            return control.Controls.OfType<Button>().Concat(control.Controls.Cast<Control>().SelectMany(Buttons));
        }
        /// <summary>
        /// Starts a timer that answers the device search dialog of type <typeparamref name="T"/> as a user does: a
        /// search on COM1 at polling address 0, then the device found selected (handed to <paramref name="found"/>) and
        /// the dialog's download button (Receive, or Send) clicked. The caller disposes it when its steps are done.
        /// </summary>
        internal static Timer SearchAndChoose<T>(Action<TreeNode> found = null) where T : SearchDevice
        {
            bool searched = false, chosen = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                Button search = dialog == null ? null : Field<Button>(dialog, "SearchButtn");
                if (search == null || !search.Enabled || search.Text != "Search" || chosen)
                {
                    return;
                }
                if (!searched)
                {
                    searched = true;
                    Field<ComboBox>(dialog, "COMPortComboBox").SelectedItem = "COM1";
                    Field<ComboBox>(dialog, "comboBoxAddress").SelectedItem = "0";
                    dialog.BeginInvoke((Action)search.PerformClick);
                }
                else
                {
                    chosen = true;
                    var devices = Field<TreeView>(dialog, "treeView1");
                    devices.SelectedNode = devices.Nodes[0].Nodes[0];
                    found?.Invoke(devices.SelectedNode);
                    dialog.BeginInvoke((Action)Field<Button>(dialog, "downloadButton").PerformClick);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
