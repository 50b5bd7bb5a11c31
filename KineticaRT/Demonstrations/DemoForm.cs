using System.ComponentModel;
using System.Windows.Forms;
using KineticaRT.Channels;
using KineticaRT.Controls;

namespace KineticaRT.Demonstrations
{
	// The base of the demonstration forms: a tab control, a Close button and a side area for information.
	public class DemoForm : Form
	{
		protected KineticaRT.Server configuration;
		protected TabControl tabControl = new TabControl();
		protected Button cmdClose = new Button();
		protected bool bDisplayInfo;
		protected int iBeforePanelWidth;
		protected int iBeforePanelHeight;

		public DemoForm()
		{
			this.tabControl.Location = new System.Drawing.Point(8, 8);
			this.cmdClose.Text = "Close";
			this.cmdClose.Click += delegate { this.Close(); };
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.cmdClose);
			this.Resize += this.Demo_Resize;
		}

		protected virtual void Demo_Resize(object sender, System.EventArgs e)
		{
		}

		protected virtual void UpdateInformationButtonLabels(string label, Button button)
		{
		}

		protected void HideShowInforArea(bool show)
		{
			this.HideShowInforArea(show, null);
		}

		// Shows or hides the side area, which the derived form lays out from Left 368 of the tab control.
		protected void HideShowInforArea(bool show, Button button)
		{
			this.bDisplayInfo = show;
			if(show)
			{
				this.FormBorderStyle = FormBorderStyle.Sizable;
				this.Width = System.Math.Max(this.Width, this.MinimumSize.Width + 420);
			}
			else
			{
				this.FormBorderStyle = FormBorderStyle.FixedSingle;
				this.Size = this.MinimumSize;
			}
			this.UpdateInformationButtonLabels(show ? "Information <<" : "Information >>", button);
		}

		protected void MatchControlAspect(Control target, Control model)
		{
			target.Bounds = model.Bounds;
		}

		protected void ConfigureChannelDetails(Channel channel, string name, string description)
		{
			channel.Name = name;
			channel.Description = description;
		}

		protected void ConfigureChannelDetails(Channel channel, string name, string description, ListView list)
		{
			this.ConfigureChannelDetails(channel, name, description);
			list.Items.Add(new ListViewItem(new string[] { name, description }));
		}

		// The name of the item under the mouse, as "System.String"; empty where there is none.
		protected DataObject getSelectedListViewItem(ListView list, MouseEventArgs e)
		{
			ListViewItem item = list.GetItemAt(e.X, e.Y);
			return item == null ? new DataObject() : new DataObject("System.String", item.Text);
		}

		// True only when the data names a channel of the server.
		protected bool isValidChannel(KineticaRT.Server server, DragEventArgs e)
		{
			string name = e.Data.GetData("System.String", false) as string;
			object child;
			return name != null && server.Children.TryGetValue(name, out child) && child is Channel;
		}

		// An option button's Text, without its spaces, names the value that it stands for.
		protected void setShape(object sender, PictureButton button)
		{
			RadioButton option = sender as RadioButton;
			if(option != null && option.Checked)
			{
				button.Shape = (Shapes)System.Enum.Parse(typeof(Shapes), option.Text.Replace(" ", ""));
			}
		}

		protected void setBorderStyle(object sender, PictureButton button)
		{
			RadioButton option = sender as RadioButton;
			if(option != null && option.Checked)
			{
				button.BorderStyle = (BorderStyles)System.Enum.Parse(typeof(BorderStyles), option.Text.Replace(" ", ""));
			}
		}

		// The grid shows a change that is made to its object elsewhere.
		protected void configurePropertyGrid(PropertyGrid grid)
		{
			((INotifyPropertyChanged)grid.SelectedObject).PropertyChanged += delegate { grid.Refresh(); };
		}
	}
}
