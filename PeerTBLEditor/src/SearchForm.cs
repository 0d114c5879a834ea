/*
 * Runs a modeless find-and-replace dialog over the main form's two-column string grid (column 0
 * keys, column 1 values). Find moves a cursor of row, column and character index through the
 * checked columns, wrapping past the last row, and selects each hit in the grid's edit box. It
 * stops and reports once the cursor returns to the row where the search began. Replace rewrites
 * the selected hit and calls Find for the next one, so it relies on the cursor Find left behind.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peer_TBL_Editor
{
	public class SearchForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Offset where the next search in the current cell starts; -1 means the cell had no
		/// further hit and the next cell is searched from its start.
		/// </summary>
		private int nStrIndex = 0;
		private System.Windows.Forms.Button ctlFind;
		private System.Windows.Forms.Button ctlReplace;
		private System.Windows.Forms.Button ctlCancel;
		private System.Windows.Forms.Button ctlReplaceAll;
		private Peer_TBL_Editor.MainForm MForm;
		private System.Windows.Forms.TextBox FindText;
		private System.Windows.Forms.TextBox ReplaceText;
		private System.Windows.Forms.CheckBox chkValues;
		private System.Windows.Forms.CheckBox chkKeys;
		private System.Windows.Forms.Label FindLabel;
		private System.Windows.Forms.Label ReplaceLabel;
		/// <summary>
		/// Search cursor, kept between clicks so each Find continues where the last one stopped.
		/// </summary>
		private int nCurRow = 0;
		private int nCurCol = 0;
		/// <summary>
		/// With bLeftStartRow this detects a full wrap: the search ends only after the cursor has
		/// left this row and come back to it.
		/// </summary>
		private int nStartRow = 0;
		private bool bLeftStartRow = false;
		/// <summary>
		/// Text of the running search; when the Find box differs, Find starts a new search at the
		/// current row.
		/// </summary>
		private string sCurStr = "";
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SearchForm(MainForm CallingForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			MForm = CallingForm;

			this.Text = MForm.UILangPlugin.MenuEditSearch;
			this.ctlFind.Text = MForm.UILangPlugin.Find;
			this.ctlReplace.Text = MForm.UILangPlugin.Replace;
			this.ctlReplaceAll.Text = MForm.UILangPlugin.ReplaceAll;
			this.ctlCancel.Text = MForm.UILangPlugin.Cancel;
			this.FindLabel.Text = MForm.UILangPlugin.Find;
			this.ReplaceLabel.Text = MForm.UILangPlugin.Replace;
			this.chkValues.Text = MForm.UILangPlugin.Values;
			this.chkKeys.Text = MForm.UILangPlugin.Keys;

			// The constructor shows the dialog itself, so callers only construct it.
			this.Show();
			this.FindText.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctlFind = new System.Windows.Forms.Button();
			this.ctlReplace = new System.Windows.Forms.Button();
			this.ctlCancel = new System.Windows.Forms.Button();
			this.ctlReplaceAll = new System.Windows.Forms.Button();
			this.FindText = new System.Windows.Forms.TextBox();
			this.ReplaceText = new System.Windows.Forms.TextBox();
			this.FindLabel = new System.Windows.Forms.Label();
			this.ReplaceLabel = new System.Windows.Forms.Label();
			this.chkValues = new System.Windows.Forms.CheckBox();
			this.chkKeys = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// ctlFind
			// 
			this.ctlFind.Location = new System.Drawing.Point(248, 5);
			this.ctlFind.Name = "ctlFind";
			this.ctlFind.Size = new System.Drawing.Size(90, 23);
			this.ctlFind.TabIndex = 0;
			this.ctlFind.Text = "Find";
			this.ctlFind.Click += new System.EventHandler(this.ctlFind_Click);
			// 
			// ctlReplace
			// 
			this.ctlReplace.Location = new System.Drawing.Point(248, 31);
			this.ctlReplace.Name = "ctlReplace";
			this.ctlReplace.Size = new System.Drawing.Size(90, 23);
			this.ctlReplace.TabIndex = 1;
			this.ctlReplace.Text = "Replace";
			this.ctlReplace.Click += new System.EventHandler(this.ctlReplace_Click);
			// 
			// ctlCancel
			// 
			this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ctlCancel.Location = new System.Drawing.Point(248, 83);
			this.ctlCancel.Name = "ctlCancel";
			this.ctlCancel.Size = new System.Drawing.Size(90, 23);
			this.ctlCancel.TabIndex = 2;
			this.ctlCancel.Text = "Cancel";
			this.ctlCancel.Click += new System.EventHandler(this.ctlCancel_Click);
			// 
			// ctlReplaceAll
			// 
			this.ctlReplaceAll.Location = new System.Drawing.Point(248, 57);
			this.ctlReplaceAll.Name = "ctlReplaceAll";
			this.ctlReplaceAll.Size = new System.Drawing.Size(90, 23);
			this.ctlReplaceAll.TabIndex = 3;
			this.ctlReplaceAll.Text = "Replace All";
			this.ctlReplaceAll.Click += new System.EventHandler(this.ctlReplaceAll_Click);
			// 
			// FindText
			// 
			this.FindText.Location = new System.Drawing.Point(67, 11);
			this.FindText.Name = "FindText";
			this.FindText.Size = new System.Drawing.Size(161, 21);
			this.FindText.TabIndex = 4;
			this.FindText.Text = "";
			// 
			// ReplaceText
			// 
			this.ReplaceText.Location = new System.Drawing.Point(67, 36);
			this.ReplaceText.Name = "ReplaceText";
			this.ReplaceText.Size = new System.Drawing.Size(161, 21);
			this.ReplaceText.TabIndex = 5;
			this.ReplaceText.Text = "";
			// 
			// FindLabel
			// 
			this.FindLabel.Location = new System.Drawing.Point(7, 15);
			this.FindLabel.Name = "FindLabel";
			this.FindLabel.Size = new System.Drawing.Size(57, 12);
			this.FindLabel.TabIndex = 6;
			this.FindLabel.Text = "Find";
			this.FindLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ReplaceLabel
			// 
			this.ReplaceLabel.Location = new System.Drawing.Point(7, 39);
			this.ReplaceLabel.Name = "ReplaceLabel";
			this.ReplaceLabel.Size = new System.Drawing.Size(57, 14);
			this.ReplaceLabel.TabIndex = 7;
			this.ReplaceLabel.Text = "Replace";
			this.ReplaceLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// chkValues
			// 
			this.chkValues.Checked = true;
			this.chkValues.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkValues.Location = new System.Drawing.Point(167, 70);
			this.chkValues.Name = "chkValues";
			this.chkValues.Size = new System.Drawing.Size(81, 14);
			this.chkValues.TabIndex = 8;
			this.chkValues.Text = "Values";
			// 
			// chkKeys
			// 
			this.chkKeys.Location = new System.Drawing.Point(167, 88);
			this.chkKeys.Name = "chkKeys";
			this.chkKeys.Size = new System.Drawing.Size(81, 14);
			this.chkKeys.TabIndex = 9;
			this.chkKeys.Text = "Keys";
			// 
			// SearchForm
			// 
			this.AcceptButton = this.ctlFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.ctlCancel;
			this.ClientSize = new System.Drawing.Size(342, 110);
			this.ControlBox = false;
			this.Controls.Add(this.chkKeys);
			this.Controls.Add(this.chkValues);
			this.Controls.Add(this.ReplaceLabel);
			this.Controls.Add(this.FindLabel);
			this.Controls.Add(this.ReplaceText);
			this.Controls.Add(this.FindText);
			this.Controls.Add(this.ctlReplaceAll);
			this.Controls.Add(this.ctlCancel);
			this.Controls.Add(this.ctlReplace);
			this.Controls.Add(this.ctlFind);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SearchForm";
			this.Text = "Search";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
		
		private void ctlCancel_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}

		private void ctlFind_Click(object sender, System.EventArgs e)
		{
			if (this.chkKeys.Checked || this.chkValues.Checked)
			{
				if (MForm.StringTable.DefaultView.Count > 0)
				{
					MForm.MainStatusPanel1.Text = "";

					// def starting string from FindText (SForm) box; start again too when a filter
					// or a deleted row has left the cursor or its start row past the grid's rows
					if (this.sCurStr != this.FindText.Text || this.nCurRow >= MForm.StringTable.DefaultView.Count || this.nStartRow >= MForm.StringTable.DefaultView.Count)
					{
						this.sCurStr = this.FindText.Text;

						// Restart at the first checked column of the current row, or of row 0 when
						// the grid has lost that row, and record that row for the wrap check.
						this.nStrIndex = 0;
						if (this.nCurRow >= MForm.StringTable.DefaultView.Count)
							this.nCurRow = 0;
						this.nStartRow = this.nCurRow;
						this.nCurCol = this.chkKeys.Checked ? 0 : 1;
						this.bLeftStartRow = false;
					}

					do
					{
						string sValue = (string) MForm.StringGrid[nCurRow, nCurCol];
						// After a hit nStrIndex points just past it, so the same cell is searched
						// again from there.
						if (nStrIndex != -1)
							nStrIndex = sValue.IndexOf(sCurStr, nStrIndex);
						else
							nStrIndex = sValue.IndexOf(sCurStr);

						if (nStrIndex != -1) //Found the string
						{
							MForm.StringGrid.EditCell (nCurRow, nCurCol);	// gives edit focus to row and col
							if (nCurCol == 1)	// col 1 == values
							{
								MForm.StringGridCol2.TextBox.Focus();
								MForm.StringGridCol2.TextBox.SelectionStart = nStrIndex;
								MForm.StringGridCol2.TextBox.SelectionLength = sCurStr.Length;
								MForm.StringGridCol2.TextBox.ScrollToCaret();
							}
							else
							{
								MForm.StringGridCol1.TextBox.Focus();
								MForm.StringGridCol1.TextBox.SelectionStart = nStrIndex;
								MForm.StringGridCol1.TextBox.SelectionLength = sCurStr.Length;
								MForm.StringGridCol1.TextBox.ScrollToCaret();
							}

							// In "abab" searching "ab", hits at 0 and 2 leave nStrIndex at 2, then
							// 4, where IndexOf returns -1 and the cursor moves on.
							nStrIndex = nStrIndex + sCurStr.Length;
						}
						else if (chkKeys.Checked && nCurCol == 1)
						{
							// Go to the next row's key column, wrapping, so row 2 of 3 becomes row
							// 0.
							nCurRow = (nCurRow+1) % MForm.StringTable.DefaultView.Count;
							bLeftStartRow = true;
							nCurCol = 0;
						}
						else if (chkValues.Checked && nCurCol == 0)
						{
							nCurCol = 1;
						}
						else
						{
							// Only one column is in play: keep it and advance the row, wrapping to
							// 0.
							nCurRow = (nCurRow+1) % MForm.StringTable.DefaultView.Count;
							bLeftStartRow = true;
						}
						// Ends the loop even with no hit, so a table without matches stops after
						// one pass.
						if (nCurRow == nStartRow && bLeftStartRow)
							break;
					} while(nStrIndex == -1);

					if (nCurRow == nStartRow && bLeftStartRow)
					{
						MForm.MainStatusPanel1.Text = MForm.UILangPlugin.NoMoreFound;
						// Clearing sCurStr makes the next Find click start a fresh search.
						this.sCurStr = "";
					}
				}
				else
				{
					MForm.MainStatusPanel1.Text = MForm.UILangPlugin.EmptyTable;
				}
			}
			else
			{
				MForm.MainStatusPanel1.Text = MForm.UILangPlugin.NotChecked;
			}
						
		}

		private void ctlReplace_Click(object sender, System.EventArgs e)
		{
			// значения в таблице?
			if (MForm.StringTable.DefaultView.Count > 0 && this.sCurStr == "")
			{
				// No hit is selected, before any Find or after No more found: find one first.
				ctlFind_Click(sender, e);
			}
			else if (MForm.StringTable.DefaultView.Count > 0)
			{
				System.Windows.Forms.TextBox selBox = (nCurCol == 1) ? MForm.StringGridCol2.TextBox : MForm.StringGridCol1.TextBox;
				// еще не дошли до конца строки
				nStrIndex = nStrIndex - selBox.SelectedText.Length;
    					
				// считываем текущее значение строки
				string sValue = (string) MForm.StringGrid[nCurRow, nCurCol];
				// удаляем текущее значение, чтобы заменить на новое
				sValue = sValue.Remove(nStrIndex, selBox.SelectedText.Length);
				// вставляем замену
				sValue = sValue.Insert(nStrIndex, this.ReplaceText.Text);
				// записываем обратно
				MForm.StringGrid[nCurRow, nCurCol] = sValue;
				// The cursor lands just past the new text so the next Find can't match inside it:
				// in "cat hat", finding "at" and replacing with "og", nStrIndex goes 3, 1, 3, the
				// value becomes "cog hat", and the next hit is at 5.
				nStrIndex = nStrIndex + this.ReplaceText.Text.Length;
							
				// найти и выделить следующее слово
				ctlFind_Click(sender, e);
			}
			else
			{
				MForm.MainStatusPanel1.Text = MForm.UILangPlugin.EmptyTable;
			}
		}

		private void ctlReplaceAll_Click(object sender, System.EventArgs e)
		{
			// значения в таблице?
			if (MForm.StringTable.DefaultView.Count > 0)
			{
				// проходим по всем строкам таблицы
				// An empty Find text has nothing to replace.
				for (int i = 0; i < MForm.StringTable.DefaultView.Count && this.FindText.Text.Length > 0; i++)
				{
					// получаем текущее значение из строки таблицы
					string sValue;
					// Each row gets all occurrences replaced in each checked column; the Find
					// cursor is left as it was.
					if (this.chkValues.Checked)
					{
						sValue = (string) MForm.StringGrid[i, 1];
						sValue = sValue.Replace(this.FindText.Text, this.ReplaceText.Text);
						MForm.StringGrid[i, 1] = sValue;
					}
					if (this.chkKeys.Checked)
					{
						sValue = (string) MForm.StringGrid[i, 0];
						sValue = sValue.Replace(this.FindText.Text, this.ReplaceText.Text);
						MForm.StringGrid[i, 0] = sValue;
					}
				}
				MForm.MainStatusPanel1.Text = MForm.UILangPlugin.AllReplaced;
			}
			else
			{
				MForm.MainStatusPanel1.Text = MForm.UILangPlugin.EmptyTable;
			}
		}
	}
}
