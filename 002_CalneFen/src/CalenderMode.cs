namespace CalneFen
{
    public enum CalenderMode { SCHOOLMODE }
    /// <summary>
    /// Modes the map editor can be in.
    /// </summary>
    public enum MapMode { Select, Edit, Insert, Delete, PointTest }
}
