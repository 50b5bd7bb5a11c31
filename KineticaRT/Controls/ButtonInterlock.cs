using System.Collections.Generic;
using System.ComponentModel;

namespace KineticaRT.Controls
{
	// Keeps at most one member on: when one turns on, the others turn off.
	public class ButtonInterlock
	{
		private List<PictureButton> members = new List<PictureButton>();

		public void Add(PictureButton button)
		{
			this.members.Add(button);
			button.PropertyChanged += this.MemberChanged;
		}

		private void MemberChanged(object sender, PropertyChangedEventArgs e)
		{
			PictureButton changed = (PictureButton)sender;
			if(e.PropertyName == "Value" && changed.Value.Value)
			{
				foreach(PictureButton member in this.members)
				{
					if(member != changed)
					{
						member.Value = new KineticaRT.Values.Boolean(false);
					}
				}
			}
		}
	}
}
