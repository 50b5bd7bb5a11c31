namespace KineticaRT.Values
{
	public class Boolean
	{
		public Boolean(bool value)
		{
			this.Value = value;
		}

		public bool Value { get; private set; }

		public override string ToString()
		{
			return this.Value.ToString();
		}
	}
}
