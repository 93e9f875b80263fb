namespace CalneFen
{
	public interface ILogParser
	{
		/// <summary>
		/// One byte array per log entry.
		/// </summary>
		byte[][] GetLogs();
	}

	public interface IPips
	{
		int Total { get; set; }
		int Selected { get; set; }
	}
}
