namespace KineticaRT.Controls
{
	public class FillColor
	{
		public System.Drawing.Color Color { get; set; } = System.Drawing.Color.Lime;
	}
}
