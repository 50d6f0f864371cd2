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
        /// A text of the program's resources (006 Properties.Resources).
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
    }
}
