/*
 * Runs a Windows Forms demonstration of KineticaRT picture buttons over a simulated server. `Main`
 * shows a splash form, and the first idle event builds this form. The constructor assembles the
 * `configuration` tree of channels, waves and expressions, binds controls to it, connects it and
 * loads the help pages. After that, event handlers do the work: option controls and
 * `buttonProperties` keep each other in step, tab changes connect or disconnect the panel buttons
 * and resize the form, and a channel dragged from the list view is bound to `buttonDragDrop`.
 */
using System;
using System.Drawing;
using KineticaRT;
using KineticaRT.Demonstrations;
using System.Windows.Forms;
using KineticaRT.Controls;
using KineticaRT.Channels;
using KineticaRT.Logic.Channels;
using KineticaRT.Values;
using KineticaRT.Servers;
using KineticaRT.Servers.Simulate;
using KineticaRT.Demonstration;
using AxSHDocVw;


namespace ButtonDemonstration
{
	public partial class ButtonDemo : DemoForm


	{
		private System.Windows.Forms.Button cmdShowProperties;
		private System.Windows.Forms.PropertyGrid propertiesGridStd;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton optShapeEllipse;
		private System.Windows.Forms.RadioButton optShapeRoundedRectangle;
		private System.Windows.Forms.RadioButton optShapeRectangle;
		private System.Windows.Forms.GroupBox groupButtonProperties;
		private System.Windows.Forms.Button cmdShowStdButtonInfo;
		/// <summary>
		/// Static so that `Main` and `AppIdle` can share it; `Application.Run` starts with this
		/// context, and its `MainForm` stays null until the first idle event.
		/// </summary>
		private static ApplicationContext context;
		/// <summary>
		/// Created and shown in `Main`; `AppIdle` closes it and sets it to null once the main form
		/// is up.
		/// </summary>
		private static SplashForm splashForm;
		private System.Windows.Forms.GroupBox groupStdButtonInfo;
		private System.Windows.Forms.TabPage tabProperties;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton optDownOrientation;
		private System.Windows.Forms.RadioButton optUpOrientation;
		private System.Windows.Forms.RadioButton optLeftOrientation;
		private System.Windows.Forms.RadioButton optRightOrientation;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton optCheckBoxStyle;
		private System.Windows.Forms.RadioButton optRadioButtonStyle;
		private System.Windows.Forms.RadioButton optButtonStyle;
		private System.Windows.Forms.RadioButton optAutoReturnType;
		private System.Windows.Forms.RadioButton optStickyType;
		private System.Windows.Forms.RadioButton optNormalType;
		/// <summary>
		/// The one button that the properties tab edits; the option controls, both check boxes and
		/// `buttonProperties_PropertyChanged` all read or write its properties.
		/// </summary>
		private KineticaRT.Controls.PictureButton buttonProperties;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton optBorderStyleRaised;
		private System.Windows.Forms.RadioButton optBorderStyleRoundedwithInset;
		private System.Windows.Forms.RadioButton optBorderStyleRounded;
		private System.Windows.Forms.RadioButton optBorderStyleShadedwithInset;
		private System.Windows.Forms.RadioButton optBorderStyleShaded;
		private System.Windows.Forms.RadioButton optBorderStyleFlat;
		private System.Windows.Forms.RadioButton optBorderStyleEditBox;
		private System.Windows.Forms.RadioButton optBorderStyleIndented;
		private System.Windows.Forms.RadioButton optBorderStyleNone;
		private KineticaRT.Controls.Indicator indicatorEngineOn;
		private System.Windows.Forms.TabPage tabConnection;
		private System.Windows.Forms.GroupBox groupButtonConnectionInfo;
		private System.Windows.Forms.Button cmdViewCode;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Button cmdShowConnectionInfo;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label2;
		private KineticaRT.Controls.Display displayInput;
		private KineticaRT.Controls.PictureButton buttonOutput;
		private KineticaRT.Controls.PictureButton buttonInput;
		private System.Windows.Forms.TabPage tabPanel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.GroupBox groupBox8;
		private KineticaRT.Controls.PictureButton buttonWaterOn;
		private KineticaRT.Controls.PictureButton buttonRoadOn;
		private KineticaRT.Controls.PictureButton buttonPowerOn;
		private KineticaRT.Controls.PictureButton buttonFanOn;
		private KineticaRT.Controls.PictureButton buttonEngineOn;
		private KineticaRT.Controls.PictureButton buttonArea6;
		private KineticaRT.Controls.PictureButton buttonArea5;
		private KineticaRT.Controls.PictureButton buttonArea4;
		private KineticaRT.Controls.PictureButton buttonArea3;
		private KineticaRT.Controls.PictureButton buttonArea2;
		private KineticaRT.Controls.PictureButton buttonArea1;
		private KineticaRT.Controls.PictureButton buttonArea9;
		private KineticaRT.Controls.PictureButton buttonArea8;
		private KineticaRT.Controls.PictureButton buttonArea7;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.TabPage tabDragDrop;
		private System.Windows.Forms.ListView listViewChannels;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupDragDropInfo;
		private System.Windows.Forms.Button cmdShowDragDropInfo;
		private System.Windows.Forms.PictureBox pictureBox3;
		private KineticaRT.Controls.PictureButton buttonControlAuto;
		private KineticaRT.Controls.PictureButton buttonControlManual;
		private KineticaRT.Controls.PictureButton buttonLoggingEnabled;
		private KineticaRT.Controls.Indicator indicatorLoggingEnabled;
		private KineticaRT.Controls.PictureButton buttonDragDrop;
		private KineticaRT.Controls.Indicator indicatorDragDrop;
		private System.Windows.Forms.CheckBox chkEnablePicture;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.CheckBox chkEnableButton;
		private System.Windows.Forms.TabPage tabButtonInterlock;
		/// <summary>
		/// Assigned in the constructor, not in the designer code, and filled there with the three
		/// interlock buttons.
		/// </summary>
		private KineticaRT.Controls.ButtonInterlock buttonInterlock;
		private KineticaRT.Controls.PictureButton buttonInterlock2;
		private KineticaRT.Controls.PictureButton buttonInterlock1;
		private System.Windows.Forms.GroupBox groupBox11;
		private KineticaRT.Controls.PictureButton buttonInterlock3;
		private KineticaRT.Controls.FillColor fillColor1 = new KineticaRT.Controls.FillColor();
		private KineticaRT.Controls.FillColor fillColor2 = new KineticaRT.Controls.FillColor();
		private KineticaRT.Controls.FillColor fillColor3 = new KineticaRT.Controls.FillColor();
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupButtonInterlockInfo;
		private System.Windows.Forms.Button cmdShowHideButtonInterlockInfo;
		/// <summary>
		/// Each info browser is sent to an HTML file in the startup folder by the constructor, and
		/// `Demo_Resize` sizes it.
		/// </summary>
		private AxSHDocVw.AxWebBrowser browseStdButtonInfo;
		private AxSHDocVw.AxWebBrowser browseConnectionInfo;
		private AxSHDocVw.AxWebBrowser browseDragDropInfo;
		private AxSHDocVw.AxWebBrowser browseButtonInterlockInfo;
		/// <summary>
		/// Container for designer-created components, released in `Dispose`.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Everything is wired here in a set order: channels and expressions are added first, then
		/// controls are bound, options are applied, and only then is anything connected.
		/// </summary>
		public ButtonDemo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Every child must be added before `configuration.Connect()` further down, because
			// this tree is what the simulated channels come from.
			configuration = new KineticaRT.Server();
			configuration.Children = new ObjectCollection();
			Channel channel;


