/*
 * A XAML markup extension that turns its Path text, which can be given as the element's content,
 * into a file image source through GameConfig.GetImagePath. A null or empty Path yields no image,
 * and the non-generic ProvideValue forwards to the typed one.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Dratador.AncientDomination.Common;
using System;

namespace Dratador.AncientDomination.Converters
{
    [ContentProperty(nameof(Path))]
    public class ImagePathExtension : IMarkupExtension<ImageSource>
    {
        public string Path { get; set; }

        public ImageSource ProvideValue(IServiceProvider serviceProvider)
        {
            if (string.IsNullOrEmpty(Path))
                return null;

            return ImageSource.FromFile(GameConfig.GetImagePath(Path));
        }

        object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider)
        {
            return (this as IMarkupExtension<ImageSource>).ProvideValue(serviceProvider);
        }
    }
}
