/*
 * Decides whether a doodle pad is shown for a chat message. Only visual messages can show it. When
 * the converter parameter is a left or right message template, that template's chat view decides.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalneFen
{
    public class DoodlePadVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((ChatProcessing.MessageType)value == ChatProcessing.MessageType.VISUAL)
            {
                if (parameter != null)
                {
                    if (parameter.GetType() == typeof(ChatLeftMessageItemTemplate))
                    {
                        var block = (ChatLeftMessageItemTemplate)parameter;
                        var chatview = (ChatView)block.BindingContext;
                        return SetVisible(chatview);
                    }

                    if (parameter.GetType() == typeof(ChatRightMessageItemTemplate))
                    {
                        var block = (ChatRightMessageItemTemplate)parameter;
                        var chatview = (ChatView)block.BindingContext;
                        return SetVisible(chatview);
                    }

                    // Any other non-null parameter type shows the pad for a visual message without
                    // consulting a chat view.
                    return true;
                }
                else
                {
                    // With no parameter, even a visual message keeps the pad hidden.
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// A non-empty cached image hides the pad even when message text is present. Otherwise
        /// non-empty text shows it, and empty or null text hides it.
        /// </summary>
        private bool SetVisible(ChatView chatview)
        {
            var cacheImg = chatview.CacheImage;
            if ((cacheImg != null) && (cacheImg.Length > 0))
                return false;

            if (!String.IsNullOrEmpty(chatview.Message))
                return true;

            return false;
        }


        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
