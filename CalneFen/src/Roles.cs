using System.Collections.Generic;

namespace CalneFen
{
    /// <summary>
    /// Customer roles; Customer.Role stores the index into All. Name is the role id the server
    /// knows (1 parent, 2 child), as Gender and Language names are the codes sent to the server.
    /// </summary>
    public class Roles
    {
        private static List<Role> _all;
        public static List<Role> All
        {
            get { return _all; }
        }

        static Roles()
        {
            _all = new List<Role>();
            _all.Add(new Role(1, AppResources.RoleParent));
            _all.Add(new Role(2, AppResources.RoleChild));
        }
    }

    public class Role
    {
        public int Name { get; private set; }
        public string Description { get; private set; }

        public Role(int name, string description)
        {
            Name = name;
            Description = description;
        }
    }
}
