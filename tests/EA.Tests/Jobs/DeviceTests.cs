using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EA.Tests.WinUIForms;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The device search through the main window's File > Connect: SelectDevice lists the serial ports as
    /// COMn (SvcLogic DeviceHart3051Smv.EnumComPorts), and its Search goes SvcLogic -> Smv3051HartDeviceLogic -> Hart3051
    /// -> HartModem -> HartDriver -> the transmitter stand-in. The HART modem is a serial device: the search opens
    /// the port it is given first, so these tests need a serial port on the machine (COM1, the first one).
    /// </summary>
    [Collection("Main window")]
    public class DeviceTests
    {
        private readonly MainWindowFixture w;

        public DeviceTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        /// <summary>
        /// File > Connect; in the select device dialog, a search on COM1 at the polling address; then Offline.
        /// Returns the device nodes that the search put in the dialog's tree.
        /// </summary>
        private TreeNode[] Search(string address)
        {
            TreeNode[] found = null;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                SelectDevice dialog = Application.OpenForms.OfType<SelectDevice>().FirstOrDefault(f => f.Visible);
                Button search = dialog == null ? null : Field<Button>(dialog, "SearchButtn");
                if (dialog == null || !search.Enabled)
                {
                    return;
                }
                if (found == null && search.Text == "Search")
                {
                    found = new TreeNode[0];
                    Field<ComboBox>(dialog, "COMPortComboBox").SelectedItem = "COM1";
                    Field<ComboBox>(dialog, "comboBoxAddress").SelectedItem = address;
                    search.PerformClick();
                }
                else if (search.Text == "Search")
                {
                    timer.Stop();
                    found = Field<TreeView>(dialog, "treeView1").Nodes[0].Nodes.Cast<TreeNode>().ToArray();
                    ((Button)typeof(SelectDevice).GetField("OfflineButtn", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).PerformClick();
                }
            };
            timer.Start();
            try
            {
                var file = w.MainFrame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "&File");
                // No device found: the search says so in a message box.
                Dialogs.Answer("OK", () => file.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Connec&t").PerformClick());
            }
            finally
            {
                timer.Dispose();
            }
            return found;
        }

        [Fact]
        public void TheSearchFindsTheTransmitterAtItsPollingAddress()
        {
            w.Run(() =>
            {
                TreeNode[] found = Search("0");

                // The 3051SMV (device type 73 of the expected manufacturer), which Receive accepts.
                object[] tag = (object[])Assert.Single(found).Tag;
                Assert.Equal(new object[] { 0, 73, (int)ManufacturerCode.Pelvato }, new[] { tag[0], tag[2], tag[3] });
                Assert.StartsWith("SMV", (string)tag[1]);
                Assert.False(Device3051SMV.Instance.IsOnline);
            });
        }

        [Fact]
        public void NoDeviceAnswersAtAnotherPollingAddress()
        {
            w.Run(() => Assert.Empty(Search("5")));
        }
    }
}
