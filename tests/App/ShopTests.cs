/*
 * Covers the shop, gift codes, gem and coin sales, daily rewards, store payments and the referral
 * page. The tests tap through the app and check balances on the server's PlayerProfile. Me and
 * Token find that profile and the client's session token through GameState, and the mission tests
 * reuse them through a static using. TapThroughRewardModal steps through a reward modal that needs
 * several taps. The payment test consumes the purchase it leaves in the store.
 */
using Dratador.AncientDomination.Common;
using Dratador.AncientDomination.Pages;
using Dratador.AncientDomination.State;
using Dratador.AncientDomination.Tests.Support;
using GameServer;
using Android.Runtime;
using AndroidX.Activity;
using Dratador.AncientDomination.Tests.Billing;
using IR.Calvavex.Poolakey;
using IR.Calvavex.Poolakey.Callback;
using IR.Calvavex.Poolakey.Config;
using IR.Calvavex.Poolakey.Entity;
using Java.Interop.Host.Poolakey;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Host;

namespace Dratador.AncientDomination.Tests.App;

/// <summary>The shop (GameShopPage) and the referral page as a player reaches them from the main menu.</summary>
public class ShopTests
{
	/// <summary>The player's profile as the server holds it.</summary>
	internal static PlayerProfile Me (AppSession app)
		=> app.Server.ByToken (app.Services.GetRequiredService<GameState> ().Token)!;

	/// <summary>
	/// The token the client holds after login; API calls made directly by the tests pass it to act
	/// as this player.
	/// </summary>
	internal static string Token (AppSession app) => app.Services.GetRequiredService<GameState> ().Token;

	/// <summary>Taps the reward modal until it closes, after it showed the text.</summary>
	internal static void TapThroughRewardModal (AppSession app, string text)
	{
		app.WaitFor (p => p.Find ("RewardModalOverlay") is not null, "the reward modal");
		bool seen = false;
		// Gives up after 20 seconds; each pass waits 150 ms for the end state and otherwise taps
		// the overlay once.
		for (var end = DateTime.UtcNow.AddSeconds (20); DateTime.UtcNow < end;) {
			// seen stays true once the text has appeared on any pass, because the text can be gone
			// by the time the modal closes; the overlay check runs only after the text has been
			// seen.
			if (app.Phone.WaitFor (p => (seen |= p.Screen ().Contains (text)) && p.Find ("RewardModalOverlay") is null, TimeSpan.FromMilliseconds (150)))
				return;
			// A tap that throws InvalidOperationException is ignored, and the next pass checks the
			// screen again.
			try {
				app.Phone.Tap ("RewardModalOverlay");
			} catch (InvalidOperationException) {
			}
		}
		Assert.Fail ($"The reward modal did not show '{text}' and close. Screen:\n{app.Phone.Screen ()}");
	}

	static PlayerProfile OpenShop (AppSession app)
	{
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("فروشگاه");
		app.WaitForPage<GameShopPage> ();
		// Returns the server's profile so tests can check balances right after each UI action.
		return Me (app);
	}

