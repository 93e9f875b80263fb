namespace CalneFen
{
    /// <summary>
    /// A friend shown in the profile lists (FriendItemTemplate binds Name and Avatar).
    /// </summary>
    public class User
    {
        public string Name { get; set; }
        /// <summary>
        /// Base64 image.
        /// </summary>
        public string Avatar { get; set; }

        public User(string name, string avatar)
        {
            Name = name;
            Avatar = avatar;
        }
    }
}
