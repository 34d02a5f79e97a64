/*
 * Checks that the shared clock can be shifted to a chosen date, and that its previous-minute and
 * previous-second readings come back as UTC and truncated. The clock is one static instance, so a
 * second Create fails and the offset is reset afterwards.
 */
using System;
using Xunit;
using Clock = Galretor.TimeManager.TimeManager;

namespace ValroDor.Tests.TimeManagerTests
{
    public class TimeManagerTests
    {
        [Fact]
        public void SetCurrentDateShiftsTheClockAndTruncates()
        {
            var clock = Clock.Current;
            Assert.Throws<ApplicationException>(() => Clock.Create());
            try
            {
                clock.SetCurrentDate(new DateTime(2020, 5, 1, 10, 42, 37, 800));
                var now = clock.GetUTCNow();
                var expected = new DateTime(2020, 5, 1, 10, 42, 37, 800).ToUniversalTime();
                // The window from -0.1 to 5 seconds allows for the time that passes between
                // SetCurrentDate and this reading.
                Assert.InRange((now - expected).TotalSeconds, -0.1, 5);

                var minute = clock.GetUTCPreviousMinute();
                Assert.Equal(DateTimeKind.Utc, minute.Kind);
                Assert.Equal(0, minute.Second);
                Assert.Equal(expected.Minute, minute.Minute);
                var second = clock.GetUTCPreviousSecond();
                Assert.Equal(DateTimeKind.Utc, second.Kind);
                Assert.Equal(0, second.Millisecond);
                // Both values are truncations of nearly the same moment, so the second-level value
                // lies 0 to 59 seconds after the minute-level one.
                Assert.InRange((second - minute).TotalSeconds, 0, 59);
            }
            finally
            {
                // This runs even when an assert fails, so the shifted offset does not carry over
                // into other tests that use the static clock.
                Clock.OffSet = TimeSpan.Zero;
            }
        }
    }
}
