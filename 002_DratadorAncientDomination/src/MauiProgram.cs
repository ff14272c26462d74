/*
 * Builds the MAUI app: it hooks three global exception sources to write a crash log, points
 * GameConfig at local storage, registers fonts, HTTP clients, services, pages and view models,
 * then builds the container. SaveCrashLog writes crashlog.txt in the app data folder, and App
 * reads and deletes that same file on the next start to warn the user. ServerUrl is shared static
 * state read by the typed HTTP client setup.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using SkiaSharp.Views.Maui.Controls.Hosting;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.Services;

namespace Dratador.AncientDomination;

public static class MauiProgram
{
    /// <summary>
    /// Read inside the typed-client configure delegates, which run each time the factory creates a
    /// client, so a change here affects clients created afterwards; the trailing slash makes
    /// relative request paths append to it.
    /// </summary>
    public static string ServerUrl = "https://api.game.example/"; 

    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();

        // ExceptionObject is typed as object; anything that isn't an Exception becomes null
        // through "as", and SaveCrashLog then writes nothing.
        AppDomain.CurrentDomain.UnhandledException += (sender, args) => SaveCrashLog(args.ExceptionObject as Exception);
        // Uses the same app data folder as the crash log.
        GameConfig.LocalResourceBasePath = FileSystem.AppDataDirectory;


        // SetObserved marks the faulted task's exception as handled after it is logged, so it
        // isn't escalated further.
        TaskScheduler.UnobservedTaskException += (sender, args) => {
            SaveCrashLog(args.Exception);
            args.SetObserved();
        };

        // Android-only hook; Handled = true tells the runtime the exception was dealt with once
        // the log has been written.
        Android.Runtime.AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) => {
            SaveCrashLog(args.Exception);
            args.Handled = true;
        };

        builder
            .UseMauiApp<App>()
            .UseSkiaSharp()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias pages use as FontFamily; each file name must
                // match a bundled font asset.
                fonts.AddFont("Vazirmatn-Regular.ttf", "Vazirmatn");
                fonts.AddFont("Vazirmatn-Bold.ttf", "VazirmatnBold");
                 fonts.AddFont("rpgawesome-webfont.ttf", "RPGAwesome");
            });

        

        // --- ثبت سرویس‌ها ---

        // 1. ثبت کلاینت HTTP عمومی
        builder.Services.AddSingleton<HttpClient>();
        
        // کلاینت عمومی برای بازی (با تایم‌اوت بالا)
        builder.Services.AddHttpClient<GameApiClient>(client =>
        {
            // Five minutes replaces HttpClient's default 100-second timeout, so slow server calls
            // wait that long before failing.
            client.BaseAddress = new Uri(MauiProgram.ServerUrl);
            client.Timeout = TimeSpan.FromMinutes(5);
        });

        // Nothing is configured here, so this typed client keeps the factory's default settings.
        builder.Services.AddHttpClient<ResourceManagerService>();

        // 2. ثبت SignalR
        builder.Services.AddSingleton<SignalRClientService>();
 
        // 3. سرویس‌های داخلی بازی
        builder.Services.AddSingleton<ClanSignalRService>();

          // Consumers ask for IClanApiService and get ClanApiService with the same base address
          // and timeout as GameApiClient.
          builder.Services.AddHttpClient<IClanApiService, ClanApiService>(client =>
        {
            client.BaseAddress = new Uri(MauiProgram.ServerUrl);
            client.Timeout = TimeSpan.FromMinutes(5);
        });

        // One GameState for the app's lifetime, shared by every page and view model that takes it.
        builder.Services.AddSingleton<GameState>();
        
        // Transient pages and view models are built fresh on each resolution, so state survives
        // between visits only through singletons such as GameState.
        builder.Services.AddTransient <MainMenuPage>();        
        builder.Services.AddTransient<HeroSelectionPage>(); 
        builder.Services.AddTransient<FactionSelectionPage>();
        builder.Services.AddTransient<SettingsPage>();
        builder.Services.AddTransient<MatchmakingPage>();
        builder.Services.AddTransient<LeaderboardPage>();
        builder.Services.AddTransient<SplashPage>();
        builder.Services.AddTransient<MatchmakingViewModel>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.LeaderboardViewModel>();
            builder.Services.AddTransient<Dratador.AncientDomination.Pages.GameBoardPage>();
            builder.Services.AddTransient<Dratador.AncientDomination.Pages.GameResultsPage>();
            
            // 🔥 Quests (ماموریت هفتگی)
            builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.PlayerRoadmapViewModel>();
            builder.Services.AddTransient<Dratador.AncientDomination.Pages.PlayerRoadmap>();
            builder.Services.AddTransient<Dratador.AncientDomination.Pages.ReferralPage>();
        
        // 🔥 Clan Pages
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.ClanPage>();
        // One instance: its constructor subscribes to the singleton ClanSignalRService's events.
        builder.Services.AddSingleton<Dratador.AncientDomination.ViewModels.ClanViewModel>();
        
        // 🔥 CreateClan Page & ViewModel
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.CreateClanPage>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.CreateClanViewModel>();
        
        // 🏆 Clan Ranking Page & ViewModel
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.EmpireLeaguePage>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel>();


        builder.Services.AddTransient<Dratador.AncientDomination.Pages.GameShopPage>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.GameShopViewModel>();
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.MissionPage>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.MissionViewModel>();
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.BarracksPage>();
        builder.Services.AddTransient<Dratador.AncientDomination.ViewModels.BarracksViewModel>();
        builder.Services.AddTransient<Dratador.AncientDomination.Pages.MainHubPage>();
        builder.Services.AddTransient<PlayerHistoryPage>();
        builder.Services.AddTransient<UserGuidePage>();

        // 7. ثبت سرویس پرداخت بازار
builder.Services.AddSingleton<Dratador.AncientDomination.Services.IBazaarPaymentService, Dratador.AncientDomination.Platforms.Android.Services.BazaarPaymentService>();

        // Singletons registered above are created lazily, on first resolution from the built
        // container.
        return builder.Build();
    }

    /// <summary>
    /// The context, when given, heads the log (App.LogCrash names where the exception was caught).
    /// </summary>
    internal static void SaveCrashLog(Exception? ex, string? context = null)
    {
        // Any failure while writing is swallowed so the exception handlers calling this cannot
        // throw again.
        try
        {
            if (ex == null) return;
            string path = Path.Combine(FileSystem.AppDataDirectory, "crashlog.txt");
            // WriteAllText overwrites, so only the latest crash is kept; with context "Battle" the
            // file reads "Battle: " followed by ex.ToString().
            File.WriteAllText(path, context == null ? ex.ToString() : $"{context}: {ex}");
        }
        catch { }
    }
}
