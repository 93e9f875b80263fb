namespace CalneFen.Controls
{
    /// <summary>
    /// Sounds bundled with the app, played by AudioPlayer.PlayInternal.
    /// </summary>
    public enum Sounds { Siren, NewMessage }

    /// <summary>
    /// Plays voice chats and the bundled sounds; implemented per platform and fetched through
    /// DependencyService.
    /// </summary>
    public interface AudioPlayer
    {
        /// <summary>
        /// Plays the last recording.
        /// </summary>
        void PlayAudio();
        void PlayAudio(byte[] sound);
        void StopAudio();
        void PlayInternal(Sounds sound);
    }
}
