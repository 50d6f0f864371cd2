/*
 * Binds an EATextEdit on a shown form to the nullable double of a small source object, displayed
 * with the format "0.000", and checks three things. The first is that text committed by DoValidate
 * reaches the source. The second is that a change cancelled in EditValueChanging is rolled back.
 * The third is that a Validating handler which cancels leaves the source unchanged and shows its
 * error text. The TextBox is where focus goes so the edit leaves editing and shows its formatted
 * text.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using Velledex.EA.WinUIControls;
using Xunit;

namespace EA.Tests.WinUIControls
{
    /// <summary>
    /// The pages' input fields are EATextEdits bound on "EditValue" to a nullable double of the
    /// configuration, shown in a display format and committed by DoValidate (the stand-in of stubs/DevExpress
    /// underneath). A window needs an X display (build.sh runs the tests under xvfb-run).
    /// </summary>
    public class EATextEditTests : IDisposable
    {
        private readonly Form form = new Form();
        private readonly EATextEdit edit = new EATextEdit();
        private readonly Source source = new Source { Value = 14.696 };

        public EATextEditTests()
        {
            edit.Properties.DisplayFormat.FormatType = FormatType.Custom;
            edit.Properties.DisplayFormat.FormatString = "0.000";
            form.Controls.Add(edit);
            form.Controls.Add(new TextBox());
            // Formatting is enabled, and the BindingSource has an empty data member, so it binds
            // to the Source object itself.
            edit.DataBindings.Add("EditValue", new BindingSource(source, string.Empty), "Value", true);
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void TypedValueIsValidatedIntoTheSourceAndShownFormatted()
        {
            // The initial value already has three decimals, so the display format leaves it as
            // "14.696".
            Assert.Equal("14.696", edit.Text);
            edit.Focus();
            edit.Text = "20.5";
            Assert.True(edit.IsModified);
            Assert.Equal(14.696, (double)edit.OldEditValue);

            Assert.True(edit.DoValidate());

            Assert.Equal(20.5, source.Value);
            Assert.False(edit.IsModified);
            // A commit makes the committed value the new OldEditValue.
            Assert.Equal("20.5", edit.OldEditValue.ToString());
            form.Controls[1].Focus();
            // Once focus moves away the display format applies, so 20.5 shows as "20.500".
            Assert.Equal("20.500", edit.Text);
        }

        [Fact]
        public void CancelledChangeKeepsTheTextAndValue()
        {
            // Any text that does not parse as a double, such as "20x", cancels the change, so the
            // text and value revert.
            edit.EditValueChanging += (sender, e) => e.Cancel = !double.TryParse(e.NewValue.ToString(), out _);
            edit.Focus();
            edit.Text = "20x";

            Assert.Equal("14.696", edit.Text);
            Assert.Equal(14.696, (double)edit.EditValue);
        }

        [Fact]
        public void ValidatingErrorKeepsTheSourceAndShowsTheErrorText()
        {
            edit.Validating += (sender, e) =>
            {
                double value;
                if (!double.TryParse(edit.Text, out value))
                {
                    edit.ErrorText = "Invalid characters";
                    e.Cancel = true;
                }
            };
            edit.Focus();
            edit.Text = "abc";

            // DoValidate returns false when Validating cancels; the typed text stays modified and
            // nothing reaches the source.
            Assert.False(edit.DoValidate());

            Assert.Equal("Invalid characters", edit.ErrorText);
            Assert.Equal(14.696, source.Value);
            Assert.True(edit.IsModified);
        }

        private class Source
        {
            public double? Value { get; set; }
        }
    }
}
