/*
 * Checks the editor as it stands after start-up and after menu choices: the alphabet and
 * interface-language plug-ins listed and checked, English labels, the splash window, the About
 * text, and a plug-in file that will not load.
 */
using System.IO;
using System.Windows.Forms;
using Peer_TBL_Editor;
using Xunit;

public class StartTests : EditorTest
{
	[Fact]
	public void StartLoadsPluginsLabelsMenusAndShowsSplash()
	{
		Assert.Equal("Latin", MForm.Menu.MenuItems[2].MenuItems[0].Text);
		Assert.True(MForm.Menu.MenuItems[2].MenuItems[0].Checked);
		// Three interface languages are listed, and English, item 1, is the one checked at start.
		Assert.Equal(new[] {"Deutsch", "English", "Français"}, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<MenuItem>(MForm.Menu.MenuItems[3].MenuItems), Item => Item.Text));
		Assert.True(MForm.Menu.MenuItems[3].MenuItems[1].Checked);
		Assert.Equal("File", MForm.Menu.MenuItems[0].Text);
		Assert.Equal("Export Selected", MForm.Menu.MenuItems[0].MenuItems[6].Text);
		Assert.True(OpenForm<Splash>().Visible);
		// An empty status line means no plug-in failed to load.
		Assert.Equal("", MForm.MainStatusPanel1.Text);
	}

	[Fact]
	public void ChoosingALanguageRelabelsMenusAndColumns()
	{
		// Interface item 0 picks German; menus and grid headers change at once and the check mark
		// moves from English.
		ClickMenu(3, 0);
		Assert.Equal("Datei", MForm.Menu.MenuItems[0].Text);
		Assert.Equal("Suchen...", MForm.Menu.MenuItems[1].MenuItems[2].Text);
		Assert.Equal("Schlüssel", MForm.StringGridCol1.HeaderText);
		Assert.True(MForm.Menu.MenuItems[3].MenuItems[0].Checked);
		Assert.False(MForm.Menu.MenuItems[3].MenuItems[1].Checked);
		ClickMenu(3, 2);
		Assert.Equal("Fichier", MForm.Menu.MenuItems[0].Text);
		Assert.Equal("Valeurs", MForm.StringGridCol2.HeaderText);
	}

	[Fact]
	public void AboutShowsHelpText()
	{
		ClickMenu(4, 0);
		// The About window is taken as the newest open form.
		Form AboutForm = Application.OpenForms[Application.OpenForms.Count - 1];
		Assert.Equal("About", AboutForm.Text);
		TextBox AboutText = (TextBox) AboutForm.Controls[0];
		Assert.StartsWith("Peer TBL Editor v3.38", AboutText.Text);
		Assert.True(AboutText.ReadOnly && AboutText.Multiline);
	}

	[Fact]
	public void APluginThatFailsToLoadIsReported()
	{
		string sBadPlugin = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Plugins", "Broken.dll");
		// A file in the plug-ins folder that is not an assembly makes a new MainForm report the
		// failure on its status line while still listing the three good languages.
		File.WriteAllText(sBadPlugin, "not an assembly");
		try
		{
			MainForm BadForm = new MainForm();
			Assert.StartsWith("Failed to load Plugins: ", BadForm.MainStatusPanel1.Text);
			Assert.Equal(3, BadForm.Menu.MenuItems[3].MenuItems.Count);
			BadForm.Dispose();
		}
		finally
		{
			// Deleted in finally so the bad file never reaches later tests, which start their own
			// MainForm from the same folder.
			File.Delete(sBadPlugin);
		}
	}
}
