// Replacement for Multimedia.Timer, the wrapper of the Windows multimedia timer, which does not
// exist under Mono. It raises Tick every Period milliseconds on a thread-pool thread until Stop.
using System;

namespace Multimedia
{
    public enum TimerMode
    {
        Periodic
    }

    public class Timer
    {
        private System.Threading.Timer timer;

        public TimerMode Mode { get; set; }

        public int Resolution { get; set; }

        public int Period { get; set; }

        public event EventHandler Tick;

        public void Start()
        {
            Stop();
            timer = new System.Threading.Timer(state =>
            {
                EventHandler tick = Tick;
                if (tick != null)
                {
                    tick(this, EventArgs.Empty);
                }
            }, null, Period, Period);
        }

        public void Stop()
        {
            System.Threading.Timer running = timer;
            timer = null;
            if (running != null)
            {
                running.Dispose();
            }
        }
    }
}
