using Android;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Provider;
using Android.Speech;
using Android.Util;
using Android.Views;
using Android.Widget;
using Dratador.AncientDomination.Services;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Storage;
using Microsoft.Maui.Platform;
using AndroidX.Core.Content;
using System;
using System.Net.Http;
using System.Net.Http.Json;

namespace Dratador.AncientDomination.Pages;

public partial class SettingsPage
{
    internal const int SpeechToTextRequestCode = 42;

    private async void OnEditNameIconTapped(object? sender, EventArgs e)
    {
        try
        {
            // Permission is asked first, so the microphone prompt appears even when recognition
            // then proves unavailable.
            await RequestRecordAudioPermissionOnUiThreadAsync();

            if (!SpeechRecognizer.IsRecognitionAvailable(Android.App.Application.Context))
            {
                await DisplayAlertAsync("خطا", "سرویس تبدیل صدا به متن روی این دستگاه در دسترس نیست.", "باشه");
                // Without speech the name is typed instead.
                playerNameEntry.Focus();
                return;
            }

            var intent = new Intent(RecognizerIntent.ActionRecognizeSpeech);
            intent.PutExtra(RecognizerIntent.ExtraLanguageModel, RecognizerIntent.LanguageModelFreeForm);
            intent.PutExtra(RecognizerIntent.ExtraLanguage, "fa-IR");
            intent.PutExtra(RecognizerIntent.ExtraPrompt, "نام جدید خود را بگویید...");

            // The recognized text returns through ActivityResultHelper.ProcessActivityResult under
            // this request code. With no current activity nothing starts and no error is shown.
            Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.StartActivityForResult(intent, SpeechToTextRequestCode);
        }
        catch (Exception ex)
        {
            Log.Error("HG_MAUI", $"Error starting name recognizer: {ex.Message}");
            await DisplayAlertAsync("خطا", "خطا در فعال\u200Cسازی میکروفون: " + ex.Message, "باشه");
        }
    }

    /// <summary>
    /// Raises the microphone prompt on the UI thread when the permission is not yet granted. Its
    /// answer is not awaited: a refused microphone makes the recognizer itself report the error.
    /// </summary>
    private Task RequestRecordAudioPermissionOnUiThreadAsync()
    {
        return MainThread.InvokeOnMainThreadAsync(() =>
        {
            var activity = Microsoft.Maui.ApplicationModel.Platform.CurrentActivity;
            if (activity != null && ContextCompat.CheckSelfPermission(activity, Manifest.Permission.RecordAudio) != Permission.Granted)
                activity.RequestPermissions(new[] { Manifest.Permission.RecordAudio }, SpeechToTextRequestCode);
        });
    }

    /// <summary>
    /// The dictated name goes the way of a typed one: into the entry, then kept by
    /// OnNameEditingCompleted until Save checks and sends it.
    /// </summary>
    internal Task HandleSpeechResultAsync(string spokenText)
    {
        return MainThread.InvokeOnMainThreadAsync(() =>
        {
            playerNameEntry.Text = spokenText;
            OnNameEditingCompleted(this, EventArgs.Empty);
        });
    }

    /// <summary>
    /// A picked image is only shown; the saved avatar stays a portrait file name.
    /// </summary>
    internal Task HandleImagePickResultAsync(Android.Net.Uri uri)
    {
        return MainThread.InvokeOnMainThreadAsync(() => avatarImage.Source = ImageSource.FromUri(new Uri(uri.ToString()!)));
    }
}

#region ProcessActivityResultClass

public static class ActivityResultHelper
{
    public static void ProcessActivityResult(SettingsPage page, int requestCode, int resultCode, Intent? data)
    {
        if (requestCode == SettingsPage.SpeechToTextRequestCode)
        {
            // A cancelled recognition or a null intent is dropped without feedback.
            if (resultCode == (int)Android.App.Result.Ok && data != null)
            {
                var matches = data.GetStringArrayListExtra(RecognizerIntent.ExtraResults);
                if (matches != null && matches.Count > 0)
                {
                    // Only the first candidate is used; a null or empty list leaves the name
                    // unchanged.
                    var spokenText = matches[0];
                    _ = page.HandleSpeechResultAsync(spokenText);
                }
            }
        }
        else if (requestCode == 43) // PickImage
        {
            if (resultCode == -1 && data?.Data != null) // Result.Ok
            {
                var uri = data.Data;
                _ = page.HandleImagePickResultAsync(uri);
            }
        }
    }
}

#endregion
