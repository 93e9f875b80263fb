namespace CalneFen
{
    /// <summary>
    /// How an event triggers: off, on entering a geofence, or within a time span; SCHOOLMODE is
    /// the school schedule. The name is sent to the watch as the setting's parameter.
    /// </summary>
    public enum CalenderMode { disabled, geofence, timespan, SCHOOLMODE }
    /// <summary>
    /// Modes the map editor can be in.
    /// </summary>
    public enum MapMode { Select, Edit, Insert, Delete, PointTest }
}
