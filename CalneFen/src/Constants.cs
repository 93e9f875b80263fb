namespace CalneFen
{
    public static class Constants
    {
        public static class Image
        {
            /// <summary>
            /// A new child has no avatar yet; an avatar still equal to this means no photo was chosen.
            /// </summary>
            public const string PlaceHolderAvatar = null;
        }
    }
}
