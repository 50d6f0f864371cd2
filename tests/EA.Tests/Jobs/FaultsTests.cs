using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EA.Tests.WinUIForms;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// Faults found on the jobs' paths: File > Exit after File > New drops a configured liquid.
    /// </summary>
    [Collection("Main window")]
    public class FaultsTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public FaultsTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private ToolStripMenuItem Item(string menu, string caption)
        {
            return w.MainFrame.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == caption);
        }

        /// <summary>
        /// A liquid's operating condition block stays the fluid page's block, hidden, after File > New; closing the
        /// window (Mono validates every control then) must not fit curves for the fluid that New cleared.
        /// </summary>
        [Fact]
        public void ExitAfterNewFromALiquidClosesTheWindow()
        {
            w.Run(() =>
            {
                MainFrame main = w.MainFrame;
                Field<UnitsPageCtrl>(main, "unitsPageCtrl").nextBtn.PerformClick();
                var page = Field<FluidSelectionPageCtrl>(main, "fluidSelectionPageCtrl");
                page.fluidTree.Focus();
                page.fluidTree.SelectedNode = Nodes(page.fluidTree.Nodes).First(n => n.Nodes.Count == 0 && n.Text == "Ethanol");
                Assert.Equal("AllFluidsOpCondBlock", page.OpCondCurrentBlock.GetType().Name);
                Dialogs.Answer("OK", () => Item("&File", "&New").PerformClick());
                Assert.False(page.OpCondCurrentBlock.Visible);

                bool closed = false;
                FormClosedEventHandler onClosed = (s, e) => closed = true;
                main.FormClosed += onClosed;
                try
                {
                    Dialogs.Answer("OK", () => Item("&File", "E&xit").PerformClick());
                }
                finally
                {
                    main.FormClosed -= onClosed;
                    // The next test's window is the program started again.
                    Program.DynVarExit.Reset();
                }
                Assert.True(closed);
            });
        }
    }
}