	[Fact]
	public async Task SectionsShowTheCatalogAndAGiftCodesGemsBuyACoinPackage ()
	{
		await using var app = await AppSession.StartAsync ();
		var me = OpenShop (app);

		app.WaitForText ("5000 سکه");
		app.Phone.Tap ("NavGemsLabel");
		app.WaitFor (p => p.Screen ().Contains ("300 الماس") && !p.Screen ().Contains ("5000 سکه"), "the gem section alone");
		app.Phone.Tap ("NavVipLabel");
		app.WaitForText ("صندوق سرنوشت");

		app.Phone.Tap ("NavDailyLabel");
		app.Phone.Type ("GiftCodeEntry", "welcome");
		app.Phone.Return ("GiftCodeEntry");
		app.WaitForText ("💎 20 الماس");
		app.Phone.Tap ("عالی");
		app.WaitFor (p => p.Find ("GiftCodeEntry") is Entry { Text: "" }, "the redeemed code cleared");
		// The code pays 20 gems and 200 coins: 0 + 20 = 20 gems, 50 + 200 = 250 coins.
		Assert.Equal ((20, 250), (me.Gems, me.Coins));
		// A gift code works once per player.
		app.Phone.Type ("GiftCodeEntry", "WELCOME");
		app.Phone.Return ("GiftCodeEntry");
		// The same code in upper case is reported as already used, not as unknown.
		app.WaitForText ("این کد هدیه قبلاً استفاده شده است.");

		app.Phone.Tap ("NavCoinsLabel");
		app.Phone.Tap ("20 💎");
		app.WaitForText ("500 سکه خریداری شد.");
		app.Phone.Tap ("عالی!");
		// 500 coins cost 20 gems: 20 - 20 = 0 gems, 250 + 500 = 750 coins.
		Assert.Equal ((0, 750), (me.Gems, me.Coins));
		app.WaitForText ($"CoinsLabel {Views.SharedHudView.ToPersianNumbers ("750")}");
	}

	[Fact]
	public async Task WithTooFewGemsTheAppSendsToTheGemSectionAndTheServerRefusesTheSale ()
	{
		await using var app = await AppSession.StartAsync ();
		var me = OpenShop (app);

		app.WaitForText ("5000 سکه");
		app.Phone.Tap ("150 💎");
		app.WaitForText ("الماس کافی نیست! برای خرید به بخش الماسها مراجعه کنید.");
		app.Phone.Tap ("باشه");
		app.WaitForText ("300 الماس");

		var api = app.Services.GetRequiredService<GameApiClient> ();
		// The server also refuses this sale when asked directly, so the refusal does not rest on
		// the client check alone.
		var refused = await api.PurchaseWithGemAsync (Token (app), new PurchaseWithGemRequest { SystemName = "Coins_5000" });
		Assert.False (refused!.Success);
		Assert.Equal ((0, 50), (me.Gems, me.Coins));
	}

	[Fact]
	public async Task AGemBundleBoughtWithMoneyEndsUnpaidAndAPaidOneIsNotVerified ()
	{
		await using var app = await AppSession.StartAsync ();
		var me = OpenShop (app);
		app.Phone.Tap ("NavGemsLabel");

		app.WaitForText ("تومان");
		app.Phone.Tap ("تومان");
		app.WaitForText ("Purchase was canceled by the user.");
		app.Phone.Tap ("متوجه شدم");

		// Without this call the store cancels the purchase; with it the next purchase is paid, yet
		// the server does not verify it and no gems are added.
		Store.PayNextPurchase ();
		app.Phone.Tap ("تومان");
		app.WaitForText ("خرید تایید نشد.");
		Assert.Equal (0, me.Gems);

		// The refused purchase stays unconsumed in the store; consumed here, leaving the store as the test found it.
		var payment = new Payment (new ComponentActivity (), new PaymentConfiguration (new SecurityCheck.Enable ("rsa-public-key")));
		var owned = new List<PurchaseInfo> ();
		// Asks the store for products still owned; the nested callback copies the returned Java
		// list into owned.
		payment.GetPurchasedProducts (new Block1<PurchaseQueryCallback> (callback => callback.QuerySucceed (new Block1<Java.Lang.Object> (
			list => owned.AddRange (JavaList<PurchaseInfo>.FromJniHandle (list.Handle, JniHandleOwnership.DoNotTransfer)!)))));
		// The only unconsumed purchase is the 50-gem bundle paid above.
		Assert.Contains ("Gems_50", Assert.Single (owned).OriginalJson);
		payment.ConsumeProduct (owned [0].PurchaseToken, new Block1<ConsumeCallback> (_ => { }));
	}

