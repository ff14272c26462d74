#pragma warning disable 1591

namespace Dratador.AncientDomination.Pages
{
    public partial class EmpireLeaguePage : global::Microsoft.Maui.Controls.ContentPage
    {

        /// <summary>
        /// Reads and writes State3Visible on the view model. The getter always reports success, so
        /// the binding uses the returned value as it stands rather than a fallback. The setter lets
        /// a mode that writes to the source push the control's value back.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateState3VisibleBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            // Declared static so it captures nothing. It is the only route by which the view
            // writes State3Visible, and it runs only when the binding's mode sends values back to
            // the source.
            static void set (global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source, bool value ) => source.State3Visible = value;

            // Returns the tuple TypedBinding expects: the current value plus a success flag. The
            // flag is fixed to true because the path is one property deep, with no intermediate
            // object that could be missing.
            static (bool value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.State3Visible, true);
            // The handler array lists what to observe: the lambda returns the source itself and
            // the string names the property. For example, setting State3Visible to false and
            // raising PropertyChanged("State3Visible") makes get return (false, true), and the
            // target updates. A PropertyChanged for any other name leaves this binding untouched.
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, bool>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "State3Visible"),
            });
        }


        /// <summary>
        /// Same shape as the State3Visible factory, but for the countdown string. The setter means
        /// a two-way mode could overwrite CountdownText from the view. The text refreshes only when
        /// the view model raises PropertyChanged with exactly the name CountdownText.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateCountdownTextBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static void set (global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source, string value ) => source.CountdownText = value;

            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.CountdownText, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, string>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "CountdownText"),
            });
        }


        /// <summary>
        /// Despite the trailing 2 in its name, the body reads and writes State4Visible exactly as
        /// the other visibility factories do.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateState4VisibleBinding2(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static void set (global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source, bool value ) => source.State4Visible = value;

            static (bool value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.State4Visible, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, bool>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "State4Visible"),
            });
        }


        /// <summary>
        /// Supplies the clan collection as a read-only binding. Get is paired with a null setter,
        /// so no binding mode can write a different collection back into the view model.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateTopClansBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            // The target receives the same collection reference the view model holds, typed as an
            // ObservableCollection of LeagueClanDisplayItem.
            static (global::System.Collections.ObjectModel.ObservableCollection<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem> value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.TopClans, true);
            // Observing TopClans on the view model only catches replacement of the whole
            // collection. Items added, removed or moved inside the ObservableCollection are
            // reported through its own CollectionChanged event to the control showing it, not
            // through this binding.
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, global::System.Collections.ObjectModel.ObservableCollection<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem>>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "TopClans"),
            });
        }


        /// <summary>
        /// From here on most sources are LeagueClanDisplayItem, so these factories serve bindings
        /// evaluated against a single clan entry rather than the page's view model. BorderColor is
        /// read-only and passed through as a Color with no conversion.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanBorderColorBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.BorderColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "BorderColor"),
            });
        }


        /// <summary>
        /// Read-only card background color for one clan entry. Because the handler is tied to the
        /// item, a change raised on one entry refreshes only the bindings applied to that entry,
        /// not the other rows.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanCardColorBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.CardColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "CardColor"),
            });
        }


        /// <summary>
        /// Same body as CreateClanBorderColorBinding, returning a separate binding instance. This
        /// second use of BorderColor on the entry therefore has its own object instead of sharing
        /// one.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanBorderColorOverlayBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.BorderColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "BorderColor"),
            });
        }


        /// <summary>
        /// Read-only rank label text for a clan entry. A null RankBadge is handed to the target as
        /// it is, since get substitutes no default.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateRankBadgeBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.RankBadge, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, string>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "RankBadge"),
            });
        }


        internal static global::Microsoft.Maui.Controls.BindingBase CreateRankFontSizeBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            // RankFontSize is passed through as a double with no scaling, so an item reporting 18
            // yields a size of 18 on the target. Because get always succeeds, a value of 0 is
            // applied too rather than replaced by a fallback.
            static (double value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.RankFontSize, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, double>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "RankFontSize"),
            });
        }


        /// <summary>
        /// Read-only rank color, read from RankTextColor on the entry. It is kept apart from
        /// NameTextColor, so the rank and the name can be colored independently per item.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateRankTextColorBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.RankTextColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "RankTextColor"),
            });
        }


        /// <summary>
        /// Unlike the other per-item factories, this one supplies a setter. A two-way mode can
        /// therefore write the control's string into ClanName on the LeagueClanDisplayItem.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanNameBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            // Writes straight into the item. Whether that change reaches other bindings depends on
            // the item raising PropertyChanged for ClanName, which the handler below listens for.
            static void set (global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source, string value ) => source.ClanName = value;

            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.ClanName, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, string>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "ClanName"),
            });
        }


        /// <summary>
        /// Read-only name color, observed under the NameTextColor name on the entry, so raising
        /// that exact name is what repaints the clan name.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateNameTextColorBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.NameTextColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "NameTextColor"),
            });
        }


        /// <summary>
        /// Read-only flag from ShowMyClanBadge. A bool target receives true or false directly, with
        /// no converter in between.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateShowMyClanBadgeBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (bool value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.ShowMyClanBadge, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, bool>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "ShowMyClanBadge"),
            });
        }


        /// <summary>
        /// Read-only MedalsDisplay string. Any formatting of medal figures happens on the item,
        /// since get returns the property untouched.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateMedalsDisplayBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.MedalsDisplay, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, string>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "MedalsDisplay"),
            });
        }


        /// <summary>
        /// Read-only BattlesDisplay string, passed through untouched like MedalsDisplay and
        /// refreshed only on PropertyChanged for BattlesDisplay.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateBattlesDisplayBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.BattlesDisplay, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, string>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "BattlesDisplay"),
            });
        }


        /// <summary>
        /// Back on EmpireLeagueViewModel: reads and writes State5Visible with the same two-way
        /// shape as the other state visibility factories.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateState5VisibleBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static void set (global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source, bool value ) => source.State5Visible = value;

            static (bool value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.State5Visible, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, bool>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "State5Visible"),
            });
        }


        /// <summary>
        /// Reads and writes FinalRankText on the view model. The handler string must match the
        /// property name exactly, so a PropertyChanged raised under a different string would leave
        /// the displayed text stale.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateFinalRankTextBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static void set (global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source, string value ) => source.FinalRankText = value;

            static (string value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.FinalRankText, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, string>(get, set, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "FinalRankText"),
            });
        }


        /// <summary>
        /// Same getter, null setter and TopClans handler as CreateTopClansBinding. It creates a
        /// second, independent binding for another control that shows the collection.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateTopClansItemsBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::System.Collections.ObjectModel.ObservableCollection<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem> value, bool success) get(global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel source) => (source.TopClans, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, global::System.Collections.ObjectModel.ObservableCollection<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem>>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.EmpireLeagueViewModel, object>, string>(static (source) => source, "TopClans"),
            });
        }


        /// <summary>
        /// A further copy of the read-only BorderColor binding for a clan entry. It is kept as its
        /// own factory so this binding site gets a separate instance.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanBorderColorSwatchBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.BorderColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "BorderColor"),
            });
        }


        /// <summary>
        /// Read-only CardColor for a clan entry, matching CreateClanCardColorBinding. Each call
        /// builds a new TypedBinding, so no state is shared between the sites that use these two
        /// factories.
        /// </summary>
        internal static global::Microsoft.Maui.Controls.BindingBase CreateClanCardColorSwatchBinding(global::Microsoft.Maui.Controls.Xaml.BindingExtension bindingExtension)
        {
            static (global::Microsoft.Maui.Graphics.Color value, bool success) get(global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem source) => (source.CardColor, true);
            return new global::Microsoft.Maui.Controls.Internals.TypedBinding<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, global::Microsoft.Maui.Graphics.Color>(get, null, new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>[]{
new global::System.Tuple<global::System.Func<global::Dratador.AncientDomination.ViewModels.LeagueClanDisplayItem, object>, string>(static (source) => source, "CardColor"),
            });
        }
    }
}

#pragma warning restore 1591
