using Velledex.EA.Entities;
using Xunit;

namespace EA.Tests.Entities
{
    /// <summary>
    /// A flow page freezes the element when it is entered and resets it when the user cancels; the values
    /// behind it (EADouble, ResetableValue ...) keep the frozen value and their Changed flag.
    /// </summary>
    public class ResetableTests
    {
        [Fact]
        public void PrimaryElementResetReturnsToTheFrozenValues()
        {
            var pe = new PrimaryElement { ResetFlag = true };
            pe.Category = 2;
            pe.SystemTubeDiameter = 4;
            pe.Freeze();

            pe.Category = 6;
            pe.SystemTubeDiameter = 6;
            Assert.True(pe.Changed);
            pe.Reset();

            Assert.Equal(2, pe.Category);
            Assert.Equal(4, pe.SystemTubeDiameter);
        }

        [Fact]
        public void FirstAssignmentIsTheOriginalAndLaterOnesAreChanges()
        {
            var value = new ResetableValue<string>();
            IResetable resetable = value;
            value.Value = "a";
            Assert.False(value.Changed);
            value.Value = "b";
            Assert.True(value.Changed);
            resetable.Reset();
            Assert.Equal("a", value.Value);

            value.Value = "c";
            resetable.Freeze();
            value.Value = "d";
            resetable.Reset();
            Assert.Equal("c", value.Value);

            var number = new EADouble(1.0);
            number.Reset();
            Assert.False(number.ResetFlag);
            number.Value = 2.0;
            Assert.True(number.Changed);
            number.Value = 3.0;
            number.Reset();
            Assert.Equal(2.0, number.Value);
        }
    }
}
