// Stand-in for the Plugin.Maui.Audio package (AudioManager), which no registry here serves.
// There is no audio device: players keep their state and play nothing.
namespace Plugin.Maui.Audio;

public interface IAudioManager
{
    IAudioPlayer CreatePlayer(Stream audioStream);
}

public class AudioManager : IAudioManager
{
    static readonly List<AudioPlayer> players = new();

    public static IAudioManager Current { get; } = new AudioManager();

    /// <summary>Every player made so far, in order: what the device was asked to play.</summary>
    public static IReadOnlyList<AudioPlayer> Players { get { lock (players) return players.ToArray(); } }

    public IAudioPlayer CreatePlayer(Stream audioStream)
    {
        var player = new AudioPlayer(audioStream);
        lock (players) players.Add(player);
        return player;
    }
}
