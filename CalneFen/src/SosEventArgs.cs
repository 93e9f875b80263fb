namespace CalneFen
{
    /// <summary>
    /// Handler of App.OnSosReceived: the child that raised the SOS and its position (timestamp in
    /// Unix seconds, see AndroidTime).
    /// </summary>
    public delegate void SosEventArgs(int customerId, float latitude, float longitude, float accuracy, long timestamp);
}
