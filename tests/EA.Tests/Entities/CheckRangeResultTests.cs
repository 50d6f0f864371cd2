using Velledex.EA.Entities;
using Xunit;

namespace EA.Tests.Entities
{
    /// <summary>
    /// The operating-range pages show a field as refused when its check asks for a tooltip or a dialog,
    /// and touch only the states the check decided (the *Changed flags).
    /// </summary>
    public class CheckRangeResultTests
    {
        [Fact]
        public void AFieldIsInvalidOnceItsCheckAsksForAMessage()
        {
            var result = new CheckRangeResult(14.7, 500, -40, 200);
            var pmax = result.PmaxValidation;
            Assert.False(pmax.Invalid);
            Assert.False(pmax.DialogUsedChanged || pmax.TooltipUsedChanged || pmax.EnabledChanged);

            pmax.DialogMessageId = CheckRangeResult.MessageId.PmaxValidationDialog;
            Assert.True(pmax.Invalid);
            Assert.True(pmax.DialogUsedChanged);
            Assert.False(pmax.TooltipUsedChanged);

            pmax.DialogUsed = false;
            Assert.False(pmax.Invalid);
            Assert.False(result.TminValidation.Invalid);
        }
    }
}
