// A stand-in for the Internet Explorer ActiveX web browser control, which these machines lack:
// it shows a page's text with the markup taken out, read-only and scrollable.
namespace AxSHDocVw
{
	public class AxWebBrowser : System.Windows.Forms.TextBox
	{
		public AxWebBrowser()
		{
			this.Multiline = true;
			this.ReadOnly = true;
			this.TabStop = false;
			this.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		}

		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			try
			{
				string page = string.Join("\r\n", System.IO.File.ReadAllLines(URL));
				this.Text = System.Net.WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(page, "<[^>]*>", "")).Trim();
			}
			catch(System.Exception error)
			{
				this.Text = "Cannot show " + URL + ": " + error.Message;
			}
		}
	}
}
