namespace CalneFen
{
    /// <summary>
    /// A safe area drawn on the CustomMap (its SafeZones list).
    /// </summary>
    public class SafeZone
    {
    }
}
