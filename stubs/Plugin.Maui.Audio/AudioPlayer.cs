// Stand-in for the Plugin.Maui.Audio package (IAudioPlayer), which no registry here serves.
// The player holds the sound's stream and its state (playing, volume, loop); no sound is made.
namespace Plugin.Maui.Audio;

public interface IAudioPlayer : IDisposable
{
    bool IsPlaying { get; }
    double Volume { get; set; }
    bool Loop { get; set; }
    void Play();
    void Pause();
    void Stop();
}

public class AudioPlayer : IAudioPlayer
{
    readonly Stream _stream;
    bool _disposed;

    public AudioPlayer(Stream audioStream)
    {
        _stream = audioStream;
        Sound = Path.GetFileName((audioStream as FileStream)?.Name);
    }

    /// <summary>The sound file's name, when it was opened from a file.</summary>
    public string? Sound { get; }

    public bool IsPlaying { get; private set; }
    public double Volume { get; set; } = 1.0;
    public bool Loop { get; set; }

    public void Play()
    {
        ObjectDisposedException.ThrowIf(_disposed, this);
        IsPlaying = true;
    }

    public void Pause() => IsPlaying = false;

    public void Stop()
    {
        IsPlaying = false;
        if (!_disposed && _stream.CanSeek) _stream.Position = 0;
    }

    public void Dispose()
    {
        if (_disposed) return;
        _disposed = true;
        IsPlaying = false;
        _stream.Dispose();
    }
}
