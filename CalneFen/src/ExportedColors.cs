/*
 * Defines the app's named color palette as opaque RGBA values, plus aliases for the accent and
 * text colors.
 */
using Xamarin.Forms;

namespace CalneFen
{
    public static class ExportedColors
    {
        public static readonly Color DrGoldBelly = Color.FromRgba(239, 178, 45, 255);
        public static readonly Color FruitySuperstar = Color.FromRgba(211, 5, 71, 255);
        public static readonly Color SpaceDetective = Color.FromRgba(43, 33, 71, 255);
        public static readonly Color RobotRebel = Color.FromRgba(0, 139, 170, 255);
        public static readonly Color MintyWarrior = Color.FromRgba(140, 224, 209, 255);
        public static readonly Color WatchZilla = Color.FromRgba(135, 117, 48, 255);

        /// <summary>
        /// Static initializers run in textual order, so this alias must stay below RobotRebel or it
        /// would take the default color.
        /// </summary>
        public static readonly Color AccentColor = RobotRebel;
        public static readonly Color InverseTextColor = Color.FromRgba(255, 255, 255, 255);
        public static readonly Color BaseTextColor = Color.FromRgba(68, 71, 79, 255);


    }
}
