// Stand-in for Android.Media (Mono.Android): audio manager, media player and recorder that do the state work on real files but play and hear nothing.
using System;
using System.Collections.Generic;
using System.IO;

namespace Android.Media
{
    public enum Mode
    {
        Normal = 0,
        Ringtone = 1,
        InCall = 2,
        InCommunication = 3,
    }

    public enum Stream
    {
        VoiceCall = 0,
        System = 1,
        Ring = 2,
        Music = 3,
        Alarm = 4,
        Notification = 5,
    }

    public class AudioManager : Java.Lang.Object
    {
        public bool SpeakerphoneOn { get; set; }
        public Mode Mode { get; set; }
    }

    /// <summary>
    /// Plays nothing aloud. It checks the source is a readable file, keeps the player's states (idle, prepared, started,
    /// paused, stopped), raises Prepared and, when the host calls <see cref="FinishPlayback"/>, Completion. Each started
    /// source is recorded in <see cref="Played"/>.
    /// </summary>
    public class MediaPlayer : Java.Lang.Object
    {
        static readonly List<string> PlayedSources = new List<string>();
        static readonly List<MediaPlayer> Players = new List<MediaPlayer>();
        string _source;
        bool _prepared;

        public MediaPlayer()
        {
            lock (Players) Players.Add(this);
        }

        /// <summary>Every source started by any player (a file path, with "@offset+length" for a part of one), in order.</summary>
        public static IReadOnlyList<string> Played { get { lock (PlayedSources) return PlayedSources.ToArray(); } }

        /// <summary>The stream type of the source set last.</summary>
        public Stream AudioStreamType { get; private set; }

        public event EventHandler Prepared;
        public event EventHandler Completion;

        public bool IsPlaying { get; private set; }

        public void SetDataSource(string path)
        {
            if (_source != null)
                throw new Java.Lang.IllegalStateException("setDataSource called in a state other than Idle");
            if (!File.Exists(path))
                throw new Java.IO.IOException("setDataSource failed: " + path);
            _source = path;
        }

        public void SetDataSource(Java.IO.FileDescriptor fd, long offset, long length)
        {
            if (_source != null)
                throw new Java.Lang.IllegalStateException("setDataSource called in a state other than Idle");
            _source = fd.Path + "@" + offset + "+" + length;
        }

        public void SetAudioStreamType(Stream streamtype) => AudioStreamType = streamtype;

        public void Prepare()
        {
            if (_source == null)
                throw new Java.Lang.IllegalStateException("prepare called in Idle state");
            _prepared = true;
            Prepared?.Invoke(this, EventArgs.Empty);
        }

        public void PrepareAsync() => Prepare();

        public void Start()
        {
            if (!_prepared)
                throw new Java.Lang.IllegalStateException("start called in state " + (_source == null ? "Idle" : "Initialized"));
            IsPlaying = true;
            lock (PlayedSources) PlayedSources.Add(_source);
        }

        public void Pause() => IsPlaying = false;

        public void Stop()
        {
            IsPlaying = false;
            _prepared = false;
        }

        public void Reset()
        {
            IsPlaying = false;
            _prepared = false;
            _source = null;
        }

        /// <summary>Ends the clip of every playing player, as the end of its sound would: raises Completion.</summary>
        public static void FinishPlayback()
        {
            MediaPlayer[] players;
            lock (Players) players = Players.ToArray();
            foreach (var player in players)
            {
                if (!player.IsPlaying)
                    continue;
                player.IsPlaying = false;
                player.Completion?.Invoke(player, EventArgs.Empty);
            }
        }
    }

    public enum AudioSource
    {
        Default = 0,
        Mic = 1,
    }

    public enum OutputFormat
    {
        Default = 0,
        ThreeGpp = 1,
        Mpeg4 = 2,
    }

    public enum AudioEncoder
    {
        Default = 0,
        AmrNb = 1,
        Aac = 3,
    }

    /// <summary>
    /// Records from the stand-in microphone: on Stop it writes what the host has put in <see cref="Microphone"/> (the encoded
    /// sound the microphone would have given; empty by default) to the output file. Checks the recorder's states.
    /// </summary>
    public class MediaRecorder : Java.Lang.Object
    {
        string _outputFile;
        bool _sourceSet, _prepared, _recording;

        /// <summary>The encoded sound a recording gives (what the microphone hears).</summary>
        public static byte[] Microphone { get; set; } = new byte[0];

        public void SetAudioSource(AudioSource audioSource) => _sourceSet = true;

        public void SetOutputFormat(OutputFormat outputFormat) { }

        public void SetAudioEncoder(AudioEncoder audioEncoder) { }

        public void SetOutputFile(string path) => _outputFile = path;

        public void Prepare()
        {
            if (!_sourceSet || _outputFile == null)
                throw new Java.Lang.IllegalStateException("prepare called before the source and output file were set");
            File.Create(_outputFile).Dispose();
            _prepared = true;
        }

        public void Start()
        {
            if (!_prepared)
                throw new Java.Lang.IllegalStateException("start called in an invalid state");
            _recording = true;
        }

        public void Stop()
        {
            if (!_recording)
                throw new Java.Lang.IllegalStateException("stop called in an invalid state");
            File.WriteAllBytes(_outputFile, Microphone);
            _recording = false;
            _prepared = false;
        }

        public void Reset()
        {
            _recording = false;
            _prepared = false;
            _sourceSet = false;
            _outputFile = null;
        }
    }
}
