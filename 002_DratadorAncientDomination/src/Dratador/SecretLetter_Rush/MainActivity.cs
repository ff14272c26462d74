using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Microsoft.Maui;
using AndroidX.Core.View;
using Dratador.AncientDomination.Pages;

namespace Dratador.SecretLetter_Rush;

/// <summary>
/// Listing these configuration changes stops rotation, resize and density changes from recreating
/// the activity. SensorLandscape still allows both landscape directions.
/// </summary>
[Activity(
    Theme = "@style/Maui.SplashTheme",
    MainLauncher = true,
    LaunchMode = LaunchMode.SingleTop,
    ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize | ConfigChanges.Density,
    Exported = true,
    ScreenOrientation = ScreenOrientation.SensorLandscape)]
public class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // With no window there is nothing to make full screen, so all of the layout setup below is
        // skipped.
        if (Window == null) return;

        // ۱. گسترش چیدمان بدون محدودیت برای حالت تمام صفحه
        Window.AddFlags(WindowManagerFlags.LayoutNoLimits);
        
        // ۲. پاک کردن فلگ‌های نیمه‌شفاف نوار وضعیت و ناوبری
        Window.ClearFlags(WindowManagerFlags.TranslucentStatus);
        Window.ClearFlags(WindowManagerFlags.TranslucentNavigation);

        // ۳. Jetpack Core این را قبل از اعمال سایر تنظیمات فراخوانی می‌کند
        WindowCompat.SetDecorFitsSystemWindows(Window, false);

        // ۴. حل مشکل NOTCH: تنظیمات مخصوص اندروید 9 به بالا
        if (Build.VERSION.SdkInt >= BuildVersionCodes.P)
        {
            var attributes = Window.Attributes;
            // گزینه ALWAYS اجازه می‌دهد محتوای برنامه همیشه زیر نوچ بیاید
            attributes.LayoutInDisplayCutoutMode = LayoutInDisplayCutoutMode.Always;
            // Window.Attributes hands back a copy. Edits only take effect once it is assigned back
            // here.
            Window.Attributes = attributes;
        }

        // ۵. مخفی کردن سیستم‌بارهای اندروید (ناوبری) و بازیابی خودکار
        if (Build.VERSION.SdkInt >= BuildVersionCodes.R)
        {
            var controller = Window.InsetsController;
            // If there is no controller, the bars stay visible, but the inset handling below still
            // runs.
            if (controller != null)
            {
                // این متد نوار وضعیت و نوار ناوبری را مخفی می‌کند
                controller.Hide(WindowInsets.Type.StatusBars() | WindowInsets.Type.NavigationBars());
                
                // تنظیم بازیابی خودکار با کشیدن انگشت از لبه صفحه
                controller.SystemBarsBehavior = (int)WindowInsetsControllerBehavior.ShowTransientBarsBySwipe;
            }
        }

        // ۶. نیروی تبدیل به نابودگر فاصله‌های سیستمی (افزودن Listener)
        // این بخش تضمین می‌کند که حتی اگر MAUI سعی در جابجایی صفحه داشت، از سوی اندروید خنثی شود
        var contentView = FindViewById<ViewGroup>(Android.Resource.Id.Content);
        if (contentView != null)
        {
            contentView.SetPadding(0, 0, 0, 0);
            // This listener consumes the insets at the content view, so none of its children ever
            // gets system-bar padding.
            ViewCompat.SetOnApplyWindowInsetsListener(contentView, new ZeroInsetsListener());

            // مانیتورینگ مستمر برای جلوگیری از افتادن صفحه به پایین (حل مشکل فاصله از پایین)
            contentView.ViewTreeObserver!.GlobalLayout += (s, e) =>
            {
                // GlobalLayout fires after every layout pass, so any padding added by a later pass
                // is reset each time. Keep this handler cheap.
                Window.DecorView?.SetPadding(0, 0, 0, 0);
                if (contentView.Parent is ViewGroup parent)
                {
                    parent.SetPadding(0, 0, 0, 0);
                }
                contentView.SetPadding(0, 0, 0, 0);
            };
        }

        // ۷. حل مشکل ترازی با کرم پایین (Nav Bar)
        // ما به صراحت به اندروید می‌گوییم فاصله‌ای از پایین نمی‌خواهیم
        Window.DecorView.SetPadding(0, 0, 0, 0);
        // The decor view gets the same listener, so insets are consumed before they reach the
        // content view as well.
        ViewCompat.SetOnApplyWindowInsetsListener(Window.DecorView, new ZeroInsetsListener());
    }

    /// <summary>
    /// Results of activities started for a result (SettingsPage's name dictation) go on to
    /// ActivityResultHelper while that page is shown.
    /// </summary>
    protected override void OnActivityResult(int requestCode, Result resultCode, Intent? data)
    {
        base.OnActivityResult(requestCode, resultCode, data);
        if (Microsoft.Maui.Controls.Shell.Current?.CurrentPage is SettingsPage page)
            ActivityResultHelper.ProcessActivityResult(page, requestCode, (int)resultCode, data);
    }
}

/// <summary>
/// شنونده ایست (Intercepting Listener): اجازه نمی‌دهد هیچ فاصله‌ای به محتوای برنامه اضافه شود
/// </summary>
public class ZeroInsetsListener : Java.Lang.Object, IOnApplyWindowInsetsListener
{
    /// <summary>
    /// Returning Consumed gives descendants zero insets. Content then draws under the status bar,
    /// navigation bar and cutout.
    /// </summary>
    public WindowInsetsCompat OnApplyWindowInsets(Android.Views.View? v, WindowInsetsCompat insets)
    {
        if (v != null)
        {
            // همیشه پدینگ را صفر نگه می‌داریم حتی اگر نوار ناوبری گوشی بارگذاری شود
            v.SetPadding(0, 0, 0, 0);
        }
        // مقادیر اینستنس را صفر کرده و برمی‌گردانیم تا بقیه المان‌ها در پایه تمام‌صفحه باقی بمانند
        return WindowInsetsCompat.Consumed;
    }
}
