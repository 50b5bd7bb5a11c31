using System.Windows.Forms;

namespace KineticaRT.Demonstration
{
	// A dialog that shows one page.
	public class InfoForm : Form
	{
		private AxSHDocVw.AxWebBrowser browser = new AxSHDocVw.AxWebBrowser();

		public InfoForm()
		{
			this.browser.Dock = DockStyle.Fill;
			this.Controls.Add(this.browser);
			this.Size = new System.Drawing.Size(600, 400);
			this.StartPosition = FormStartPosition.CenterScreen;
		}

		public string Title
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public void LoadHTMLDoc(string path)
		{
			object none = null;
			this.browser.Navigate(path, ref none, ref none, ref none, ref none);
		}
	}
}
