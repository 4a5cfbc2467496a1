using System;
using System.IO;
using System.Windows.Forms;

namespace SmartXLSExplorer
{
	/// <summary>
	/// The explorer's window: the sample above the text of its source file.
	/// </summary>
	public class ExplorerForm : Form
	{
		public ExplorerForm()
		{
			FormulaTestSample sample = new FormulaTestSample();
			sample.Dock = DockStyle.Top;
			TextBox textCode = new TextBox();
			textCode.Multiline = true;
			textCode.ReadOnly = true;
			textCode.ScrollBars = ScrollBars.Both;
			textCode.WordWrap = false;
			textCode.Dock = DockStyle.Fill;
			// The path is relative to the current directory, the repository root.
			textCode.Lines = File.ReadAllLines(((ISampleControl)sample).CodePath);
			Controls.Add(textCode);
			Controls.Add(sample);
			Text = "Explorer";
			Width = 800;
			Height = 600;
		}
	}

	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new ExplorerForm());
		}
	}
}
