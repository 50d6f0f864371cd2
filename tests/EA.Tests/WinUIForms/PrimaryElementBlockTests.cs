using System;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Velledex.Common.Calc;
using Velledex.EA.Entities;
using Velledex.EA.WinUIForms;
using Xunit;
using static EA.Tests.WinUIForms.Ui;

namespace EA.Tests.WinUIForms
{
    /// <summary>
    /// The primary element step: an element picked in the page's tree (ASME MFC-3M-2004 orifice, flange taps,
    /// whose limits the flow repository holds: beta 0.05 to 0.8, warnings below 0.1 and above 0.75) is shown in its
    /// block, and the block refuses an empty or out-of-range field and a beta ratio outside the element's limits.
    /// </summary>
    [Collection("Main window")]
    public class PrimaryElementBlockTests
    {
        private const BindingFlags Internal = BindingFlags.NonPublic | BindingFlags.Instance;

        private readonly MainWindowFixture w;

        public PrimaryElementBlockTests(MainWindowFixture w)
        {
            this.w = w;
            w.Reset();
        }

        private static object Tag(object tag, string field)
        {
            return tag.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tag);
        }

        /// <summary>
        /// The node of the page's element tree with the given category, type and id (PETag).
        /// </summary>
        private static TreeNode Find(TreeNodeCollection nodes, int category, int type, int id)
        {
            foreach (TreeNode node in nodes)
            {
                object tag = node.Tag;
                if (tag != null && Equals(Tag(tag, "Category"), category) && Equals(Tag(tag, "Type"), type) && Equals(Tag(tag, "Id"), id))
                {
                    return node;
                }
                TreeNode found = Find(node.Nodes, category, type, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// The main window with the orifice picked on the primary element page.
        /// </summary>
        private BlockBase PickOrifice(out MainFrame mainFrame)
        {
            mainFrame = w.MainFrame;
            var page = (PrimaryElementPageCtrl)typeof(MainFrame).GetField("primaryElementPageCtrl", Internal).GetValue(mainFrame);
            page.CreateControl();
            Assert.NotEqual(IntPtr.Zero, page.primaryElementTree.Handle);
            // A click focuses the tree and marks the configuration changed, so that File > New clears the page; this
            // selection does not, and starts from none.
            page.primaryElementTree.SelectedNode = null;
            page.primaryElementTree.SelectedNode = Find(page.primaryElementTree.Nodes, 2, 1, 1);
            Assert.Equal(0.8, mainFrame.State.PrimaryElement.BetaMaximumError);
            return page.blockGeneric;
        }

        private static TextEdit Field(BlockBase block, string group, string field)
        {
            object groupType = typeof(BlockBase).GetField(group, Internal).GetValue(block);
            return (TextEdit)groupType.GetType().GetField(field).GetValue(groupType);
        }

        [Fact]
        public void EmptyOrOutOfRangeMeterTubeDiameterIsRefused()
        {
            w.Run(() =>
            {
                MainFrame mainFrame;
                BlockBase block = PickOrifice(out mainFrame);
                TextEdit tube = Field(block, "std_GroupType3", "tbMTDiameter");

                tube.Text = string.Empty;
                Assert.False(block.ValidateMeterTubeDiameter(tube, BlockBase.ValidationMode.OnlyErrorsCheck, false));
                Assert.Equal(Resource("ErrMessage5"), tube.ErrorText);

                // The smallest tube is 0.1 inch, in the user's length unit.
                tube.Text = Units.ConvertFromInt("Length", 0.05).ToString(CultureInfo.CurrentCulture);
                Assert.False(block.ValidateMeterTubeDiameter(tube, BlockBase.ValidationMode.OnlyErrorsCheck, false));
                Assert.NotEmpty(tube.ErrorText);

                tube.Text = Units.ConvertFromInt("Length", 4).ToString(CultureInfo.CurrentCulture);
                Assert.True(block.ValidateMeterTubeDiameter(tube, BlockBase.ValidationMode.OnlyErrorsCheck, false));
                Assert.Empty(tube.ErrorText);
            });
        }

        [Fact]
        public void BetaRatioOutsideTheElementsLimitsKeepsThePage()
        {
            w.Run(() =>
            {
                MainFrame mainFrame;
                BlockBase block = PickOrifice(out mainFrame);
                var pe = mainFrame.State.PrimaryElement;
                pe.SystemTubeDiameter = 4;

                // A bore larger than the tube is refused by the field itself.
                TextEdit bore = Field(block, "std_GroupType10", "tbOrificeDiameter");
                bore.Text = Units.ConvertFromInt("Length", 4.5).ToString(CultureInfo.CurrentCulture);
                Assert.False(block.ValidateOrificeDiameter(bore, BlockBase.ValidationMode.OnlyErrorsCheck, false));

                // Beta 0.025, below the 0.05 error limit: the error is shown and the page stays.
                pe.SystemOrificeDiameter = 0.1;
                string said = Dialogs.Answer("OK", () => Assert.False(block.ValidateBlock()));
                Assert.Equal(Resource("ErrMessage24"), said);

                // Beta 0.775, above the 0.75 warning limit: Cancel keeps the page.
                pe.SystemOrificeDiameter = 3.1;
                said = Dialogs.Answer("Cancel", () => Assert.False(block.ValidateBlock()));
                Assert.Equal(Resource("ErrMessage25"), said);

                // Beta 0.5 passes.
                pe.SystemOrificeDiameter = 2;
                Assert.True(block.ValidateBlock());
            });
        }

        /// <summary>
        /// The four Integral Orifice 1195 elements take the pipe IDs of their own line sizes (0.5, 1 and 1.5 in) without the
        /// flow repository's pipe-size warning.
        /// </summary>
        [Fact]
        public void Integral1195PipeIdsOfItsLineSizesAreWithinTheElementsLimits()
        {
            w.Run(() =>
            {
                var page = (PrimaryElementPageCtrl)typeof(MainFrame).GetField("primaryElementPageCtrl", Internal).GetValue(w.MainFrame);
                page.CreateControl();
                var pe = w.MainFrame.State.PrimaryElement;
                for (int id = 1; id <= 4; id++)
                {
                    page.primaryElementTree.SelectedNode = Find(page.primaryElementTree.Nodes, 2, 7, id);
                    for (int lineSize = 1; lineSize <= 3; lineSize++)
                    {
                        pe.SystemTubeDiameter = pe.CalculatePipeDiameter1195(lineSize);
                        Assert.Equal(PrimaryElement.ValidationResult.Ok, pe.ValidateTubeDim());
                    }
                }
            });
        }
    }
}
