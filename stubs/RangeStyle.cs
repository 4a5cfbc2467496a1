// Stand-in for the spreadsheet library that the sample imports: the style of a range.
namespace SmartXLS
{
	/// <summary>
	/// A range style, taken with WorkBook.getRangeStyle; what is changed on it applies once it is
	/// set back with WorkBook.setRangeStyle.
	/// </summary>
	public class RangeStyle
	{
		/// <summary>
		/// Number format of every cell of the range.
		/// </summary>
		public string CustomFormat { get; set; }
	}
}
