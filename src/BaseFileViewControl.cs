using System;
using System.Windows.Forms;

namespace SmartXLSExplorer
{
	/// <summary>
	/// Base of the samples: a control with a View button that runs the sample.
	/// </summary>
	public abstract class BaseFileViewControl : UserControl
	{
		private Button buttonView;

		protected void InitializeComponent()
		{
			buttonView = new Button();
			buttonView.Text = "View";
			buttonView.Click += new EventHandler(buttonView_Click);
			Controls.Add(buttonView);
			Height = buttonView.Height;
		}

		/// <summary>
		/// button Handler
		/// </summary>
		public abstract void buttonView_Click(object sender, EventArgs e);
	}
}
