namespace KineticaRT.Channels
{
	public class Channel
	{
		private KineticaRT.Values.Boolean value;

		public event System.EventHandler ValueChanged;

		public string Name { get; set; }

		public string Description { get; set; }

		public KineticaRT.Values.Boolean Value
		{
			get
			{
				return this.value;
			}
			set
			{
				bool changed = this.value == null || this.value.Value != value.Value;
				this.value = value;
				if(changed && this.ValueChanged != null)
				{
					this.ValueChanged(this, System.EventArgs.Empty);
				}
			}
		}
	}
}
