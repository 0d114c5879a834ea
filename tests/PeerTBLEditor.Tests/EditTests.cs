/*
 * Drives the main window's Edit menu and the search dialog, checking undo, refresh, filtering,
 * find, replace and replace-all against the table rows, the grid's edit TextBox and the status
 * line. Each test fills StringTable through AddRows, then either calls MainForm directly or clicks
 * menu items by index. For searching, it opens the dialog with OpenSearch before pressing the
 * dialog's buttons by control name. Selection start and selected text in the value column's
 * TextBox show where a hit landed.
 */
using System.IO;
using System.Windows.Forms;
using Peer_TBL_Editor;
using Xunit;

public class EditTests : EditorTest
{
	/// <summary>
	/// Set by OpenSearch and read by Click, so a test must open the dialog before pressing any of
	/// its buttons.
	/// </summary>
	private SearchForm SForm;

	/// <summary>
	/// Opens Edit > Search and types sFind into its Find box.
	/// </summary>
	private void OpenSearch(string sFind)
	{
		// Edit item 2 opens the search dialog; OpenForm then finds it among the open windows, or
		// gives null if none opened.
		ClickMenu(1, 2);
		SForm = OpenForm<SearchForm>();
		SForm.Controls["FindText"].Text = sFind;
	}

	/// <summary>
	/// Finds the button on the search dialog by its control name and clicks it as the user would.
	/// </summary>
	private void Click(string sButton)
	{
		((Button) SForm.Controls[sButton]).PerformClick();
	}

	[Fact]
	public void UndoGoesBackToTheSavedTable()
	{
		AddRows("k1", "saved", "k2", "saved2");
		MForm.SaveTBL(Path.GetTempFileName());
		MForm.StringTable.Rows[1][1] = "edited";
		// A value typed into the grid but not yet written to the table is dropped too.
		MForm.StringGrid.EditCell(0, 1);
		// Puts text in the edit box for row 0's value without committing it; the next line marks
		// the box as being edited, as a keystroke would.
		MForm.StringGridCol2.TextBox.Text = "typed";
		((DataGridTextBox) MForm.StringGridCol2.TextBox).IsInEditOrNavigateMode = false;
		// Edit item 0 is Undo.
		ClickMenu(1, 0);
		// Moving to row 1 ends any edit still open on row 0, which would write "typed" into the
		// table if Undo had kept it; both values must read as they were at the save.
		MForm.StringGrid.EditCell(1, 1);
		Assert.Equal(new object[] {"saved", "saved2"}, new[] {MForm.StringTable.Rows[0][1], MForm.StringTable.Rows[1][1]});
	}

	[Fact]
	public void RefreshShowsTheTableInTheCellBeingEdited()
	{
		AddRows("k1", "old");
		MForm.StringGrid.EditCell(0, 1);
		MForm.StringTable.Rows[0][1] = "new";
		// Edit item 3 is Refresh; with the table changed under the open cell, it ends the edit, so
		// the TextBox is hidden.
		ClickMenu(1, 3);
		Assert.False(MForm.StringGridCol2.TextBox.Visible);
	}

	[Fact]
	public void FilterShowsOnlyMatchingRowsAndAnEmptyPatternShowsAll()
	{
		AddRows("k1", "it's [x]", "k2", "other", "match", "v3");
		// The pattern holds a quote and a bracket and still matches only the row whose value
		// contains it, so these characters are taken as they stand.
		MForm.SetFilter("'s [x");
		Assert.Single(MForm.StringTable.DefaultView);
		// "at" appears in no value but in the key "match", so the filter looks at keys as well;
		// DefaultView[0][0] is that row's key.
		MForm.SetFilter("at");
		Assert.Equal("match", MForm.StringTable.DefaultView[0][0]);
		Assert.Single(MForm.StringTable.DefaultView);
		MForm.SetFilter("");
		Assert.Equal(3, MForm.StringTable.DefaultView.Count);
	}

	[Fact]
	public void FindSelectsEachHitThenReportsNoMoreFound()
	{
		AddRows("k1", "abab", "k2", "zz", "k3", "xab");
		OpenSearch("ab");
		// Hits in order: "abab" at 0 and 2 in row 0, then "xab" at 1 in row 2; row 1, "zz", is
		// passed over.
		int[] nHits = {0, 2, 1};
		foreach (int nHit in nHits)
		{
			Click("ctlFind");
			Assert.Equal(nHit, MForm.StringGridCol2.TextBox.SelectionStart);
			Assert.Equal("ab", MForm.StringGridCol2.TextBox.SelectedText);
		}
		Assert.Equal(2, MForm.StringGrid.CurrentCell.RowNumber);
		Click("ctlFind");
		Assert.Equal("No more occurences found", MForm.MainStatusPanel1.Text);
		// Keys are unchecked, so a new search skips the key column.
		SForm.Controls["FindText"].Text = "k";
		Click("ctlFind");
		Assert.Equal("No more occurences found", MForm.MainStatusPanel1.Text);
	}

