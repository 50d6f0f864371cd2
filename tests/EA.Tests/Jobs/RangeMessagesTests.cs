using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EA.Tests.WinUIForms;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.Jobs
{
    /// <summary>
    /// The operating-range messages: a value out of its range on the fluid selection page gets the program's
    /// message, formatted by the page, for the check the range logic made.
    /// </summary>
    [Collection("Main window")]
    public class RangeMessagesTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public RangeMessagesTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private static object Flow(string step, params object[] args)
        {
            try
            {
                return typeof(FlowTests).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        private static void Type(TextEdit edit, string text)
        {
            edit.Focus();
            typeof(Control).GetMethod("OnPreviewKeyDown", Internal).Invoke(edit, new object[] { new PreviewKeyDownEventArgs(Keys.D1) });
            edit.Text = text;
            edit.FindForm().SelectNextControl(edit, true, true, true, true);
        }

        /// <summary>
        /// The fluid at the nominal pressure and 70 deg F, then the value typed in its field: refused with the program's
        /// range message in a dialog and on the field, and Next stays off.
        /// </summary>
        private void Refused(string fluid, string pressure, Func<FluidSelectionPageCtrl, TextEdit> field, string value)
        {
            w.Run(() =>
            {
                var page = (FluidSelectionPageCtrl)Flow("ChooseFluid", w.MainFrame, fluid, pressure, "70", null, null);
                TextEdit edit = field(page);
                Assert.Equal(Resource("ErrMessage1"), Dialogs.Answer("OK", () => Type(edit, value)));
                Assert.Equal(Resource("ErrMessage18"), edit.ErrorText);
                Assert.False(page.nextBtn.Enabled);
            });
        }

        /// <summary>
        /// A nominal pressure of air beyond 0.5 to 6170 psia (the database gas block), then a density of the ideal gas
        /// beyond the band its pressure, temperature and compressibility give (the ideal gas block): each is refused
        /// with the program's range message, in a dialog and on the field.
        /// </summary>
        [Fact]
        public void AValueOutOfItsRangeGetsTheProgramsMessage()
        {
            Refused("Air", "100", page => Field<TextEdit>(page.OpCondCurrentBlock, "pressNomEdit"), "7000");
            w.Reset();
            Refused("Ideal Gas", "30", page => page.idealGasBlock.refIdealGasParameter, "5");
        }

        /// <summary>
        /// Water at 932 deg F (500 C, past 690), then methane at 2000 deg F (past 1562) and at -220 deg F, liquid at
        /// 100 psia: the water and database gas checks' own names for their messages get the page's texts.
        /// </summary>
        [Fact]
        public void WaterAndMethaneOutOfTheirRangesGetTheProgramsMessages()
        {
            Refused("Water", "100", page => Field<TextEdit>(page.OpCondCurrentBlock, "tempNomEdit"), "932");
            w.Reset();
            w.Run(() =>
            {
                var page = (FluidSelectionPageCtrl)Flow("ChooseFluid", w.MainFrame, "Methane", "100", "70", null, null);
                TextEdit pressure = Field<TextEdit>(page.OpCondCurrentBlock, "pressNomEdit");
                TextEdit temperature = Field<TextEdit>(page.OpCondCurrentBlock, "tempNomEdit");
                Assert.Equal(Resource("ErrMessage7"), Dialogs.Answer("OK", () => Type(temperature, "2000")));
                Assert.Equal(Resource("ErrMessage18"), temperature.ErrorText);
                Assert.Equal(Resource("ErrMessage30"), Dialogs.Answer("OK", () => Type(temperature, "-220")));
                Assert.Equal(Resource("ErrMessage18"), pressure.ErrorText);
                Assert.False(page.nextBtn.Enabled);
            });
        }
    }
}