			channel = new Channel();
			configuration.Children.Add("EngineOn",channel);
			channel.Value = new  KineticaRT.Values.Boolean(false);

			// `InputChannel` is shared by three controls: `buttonInput` writes it, while
			// `displayInput` and `buttonOutput` read it. Pressing the input button therefore shows
			// on the other two.
			channel = new Channel();
			configuration.Children.Add("InputChannel",channel);
			channel.Value = new  KineticaRT.Values.Boolean(false);

			this.buttonInput.DestinationChannel = channel;
			this.displayInput.SourceChannel = channel;
			this.buttonOutput.SourceChannel = channel;


			// Each wave feeds a numeric expression that acts as an on/off signal, changing
			// whenever the wave crosses 1; with `Maximum` 2 the wave reaches above that line. The
			// different `Period` values make the panel buttons switch out of step.
			SineWave sinewave = new SineWave();
			configuration.Children.Add("EngineOnSine", sinewave);
			sinewave.Maximum = 2;
			sinewave.Period = 10;

			NumericExpression numericexpression = new NumericExpression();
			numericexpression.Text = "EngineOnSine > 1";
			configuration.Children.Add("Engine On", numericexpression);
			// The Area expressions below are passed to `ConfigureChannelDetails` without the list
			// view argument, unlike these named channels.
			ConfigureChannelDetails(numericexpression,"Engine On","Engine On",this.listViewChannels);


			sinewave = new SineWave();
			configuration.Children.Add("FanOnSine", sinewave);
			numericexpression = new NumericExpression();
			sinewave.Maximum = 2;
			sinewave.Period = 5;

			numericexpression.Text = "FanOnSine > 1";
			configuration.Children.Add("Fan On", numericexpression);
			ConfigureChannelDetails(numericexpression,"Fan On","Fan On",this.listViewChannels);


