/*
 * Android application class that builds the MAUI app through MauiProgram.CreateMauiApp and
 * configures the imported SDK at process start.
 */
using Android.App;
using Android.Runtime;
using Microsoft.Maui;
using Microsoft.Maui.Hosting;
using Com.Miralia.Sdk;
using System;

namespace Dratador.AncientDomination
{
    [Application]
    public class MainApplication : MauiApplication
    {
        public MainApplication(IntPtr handle, JniHandleOwnership ownership)
            : base(handle, ownership)
        {
        }

        protected override MauiApp CreateMauiApp() => MauiProgram.CreateMauiApp();
        
       public override void OnCreate()
{
    base.OnCreate();
   
          // Runs after base.OnCreate, so the SDK is configured once the application instance has
          // finished base startup.
          Miralia.Configure(this, "YOUR_MIRALIA_APP_ID");
    
}
    }
}
