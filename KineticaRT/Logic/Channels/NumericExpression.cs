using KineticaRT.Servers.Simulate;

namespace KineticaRT.Logic.Channels
{
	// A channel whose value compares a wave with a constant, as in "EngineOnSine > 1".
	public class NumericExpression : KineticaRT.Channels.Channel
	{
		private Wave source;
		private char comparison;
		private double limit;

		public string Text { get; set; }

		public void Connect(ObjectCollection children)
		{
			int index = this.Text.IndexOfAny(new char[] { '>', '<' });
			string name = this.Text.Substring(0, index).Trim();
			object child;
			children.TryGetValue(name, out child);
			this.source = child as Wave;
			if(this.source == null)
			{
				throw new System.ArgumentException("No wave named \"" + name + "\" for \"" + this.Text + "\"");
			}
			this.comparison = this.Text[index];
			this.limit = double.Parse(this.Text.Substring(index + 1), System.Globalization.CultureInfo.InvariantCulture);
		}

		public void Evaluate(double seconds)
		{
			double number = this.source.At(seconds);
			this.Value = new KineticaRT.Values.Boolean(this.comparison == '>' ? number > this.limit : number < this.limit);
		}
	}
}
