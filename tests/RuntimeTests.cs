using System.Windows.Forms;
using KineticaRT;
using KineticaRT.Channels;
using KineticaRT.Logic.Channels;
using KineticaRT.Servers.Simulate;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RuntimeTests
{
	private static NumericExpression Add(Server server, string name, string text)
	{
		NumericExpression expression = new NumericExpression();
		expression.Text = text;
		server.Children.Add(name, expression);
		return expression;
	}

	[Fact]
	public void ExpressionsFollowTheirWavesAcrossOne()
	{
		Server server = new Server();
		server.Children = new ObjectCollection();
		server.Children.Add("Sine", new SineWave { Maximum = 2, Period = 0.5 });
		server.Children.Add("Saw", new SawToothWave { Maximum = 2, Period = 0.5 });
		NumericExpression above = Add(server, "Above", "Sine > 1");
		NumericExpression below = Add(server, "Below", "Sine < 1");
		NumericExpression saw = Add(server, "SawAbove", "Saw > 1");
		server.Connect();
		string seen = "";
		System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
		while(clock.ElapsedMilliseconds < 1200)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(10);
			Assert.False(above.Value.Value && below.Value.Value);
			seen += (above.Value.Value ? "A" : "a") + (below.Value.Value ? "B" : "b") + (saw.Value.Value ? "S" : "s");
		}
		foreach(string state in new string[] { "A", "a", "B", "b", "S", "s" })
		{
			Assert.Contains(state, seen);
		}
	}

	[Fact]
	public void AnUnknownNameFailsAtConnect()
	{
		Server server = new Server();
		server.Children = new ObjectCollection();
		Add(server, "Engine On", "Nowhere > 1");
		System.ArgumentException error = Assert.Throws<System.ArgumentException>(() => server.Connect());
		Assert.Contains("Nowhere", error.Message);
	}

	[Fact]
	public void AChannelTellsItsSubscriberOncePerChange()
	{
		Channel channel = new Channel();
		int told = 0;
		channel.ValueChanged += delegate { told++; };
		channel.Value = new KineticaRT.Values.Boolean(true);
		channel.Value = new KineticaRT.Values.Boolean(true);
		channel.Value = new KineticaRT.Values.Boolean(false);
		Assert.Equal(2, told);
	}
}
