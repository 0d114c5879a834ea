namespace Peer_TBL_Editor
{
	/// <summary>
	/// The main window's string grid: a DataGrid that SearchForm can point at one cell to edit.
	/// </summary>
	public class StringDataGrid : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// Makes the cell current and begins editing it, so the column's TextBox holds the cell's
		/// text.
		/// </summary>
		public void EditCell(int nRow, int nCol)
		{
			this.CurrentCell = new System.Windows.Forms.DataGridCell(nRow, nCol);
			this.BeginEdit(this.TableStyles[0].GridColumnStyles[nCol], nRow);
		}
	}
}
