/*
 * Shows each faction with its heroes for the guide's data bindings, binding the page to itself.
 * Both the on-screen back button and the hardware back key leave through NavigationHelper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dratador.AncientDomination.Common;
using Microsoft.Maui.Controls;
using Dratador.AncientDomination.Services;
using Dratador.AncientDomination.Views;

namespace Dratador.AncientDomination.Pages
{
    public partial class UserGuidePage : ContentPage
    {
        public List<FactionDisplayModel> FactionDisplays { get; }
        public UserGuidePage()
        {
            InitializeComponent();

            // A hero joins a faction when its Faction equals that faction's Id, so a faction
            // without heroes gets an empty list.
            FactionDisplays = GameDataRegistry.Factions.Values.Select(f => new FactionDisplayModel
            {
                Faction = f,
                Heroes = GameDataRegistry.Heroes.Values.Where(h => h.Faction == f.Id).ToList()
            }).ToList();

            // Set only after the list is built, because the property never raises a change
            // notification.
            BindingContext = this;
        }

        async void BackButton_Clicked(object sender, EventArgs e)
        {
            await NavigationHelper.GoBackAsync();
        }
        protected override bool OnBackButtonPressed()
        {
            // The handler is not awaited, so this returns before navigation finishes.
            BackButton_Clicked(this, EventArgs.Empty);
            return true; // جلوگیری از خروج پیش‌فرض برنامه
        }

    }
}
