/*
 * Tracks one stopwatch's elapsed time across pauses, and when it was last drawn. Elapsed time is
 * the total from earlier running spans, plus the span since begin while running.
 */
using System;

namespace gardeLix
{
    class TimeState
    {
        private TimeSpan collected;
        private DateTime begin;
        private DateTime last;
        private Boolean paused;

        public Boolean Paused { get { return paused; } }

        public TimeState(DateTime now)
        {
            Reset(now);
        }

        public void Reset(DateTime now)
        {
            collected = TimeSpan.Zero;
            begin     = now;
            // MinValue makes IsChanged true at once, so the next tick redraws.
            last      = DateTime.MinValue;
            paused    = false;
        }

        public void Pause(DateTime now)
        {
            // For example, run 10 s and pause: collected becomes 10 s. Continue, and 5 s later
            // GetDiff gives 5 + 10 = 15 s.
            collected = collected.Add(now.Subtract(begin));
            paused    = true;
        }

        public void Continue(DateTime now)
        {
            begin  = now;
            last   = DateTime.MinValue;
            paused = false;
        }

        public Boolean IsChanged(DateTime now)
        {
            // True once a second has passed since GetDiff last ran.
            return now.Subtract(last).TotalSeconds >= 1.0;
        }

        public TimeSpan GetDiff(DateTime now)
        {
            // The draw time is stored even while paused, so paused rows still trigger a repaint
            // each second.
            last = now;
            return
                paused
                ? collected
                : now.Subtract(begin).Add(collected);
        }
    }
}
