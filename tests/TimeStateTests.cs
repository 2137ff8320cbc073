/*
 * Checks TimeState against a fixed start, so every time is an exact offset and the clock is never
 * read. One test covers pause, continue and reset arithmetic; the other covers IsChanged after
 * GetDiff and Continue.
 */
using System;
using Xunit;

namespace gardeLix
{
    public class TimeStateTests
    {
        private static readonly DateTime start = new DateTime(2026, 1, 1);

        private static DateTime At(Double seconds)
        {
            return start.AddSeconds(seconds);
        }

        [Fact]
        public void PauseBanksContinueAddsOnAndResetZeroes()
        {
            var state = new TimeState(start);
            state.Pause(At(5));
            Assert.True(state.Paused);
            Assert.Equal(TimeSpan.FromSeconds(5), state.GetDiff(At(60)));

            state.Continue(At(60));
            Assert.False(state.Paused);
            // Continuing at 60 keeps the banked 5 s, so at 62 the total is 5 + 2 = 7 s.
            Assert.Equal(TimeSpan.FromSeconds(7), state.GetDiff(At(62)));

            state.Pause(At(63));
            // Reset at 70 drops the bank and the pause, so at 72 only 2 s count.
            state.Reset(At(70));
            Assert.False(state.Paused);
            Assert.Equal(TimeSpan.FromSeconds(2), state.GetDiff(At(72)));
        }

        [Fact]
        public void IsChangedWaitsASecondAfterTheLastGetDiff()
        {
            var state = new TimeState(start);
            Assert.True(state.IsChanged(start));

            state.GetDiff(At(1));
            // After GetDiff at 1 s, IsChanged stays false until a full second has passed at 2 s.
            Assert.False(state.IsChanged(At(1.9)));
            Assert.True(state.IsChanged(At(2)));

            state.Continue(At(1.5));
            // Continue counts as a change straight away.
            Assert.True(state.IsChanged(At(1.5)));
        }
    }
}
