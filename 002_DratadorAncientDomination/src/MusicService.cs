/*
 * Plays one looping background track at a time, plus short fire-and-forget sound effects. Files
 * are read from a Sounds folder under GameConfig.LocalResourceBasePath, and an absent file is
 * skipped silently. Shared static state holds the current player, the current track's file name
 * and whether PauseMusic interrupted playback, so ResumeMusic acts only after a PauseMusic. The
 * music, sound and haptics switches are persisted in Preferences, default to on, and gate the
 * matching calls. Nearly every operation swallows exceptions, so failures show up only as silence.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Microsoft.Maui.Storage;
using Dratador.AncientDomination.Common;
using Plugin.Maui.Audio;

namespace Dratador.AncientDomination;

public static class MusicService
{
    public enum MusicType
    {
        MainMusic,
        GameplayMusics
    }

    public enum SFXType
    {
        Victory,
        Defeat,
        Battle,
        ChestError
    }

    private static IAudioPlayer _player;
    private static IAudioManager _audioManager;

    public static bool IsMusicEnabled
    {
        // If Preferences throws, the getter reports enabled and the setter drops the value.
        get { try { return Preferences.Default.Get("IsMusicEnabled", true); } catch { return true; } }
        set { try { Preferences.Default.Set("IsMusicEnabled", value); } catch { } }
    }

    public static bool IsSoundEnabled
    {
        get { try { return Preferences.Default.Get("IsSoundEnabled", true); } catch { return true; } }
        set { try { Preferences.Default.Set("IsSoundEnabled", value); } catch { } }
    }

    public static bool IsHapticsEnabled
    {
        get { try { return Preferences.Default.Get("IsHapticsEnabled", true); } catch { return true; } }
        set { try { Preferences.Default.Set("IsHapticsEnabled", value); } catch { } }
    }

    /// <summary>
    /// Set only by PauseMusic and cleared by ResumeMusic, so a resume never restarts music this
    /// class did not pause.
    /// </summary>
    private static bool _wasPlayingBeforeSleep = false;
    /// <summary>
    /// Holds the last requested file name; it is updated before the file-existence check, so a
    /// missing file still becomes the current track.
    /// </summary>
    private static string _currentTrack = string.Empty;

    public static Task StartMusicAsync()
    {
        return PlayTrackAsync(MusicType.MainMusic);
    }

    public static async Task PlayTrackAsync(MusicType musicType, bool fade = true)
    {
        // Returning here leaves any player that is already playing untouched.
        if (!IsMusicEnabled) return;

        try
        {
            string nextTrack = getTrackname(musicType);

            // اگر همین آهنگ در حال پخش است، ادامه بده
            if (_currentTrack == nextTrack && _player != null)
            {
                try { if (_player.IsPlaying) return; } catch { }
            }

            // ایجاد منیجر در صورت عدم وجود
            _audioManager ??= AudioManager.Current;

            // خاموش کردن آهنگ قبلی
            if (_player != null)
            {
                try
                {
                    // The fade-out is not awaited, and _player is cleared at once in the finally
                    // block, so the new track can start while the old one fades for about one
                    // second (21 steps × 50 ms).
                    if (_player.IsPlaying && fade)
                        _ = FadeOutAndDisposeAsync(_player);
                    else
                    {
                        _player.Stop();
                        _player.Dispose();
                    }
                }
                catch { }
                finally
                {
                    _player = null;
                }
            }

            _currentTrack = nextTrack;

            // بارگذاری از حافظه داخلی
            string localFileName = Path.Combine(GameConfig.LocalResourceBasePath, "Sounds", nextTrack);
            // After a missing file, _player stays null, so later Pause, Resume and Stop calls do
            // nothing.
            if (!File.Exists(localFileName))
            {
                return;
            }

            var stream = File.OpenRead(localFileName);

            // منبع صدا
            _player = _audioManager.CreatePlayer(stream);

            // تنظیمات پخش
            _player.Loop = true;

            // With fade, the returned task completes only after the fade-in of about one second;
            // without it, volume jumps straight to 0.4.
            if (fade)
            {
                _player.Volume = 0;
                _player.Play();
                await FadeInAsync(_player);
            }
            else
            {
                _player.Volume = 0.4;
                _player.Play();
            }
        }
        catch (Exception)
        {
            // بی‌صدا شکست می‌خورد برای جلوگیری از خرابی کل برنامه
        }
    }

    private static string getTrackname(MusicType musicType)
    {
        return musicType switch
        {
            MusicType.MainMusic => "Theme.mp3",
            MusicType.GameplayMusics => "GameboardPage.mp3",
            _ => "Theme.mp3"
        };
    }

    /// <summary>
    /// ChestError has no arm of its own, so it plays the battle file through the default.
    /// </summary>
    private static string getSFXname(SFXType sFXType)
    {
        return sFXType switch
        {
            SFXType.Defeat => "defeat.mp3",
            SFXType.Victory => "victory.mp3",
            SFXType.Battle => "battle_2.mp3",
            _ => "battle_2.mp3"
        };
    }

    private static async Task FadeOutAndDisposeAsync(IAudioPlayer playerToFade)
    {
        if (playerToFade is null) return;
        try
        {
            double startVolume = playerToFade.Volume;
            int steps = 20; // تعداد مراحل کاهش صدا
            int delay = 50; // فاصله زمانی بین هر مرحله (میلی‌ثانیه)

            for (int i = 0; i <= steps; i++)
            {
                if (playerToFade is null) break;
                try
                {
                    if (!playerToFade.IsPlaying) break;
                    // Volume falls linearly to zero: with start 0.4 and i = 10, it is 0.4 × 0.5 =
                    // 0.2, and at i = 20 it is 0. The loop exits early once the player stops or is
                    // disposed.
                    playerToFade.Volume = startVolume * (1.0 - (double)i / steps);
                }
                catch (ObjectDisposedException) { break; }
                await Task.Delay(delay);
            }

            // Stop runs after the loop, and the finally block disposes the player even if stopping
            // throws.
            playerToFade.Stop();
        }
        catch { }
        finally
        {
            try
            {
                (playerToFade as IDisposable)?.Dispose();
            }
            catch { }
        }
    }

    private static async Task FadeInAsync(IAudioPlayer playerToFadeIn)
    {
        if (playerToFadeIn is null) return;
        double targetVolume = 0.4; // حجم نهایی
        int steps = 20; // تعداد مراحل افزایش صدا
        int delay = 50; // فاصله زمانی بین هر مرحله

        try
        {
            for (int i = 0; i <= steps; i++)
            {
                if (playerToFadeIn is null) break;
                try
                {
                    if (!playerToFadeIn.IsPlaying) break;
                    // Volume rises linearly, for example i = 5 gives 0.4 × 0.25 = 0.1.
                    playerToFadeIn.Volume = targetVolume * ((double)i / steps);
                }
                catch (ObjectDisposedException) { break; }
                await Task.Delay(delay);
            }
            // Pins the exact target volume if the player is still playing when the loop ends.
            if (playerToFadeIn is { IsPlaying: true })
            {
                playerToFadeIn.Volume = targetVolume;
            }
        }
        catch { }
    }

    public static async Task StopMusic()
    {
        try
        {
            // A paused player is not playing, so it is neither faded nor cleared here.
            if (_player != null && _player.IsPlaying)
            {
                await FadeOutAndDisposeAsync(_player);
                _player = null;
            }
        }
        catch { }
    }

    public static void PauseMusic()
    {
        try
        {
            if (_player != null && _player.IsPlaying)
            {
                _player.Pause();
                _wasPlayingBeforeSleep = true;
            }
        }
        catch { }
    }

    public static void ResumeMusic()
    {
        try
        {
            if (!IsMusicEnabled) return;
            // Clears the flag only when playback actually resumes; with music disabled, the flag
            // stays set for a later call.
            if (_wasPlayingBeforeSleep && _player != null && !_player.IsPlaying)
            {
                _player.Play();
                _wasPlayingBeforeSleep = false;
            }
        }
        catch { }
    }

    // پخش افکت صوتی و آزادسازی آن پس از مدتی
    private static async void PlayAndDisposeSfx(string fileName)
    {
        try
        {
            // This method is async void and returns before cleanup, so each call creates an
            // independent player that is disposed 8 seconds after it starts, whatever the clip
            // length.
            _audioManager ??= AudioManager.Current;

            // بارگذاری از حافظه داخلی
            string localFileName = Path.Combine(GameConfig.LocalResourceBasePath, "Sounds", fileName);
            if (!File.Exists(localFileName)) return;

            var stream = File.OpenRead(localFileName);

            // منبع صدا
            var sfxPlayer = _audioManager.CreatePlayer(stream);
            sfxPlayer.Play();

            // زمان‌بندی برای پاکسازی پخش‌کننده بعد از 8 ثانیه
            _ = Task.Delay(8000).ContinueWith(_ =>
             {
                try { sfxPlayer?.Dispose(); } catch { }
            });
        }
        catch { }
    }

    public static Task PlayVictorySoundAsync()
    {
        // The returned task is already complete, so awaiting it does not wait for playback.
        if (IsSoundEnabled) PlayAndDisposeSfx("victory.mp3");
        return Task.CompletedTask;
    }

    public static Task PlayDefeatSoundAsync()
    {
        if (IsSoundEnabled) PlayAndDisposeSfx("defeat.mp3");
        return Task.CompletedTask;
    }

    public static void TriggerHapticFeedback()
    {
        try
        {
            if (!IsHapticsEnabled) return;
            // Runs the LongPress haptic pattern; a platform exception is swallowed.
            Microsoft.Maui.Devices.HapticFeedback.Default.Perform(Microsoft.Maui.Devices.HapticFeedbackType.LongPress);
        }
        catch { }
    }

    public static void PlaySfx(SFXType sfxType)
    {
        if (!IsSoundEnabled) return;
        PlayAndDisposeSfx(getSFXname(sfxType));
    }
}