			sinewave = new SineWave();
			configuration.Children.Add("PowerOnSine", sinewave);
			numericexpression = new NumericExpression();
			sinewave.Maximum = 2;
			sinewave.Period = 7.5;

			numericexpression.Text = "PowerOnSine > 1";
			configuration.Children.Add("Power On", numericexpression);
			ConfigureChannelDetails(numericexpression,"Power On","Power On",this.listViewChannels);


			sinewave = new SineWave();
			configuration.Children.Add("RoadOnSine", sinewave);
			numericexpression = new NumericExpression();
			sinewave.Maximum = 2;
			sinewave.Period = 15;

			numericexpression.Text = "RoadOnSine > 1";
			configuration.Children.Add("Road On", numericexpression);
			ConfigureChannelDetails(numericexpression,"Road On","Road On",this.listViewChannels);


			sinewave = new SineWave();
			configuration.Children.Add("WaterOnSine", sinewave);
			numericexpression = new NumericExpression();
			sinewave.Maximum = 2;
			sinewave.Period = 15;

			numericexpression.Text = "WaterOnSine > 1";
			configuration.Children.Add("Water On", numericexpression);
			ConfigureChannelDetails(numericexpression,"Water On","Water On",this.listViewChannels);

			// The Area channels use saw-tooth waves whose periods rise in steps of 2.5, from 2.5
			// for Area1 to 22.5 for Area9.
			SawToothWave sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area1Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 2.5;

