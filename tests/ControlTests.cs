using System.Collections.Generic;
using System.Windows.Forms;
using KineticaRT;
using KineticaRT.Channels;
using KineticaRT.Controls;
using Xunit;

public class ControlTests
{
	// Raises the control's own mouse handler, as a press (down) or a release (up).
	internal static void Mouse(Control control, string handler)
	{
		typeof(Control).GetMethod(handler, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
			.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
	}

	private static bool On(PictureButton button)
	{
		return button.Value != null && button.Value.Value;
	}

	private static KineticaRT.Values.Boolean Bool(bool value)
	{
		return new KineticaRT.Values.Boolean(value);
	}

	[Fact]
	public void AButtonFollowsItsSourceUntilDisconnected()
	{
		Channel direct = new Channel();
		PictureButton button = new PictureButton();
		button.SourceChannel = direct;
		direct.Value = Bool(true);
		Assert.True(On(button));

		Server server = new Server();
		server.Children = new ObjectCollection();
		Channel named = new Channel();
		server.Children.Add("Named", named);
		server.Connect();
		button.Source = "Named";
		button.Connect();
		direct.Value = Bool(false);
		named.Value = Bool(false);
		Assert.False(On(button));
		button.Disconnect();
		named.Value = Bool(true);
		Assert.False(On(button));
	}

	[Fact]
	public void EachReturnTypeAnswersTheMouse()
	{
		PictureButton button = new PictureButton();
		Channel destination = new Channel();
		button.DestinationChannel = destination;
		List<bool> seen = new List<bool>();
		foreach(ButtonReturnTypes type in new ButtonReturnTypes[] { ButtonReturnTypes.Normal, ButtonReturnTypes.AutoReturn, ButtonReturnTypes.Sticky })
		{
			button.Type = type;
			for(int click = 0; click < 2; click++)
			{
				Mouse(button, "OnMouseDown");
				seen.Add(On(button));
				Mouse(button, "OnMouseUp");
				seen.Add(destination.Value.Value);
			}
		}
		Assert.Equal(new bool[] { true, true, false, false, true, false, true, false, true, true, true, true }, seen);
		button.InputEnabled = false;
		button.Type = ButtonReturnTypes.Normal;
		Mouse(button, "OnMouseDown");
		Assert.True(On(button));
	}

	[Fact]
	public void AnInterlockKeepsOneMemberOn()
	{
		ButtonInterlock interlock = new ButtonInterlock();
		PictureButton[] buttons = { new PictureButton(), new PictureButton(), new PictureButton() };
		foreach(PictureButton button in buttons)
		{
			button.Type = ButtonReturnTypes.Sticky;
			interlock.Add(button);
		}
		buttons[0].Value = Bool(true);
		Mouse(buttons[2], "OnMouseDown");
		Assert.Equal(new bool[] { false, false, true }, System.Array.ConvertAll(buttons, On));
	}

	[Fact]
	public void PropertyChangedCarriesThePropertyNameOncePerChange()
	{
		PictureButton button = new PictureButton();
		List<string> names = new List<string>();
		button.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
		button.Shape = Shapes.Ellipse;
		button.Shape = Shapes.Ellipse;
		button.BorderStyle = BorderStyles.Shaded;
		button.Orientation = TextOrientations.Top;
		button.Style = ButtonStyles.CheckBox;
		button.PictureEnabled = true;
		button.InputEnabled = false;
		Assert.Equal(new string[] { "Shape", "BorderStyle", "Orientation", "Style", "PictureEnabled", "InputEnabled" }, names);
	}
}
