namespace KineticaRT.Servers.Simulate
{
	public abstract class Wave
	{
		public double Maximum { get; set; }

		// Seconds for one cycle.
		public double Period { get; set; }

		public double At(double seconds)
		{
			return this.Maximum * this.Fraction(seconds / this.Period % 1);
		}

		protected abstract double Fraction(double phase);
	}

	public class SineWave : Wave
	{
		protected override double Fraction(double phase)
		{
			return (1 + System.Math.Sin(2 * System.Math.PI * phase)) / 2;
		}
	}

	public class SawToothWave : Wave
	{
		protected override double Fraction(double phase)
		{
			return phase;
		}
	}
}