	[Fact]
	public async Task DailyChestAndGemsComeOnceADayThenARewardedAdGivesGemsOnce ()
	{
		await using var app = await AppSession.StartAsync ();
		var me = OpenShop (app);

		app.Phone.Tap ("ChestButton");
		TapThroughRewardModal (app, "صندوق جایزه روزانه");
		// The daily chest adds coins beyond the starting 50; after that the chest button becomes
		// the watch-ad button.
		Assert.True (me.Coins > 50);
		app.WaitFor (p => p.Find ("ChestButton") is Button { Text: "تماشای تبلیغ" }, "the chest's ad button");

		app.Phone.Tap ("GemsButton");
		app.WaitForText ("5 الماس دریافت شد.");
		app.Phone.Tap ("باشه");
		Assert.Equal (5, me.Gems);
		var api = app.Services.GetRequiredService<GameApiClient> ();
		// A second daily-gems claim through the API is refused, so the 5 gems come once a day.
		Assert.False ((await api.ClaimDailyGemsAsync (Token (app)))!.Success);

		// The same button now plays a rewarded ad: 5 + 5 = 10 gems, after which the button stays
		// disabled for its cooldown.
		app.Phone.Tap ("GemsButton");
		app.WaitForText ("جایزه با موفقیت دریافت شد!");
		app.Phone.Tap ("باشه");
		app.WaitFor (p => p.Find ("GemsButton") is Button { IsEnabled: false }, "the ad cooldown");
		Assert.DoesNotContain ("خطا", app.Phone.Screen ());
		Assert.Equal (10, me.Gems);
	}

	[Fact]
	public async Task TheReferralPageShowsMyCodeCopiesAndSharesItAndTakesAFriendsCodeOnce ()
	{
		await using var app = await AppSession.StartAsync ();
		app.WaitForPage<MainMenuPage> ();
		var me = Me (app);
		var server = app.Server;
		// A second server player supplies a valid code that is not the player's own.
		var friend = server.AddPlayer (new PlayerProfile { Name = "کورش" });

		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("دعوت دوستان");
		app.WaitForPage<ReferralPage> ();
		app.WaitForText ($"MyReferralCodeLabel {me.UniqueTag}");
		app.WaitForText ("هنوز کسی دعوت نشده");
		app.Phone.Tap ("📋");
		Assert.Equal (me.UniqueTag, await Clipboard.Default.GetTextAsync ());
		app.Phone.Tap ("دعوت");
		// Sharing opens a target whose text carries my code; MauiHost.Opened records it.
		Assert.Contains (me.UniqueTag, MauiHost.Opened.Last ());

		// Entering one's own code is refused as invalid.
		app.Phone.Type ("ReferralCodeEntry", me.UniqueTag);
		app.Phone.Tap ("دریافت جایزه");
		app.WaitForText ("کد دعوت نامعتبر است.");
		app.Phone.Type ("ReferralCodeEntry", friend.UniqueTag);
		app.Phone.Tap ("دریافت جایزه");
		app.WaitFor (p => p.Find ("ReferralCodeEntry") is Entry { Text: "" }, "the accepted code");
		// The friend's code pays me 10 gems and the friend 5, and adds my name to the friend's
		// invited players.
		Assert.Equal ((10, 5), (me.Gems, friend.Gems));
		Assert.Equal (me.Name, Assert.Single (friend.InvitedPlayerNames));
		// Once a code is registered a second one is refused and no gems are added.
		app.Phone.Type ("ReferralCodeEntry", friend.UniqueTag);
		app.Phone.Tap ("دریافت جایزه");
		app.WaitForText ("شما قبلاً کد دعوت ثبت کرده‌اید.");
		Assert.Equal (10, me.Gems);

		// An invitee of mine shows once the page comes up again.
		var invitee = server.AddPlayer (new PlayerProfile { Name = "داریوش" });
		// A new player enters my code through the API; the page shows that player when it loads
		// again.
		await app.Services.GetRequiredService<GameApiClient> ().SubmitReferralCodeAsync (invitee.Token, me.UniqueTag);
		app.Phone.Back ();
		app.WaitForPage<MainMenuPage> ();
		app.Phone.Tap ("HamburgerButton");
		app.Phone.Tap ("دعوت دوستان");
		app.WaitForText ("⚔️ داریوش");
		app.WaitForText ("InvitedCountLabel 1 نفر");
	}
}
