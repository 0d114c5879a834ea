using System.Windows.Forms;
using Peer_TBL_Editor;
using Xunit;

public class StartTests
{
	[Fact]
	public void Starts()
	{
		MainForm MForm = new MainForm();
		MForm.Show();
		Application.DoEvents();
		Assert.Equal("English", MForm.UILangPlugin.PluginLang.Text);
		System.Console.WriteLine(System.Threading.Thread.CurrentThread.GetApartmentState());
		MForm.Close();
	}
}
