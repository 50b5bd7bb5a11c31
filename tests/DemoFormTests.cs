using System.Windows.Forms;
using KineticaRT;
using KineticaRT.Channels;
using KineticaRT.Demonstrations;
using Xunit;

public class DemoFormTests
{
	[Fact]
	public void OnlyDataThatNamesAChannelIsValid()
	{
		Server server = new Server();
		server.Children = new ObjectCollection();
		server.Children.Add("Fan On", new Channel());
		server.Children.Add("FanOnSine", new KineticaRT.Servers.Simulate.SineWave());
		System.Reflection.MethodInfo isValidChannel = typeof(DemoForm).GetMethod("isValidChannel", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		string seen = "";
		foreach(DataObject data in new DataObject[] { new DataObject("System.String", "Fan On"), new DataObject("System.String", "FanOnSine"), new DataObject("System.String", "Road On"), new DataObject() })
		{
			seen += isValidChannel.Invoke(new DemoForm(), new object[] { server, new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None) }) + " ";
		}
		Assert.Equal("True False False False ", seen);
	}
}
