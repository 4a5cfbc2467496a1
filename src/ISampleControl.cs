namespace SmartXLSExplorer
{
	/// <summary>
	/// A sample that the explorer shows.
	/// </summary>
	public interface ISampleControl
	{
		/// <summary>
		/// Relative path of the sample's source file.
		/// </summary>
		string CodePath { get; }
	}
}
