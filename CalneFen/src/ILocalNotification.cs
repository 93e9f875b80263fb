/*
 * Contracts to send a local notification with a sound, vibrate, and supply siren and chat sound
 * names.
 */
namespace CalneFen
{
	public interface ILocalNotification
	{
		void Send(string title, string message, string sound);

		void Vibrate(long duration);
	}

	public interface INotificationSoundHelper
	{
		string SirenSound { get; }

		string NewChatMessageSound { get; }
	}
}
