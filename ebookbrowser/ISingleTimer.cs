/*
 * Contract for a timer that can start, stop and reset, reports expiry and errors, and uses an
 * interval typed by SingleTimer.TimerIntervalType.
 */
namespace ebookbrowser
{
    interface ISingleTimer
    {
        void Reset();
        void Start();
        void Stop();
        bool Delete { get; set; }
        string ErrorMessage { get; }
        bool HasError { get; }
        bool HasExpired { get; }
        int IntervalToExpire { get; set; }
        SingleTimer.TimerIntervalType TimerType { get; set; }
    }
}
