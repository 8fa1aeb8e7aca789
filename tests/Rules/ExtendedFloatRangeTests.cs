/*
 * Checks ExtendedFloatRange.GetValue over keys 0, 10 and 20 with values 1, 3 and -1. Key 5 lies
 * halfway between 1 and 3, giving 2. Keys outside the range keep the end values.
 */
using H.Games.JetpackJump.Data;
using Host;
using Xunit;

namespace Tests.Rules
{
    public class ExtendedFloatRangeTests
    {
        [Theory]
        [InlineData(-1, 1)]
        [InlineData(5, 2)]
        [InlineData(15, 1)]
        [InlineData(25, -1)]
        public void ValueIsLinearBetweenKeysAndHeldOutsideThem(float key, float value)
        {
            var range = Build.Set(new ExtendedFloatRange(), ("resultFloat", new[]
            {
                new TwoFloatDigits { key = 0, value = 1 },
                new TwoFloatDigits { key = 10, value = 3 },
                new TwoFloatDigits { key = 20, value = -1 },
            }));
            // Compared to four decimal places.
            Assert.Equal(value, range.GetValue(key), 4);
        }

        [Fact]
        public void EmptyRangeGivesZero() => Assert.Equal(0, new ExtendedFloatRange().GetValue(5));
    }
}
