using Galretor.Controls.WPF;
using Xunit;

namespace ValroDor.Tests.ControlsWPF
{
    public class MathUtilTests
    {
        [Theory]
        // As TimePicker steps its hour field (0..23): up and down wrap around at the ends.
        [InlineData("23", 0, 23, true, 0)]
        [InlineData("0", 0, 23, false, 23)]
        [InlineData("7", 0, 23, true, 8)]
        // Text past the range is clamped first; -1 means no upper limit.
        [InlineData("99", 0, 59, false, 58)]
        [InlineData("99", 0, -1, true, 100)]
        [InlineData("0", 0, -1, false, 0)]
        public void StepsWrapAroundTheRange(string text, int min, int max, bool up, int expected)
        {
            Assert.Equal(expected, MathUtil.IncrementDecrementNumber(text, min, max, up));
        }

        [Fact]
        public void ValidateClampsAndGivesZeroForText()
        {
            Assert.Equal(0, MathUtil.ValidateNumber("ab", 5, 10));
            Assert.Equal(5, MathUtil.ValidateNumber("-3", 5, 10));
            Assert.Equal(10, MathUtil.ValidateNumber("30", 5, 10));
        }
    }
}
