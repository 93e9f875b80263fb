namespace CalneFen
{
    /// <summary>
    /// Indexes into Genders.Kids and Genders.Adults (M at 0, F at 1).
    /// </summary>
    public enum EnumGenders { Male, Female }
}
