// Stand-in for the spreadsheet library that the sample imports: the style of a range, on NPOI.
using NPOI.SS.Util;

namespace SmartXLS
{
	/// <summary>
	/// The style of the range that was selected when it was taken.
	/// </summary>
	public class RangeStyle
	{
		private readonly WorkBook book;
		private readonly CellRangeAddress range;
		private string customFormat;

		internal RangeStyle(WorkBook book, CellRangeAddress range)
		{
			this.book = book;
			this.range = range;
		}

		/// <summary>
		/// Number format of every cell of the range.
		/// </summary>
		public string CustomFormat
		{
			get { return customFormat; }
			set
			{
				customFormat = value;
				book.setFormat(range, value);
			}
		}
	}
}
