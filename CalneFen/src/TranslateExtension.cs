using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalneFen
{
    /// <summary>
    /// XAML markup extension {i18n:Translate Key}: the AppResources string for Key in the app's
    /// culture, or the key itself when the resources have no such string.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return "";

            return AppResources.ResourceManager.GetString(Text, AppResources.Culture) ?? Text;
        }
    }
}
