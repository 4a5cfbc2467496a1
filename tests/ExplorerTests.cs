using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace SmartXLSExplorer.Tests
{
	/// <summary>
	/// One class, so that the tests, which change the current directory, run one after another.
	/// </summary>
	public class ExplorerTests : IDisposable
	{
		private readonly string before = Directory.GetCurrentDirectory();
		private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public ExplorerTests()
		{
			Directory.CreateDirectory(folder);
			Directory.SetCurrentDirectory(folder);
		}

		public void Dispose()
		{
			Directory.SetCurrentDirectory(before);
			Directory.Delete(folder, true);
		}

		/// <summary>
		/// Clicks View on the sample and answers No to the message box it shows; returns the box's
		/// caption.
		/// </summary>
		private static string ClickViewAnswerNo()
		{
			string caption = null;
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
					{
						caption = form.Text;
						form.DialogResult = DialogResult.No;
					}
				};
				timer.Start();
				new FormulaTestSample().buttonView_Click(null, EventArgs.Empty);
			}
			return caption;
		}

		/// <summary>
		/// The result cell of the entry whose formula text column C holds.
		/// </summary>
		private static ICell Result(ISheet sheet, string formula)
		{
			foreach (IRow row in sheet)
				if (row.GetCell(2) != null && row.GetCell(2).StringCellValue == formula)
					return row.GetCell(1);
			throw new ArgumentException(formula);
		}

		[Fact]
		public void ViewWritesTheWorkbook()
		{
			Assert.Equal("Workbook has been created", ClickViewAnswerNo());
			ISheet sheet;
			using (FileStream stream = File.OpenRead("Sample.xls"))
				sheet = new HSSFWorkbook(stream).GetSheetAt(0);

			ICell abs = sheet.GetRow(1).GetCell(1);
			Assert.Equal("ABS(-1)", abs.CellFormula);
			Assert.Equal("ABS(-1)", sheet.GetRow(1).GetCell(2).StringCellValue);
			Assert.Equal(1, abs.NumericCellValue);
			Assert.Equal(750, Result(sheet, "AVERAGE(E2:E6)").NumericCellValue);
			Assert.Equal(25000, Result(sheet, "VLOOKUP(\"Jone\",D2:E5,2)").NumericCellValue);
			Assert.Equal(6400, sheet.GetColumnWidth(2));

			// NPOI cannot compute ACCRINT: it stays a formula for the spreadsheet program.
			ICell accrint = Result(sheet, "ACCRINT(DATE(08,9,12),DATE(08,9,30),DATE(08,12,15),0.2,1000,1,1)");
			Assert.Equal(CellType.Formula, accrint.CellType);
			Assert.Equal("ACCRINT(DATE(8,9,12),DATE(8,9,30),DATE(8,12,15),0.2,1000,1,1)", accrint.CellFormula);
			Assert.True(sheet.ForceFormulaRecalculation);

			// XIRR and XNPV read a date in G2:G5 beside each income in E2:E5.
			for (int row = 1; row <= 4; row++)
				Assert.Equal(CellType.Numeric, sheet.GetRow(row).GetCell(6).CellType);

			// E1:F5 in the currency format, the criteria below it not.
			Assert.Equal("$#,##0.00;[Red]$#,##0.00", sheet.GetRow(0).GetCell(4).CellStyle.GetDataFormatString());
			Assert.Equal("$#,##0.00;[Red]$#,##0.00", sheet.GetRow(4).GetCell(5).CellStyle.GetDataFormatString());
			Assert.Equal("General", sheet.GetRow(5).GetCell(4).CellStyle.GetDataFormatString());
		}

		[Fact]
		public void ViewShowsAFailureAndDoesNotPrompt()
		{
			Directory.CreateDirectory("Sample.xls");
			StringWriter error = new StringWriter();
			TextWriter console = Console.Error;
			Console.SetError(error);
			try
			{
				Assert.Equal("Workbook has not been created", ClickViewAnswerNo());
			}
			finally
			{
				Console.SetError(console);
			}
			Assert.Contains("Exception", error.ToString());
		}

		[Fact]
		public void WindowShowsTheSampleAndItsSource()
		{
			Directory.SetCurrentDirectory(Root());
			using (ExplorerForm form = new ExplorerForm())
			{
				Assert.Single(form.Controls.OfType<FormulaTestSample>());
				TextBox code = form.Controls.OfType<TextBox>().Single();
				Assert.True(code.ReadOnly);
				Assert.Contains("public class FormulaTestSample", code.Text);
			}
		}

		private static string Root([CallerFilePath] string path = "")
		{
			return Path.GetDirectoryName(Path.GetDirectoryName(path));
		}
	}
}