	[Fact]
	public void FindReachesTheLastRowOfALongTable()
	{
		for (int i = 0; i < 60; i++)
			AddRows("k" + i, "v" + i);
		MForm.StringTable.Rows[59][1] = "needle";
		OpenSearch("needle");
		Click("ctlFind");
		Assert.Equal(59, MForm.StringGrid.CurrentCell.RowNumber);
		Assert.Equal("needle", MForm.StringGridCol2.TextBox.SelectedText);
		// A filter that leaves the grid one row starts the search again from its first row.
		MForm.SetFilter("needle");
		Click("ctlFind");
		Assert.Equal(0, MForm.StringGrid.CurrentCell.RowNumber);
		Assert.Equal("needle", MForm.StringGridCol2.TextBox.SelectedText);
	}

	[Fact]
	public void ReplaceRewritesTheHitAndFindsTheNext()
	{
		AddRows("k1", "cat hat");
		OpenSearch("at");
		SForm.Controls["ReplaceText"].Text = "og";
		// With no hit selected, Replace only finds one: before any Find and after No more found.
		Click("ctlReplace");
		Assert.Equal(new object[] {"k1", "cat hat"}, MForm.StringTable.Rows[0].ItemArray);
		// Replace with nothing selected only found the first "at", at index 1 of "cat hat".
		Assert.Equal(1, MForm.StringGridCol2.TextBox.SelectionStart);
		Click("ctlReplace");
		Assert.Equal("cog hat", MForm.StringTable.Rows[0][1]);
		// The second press rewrote the selected hit and moved on to the next "at", at index 5.
		Assert.Equal(5, MForm.StringGridCol2.TextBox.SelectionStart);
		Click("ctlReplace");
		Assert.Equal("cog hog", MForm.StringTable.Rows[0][1]);
		Click("ctlReplace");
		// The third press found nothing after its replacement, so no hit is selected and this
		// press changes nothing.
		Assert.Equal("cog hog", MForm.StringTable.Rows[0][1]);
	}

	[Fact]
	public void ReplaceAllRewritesEveryCheckedColumn()
	{
		AddRows("a1", "a2", "b1", "aa");
		OpenSearch("a");
		SForm.Controls["ReplaceText"].Text = "x";
		Click("ctlReplaceAll");
		// Keys are unchecked by default, so "a1" and "b1" keep their "a" while every "a" in the
		// values becomes "x".
		Assert.Equal(new object[] {"a1", "x2", "b1", "xx"}, new[] {MForm.StringTable.Rows[0][0], MForm.StringTable.Rows[0][1], MForm.StringTable.Rows[1][0], MForm.StringTable.Rows[1][1]});
		Assert.Equal("All values replaced", MForm.MainStatusPanel1.Text);
		SForm.Controls["FindText"].Text = "";
		// An empty Find text leaves the values as they were.
		Click("ctlReplaceAll");
		Assert.Equal("xx", MForm.StringTable.Rows[1][1]);
	}

	[Fact]
	public void FindWithNothingCheckedOrAnEmptyTableSaysSo()
	{
		OpenSearch("a");
		// With values checked but no rows, the empty-table message is shown.
		Click("ctlFind");
		Assert.Equal("The string table is empty or not loaded.", MForm.MainStatusPanel1.Text);
		((CheckBox) SForm.Controls["chkValues"]).Checked = false;
		// Keys are already unchecked, so unchecking values leaves nothing to search; this is
		// reported even on the empty table, so this check comes before the empty-table one.
		Click("ctlFind");
		Assert.Equal("Nothing checked", MForm.MainStatusPanel1.Text);
		// Find goes round the grid's rows alone, not the table's rows that a filter hides.
		((CheckBox) SForm.Controls["chkValues"]).Checked = true;
		AddRows("k1", "b", "k2", "c");
		MForm.SetFilter("c");
		Click("ctlFind");
		Assert.Equal("No more occurences found", MForm.MainStatusPanel1.Text);
	}
}
