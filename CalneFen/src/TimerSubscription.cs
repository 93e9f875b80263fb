namespace CalneFen
{
    /// <summary>
    /// A named HeartBeat job: every Interval seconds HeartBeat sends the MessagingCenter message
    /// Name. While IsBusy is set the message is held back; a subscription without AutoReset stays
    /// busy after each send until its handler clears IsBusy (or calls
    /// HeartBeat.ResetBusyTimerSubscription). One that does not Repeat is removed after its send.
    /// </summary>
    public class TimerSubscription
    {
        public string Name { get; private set; }
        public int Interval { get; private set; }
        public bool Repeat { get; private set; }
        public bool AutoReset { get; private set; }
        public bool IsBusy { get; set; }

        /// <summary>
        /// Seconds counted since the last send.
        /// </summary>
        internal int Elapsed;

        public TimerSubscription(string name, int interval, bool repeat = true, bool autoReset = false)
        {
            Name = name;
            Interval = interval;
            Repeat = repeat;
            AutoReset = autoReset;
        }
    }
}
