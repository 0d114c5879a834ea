/*
 * Starts the editor as Main does (the main window shown, plug-ins loaded, splash over it) for
 * each test, and closes every window that the test left open.
 */
using System.Windows.Forms;
using Peer_TBL_Editor;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

public class EditorTest : System.IDisposable
{
	protected MainForm MForm;

	public EditorTest()
	{
		MForm = new MainForm();
		MForm.Show();
		Application.DoEvents();
	}

	/// <summary>
	/// Clicks item nItem of menu nMenu of the main menu (File 0, Edit 1, Alphabet 2, Interface 3,
	/// Help 4).
	/// </summary>
	protected void ClickMenu(int nMenu, int nItem)
	{
		MForm.Menu.MenuItems[nMenu].MenuItems[nItem].PerformClick();
		Application.DoEvents();
	}

	protected T OpenForm<T>() where T : Form
	{
		foreach (Form OpenedForm in Application.OpenForms)
			if (OpenedForm is T)
				return (T) OpenedForm;
		return null;
	}

	protected void AddRows(params string[] sCells)
	{
		for (int i = 0; i < sCells.Length; i += 2)
			MForm.StringTable.Rows.Add(new object[] {sCells[i], sCells[i + 1]});
	}

	public void Dispose()
	{
		for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
			Application.OpenForms[i].Dispose();
	}
}
