using System.Drawing;
using KineticaRT.Channels;

namespace KineticaRT.Controls
{
	// A lamp, lit while its channel is true.
	public class Indicator : System.Windows.Forms.Control
	{
		private Channel channel;

		public string Source { get; set; }

		public void Connect()
		{
			this.channel = PictureButton.Find(this.Source);
			this.channel.ValueChanged += delegate { this.Invalidate(); };
			this.Invalidate();
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			bool lit = this.channel != null && this.channel.Value != null && this.channel.Value.Value;
			e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			e.Graphics.FillEllipse(lit ? Brushes.Lime : Brushes.DarkGreen, 1, 1, this.Width - 3, this.Height - 3);
			e.Graphics.DrawEllipse(Pens.Black, 1, 1, this.Width - 3, this.Height - 3);
		}
	}
}
