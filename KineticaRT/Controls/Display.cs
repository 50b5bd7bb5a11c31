using KineticaRT.Channels;

namespace KineticaRT.Controls
{
	// Shows its channel's value as text.
	public class Display : System.Windows.Forms.Label
	{
		private Channel sourceChannel;

		public Channel SourceChannel
		{
			get { return this.sourceChannel; }
			set
			{
				this.sourceChannel = value;
				value.ValueChanged += this.Follow;
				this.Follow(value, null);
			}
		}

		private void Follow(object sender, System.EventArgs e)
		{
			this.Text = System.Convert.ToString(this.sourceChannel.Value);
		}
	}
}
