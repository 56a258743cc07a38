// Stand-in for the WinRT API Windows.Media.Core and Windows.Media.Playback: a media player that plays
// a WAV with aplay (ALSA). On a machine without a sound card aplay reports the device's error itself.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.Media.Playback;
using Windows.Storage.Streams;

namespace Windows.Media.Core
{
    public enum TimedMetadataKind { Speech = 7 }

    public enum TimedMetadataTrackPresentationMode { ApplicationPresented = 2 }

    public interface IMediaCue
    {
    }

    public sealed class SpeechCue : IMediaCue
    {
        public int? StartPositionInInput { get; set; }
        public int? EndPositionInInput { get; set; }
        public string Text { get; set; }
    }

    public sealed class MediaCueEventArgs
    {
        public IMediaCue Cue { get; internal set; }
    }

    public sealed class TimedMetadataTrack
    {
        public string Id { get; internal set; }
        public TimedMetadataKind TimedMetadataKind { get; internal set; }
        public event TypedEventHandler<TimedMetadataTrack, MediaCueEventArgs> CueEntered;
    }

    public sealed class MediaSource
    {
        /// <summary>The media's bytes, read from the stream when the source is made.</summary>
        internal readonly byte[] Data;

        private MediaSource(byte[] data) { Data = data; }

        public static MediaSource CreateFromStream(IRandomAccessStream stream, string contentType)
        {
            return new MediaSource(WindowsRuntimeStreamExtensions.ReadAll(stream));
        }
    }
}

namespace Windows.Media.Playback
{
    using Windows.Media.Core;

    public enum MediaPlaybackState { None = 0, Playing = 3, Paused = 4 }

    public interface IMediaPlaybackSource
    {
    }

    /// <summary>The timed metadata tracks of an item; the stand-in's media carry none.</summary>
    public sealed class MediaPlaybackTimedMetadataTrackList
    {
        public int Count { get { return 0; } }
        public TimedMetadataTrack this[int index] { get { throw new ArgumentOutOfRangeException(nameof(index)); } }

        public void SetPresentationMode(uint index, TimedMetadataTrackPresentationMode value) { }
    }

    public sealed class MediaPlaybackItem : IMediaPlaybackSource
    {
        public MediaPlaybackItem(MediaSource source)
        {
            Source = source;
            TimedMetadataTracks = new MediaPlaybackTimedMetadataTrackList();
        }

        internal readonly MediaSource Source;
        public MediaPlaybackTimedMetadataTrackList TimedMetadataTracks { get; }
    }

    public sealed class MediaPlaybackSession
    {
        internal MediaPlaybackSession() { }

        public MediaPlaybackState PlaybackState { get; internal set; }
    }

    public sealed class MediaPlayer
    {
        private IMediaPlaybackSource _source;
        private Process _aplay;

        public MediaPlayer()
        {
            PlaybackSession = new MediaPlaybackSession();
        }

        public MediaPlaybackSession PlaybackSession { get; }

        /// <summary>A new source stops what is playing.</summary>
        public IMediaPlaybackSource Source
        {
            get { return _source; }
            set { Stop(); _source = value; }
        }

        /// <summary>
        /// Plays the source from its start: aplay reads the WAV from its standard input. The state
        /// is Playing until aplay ends (Paused then, as after the end of a media) or Pause is called.
        /// </summary>
        public void Play()
        {
            Stop();
            byte[] wav = ((MediaPlaybackItem)_source).Source.Data;
            ProcessStartInfo psi = new ProcessStartInfo("aplay", "-q");
            psi.UseShellExecute = false;
            psi.RedirectStandardInput = true;
            Process aplay = Process.Start(psi);
            lock (this)
            {
                _aplay = aplay;
                PlaybackSession.PlaybackState = MediaPlaybackState.Playing;
            }
            Task.Run(() =>
            {
                try
                {
                    aplay.StandardInput.BaseStream.Write(wav, 0, wav.Length);
                    aplay.StandardInput.Close();
                }
                catch (IOException) { }     // aplay ended early (no device, or stopped)
                aplay.WaitForExit();
                lock (this)
                {
                    if (_aplay == aplay)
                    {
                        _aplay = null;
                        PlaybackSession.PlaybackState = MediaPlaybackState.Paused;
                    }
                }
                aplay.Dispose();
            });
        }

        public void Pause()
        {
            Stop();
        }

        /// <summary>Ends aplay (Paused); its task disposes it.</summary>
        private void Stop()
        {
            lock (this)
            {
                if (_aplay == null) return;
                try { _aplay.Kill(); }
                catch (InvalidOperationException) { }   // it had just ended
                catch (Win32Exception) { }
                _aplay = null;
                PlaybackSession.PlaybackState = MediaPlaybackState.Paused;
            }
        }
    }
}
