using System.Collections.Generic;
using Xamarin.Forms;

namespace CalneFen
{
	/// <summary>
	/// A list of samples under one name, which is fixed at construction and read-only.
	/// </summary>
	public class SampleGroup : List<Sample>
	{
		readonly string _name;
		public SampleGroup(string name)
		{
			_name = name;
		}
		public string Name
		{
			get { return _name; }
		}

	}
	public class SampleCategory
	{
		public string Name { get; set; }
		public Color BackgroundColor { get; set; }
		public string BackgroundImage { get; set; }
		public List<Sample> SamplesList { get; set; }
		public char Icon { get; set; }
	}

}
