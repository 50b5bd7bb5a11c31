using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ButtonDemonstration;
using KineticaRT.Controls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// A test for each feature, through ButtonDemo as Main builds it, and the runtime's error path.
public class ButtonDemoTests : System.IDisposable
{
	private const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
	private ButtonDemo form = new ButtonDemo();

	public ButtonDemoTests()
	{
		this.form.Show();
	}

	public void Dispose()
	{
		this.form.Dispose();
	}

	private T Get<T>(string field)
	{
		return (T)typeof(ButtonDemo).GetField(field, Hidden).GetValue(this.form);
	}

	private string Channel(string name)
	{
		return ((KineticaRT.Channels.Channel)this.Get<KineticaRT.Server>("configuration").Children[name]).Value.ToString();
	}

	private string On(string button)
	{
		return this.Get<PictureButton>(button).Value.ToString();
	}

	private void Raise(string control, string method = "OnClick", System.EventArgs e = null)
	{
		typeof(Control).GetMethod(method, Hidden).Invoke(this.Get<Control>(control), new object[] { e ?? new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
	}

	[Fact]
	public void StartShowsTheSplashForTwoSecondsThenTheMainWindowAndCloseEndsIt()
	{
		FieldInfo splash = typeof(ButtonDemo).GetField("splashForm", Hidden);
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		Thread program = new Thread(() => typeof(ButtonDemo).GetMethod("Main", Hidden).Invoke(null, null));
		program.Start();
		bool shown = false;
		while(clock.ElapsedMilliseconds < 9000 && !(shown && splash.GetValue(null) == null))
		{
			shown |= splash.GetValue(null) != null;
			Thread.Sleep(10);
		}
		Assert.InRange(clock.ElapsedMilliseconds, 2000, 9000);
		Form main = ((ApplicationContext)typeof(ButtonDemo).GetField("context", Hidden).GetValue(null)).MainForm;
		main.Invoke(new MethodInvoker(main.Controls.OfType<Button>().Single().PerformClick));
		Assert.True(program.Join(5000));
	}

	[Fact]
	public void TheOptionsChangeTheButtonAndItsClicksWriteEngineOn()
	{
		PictureButton button = this.Get<PictureButton>("buttonProperties");
		foreach(string option in new string[] { "optShapeEllipse", "optBorderStyleShadedwithInset", "optUpOrientation", "optRadioButtonStyle" })
		{
			this.Get<RadioButton>(option).Checked = true;
		}
		this.Get<CheckBox>("chkEnablePicture").Checked = false;
		Assert.Equal("Ellipse ShadedInset Top RadioButton False", string.Join(" ", button.Shape, button.BorderStyle, button.Orientation, button.Style, button.PictureEnabled));
		string seen = "";
		foreach(string type in new string[] { "optNormalType", "optAutoReturnType", "optStickyType", "optNormalType" })
		{
			this.Get<RadioButton>(type).Checked = true;
			this.Get<CheckBox>("chkEnableButton").Checked = seen.Length < 12;
			for(int click = 0; click < 4; click++)
			{
				this.Raise("buttonProperties", click % 2 == 0 ? "OnMouseDown" : "OnMouseUp");
				seen += this.Channel("EngineOn")[0];
			}
		}
		Assert.Equal("TTFFTFTFTTTTTTTT", seen);
	}

	[Fact]
	public void ThePropertyGridOpensAndKeepsTheOptionsInStep()
	{
		PictureButton button = this.Get<PictureButton>("buttonProperties");
		this.Raise("cmdShowProperties");
		Assert.True(this.Get<GroupBox>("groupButtonProperties").Visible && this.form.Width > this.form.MinimumSize.Width);
		System.ComponentModel.TypeDescriptor.GetProperties(button)["Type"].SetValue(button, ButtonReturnTypes.Sticky);
		Assert.True(this.Get<RadioButton>("optStickyType").Checked);
		this.Raise("cmdShowProperties");
		Assert.Equal(this.form.MinimumSize, this.form.Size);
	}

	[Fact]
	public void EachInformationToggleOpensTheSideArea()
	{
		string[] toggles = { "cmdShowStdButtonInfo", "cmdShowConnectionInfo", "cmdShowDragDropInfo", "cmdShowHideButtonInterlockInfo" };
		foreach(string toggle in toggles)
		{
			this.Raise(toggle);
			Assert.All(toggles, each => Assert.Equal("Information <<", this.Get<Button>(each).Text));
			int width = this.Get<GroupBox>("groupStdButtonInfo").Width;
			this.form.Width += 50;
			Assert.Equal(width + 50, this.Get<GroupBox>("groupButtonInterlockInfo").Width);
			this.Raise(toggle);
			Assert.Equal(this.form.MinimumSize, this.form.Size);
		}
	}

	[Fact]
	public void TheInputButtonFlipsInputChannelAndViewCodeOpensItsDialog()
	{
		this.Raise("buttonInput", "OnMouseDown");
		Assert.Equal("True True True", this.Channel("InputChannel") + " " + this.Get<Display>("displayInput").Text + " " + this.On("buttonOutput"));
		string shown = null;
		this.form.BeginInvoke(new MethodInvoker(delegate
		{
			Form dialog = Application.OpenForms.OfType<KineticaRT.Demonstration.InfoForm>().Single();
			shown = dialog.Text;
			dialog.Close();
		}));
		this.Raise("cmdViewCode");
		Assert.Equal("View Code", shown);
	}

	[Fact]
	public void ThePanelButtonsFollowTheirChannelsOnlyWhileTheTabIsShown()
	{
		TabControl tabs = this.Get<TabControl>("tabControl");
		tabs.SelectedIndex = 2;
		Assert.Equal(new System.Drawing.Size(760, 480), this.form.Size);
		PictureButton[] buttons = this.Get<Control>("tabPanel").Controls.OfType<GroupBox>().SelectMany(group => group.Controls.OfType<PictureButton>()).ToArray();
		string area1 = "";
		while(area1.Length < 130)
		{
			Application.DoEvents();
			Thread.Sleep(20);
			Assert.All(buttons, button => Assert.Equal(this.Channel(button.Source), button.Value.ToString()));
			Assert.NotEqual("TrueTrue", this.On("buttonControlAuto") + this.On("buttonControlManual"));
			area1 += this.On("buttonArea1")[0];
		}
		Assert.Contains("TF", area1 + "F");
		tabs.SelectedIndex = 0;
		Assert.Equal(this.form.MinimumSize, this.form.Size);
		Assert.All(buttons, button => Assert.Null(button.SourceChannel));
	}

	[Fact]
	public void ADroppedChannelIsFollowedAndAnythingElseRefused()
	{
		Assert.Equal(7, this.Get<ListView>("listViewChannels").Items.Cast<ListViewItem>().Count(item => item.SubItems[1].Text == item.Text));
		this.Raise("buttonDragDrop", "OnMouseDown");
		this.Raise("buttonLoggingEnabled", "OnMouseDown");
		string seen = this.Channel("DragDropChannel") + this.Channel("Logging Enabled");
		foreach(string name in new string[] { "Nowhere", "FanOnSine", null, "Fan On" })
		{
			DragEventArgs e = new DragEventArgs(name == null ? new DataObject() : new DataObject("System.String", name), 0, 0, 0, DragDropEffects.Copy, 0);
			this.Raise("buttonDragDrop", "OnDragOver", e);
			this.Raise("buttonDragDrop", "OnDragDrop", e);
			seen += " " + e.Effect + this.Get<PictureButton>("buttonDragDrop").Source;
		}
		Assert.Equal("TrueTrue None None None CopyFan On", seen);
	}

	[Fact]
	public void TheInterlockKeepsOneButtonOnEachInItsOwnColour()
	{
		string[] buttons = { "buttonInterlock1", "buttonInterlock2", "buttonInterlock3" };
		string seen = string.Concat(buttons.Select(this.On));
		this.Raise("buttonInterlock3", "OnMouseDown");
		Assert.Equal("TrueFalseFalseFalseFalseTrue", seen + string.Concat(buttons.Select(this.On)));
		Assert.Equal(3, buttons.Select(button => this.Get<PictureButton>(button).FillColor.Color).Distinct().Count());
	}

	[Fact]
	public void AnUnknownNameFailsAtConnect()
	{
		KineticaRT.Server server = new KineticaRT.Server();
		server.Children = new KineticaRT.ObjectCollection();
		server.Children.Add("Engine On", new KineticaRT.Logic.Channels.NumericExpression { Text = "Nowhere > 1" });
		Assert.Contains("Nowhere", Assert.Throws<System.ArgumentException>(() => server.Connect()).Message);
	}
}
