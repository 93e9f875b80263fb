/*
 * Receives chat messages as JSON, saves them as Chat records and tells the UI about them. It also
 * converts drawings between lists of strokes and a compressed Base64 string. ProcessMessage
 * branches on the messagetype field. For visual messages it runs UncompressAndParseString (Base64,
 * then GZip, then the NEW;x:y:t; text into point lists), rescales with Scale and stores the points
 * as JSON. Compress takes the reverse path: an optional Scale down, ListToByteArray, GZip, then
 * Base64. Saving goes through Db.Instance, and each saved message is followed by a LoadNewChats
 * broadcast on the main thread.
 */
using System;
using System.Globalization;
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Xamarin.Forms;
using XLabs.Ioc;
using XLabs.Platform.Device;
using XLabs.Platform.Services;

using System.Threading.Tasks;
using ZXing.Mobile;
using ZXing;

using FFImageLoading.Forms;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace CalneFen
{
    /// <summary>
    /// Example:
    /// Model: NEW;1.1:1.2:12414141;2.1:2.2:2314123;
    /// </summary>
    public class ChatProcessing
    {
        static readonly XLog.Logger Log = XLog.LogManager.Default.GetLogger(nameof(ChatProcessing));
        /// <summary>
        /// Stored on each Chat to say how Message is read: JSON points for VISUAL, plain text for
        /// TEXT, and the received message string for VOICE.
        /// </summary>
        public enum MessageType
        {
            VISUAL,
            TEXT,
            VOICE,
            UNKNOWN
        }
        /// <summary>
        /// Never rethrows. Any failure, including an unsupported type, ends in a logged error, so
        /// callers cannot tell whether the message was saved. Each branch reads messagetype from
        /// the JSON again.
        /// </summary>
        public static async Task ProcessMessage(JObject json)
        {
            try
            {
                if(json.GetValue("messagetype").Value<string>() == "visual")
                {
                    try
                    {
                        List<List<TimedPoint>> segments;
                        // Throws on bad Base64, bad GZip data or an unparsable number, and each of
                        // these lands in the catch below.
                        segments = UncompressAndParseString(json.GetValue("message").Value<string>());
                        // Scales up from the 320 reference size to 200 units times the device
                        // display scale. With a display scale of 2 the multiplier is 2 * 200 / 320
                        // = 1.25, so x = 100 becomes 125. This undoes Compress(list, true, 200) on
                        // a device with the same display scale.
                        segments = Scale(segments, 200, 320, false);
                        if (segments != null){
                            JArray array = new JArray();
                            
                            // Builds a JSON array of strokes, each an array of {x, y, timestamp}
                            // objects; this string, not the compressed form, is what gets stored
                            // and cached.
                            foreach(var segment in segments){
                                JArray arrSegment = new JArray();
                                foreach(var segmentInner in segment){
                                    JObject pointJson = new JObject();
                                    pointJson.Add("x", segmentInner.x);
                                    pointJson.Add("y", segmentInner.y);
                                    pointJson.Add("timestamp", segmentInner.timestamp);
                                    arrSegment.Add(pointJson);
                                }
                                array.Add(arrSegment);
                            }

                            string text = array.ToString();

#region Saving to DB and separate cache
                            // SAVING TO DATABASE
                            Chat chat = new Chat();
                            chat.MessageType = ChatProcessing.MessageType.VISUAL;
                            chat.MessageId = json.GetValue("chatid").Value<int>();
                            chat.FromCustomerId = json.GetValue("fromcustomerid").Value<long>();
                            chat.ToCustomerId = AppSettings.CustomerId;
                            chat.Message = text;
                            chat.TimeStamp = AndroidTime.From(json.GetValue("timestamp").Value<long>());

                            Db.Instance.SaveChat(chat);


                            // If Resolve yields null, only an error is logged; by this point the
                            // chat is already in the database.
                            var chatCacheImage = Resolver.Resolve<IChatCacheImage>();
                            if (chatCacheImage != null)
                            {
                                await chatCacheImage.SaveImageAsync(text, chat.MessageId);
                            }
                            else
                            {
                                Log.Error("Could not instantiate cache!", null);
                            }

                            // The sender is a fresh object and the argument is the sender id
                            // narrowed to int, so subscribers must use the <object, int> signature
                            // and the LoadNewChats name. The send is marshalled onto the main
                            // thread.
                            Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, int>(new object(), "LoadNewChats", (int)chat.FromCustomerId));
#endregion
                        } else
                        {
                            Log.Error("CHATPROCESSING - Segments is empty for message: " + json.GetValue("chatid").Value<string>(), null);
                        }
                    }
                    catch(Exception e)
                    {
                        // Catches every failure in the visual branch, database and cache errors
                        // included, under the same unzip message.
                        Log.Error("CHATPROCESSING - Failed to unzip message: " + json.GetValue("chatid").Value<string>() + " " + e.Message, null);
                    }
                } else if(json.GetValue("messagetype").Value<string>() == "text"){
                    string messagetext = json.GetValue("message").Value<string>();
                    // Skips both a null value and the literal text null, without logging.
                    if(messagetext != null && messagetext != "null")
                    {
                        Chat chat = new Chat();
                        chat.MessageType = ChatProcessing.MessageType.TEXT;
                        chat.MessageId = json.GetValue("chatid").Value<int>();
                        chat.FromCustomerId = json.GetValue("fromcustomerid").Value<long>();
                        chat.ToCustomerId = AppSettings.CustomerId;
                        chat.Message = messagetext;
                        chat.TimeStamp = AndroidTime.From(json.GetValue("timestamp").Value<long>());

                        Db.Instance.SaveChat(chat);

                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, int>(new object(), "LoadNewChats", (int)chat.FromCustomerId));
                    }
                } else if(json.GetValue("messagetype").Value<string>() == "voice"){
                    // The message string is stored as-is in Chat.Message; no audio content is
                    // fetched here.
                    string audiofile = json.GetValue("message").Value<string>();
                    if(audiofile != null && audiofile != "null")
                    {
                        Chat chat = new Chat();
                        chat.MessageType = ChatProcessing.MessageType.VOICE;
                        chat.MessageId = json.GetValue("chatid").Value<int>();
                        chat.FromCustomerId = json.GetValue("fromcustomerid").Value<long>();
                        chat.ToCustomerId = AppSettings.CustomerId;
                        chat.Message = audiofile;
                        chat.TimeStamp = AndroidTime.From(json.GetValue("timestamp").Value<long>());

                        Db.Instance.SaveChat(chat);

                        Device.BeginInvokeOnMainThread(() => MessagingCenter.Send<object, int>(new object(), "LoadNewChats", (int)chat.FromCustomerId));
                    }
                } else {
                    // Caught by the outer handler, so an unknown type is only logged.
                    throw new Exception("Messagetype not supported in Chatprocessing!");
                }

            }catch(Exception e){
                Log.Error("Error occurred in chat processing: " + e.Message, null);
            }
        }

        /// <summary>
        /// Reverses Compress(byte[]). It decodes Base64, which throws FormatException on invalid
        /// input, then inflates the GZip data into a growing buffer.
        /// </summary>
        public static byte[] UncompressString(string message){
            byte[] buffer = Convert.FromBase64String(message);

            using (MemoryStream ms = new MemoryStream(buffer))
            using (GZipStream input = new GZipStream(ms, CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                byte[] tmp = new byte[4096];
                int r = 0;
                // Read returns 0 only at end of stream, so the loop copies chunks of up to 4096
                // bytes until then and writes each with its actual count r.
                do {
                    r = input.Read(tmp, 0, 4096);
                    if (r > 0) {
                        output.Write(tmp, 0, r);
                    }
                } while (r > 0);
                return output.ToArray();
            }
        }
        public static List<List<TimedPoint>> UncompressAndParseString(string message){
            return ByteArrayToList(UncompressString(message));
        } 
        /// <summary>
        /// With scaledown, Scale changes the TimedPoint objects in place, so the caller's list
        /// holds the scaled values afterwards. size is passed to Scale as phonesize, and duplicate
        /// points are dropped before encoding.
        /// </summary>
        public static string Compress(List<List<TimedPoint>> list, bool scaledown, float size)
        {
            if (scaledown)
            {
                list = Scale(list, size, 320f, true);
            }
            return Compress(ListToByteArray(list));
        }

        public static string Compress(byte[] data){
            byte[] compressed = null;

            using (MemoryStream inp = new MemoryStream(data))
            using (MemoryStream product = new MemoryStream())
            {
                // The GZipStream must be disposed before product.ToArray so its final block and
                // footer are written; ToArray still works on the closed MemoryStream.
                using (GZipStream s = new GZipStream(product, CompressionMode.Compress))
                {
                    s.Write(data, 0, data.Length);
                    s.Flush();
                }
                compressed = product.ToArray();
            }

            return System.Convert.ToBase64String(compressed);
        }

        /// <summary>
        /// Multiplies x, y and timestamp of every point by one factor, then returns new per-stroke
        /// lists with duplicates removed. With display scale 2, phonesize 200 and belnotiasize 320,
        /// scaling down gives 320 / (2 * 200) = 0.8 and scaling up gives 1.25.
        /// </summary>
        private static List<List<TimedPoint>> Scale(List<List<TimedPoint>> list, float phonesize, float belnotiasize, bool scaledown)
        {
            float maxx = 0f;
            float maxy = 0f;

            IDevice device;
            // Needs an IDevice registered with the XLabs resolver to supply the display scale.
            device = XLabs.Ioc.Resolver.Resolve<IDevice>();

            float multiplier;
            if (scaledown)
            {
                multiplier = belnotiasize / ((float)device.Display.Scale * phonesize);
            }
            else
            {
                multiplier = (float)device.Display.Scale * phonesize / belnotiasize;
            }

            foreach (var segment in list)
            {
                foreach (var point in segment)
                {
                    // These assignments compile inside foreach only if TimedPoint is a reference
                    // type, so the original points change, not copies.
                    point.x = point.x * multiplier;
                    point.y = point.y * multiplier;
                    // Timestamps are scaled by the same factor and truncated to long.
                    point.timestamp = (long)(point.timestamp * multiplier);
                    if (point.x > maxx)
                    {
                        maxx = point.x;
                    }
                    if (point.y > maxy)
                    {
                        maxy = point.y;
                    }
                }
            }

List<List<TimedPoint>> distinctList = new List<List<TimedPoint>>();
foreach (var segment in list){
    // Distinct relies on TimedPoint's equality and keeps the first occurrence of each point in
    // order.
    distinctList.Add(segment.ToList().Distinct().ToList());
}

// maxx and maxy only feed this debug log.
Log.Debug($"Max points: x:{maxx}, y:{maxy}", null);
            return distinctList;
        }

        private static byte[] ListToByteArray(List<List<TimedPoint>> list)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var inner in list)
            {
                sb.Append("NEW;");
                foreach (var item in inner)
                {
                    // The invariant culture keeps the decimal point a dot. A comma culture would
                    // write 1,5, which the invariant parse in ByteArrayToList would not read back
                    // as 1.5. A stroke holding point (1.5, 2, 100) becomes NEW;1.5:2:100;
                    sb.Append(Convert.ToString(item.x, CultureInfo.InvariantCulture.NumberFormat) + ":" + Convert.ToString(item.y, CultureInfo.InvariantCulture.NumberFormat) + ":" + item.timestamp + ";");
                }
            }

            // Turned into bytes by ToUTF8Bytes; ByteArrayToList decodes them with UTF8.
            return sb.ToString().ToUTF8Bytes();
        }

        /// <summary>
        /// Splits on ';'. NEW starts a new stroke, and any token with exactly three ':' parts is a
        /// point added to the latest stroke. Other tokens, such as the empty one after the final
        /// ';', are skipped. So NEW;1.5:2:100; yields one stroke with one point. A point token
        /// before any NEW indexes -1 and throws.
        /// </summary>
        private static List<List<TimedPoint>> ByteArrayToList(byte[] inputAsBytes)
        {
            var outputList = new List<List<TimedPoint>>();

            string[] strAsArray = System.Text.Encoding.UTF8.GetString(inputAsBytes, 0, inputAsBytes.Length).Split(';');
            foreach (var str in strAsArray)
            {
                if (str == "NEW")
                {
                    outputList.Add(new List<TimedPoint>());
                }
                else
                {
                    var coordinates = str.Split(':');
                    if (coordinates.Length == 3)
                    {
                        outputList[outputList.Count - 1].Add(new TimedPoint(float.Parse(coordinates[0], CultureInfo.InvariantCulture), float.Parse(coordinates[1], CultureInfo.InvariantCulture), Int64.Parse(coordinates[2], CultureInfo.InvariantCulture)));
                    }
                }
            }

            return outputList;
        }
    }

}
