using System.Drawing;
using System.Windows.Forms;

namespace KineticaRT.Demonstration
{
	// A borderless start-up form; its one child, a plain placeholder with the application's name, gives its size.
	public class SplashForm : Form
	{
		public SplashForm()
		{
			Label title = new Label();
			title.Size = new Size(400, 200);
			title.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			title.Font = new Font(FontFamily.GenericSansSerif, 24);
			title.Text = Application.ProductName;
			title.TextAlign = ContentAlignment.MiddleCenter;
			this.Controls.Add(title);
			this.FormBorderStyle = FormBorderStyle.None;
			this.StartPosition = FormStartPosition.Manual;
			this.ShowInTaskbar = false;
		}

		// Under Mono, Application.Idle, which builds the main form, can come before this form is
		// painted where Main puts it: paint it first, and send the paint to the window server.
		protected override void OnShown(System.EventArgs e)
		{
			base.OnShown(e);
			this.BeginInvoke(new MethodInvoker(delegate
			{
				this.Refresh();
				Application.DoEvents();
			}));
		}
	}
}