			numericexpression.Text="Area1Wave > 1";
			configuration.Children.Add("Area1",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area1","Area 1");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area2Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 5;

			numericexpression.Text="Area2Wave > 1";
			configuration.Children.Add("Area2",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area2","Area 2");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area3Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 7.5;

			numericexpression.Text="Area3Wave > 1";
			configuration.Children.Add("Area3",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area3","Area 3");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area4Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 10;

			numericexpression.Text="Area4Wave > 1";
			configuration.Children.Add("Area4",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area4","Area 4");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area5Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 12.5;

			numericexpression.Text="Area5Wave > 1";
			configuration.Children.Add("Area5",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area5","Area 5");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area6Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 15;

			numericexpression.Text="Area6Wave > 1";
			configuration.Children.Add("Area6",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area6","Area 6");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area7Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 17.5;

			numericexpression.Text="Area7Wave > 1";
			configuration.Children.Add("Area7",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area7","Area 7");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area8Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 20;

			numericexpression.Text="Area8Wave > 1";
			configuration.Children.Add("Area8",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area8","Area 8");


			sawtoothwave = new SawToothWave();
			configuration.Children.Add("Area9Wave", sawtoothwave);
			numericexpression = new NumericExpression();
			sawtoothwave.Maximum = 2;
			sawtoothwave.Period = 22.5;

			numericexpression.Text="Area9Wave > 1";
			configuration.Children.Add("Area9",numericexpression);
			ConfigureChannelDetails(numericexpression,"Area9","Area 9");


			// One wave drives both modes. "Auto Mode" is wave > 1 and "Manual Mode" is wave < 1,
			// so at most one is true at a time. At exactly 1, neither is.
			sinewave = new SineWave();
			configuration.Children.Add("ControlModeWave", sinewave);
			sinewave.Maximum = 2;
			sinewave.Period = 5;

			numericexpression = new NumericExpression();
			numericexpression.Text = "ControlModeWave > 1";
			configuration.Children.Add("Auto Mode", numericexpression);
			ConfigureChannelDetails(numericexpression,"Auto Mode","Auto Mode",this.listViewChannels);

			numericexpression = new NumericExpression();
			numericexpression.Text = "ControlModeWave < 1";
			configuration.Children.Add("Manual Mode", numericexpression);
			ConfigureChannelDetails(numericexpression,"Manual Mode","Manual Mode",this.listViewChannels);

			// `Logging Enabled` and `DragDropChannel` are plain channels with no value set here.
			channel = new Channel();
			configuration.Children.Add("Logging Enabled",channel);


			channel = new Channel();
			configuration.Children.Add("DragDropChannel",channel);

			// The first of the three members starts set to true.
			this.buttonInterlock = new KineticaRT.Controls.ButtonInterlock();
			this.buttonInterlock.Add(this.buttonInterlock1);
			this.buttonInterlock.Add(this.buttonInterlock2);
			this.buttonInterlock.Add(this.buttonInterlock3);
			this.buttonInterlock1.Value =  new KineticaRT.Values.Boolean(true);

			// The handler is called once per option so that the button matches whichever option
			// the designer left checked. The shape and border calls pass `buttonProperties` as the
			// second argument, which selects the two-argument overload and not the event handler.
			setShape(this.optShapeEllipse,this.buttonProperties);
			setShape(this.optShapeRectangle,this.buttonProperties);
			setShape(this.optShapeRoundedRectangle,this.buttonProperties);

			setBorderStyle(this.optBorderStyleNone,this.buttonProperties);
			setBorderStyle(this.optBorderStyleFlat,this.buttonProperties);
			setBorderStyle(this.optBorderStyleRaised,this.buttonProperties);
			setBorderStyle(this.optBorderStyleIndented,this.buttonProperties);
			setBorderStyle(this.optBorderStyleEditBox,this.buttonProperties);
			setBorderStyle(this.optBorderStyleRaised,this.buttonProperties);
			setBorderStyle(this.optBorderStyleShaded,this.buttonProperties);
			setBorderStyle(this.optBorderStyleShadedwithInset,this.buttonProperties);
			setBorderStyle(this.optBorderStyleRounded,this.buttonProperties);
			setBorderStyle(this.optBorderStyleRoundedwithInset,this.buttonProperties);

			// `setOrientation`, `setType` and `setStyle` return at once for an unchecked sender,
			// so only the checked option in each group changes the button. The null `EventArgs` is
			// never read.
			setOrientation(this.optRightOrientation,null);
			setOrientation(this.optLeftOrientation,null);
			setOrientation(this.optUpOrientation,null);
			setOrientation(this.optDownOrientation,null);

			setType(this.optNormalType,null);
			setType(this.optStickyType,null);
			setType(this.optAutoReturnType,null);

			setStyle(this.optButtonStyle,null);
			setStyle(this.optCheckBoxStyle,null);
			setStyle(this.optRadioButtonStyle,null);
			// The handler reads only the check box, so null arguments are enough to push its
			// initial state onto the button.
			this.chkEnablePicture_CheckedChanged(null,null);
			// The server tree connects first, then the controls that use it. The panel-tab buttons
			// are not connected here; `selectTab` connects them when that tab is selected.
			configuration.Connect();
			this.buttonProperties.Connect();
			this.indicatorEngineOn.Connect();
			this.buttonLoggingEnabled.Connect();
			this.indicatorLoggingEnabled.Connect();
			this.indicatorDragDrop.Connect();
			//loads browser pages
			object flags=0;
			object strTarget="";

			// strTarget fills the optional ref parameters after Flags that the ActiveX Navigate
			// signature requires. The help files must sit beside the executable.
			this.browseStdButtonInfo.Navigate(Application.StartupPath+"\\StandardButtonInfo.htm",ref flags,ref strTarget, ref strTarget, ref strTarget);
			// Each page loads into its own browser, so switching info areas later needs no new
			// navigation.
			this.browseConnectionInfo.Navigate(Application.StartupPath+"\\InputButtonInfo.htm",ref flags,ref strTarget, ref strTarget, ref strTarget);
			this.browseDragDropInfo.Navigate(Application.StartupPath+"\\DragDropInfo.htm",ref flags,ref strTarget, ref strTarget, ref strTarget);
			this.browseButtonInterlockInfo.Navigate(Application.StartupPath+"\\ButtonInterlock.htm",ref flags,ref strTarget, ref strTarget, ref strTarget);

			//==================================================================
			//property grid event mode...
			//
			configurePropertyGrid(propertiesGridStd);
			// Lays out the controls once at startup; `Demo_Resize` ignores its arguments.
			Demo_Resize(null,null);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When `disposing` is false (the finalizer path), managed components are left alone
			// and only the base class is called.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Application code

		#region Application Startup
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
 		[STAThread]
		static void Main()
		{
			// Create an application context to run the app with the default
			// invisible form.
			context = new ApplicationContext();
			// There is no main form yet. `AppIdle` creates it once the message loop is running, so
			// the splash form can paint first.
			Application.Idle+=new EventHandler(AppIdle);
			splashForm = new SplashForm();
			// The form is shown at 1x1, sized to its first child control, then centred in the
			// working area. For example, a 1920-pixel-wide area and a 400-pixel-wide splash give
			// `Left` = 960 - 200 = 760.
			splashForm.Size = new System.Drawing.Size(1,1);
			splashForm.Show();
			splashForm.Size = splashForm.Controls[0].Size;
			Screen s = Screen.FromControl(splashForm);
			splashForm.Left = (s.WorkingArea.Width/2) - (splashForm.Width/2);
			splashForm.Top = (s.WorkingArea.Height/2) - (splashForm.Height/2);
			Application.Run(context);
		}

		/// <summary>
		/// Runs on idle events until it has created the main form. After that, the null check and
		/// the removed handler stop it from running again.
		/// </summary>
		private static void AppIdle(object sender, EventArgs e)
		{
			// Ensures the splash screen is shown for a minimum of 2 seconds.
			if (context.MainForm == null)
			{
				// Trigger the main form's creation here.
				Application.Idle-=new EventHandler(AppIdle);
				// The two-second floor is measured from the start of form construction. If
				// building and showing the form takes 700 ms, `remaining` is 1300 and the thread
				// sleeps 1300 ms; if it takes 2000 ms or more, there is no sleep.
				int start = System.Environment.TickCount;
				context.MainForm = new ButtonDemo();
				context.MainForm.Show();
				int remaining = 2000 - (System.Environment.TickCount - start);
				if (remaining > 0)
				{
					System.Threading.Thread.Sleep(remaining);
				}
				// The main form already exists, so closing the splash does not leave the
				// application without a form.
				splashForm.Close();
				splashForm = null;
			}
		}
		#endregion

		/// <summary>
		/// When the info area is closed, the height is pinned to `MinimumSize.Height`, which keeps
		/// the form from growing vertically.
		/// </summary>
		protected override  void Demo_Resize(object sender, System.EventArgs e)
			{
			//puts the main controls on the page in the right positions..
			if(!bDisplayInfo)
				{
				this.Height = this.MinimumSize.Height;
				}
			#region Tab Control Control Sizing
			// Tab control and close button follow the form size. A form 800 wide and 600 high
			// gives a tab control 775 wide and 545 minus the close button's height tall. The close
			// button sits right-aligned 10 pixels below the tab control.
			this.tabControl.Width = this.Width - 25;
			this.tabControl.Height = this.Height - 55 - this.cmdClose.Height;
			this.cmdClose.Left = this.tabControl.Left + this.tabControl.Width - this.cmdClose.Width;
			this.cmdClose.Top = this.tabControl.Top + this.tabControl.Height + 10;
			#endregion

			#region Properties GroupBox Sizing
			// The test uses the group's current `Left`, before it is reset to 368 below. With a
			// tab control 775 wide, the group becomes 775 - 368 - 15 = 392 wide and its browser
			// 377 wide.
			if(this.tabControl.Width > groupStdButtonInfo.Left)
				{
				//button properties sizing
				this.groupStdButtonInfo.Top = 8;
				this.groupStdButtonInfo.Left = 368;
				this.groupStdButtonInfo.Width = this.tabControl.Width - this.groupStdButtonInfo.Left - 15;
				this.groupStdButtonInfo.Height = this.tabControl.Height - this.groupStdButtonInfo.Top - 35;
				this.browseStdButtonInfo.Width = this.groupStdButtonInfo.Width -15;
				this.browseStdButtonInfo.Height = this.groupStdButtonInfo.Height - 25;
				// Every other tab's group and browser copies the size and position of the standard
				// info group and browser. This keeps all the info areas laid out alike.
				MatchControlAspect(this.groupButtonProperties,this.groupStdButtonInfo);
				MatchControlAspect(this.propertiesGridStd, this.browseStdButtonInfo);
				MatchControlAspect(this.groupButtonConnectionInfo, this.groupStdButtonInfo);
				MatchControlAspect(this.browseConnectionInfo, this.browseStdButtonInfo);
				MatchControlAspect(this.groupDragDropInfo, this.groupStdButtonInfo);
				MatchControlAspect(this.browseDragDropInfo, this.browseStdButtonInfo);
				MatchControlAspect(this.groupButtonInterlockInfo, this.groupStdButtonInfo);
				MatchControlAspect(this.browseButtonInterlockInfo, this.browseStdButtonInfo);
				}
			#endregion
			}

		#region Tab Page Control Code
		/// <summary>
		/// The button's own text holds the open or closed state: "&gt;&gt;" means the properties
		/// area is hidden.
		/// </summary>
		private void cmdShowProperties_Click(object sender, System.EventArgs e)
		{
			if(cmdShowProperties.Text == "Properties >>")
			{
				this.groupStdButtonInfo.Visible = false;
				this.groupButtonProperties.Visible = true;
				// The "Visible" tag is what `UpdateInformationButtonLabels` checks to decide
				// whether the properties area or the info area is the open one.
				this.groupButtonProperties.Tag = "Visible";
				this.cmdShowProperties.Text = "Properties <<";
				this.cmdShowStdButtonInfo.Text = "Information >>";
				this.HideShowInforArea(true, this.cmdShowProperties);
			}
			else

			{


				// The tag is cleared before the area is hidden, so a later label update does not
				// treat the properties panel as open.
				groupButtonProperties.Tag = "";
				this.HideShowInforArea(false, this.cmdShowProperties);

			}
		}
		/// <summary>
		/// Opening the info area hides the properties group and clears its tag, so the two areas
		/// are never both marked open.
		/// </summary>
		private void cmdShowStdButtonInfo_Click(object sender, System.EventArgs e)
		{

			if(this.cmdShowStdButtonInfo.Text == "Information >>")
			{
				this.groupStdButtonInfo.Visible = true;
				this.groupButtonProperties.Visible = false;
				this.groupButtonProperties.Tag = "";
				this.cmdShowProperties.Text = "Properties >>";
				this.cmdShowStdButtonInfo.Text = "Information <<";
				this.HideShowInforArea(true);
			}
			else
			{
				this.HideShowInforArea(false);
			}

		}
		/// <summary>
		/// Called with "Information &lt;&lt;" when the side area opens and any other label when it
		/// closes. Before an opening call, `groupButtonProperties.Tag` must already hold a value,
		/// since `ToString()` is called on it.
		/// </summary>
		protected override void UpdateInformationButtonLabels(string label, System.Windows.Forms.Button button)
		{

			if(label == "Information <<")
			{//INFORMATION BUTTONS<<

				if(((button != null) && button.Text.StartsWith("Properties")))
				{

					// If the opening came from the properties button, the info button goes back to
					// ">>", since the properties panel now fills that area.
					if(label == "Information <<" && this.cmdShowProperties.Text == "Properties <<" && button == this.cmdShowProperties )
					{
						//if the properties area is open, set the information button to state closed>>
						this.cmdShowStdButtonInfo.Text = "Information >>";
					}


				}

				// With the properties panel open, only the properties button shows "<<"; otherwise
				// the info button takes the label.
				if(groupButtonProperties.Tag.ToString() == "Visible")
				{//if the group control is visible - set the button text to Properties <<.
					this.cmdShowProperties.Text = "Properties <<";				
				}else{
					this.cmdShowStdButtonInfo.Text = label;
				}
			}
				else
				{
					// On close, both buttons on the properties tab go back to their ">>" state.
					this.cmdShowProperties.Text = "Properties >>";
					this.cmdShowStdButtonInfo.Text = label;
				}
			// The buttons on the other tabs always take the label, so every tab shows the same
			// open or closed state.
			this.cmdShowConnectionInfo.Text = label;
			this.cmdShowDragDropInfo.Text = label;
			this.cmdShowHideButtonInterlockInfo.Text = label;


		}
			/// <summary>
			/// Runs on every tab change. Leaving for any tab other than the panel disconnects the
			/// sixteen panel buttons; selecting the panel connects them and fixes the form at
			/// 760x480.
			/// </summary>
			private void selectTab(object sender, System.EventArgs e)
			{
			if(tabControl.SelectedTab != this.tabPanel){//disconnect channels if demo screen is not selected - to save system resources
				this.buttonEngineOn.Disconnect();
				this.buttonFanOn.Disconnect();
				this.buttonPowerOn.Disconnect();
				this.buttonRoadOn.Disconnect();
				this.buttonWaterOn.Disconnect();
				this.buttonArea1.Disconnect();
				this.buttonArea2.Disconnect();
				this.buttonArea3.Disconnect();
				this.buttonArea4.Disconnect();
				this.buttonArea5.Disconnect();
				this.buttonArea6.Disconnect();
				this.buttonArea7.Disconnect();
				this.buttonArea8.Disconnect();
				this.buttonArea9.Disconnect();
 				this.buttonControlAuto.Disconnect();
				this.buttonControlManual.Disconnect();

				//check the info area was visible before changing tabs, if it was - business as usual.
				if(bDisplayInfo){
					//restore the size stored before the panel tab was shown
					if(iBeforePanelWidth>1)
						{
						this.Width = iBeforePanelWidth;
						this.Height = iBeforePanelHeight;
						iBeforePanelWidth = 0;
						}
					this.FormBorderStyle =FormBorderStyle.Sizable;

				}else{
					// With the info area closed, the form goes back to its minimum size.
					this.Width = this.MinimumSize.Width;
					this.Height  = this.MinimumSize.Height;
				}
				this.MaximizeBox = true;


			}
			if(tabControl.SelectedTab == this.tabPanel){
				this.buttonEngineOn.Connect();
 				this.buttonFanOn.Connect();
				this.buttonPowerOn.Connect();
				this.buttonRoadOn.Connect();
				this.buttonWaterOn.Connect();
				this.buttonArea1.Connect();
				this.buttonArea2.Connect();
				this.buttonArea3.Connect();
				this.buttonArea4.Connect();
				this.buttonArea5.Connect();
				this.buttonArea6.Connect();
				this.buttonArea7.Connect();
				this.buttonArea8.Connect();
				this.buttonArea9.Connect();
				this.buttonControlAuto.Connect();
				this.buttonControlManual.Connect();

				this.WindowState = System.Windows.Forms.FormWindowState.Normal;
				this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
				//resize for animation - store size so it can be returned to for other tabs.
				if(this.Height!=480 || this.Width != 760 ){
					iBeforePanelHeight = this.Height;
					iBeforePanelWidth = this.Width;
					this.Height = 480;
					this.Width = 760;
					}
				// Lays out again at the fixed size before maximising is turned off.
				Demo_Resize(null,null);
				this.MaximizeBox = false;
				}
			}

		#endregion
		#region Properties tab page event code
		/// <summary>
		/// Forwards to the two-argument overload, always aimed at `buttonProperties`.
		/// </summary>
		private void setShape(object sender, EventArgs e)
		{
            setShape(sender, buttonProperties);
		}

		private void setBorderStyle(object sender, EventArgs e)
		{
            setBorderStyle(sender, buttonProperties);
		}

		private void setOrientation(object sender, EventArgs e)
		{
			// The cast assumes only radio buttons are wired here. The `Checked` test makes the
			// handler do nothing for the option being cleared when another in the group is chosen.
			RadioButton button = (RadioButton)sender;
			if(button.Checked)
			{
				if(sender == this.optRightOrientation)
				{
					this.buttonProperties.Orientation = KineticaRT.Controls.TextOrientations.Right;
				}
				else if(sender == this.optLeftOrientation)
				{
					this.buttonProperties.Orientation = KineticaRT.Controls.TextOrientations.Left;
				}
				else if(sender == this.optUpOrientation)
				{
					this.buttonProperties.Orientation = KineticaRT.Controls.TextOrientations.Top;
				}
				else
				{
					// Any checked sender other than the first three options, in practice
					// `optDownOrientation`, gives `Bottom`.
					this.buttonProperties.Orientation = KineticaRT.Controls.TextOrientations.Bottom;
				}
			}
		}

		private void setType(object sender, EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			if(button.Checked)
			{
				if(sender == this.optNormalType)
				{
					this.buttonProperties.Type = KineticaRT.Controls.ButtonReturnTypes.Normal;
				}
				else if(sender == this.optAutoReturnType)
				{
					this.buttonProperties.Type = KineticaRT.Controls.ButtonReturnTypes.AutoReturn;
				}
				else
				{
					// The last branch covers `optStickyType`.
					this.buttonProperties.Type = KineticaRT.Controls.ButtonReturnTypes.Sticky;
				}
			}
		}

		private void setStyle(object sender, EventArgs e)
		{
			RadioButton button = (RadioButton)sender;
			if(button.Checked)
			{
				if(sender == this.optButtonStyle)
				{
					this.buttonProperties.Style = KineticaRT.Controls.ButtonStyles.Button;
				}
				else if(sender == this.optCheckBoxStyle)
				{
					this.buttonProperties.Style = KineticaRT.Controls.ButtonStyles.CheckBox;
				}
				else
				{
					// The last branch covers `optRadioButtonStyle`.
					this.buttonProperties.Style = KineticaRT.Controls.ButtonStyles.RadioButton;
				}
			}
		}
		/// <summary>
		/// Maps button properties back to the option controls, so a change made elsewhere is
		/// reflected in the option groups and check boxes. Property names and values not listed
		/// leave the controls unchanged.
		/// </summary>
		private void buttonProperties_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{



			switch(e.PropertyName)
			{
				case "BorderStyle":

					switch(this.buttonProperties.BorderStyle)
					{
						case BorderStyles.EditBox:
							// Setting one radio button checked clears the others in its group, so
							// only the matching option stays selected.
							this.optBorderStyleEditBox.Checked = true;
							break;
						case BorderStyles.Flat:
							this.optBorderStyleFlat.Checked = true;
							break;
						case BorderStyles.Indented:
							this.optBorderStyleIndented.Checked = true;
							break;
						case BorderStyles.None:
							this.optBorderStyleNone.Checked = true;
							break;
						case BorderStyles.Raised:
							this.optBorderStyleRaised.Checked = true;
							break;
						case BorderStyles.Rounded:
							this.optBorderStyleRounded.Checked = true;
							break;
						case BorderStyles.RoundedInset:
							this.optBorderStyleRoundedwithInset.Checked = true;
							break;
						case BorderStyles.Shaded:
							this.optBorderStyleShaded.Checked = true;
							break;
						case BorderStyles.ShadedInset:
							this.optBorderStyleShadedwithInset.Checked = true;
							break;
						}
					break;
				case "Shape":
					switch(this.buttonProperties.Shape)
					{
						case Shapes.Ellipse:
							this.optShapeEllipse.Checked = true;
							break;
						case Shapes.Rectangle:
							this.optShapeRectangle.Checked = true;
							break;
						case Shapes.RoundedRectangle:
							this.optShapeRoundedRectangle.Checked = true;
							break;
					}
					break;
				case "Orientation":
					switch(this.buttonProperties.Orientation)
					{
						case TextOrientations.Bottom:
							this.optDownOrientation.Checked = true;
							break;
						case TextOrientations.Top:
							this.optUpOrientation.Checked = true;
							break;
						case TextOrientations.Right:
							this.optRightOrientation.Checked = true;
							break;
						case TextOrientations.Left:
							this.optLeftOrientation.Checked = true;
							break;
						}
					break;
				case "Type":
					switch(this.buttonProperties.Type)
					{
						case ButtonReturnTypes.AutoReturn:
							this.optAutoReturnType.Checked = true;
							break;
						case ButtonReturnTypes.Normal:
							this.optNormalType.Checked = true;
							break;
						case ButtonReturnTypes.Sticky:
							this.optStickyType.Checked = true;
							break;
					}
					break;
				case "Style":
					switch(this.buttonProperties.Style)
					{
						case ButtonStyles.Button:
							this.optButtonStyle.Checked = true;
							break;
						case ButtonStyles.CheckBox:
							this.optCheckBoxStyle.Checked = true;
							break;
						case ButtonStyles.RadioButton:
							this.optRadioButtonStyle.Checked = true;
							break;
					}
					break;
                // These two cases copy the booleans back into the check boxes that set them in the
                // first place.
                case "PictureEnabled":
                    this.chkEnablePicture.Checked = buttonProperties.PictureEnabled;
                    break;
                case "InputEnabled":
                    this.chkEnableButton.Checked = this.buttonProperties.InputEnabled;
                    break;
            }
        }
		#endregion

	#endregion

		/// <summary>
		/// The dialog is shown modally and disposed once `ShowDialog` returns, because a form
		/// closed from `ShowDialog` is hidden, not disposed.
		/// </summary>
		private void cmdViewCode_Click(object sender, System.EventArgs e)
		{
			KineticaRT.Demonstration.InfoForm infoDialog = new KineticaRT.Demonstration.InfoForm();
            infoDialog.Title = "View Code";
            infoDialog.LoadHTMLDoc(Application.StartupPath + "\\InputButtonCode.htm");
            infoDialog.ShowDialog(this);
            infoDialog.Dispose();
		}

		private void listViewChannels_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Every mouse-down on the list starts a copy drag carrying the data built from the
			// item under the cursor.
			DataObject dataObject = getSelectedListViewItem(this.listViewChannels, e);
			listViewChannels.DoDragDrop(dataObject, DragDropEffects.Copy);

		}
/// <summary>
		///Drag and Drop event code...
		/// </summary>
/// <param name="sender"></param>
/// <param name="e"></param>
private void buttonDragDrop_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
{

 // The cursor shows Copy only over a channel that `isValidChannel` accepts for this configuration,
 // and None otherwise.
 if (isValidChannel(this.configuration, e)==true){
	e.Effect =System.Windows.Forms.DragDropEffects.Copy ;
 	}else{
	e.Effect = System.Windows.Forms.DragDropEffects.None;
 }
}

private void buttonDragDrop_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
{
	// The same check runs again on drop, so nothing is bound unless it passes. The channel name is
	// read as a string from the drag data.
	if(isValidChannel(this.configuration, e)==true)
	{
			string channelName = e.Data.GetData("System.String", false).ToString();
			connectDroppedChannel(channelName);
	}
}
private void connectDroppedChannel(string channelName)
{
	// `Source` is set before `Connect`, so the connection uses the newly dropped channel name.
	this.buttonDragDrop.Source =channelName;
	this.buttonDragDrop.Connect();
}


		private void chkEnablePicture_CheckedChanged(object sender, System.EventArgs e)
		{
			// All three picture flags follow the one check box, so normal, down and disabled
			// pictures switch on or off together.
			buttonProperties.PictureEnabled = chkEnablePicture.Checked;
			buttonProperties.DownPictureEnabled = chkEnablePicture.Checked;
			buttonProperties.DisabledPictureEnabled = chkEnablePicture.Checked;
        }
		private void chkEnableButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Writing `InputEnabled` can raise `PropertyChanged` with "InputEnabled", which writes
			// the same value back to this check box.
			this.buttonProperties.InputEnabled = chkEnableButton.Checked;
        }

		private void cmdShowDragDropInfo_Click(object sender, System.EventArgs e)
		{
			// The button's own text chooses the action: ">>" opens the info area and anything else
			// closes it. Any `Button` sender works, since only its text is read.
			System.Windows.Forms.Button  buttonObject = (System.Windows.Forms.Button)sender;
			this.HideShowInforArea(buttonObject.Text == "Information >>", buttonObject);
		}
	}
}
