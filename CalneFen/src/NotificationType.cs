namespace CalneFen
{
    /// <summary>
    /// Defines types of notiifcations
    /// </summary>
    public enum NotificationType { Chat, SOS }
}
