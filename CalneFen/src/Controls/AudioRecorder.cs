namespace CalneFen.Controls
{
    /// <summary>
    /// Records a voice chat from the microphone; implemented per platform and fetched through
    /// DependencyService.
    /// </summary>
    public interface AudioRecorder
    {
        void StartRecord();
        void StopRecord();
        /// <summary>
        /// The last recording.
        /// </summary>
        byte[] Binary { get; }
    }
}
