using Dratador.AncientDomination.Pages;
using Microsoft.Maui.Controls;
using Dratador.AncientDomination.Services;
using System;

namespace Dratador.AncientDomination;

public partial class App : Application
{
    public App()
    {
        InitializeComponent();
        // This call is async void, so the constructor returns before the log has been read. Any
        // exception is caught inside the method.
        CheckPreviousCrash();
    }

    protected override Window CreateWindow(IActivationState? activationState)
    {
        return new Window(new AppShell());
    }

  protected override void OnSleep()
{
    // وقتی کاربر برنامه را مینیمایز کرد یا صفحه خاموش شد، موزیک را پاز کن
    MusicService.PauseMusic(); 
    base.OnSleep();
}

protected override void OnResume()
{
    // وقتی کاربر برگشت، موزیک را ادامه بده
    MusicService.ResumeMusic(); 
    base.OnResume();
}

    /// <summary>
    /// Writes a caught exception to the crash log MauiProgram keeps, so the next start reports it.
    /// </summary>
    public static void LogCrash(Exception ex, string context) => MauiProgram.SaveCrashLog(ex, context);

    private async void CheckPreviousCrash()
    {
        try
        {
            string path = Path.Combine(FileSystem.AppDataDirectory, "crashlog.txt");
            if (File.Exists(path))
            {
                string msg = await File.ReadAllTextAsync(path);
                // The log is deleted right after it is read, so the warning appears at most once.
                // If the alert cannot be shown, the report is lost.
                File.Delete(path); // پاک‌سازی بعد از خواندن
                
                // نمایش هشدار به جای بیهوش شدن
                // Queued even on the main thread: when the read completes at once this still runs in
                // the constructor, before the window exists.
                Dispatcher.Dispatch(async () => {
                    // The alert is skipped when no page exists yet. The file is already deleted,
                    // so the crash is not reported again.
                    if (Application.Current?.Windows.FirstOrDefault()?.Page != null)
                    {
                        await AlertService.ShowCustomAlertAsync("خطا", "در اجرای قبلی برنامه خطایی رخ داده بود. اگر مشکل ادامه داشت، لطفاً با پشتیبانی تماس بگیرید.", "باشه", acceptColorHex: "#C9973B");
                    }
                });
            }
        }
        catch { }
    }
}
