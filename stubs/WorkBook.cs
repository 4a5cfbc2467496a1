// Stand-in for the spreadsheet library that the sample imports: the members that the sample
// calls, handing the work to NPOI's HSSF (.xls, BIFF8).
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace SmartXLS
{
	/// <summary>
	/// A workbook with one sheet. Rows and columns count from 0.
	/// </summary>
	public class WorkBook
	{
		private readonly HSSFWorkbook book = new HSSFWorkbook();
		private readonly ISheet sheet;
		private CellRangeAddress selection = new CellRangeAddress(0, 0, 0, 0);

		public WorkBook()
		{
			sheet = book.CreateSheet();
		}

		private ICell Cell(int row, int col)
		{
			IRow r = sheet.GetRow(row) ?? sheet.CreateRow(row);
			return r.GetCell(col) ?? r.CreateCell(col);
		}

		/// <summary>
		/// Width in 1/256 of a character.
		/// </summary>
		public void setColWidth(int col, int width)
		{
			sheet.SetColumnWidth(col, width);
		}

		public void setText(int row, int col, string text)
		{
			Cell(row, col).SetCellValue(text);
		}

		public void setNumber(int row, int col, double number)
		{
			Cell(row, col).SetCellValue(number);
		}

		/// <summary>
		/// The formula as written, without '='.
		/// </summary>
		public void setFormula(int row, int col, string formula)
		{
			Cell(row, col).SetCellFormula(formula);
		}

		public void setSelection(int row1, int col1, int row2, int col2)
		{
			selection = new CellRangeAddress(row1, row2, col1, col2);
		}

		/// <summary>
		/// A style for the current selection, with nothing set on it yet.
		/// </summary>
		public RangeStyle getRangeStyle()
		{
			return new RangeStyle();
		}

		/// <summary>
		/// Applies the style to every cell of the current selection.
		/// </summary>
		public void setRangeStyle(RangeStyle rangeStyle)
		{
			ICellStyle style = book.CreateCellStyle();
			style.DataFormat = book.CreateDataFormat().GetFormat(rangeStyle.CustomFormat);
			for (int row = selection.FirstRow; row <= selection.LastRow; row++)
				for (int col = selection.FirstColumn; col <= selection.LastColumn; col++)
					Cell(row, col).CellStyle = style;
		}

		/// <summary>
		/// Computes each formula cell on its own. One that NPOI cannot compute keeps its formula
		/// and is left to the spreadsheet program, which recalculates the workbook when it opens it.
		/// </summary>
		public void recalc()
		{
			IFormulaEvaluator evaluator = book.GetCreationHelper().CreateFormulaEvaluator();
			foreach (IRow r in sheet)
				foreach (ICell cell in r)
				{
					if (cell.CellType != CellType.Formula)
						continue;
					try
					{
						evaluator.EvaluateFormulaCell(cell);
					}
					catch (Exception)
					{
						// Left for the spreadsheet program to compute.
					}
				}
			sheet.ForceFormulaRecalculation = true;
		}

		/// <summary>
		/// Saves the workbook as .xls.
		/// </summary>
		public void write(string path)
		{
			using (FileStream stream = new FileStream(path, FileMode.Create))
				book.Write(stream);
		}
	}
}
