using Microsoft.Extensions.DependencyInjection;

namespace Dratador.AncientDomination.Services;

/// <summary>
/// Page navigation on the app's Shell (AppShell): pages are pushed onto and popped off its stack.
/// Pages are built here from the app's services, so navigation does not depend on the Shell having
/// a platform handler.
/// </summary>
public static class NavigationHelper
{
    private static IServiceProvider Services =>
        IPlatformApplication.Current?.Services
        ?? Application.Current?.Handler?.MauiContext?.Services
        ?? throw new InvalidOperationException("The app's services are not available yet.");

    private static INavigation Navigation =>
        (Shell.Current ?? Application.Current?.Windows.FirstOrDefault()?.Page)?.Navigation
        ?? throw new InvalidOperationException("No page is showing yet.");

    /// <summary>
    /// Pops the current page. On the first page there is nothing to go back to, so it does nothing.
    /// </summary>
    public static Task GoBackAsync() =>
        Navigation.NavigationStack.Count > 1 ? Navigation.PopAsync() : Task.CompletedTask;

    /// <summary>
    /// Opens TPage built with the given constructor arguments (the rest of the constructor comes
    /// from the app's services), or from the app's services alone when none are given.
    /// </summary>
    public static Task GoToAsync<TPage>(params object[] args) where TPage : Page =>
        Navigation.PushAsync(CreatePage(typeof(TPage), args));

    /// <summary>
    /// Opens the page registered for the route (AppShell), built from the app's services. A page
    /// opened by route has no way to take arguments: the only ones given, a faction for
    /// "HeroSelectionPage", have no member there that receives them.
    /// </summary>
    public static Task GoToAsync(string route, params object[] args)
    {
        var page = Routing.GetOrCreateContent(route, Services) as Page
            ?? throw new ArgumentException($"No page is registered for route '{route}'.", nameof(route));
        return Navigation.PushAsync(page);
    }

    /// <summary>
    /// Opens a fresh TPage from the app's services and removes every page between it and the first
    /// page, so back from it does not return into the pages it replaced.
    /// </summary>
    public static async Task ResetToAsync<TPage>() where TPage : Page
    {
        var page = CreatePage(typeof(TPage), []);
        await Navigation.PushAsync(page);
        foreach (var old in Navigation.NavigationStack.Skip(1).Where(p => p != page).ToList())
            Navigation.RemovePage(old);
    }

    private static Page CreatePage(Type pageType, object[] args) =>
        (Page)(args.Length == 0
            ? ActivatorUtilities.GetServiceOrCreateInstance(Services, pageType)
            : ActivatorUtilities.CreateInstance(Services, pageType, args));
}
