using System.Linq;
using KineticaRT.Logic.Channels;

namespace KineticaRT
{
	public class ObjectCollection : System.Collections.Generic.Dictionary<string, object>
	{
	}

	public class Server
	{
		private System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		private System.Diagnostics.Stopwatch clock = new System.Diagnostics.Stopwatch();

		// The server in which the controls' Connect() finds channels by name.
		public static Server Connected { get; private set; }

		public ObjectCollection Children { get; set; }

		public void Connect()
		{
			foreach(NumericExpression expression in this.Children.Values.OfType<NumericExpression>())
			{
				expression.Connect(this.Children);
			}
			Server.Connected = this;
			this.clock.Start();
			this.timer.Interval = 100;
			this.timer.Tick += this.Update;
			this.timer.Start();
			this.Update(null, null);
		}

		private void Update(object sender, System.EventArgs e)
		{
			double seconds = this.clock.Elapsed.TotalSeconds;
			foreach(NumericExpression expression in this.Children.Values.OfType<NumericExpression>())
			{
				expression.Evaluate(seconds);
			}
		}
	}
}
