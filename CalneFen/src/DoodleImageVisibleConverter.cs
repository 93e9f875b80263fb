/*
 * Decides whether a doodle image is shown. It first checks the bound message type. For visual
 * messages, it then reads the ChatView bound to the left or right message template passed as the
 * converter parameter and checks that view's cached image bytes.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace CalneFen
{
    /// <summary>
    /// Shows the doodle image only for VISUAL (doodle) messages whose cached image bytes are present.
    /// </summary>
    public class DoodleImageVisibleConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            ChatProcessing.MessageType type = (ChatProcessing.MessageType) value;
            if (type != ChatProcessing.MessageType.VISUAL)
            {
                return false;
            }

            if (parameter == null)
            {
                return false;
            }

            // This is an exact type match, so a subclass of either template, or any other non-null
            // parameter, skips the image check and falls through to true.
            if (parameter.GetType() == typeof(ChatLeftMessageItemTemplate))
            {
                // The template's BindingContext must be a ChatView, or this cast throws.
                var chatview = (ChatView)((ChatLeftMessageItemTemplate)parameter).BindingContext;
                return SetVisible(chatview);
            }
            else if (parameter.GetType() == typeof(ChatRightMessageItemTemplate))
            {
                var chatview = (ChatView)((ChatRightMessageItemTemplate)parameter).BindingContext;
                return SetVisible(chatview);
            }

            return true;
        }

        bool SetVisible(ChatView chatview)
        {
            byte[] imageBytes = chatview.CacheImage;            
            // A null cache or a zero-length array both hide the image.
            if (imageBytes != null && imageBytes.Length > 0)
            {
                return true;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
