/*
 * Binds the clan screen to its view model, gives each list a row template from one shared builder,
 * and has the view model load data whenever the page appears.
 */
using Dratador.AncientDomination.ViewModels;

namespace Dratador.AncientDomination.Pages;

public partial class ClanPage : ContentPage
{
    private readonly ClanViewModel _vm;

    public ClanPage(ClanViewModel vm)
    {
        InitializeComponent();
        BindingContext = _vm = vm;

        // One builder instance serves all five templates, and each DataTemplate calls its method
        // once per item to create that item's view.
        var builder = new ClanPageContentBuilder { OwnerPage = this };
        BindableLayout.SetItemTemplate(ChatStack, new DataTemplate(builder.BuildChatRow));
        BindableLayout.SetItemTemplate(MembersStack, new DataTemplate(builder.BuildMemberCard));
        BindableLayout.SetItemTemplate(JoinRequestsStack, new DataTemplate(builder.BuildRequestCard));
        BindableLayout.SetItemTemplate(MyRequestsStack, new DataTemplate(builder.BuildMyRequestCard));
        BindableLayout.SetItemTemplate(LeagueHistoryStack, new DataTemplate(builder.BuildStatsBorder));
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        // This runs on every appearance, not just the first.
        await _vm.InitializeAsync();
    }

    private sealed partial class ClanPageContentBuilder
    {
        /// <summary>
        /// The page whose resources the cards look up before the application's.
        /// </summary>
        public ContentPage OwnerPage { get; init; } = null!;
    }
}
