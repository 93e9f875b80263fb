/*
 * Holds two public static string keys shared under the CalneFen namespace.
 */
namespace CalneFen
{
    public class Messaging
    {
        public static string NextScreen = "nextscreen";
        public static string PositionUpdates = "positionupdates";
    }
}
