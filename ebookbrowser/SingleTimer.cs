using System;
using System.Threading;

namespace ebookbrowser
{
    /// <summary>
    /// A one-shot timer: Start arms it for IntervalToExpire units of TimerType, and HasExpired
    /// turns true once that time has passed. Callers poll HasExpired and HasError in a DoEvents
    /// loop; errors are recorded, not thrown.
    /// </summary>
    public class SingleTimer : ISingleTimer
    {
        #region enums
        public enum TimerIntervalType { seconds }
        #endregion

        #region private variables
        private obmeNo.GenericLib gen = new obmeNo.GenericLib();
        private System.Threading.Timer m_Timer;
        private volatile bool m_HasExpired = false;
        private bool m_Delete = false;
        private int m_IntervalToExpire = 0;
        private TimerIntervalType m_TimerType = TimerIntervalType.seconds;
        #endregion

        #region properties
        /// <summary>
        /// When true the timer is released as soon as it has expired.
        /// </summary>
        public bool Delete { get { return m_Delete; } set { m_Delete = value; } }
        public string ErrorMessage { get { return gen.ErrorMessage; } }
        public bool HasError { get { return gen.HasError; } }
        public bool HasExpired { get { return m_HasExpired; } }
        public int IntervalToExpire { get { return m_IntervalToExpire; } set { m_IntervalToExpire = value; } }
        public TimerIntervalType TimerType { get { return m_TimerType; } set { m_TimerType = value; } }
        #endregion

        public SingleTimer()
        {
            gen.CallingClassName = "SingleTimer";
        }

        #region methods
        /// <summary>
        /// Arms the timer anew; a negative interval is recorded as an error.
        /// </summary>
        public void Start()
        {
            try
            {
                Stop();
                m_HasExpired = false;
                int dueTime = m_IntervalToExpire;
                switch (m_TimerType)
                {
                    case TimerIntervalType.seconds:
                        dueTime = checked(m_IntervalToExpire * 1000);
                        break;
                }
                m_Timer = new System.Threading.Timer(Expired, null, dueTime, Timeout.Infinite);
            }
            catch (Exception e)
            {
                gen.SetErrors(e, "Start", false);
            }
        }

        /// <summary>
        /// Disarms the timer; HasExpired keeps its value until Reset or Start.
        /// </summary>
        public void Stop()
        {
            // The expiry runs on a pool thread, so the timer is taken out in one step.
            System.Threading.Timer timer = Interlocked.Exchange(ref m_Timer, null);
            if (timer != null)
            {
                timer.Dispose();
            }
        }

        public void Reset()
        {
            Stop();
            m_HasExpired = false;
            gen.ResetErrors();
        }

        private void Expired(object state)
        {
            m_HasExpired = true;
            if (m_Delete)
            {
                Stop();
            }
        }
        #endregion
    }
}
