namespace CalneFen
{
	public interface ILogParser
	{
		/// <summary>
		/// One byte array per log file, each file whole.
		/// </summary>
		byte[][] GetLogs();
	}

	public interface IPips
	{
		int Total { get; set; }
		int Selected { get; set; }
	}
}
