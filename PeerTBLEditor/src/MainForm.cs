/*
 * The editor's main window: a grid of the string table's keys and values, the menus, and the
 * plug-ins. At start it loads every plug-in DLL from the folder Plugins beside the exe: each
 * alphabet (PeerTBLLang) goes under Alphabet, each interface language (PTELangUI) under
 * Interface. The File commands read and write .tbl and tab-delimited text files through the
 * chosen alphabet; every text shown comes from the chosen interface language.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using PeerTBLLangInterface;

namespace Peer_TBL_Editor
{
	public class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The chosen interface language and alphabet.
		/// </summary>
		public PeerTBLLangInterface.PTELangUI UILangPlugin = null;
		public PeerTBLLangInterface.PeerTBLLang AlphabetPlugin = null;
		/// <summary>
		/// Every loaded plug-in, in the order of its item in the Alphabet or Interface menu.
		/// </summary>
		private System.Collections.ArrayList AlphabetPlugins = new System.Collections.ArrayList();
		private System.Collections.ArrayList LangPlugins = new System.Collections.ArrayList();
		public System.Data.DataTable StringTable;
		private System.Data.DataColumn StringTableKey;
		private System.Data.DataColumn StringTableValue;
		public Peer_TBL_Editor.StringDataGrid StringGrid;
		private System.Windows.Forms.DataGridTableStyle StringGridStyle;
		public System.Windows.Forms.DataGridTextBoxColumn StringGridCol1;
		public System.Windows.Forms.DataGridTextBoxColumn StringGridCol2;
		private System.Windows.Forms.StatusBar MainStatusBar;
		public System.Windows.Forms.StatusBarPanel MainStatusPanel1;
		private System.Windows.Forms.MainMenu MainMenu1;
		private System.Windows.Forms.MenuItem MenuFile;
		private System.Windows.Forms.MenuItem MenuFileOpen;
		private System.Windows.Forms.MenuItem MenuFileSaveAs;
		private System.Windows.Forms.MenuItem MenuFileClose;
		private System.Windows.Forms.MenuItem MenuFileSep1;
		private System.Windows.Forms.MenuItem MenuFileImport;
		private System.Windows.Forms.MenuItem MenuFileExport;
		private System.Windows.Forms.MenuItem MenuFileExportSelected;
		private System.Windows.Forms.MenuItem MenuFileSep2;
		private System.Windows.Forms.MenuItem MenuFileExit;
		private System.Windows.Forms.MenuItem MenuEdit;
		private System.Windows.Forms.MenuItem MenuEditUndo;
		private System.Windows.Forms.MenuItem MenuEditSetFilter;
		private System.Windows.Forms.MenuItem MenuEditSearch;
		private System.Windows.Forms.MenuItem MenuEditRefresh;
		private System.Windows.Forms.MenuItem MenuAlphabet;
		private System.Windows.Forms.MenuItem MenuInterface;
		private System.Windows.Forms.MenuItem MenuHelp;
		private System.Windows.Forms.MenuItem MenuHelpAbout;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MainForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			string sLoadError = LoadPlugins();
			CheckMenuItem(this.MenuAlphabet, AlphabetPlugin.MenuText);
			CheckMenuItem(this.MenuInterface, UILangPlugin.PluginLang);
			SetUILang();
			if (sLoadError != null)
				this.MainStatusPanel1.Text = UILangPlugin.ErrorLoadPluginFailed + sLoadError;
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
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
			this.StringTable = new System.Data.DataTable();
			this.StringTableKey = new System.Data.DataColumn();
			this.StringTableValue = new System.Data.DataColumn();
			this.StringGrid = new Peer_TBL_Editor.StringDataGrid();
			this.StringGridStyle = new System.Windows.Forms.DataGridTableStyle();
			this.StringGridCol1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.StringGridCol2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.MainStatusBar = new System.Windows.Forms.StatusBar();
			this.MainStatusPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.MainMenu1 = new System.Windows.Forms.MainMenu();
			this.MenuFile = new System.Windows.Forms.MenuItem();
			this.MenuFileOpen = new System.Windows.Forms.MenuItem();
			this.MenuFileSaveAs = new System.Windows.Forms.MenuItem();
			this.MenuFileClose = new System.Windows.Forms.MenuItem();
			this.MenuFileSep1 = new System.Windows.Forms.MenuItem();
			this.MenuFileImport = new System.Windows.Forms.MenuItem();
			this.MenuFileExport = new System.Windows.Forms.MenuItem();
			this.MenuFileExportSelected = new System.Windows.Forms.MenuItem();
			this.MenuFileSep2 = new System.Windows.Forms.MenuItem();
			this.MenuFileExit = new System.Windows.Forms.MenuItem();
			this.MenuEdit = new System.Windows.Forms.MenuItem();
			this.MenuEditUndo = new System.Windows.Forms.MenuItem();
			this.MenuEditSetFilter = new System.Windows.Forms.MenuItem();
			this.MenuEditSearch = new System.Windows.Forms.MenuItem();
			this.MenuEditRefresh = new System.Windows.Forms.MenuItem();
			this.MenuAlphabet = new System.Windows.Forms.MenuItem();
			this.MenuInterface = new System.Windows.Forms.MenuItem();
			this.MenuHelp = new System.Windows.Forms.MenuItem();
			this.MenuHelpAbout = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.StringTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.StringGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.MainStatusPanel1)).BeginInit();
			this.SuspendLayout();
			// 
			// StringTable
			// 
			this.StringTable.Columns.AddRange(new System.Data.DataColumn[] {
																			   this.StringTableKey,
																			   this.StringTableValue});
			this.StringTable.TableName = "StringTable";
			// 
			// StringTableKey
			// 
			this.StringTableKey.ColumnName = "Key";
			this.StringTableKey.DefaultValue = "";
			// 
			// StringTableValue
			// 
			this.StringTableValue.ColumnName = "Value";
			this.StringTableValue.DefaultValue = "";
			// 
			// StringGrid
			// 
			this.StringGrid.DataMember = "";
			this.StringGrid.DataSource = this.StringTable;
			this.StringGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.StringGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.StringGrid.Location = new System.Drawing.Point(0, 0);
			this.StringGrid.Name = "StringGrid";
			this.StringGrid.Size = new System.Drawing.Size(632, 405);
			this.StringGrid.TabIndex = 0;
			this.StringGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								   this.StringGridStyle});
			// 
			// StringGridStyle
			// 
			this.StringGridStyle.DataGrid = this.StringGrid;
			this.StringGridStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																											  this.StringGridCol1,
																											  this.StringGridCol2});
			this.StringGridStyle.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.StringGridStyle.MappingName = "StringTable";
			// 
			// StringGridCol1
			// 
			this.StringGridCol1.HeaderText = "Keys";
			this.StringGridCol1.MappingName = "Key";
			this.StringGridCol1.TextBox.Multiline = true;
			this.StringGridCol1.Width = 160;
			// 
			// StringGridCol2
			// 
			this.StringGridCol2.HeaderText = "Values";
			this.StringGridCol2.MappingName = "Value";
			this.StringGridCol2.TextBox.Multiline = true;
			this.StringGridCol2.Width = 420;
			// 
			// MainStatusBar
			// 
			this.MainStatusBar.Location = new System.Drawing.Point(0, 405);
			this.MainStatusBar.Name = "MainStatusBar";
			this.MainStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							 this.MainStatusPanel1});
			this.MainStatusBar.ShowPanels = true;
			this.MainStatusBar.Size = new System.Drawing.Size(632, 22);
			this.MainStatusBar.TabIndex = 1;
			// 
			// MainStatusPanel1
			// 
			this.MainStatusPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.MainStatusPanel1.Width = 616;
			// 
			// MainMenu1
			// 
			this.MainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.MenuFile,
																					  this.MenuEdit,
																					  this.MenuAlphabet,
																					  this.MenuInterface,
																					  this.MenuHelp});
			// 
			// MenuFile
			// 
			this.MenuFile.Index = 0;
			this.MenuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MenuFileOpen,
																					 this.MenuFileSaveAs,
																					 this.MenuFileClose,
																					 this.MenuFileSep1,
																					 this.MenuFileImport,
																					 this.MenuFileExport,
																					 this.MenuFileExportSelected,
																					 this.MenuFileSep2,
																					 this.MenuFileExit});
			this.MenuFile.Text = "File";
			// 
			// MenuFileOpen
			// 
			this.MenuFileOpen.Index = 0;
			this.MenuFileOpen.Text = "Open";
			this.MenuFileOpen.Click += new System.EventHandler(this.MenuFileOpen_Click);
			// 
			// MenuFileSaveAs
			// 
			this.MenuFileSaveAs.Index = 1;
			this.MenuFileSaveAs.Text = "Save As";
			this.MenuFileSaveAs.Click += new System.EventHandler(this.MenuFileSaveAs_Click);
			// 
			// MenuFileClose
			// 
			this.MenuFileClose.Index = 2;
			this.MenuFileClose.Text = "Close";
			this.MenuFileClose.Click += new System.EventHandler(this.MenuFileClose_Click);
			// 
			// MenuFileSep1
			// 
			this.MenuFileSep1.Index = 3;
			this.MenuFileSep1.Text = "-";
			// 
			// MenuFileImport
			// 
			this.MenuFileImport.Index = 4;
			this.MenuFileImport.Text = "Import";
			this.MenuFileImport.Click += new System.EventHandler(this.MenuFileImport_Click);
			// 
			// MenuFileExport
			// 
			this.MenuFileExport.Index = 5;
			this.MenuFileExport.Text = "Export";
			this.MenuFileExport.Click += new System.EventHandler(this.MenuFileExport_Click);
			// 
			// MenuFileExportSelected
			// 
			this.MenuFileExportSelected.Index = 6;
			this.MenuFileExportSelected.Text = "Export Selected";
			this.MenuFileExportSelected.Click += new System.EventHandler(this.MenuFileExport_Click);
			// 
			// MenuFileSep2
			// 
			this.MenuFileSep2.Index = 7;
			this.MenuFileSep2.Text = "-";
			// 
			// MenuFileExit
			// 
			this.MenuFileExit.Index = 8;
			this.MenuFileExit.Text = "Exit";
			this.MenuFileExit.Click += new System.EventHandler(this.MenuFileExit_Click);
			// 
			// MenuEdit
			// 
			this.MenuEdit.Index = 1;
			this.MenuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MenuEditUndo,
																					 this.MenuEditSetFilter,
																					 this.MenuEditSearch,
																					 this.MenuEditRefresh});
			this.MenuEdit.Text = "Edit";
			// 
			// MenuEditUndo
			// 
			this.MenuEditUndo.Index = 0;
			this.MenuEditUndo.Text = "Undo";
			this.MenuEditUndo.Click += new System.EventHandler(this.MenuEditUndo_Click);
			// 
			// MenuEditSetFilter
			// 
			this.MenuEditSetFilter.Index = 1;
			this.MenuEditSetFilter.Text = "Set Filter";
			this.MenuEditSetFilter.Click += new System.EventHandler(this.MenuEditSetFilter_Click);
			// 
			// MenuEditSearch
			// 
			this.MenuEditSearch.Index = 2;
			this.MenuEditSearch.Text = "Search";
			this.MenuEditSearch.Click += new System.EventHandler(this.MenuEditSearch_Click);
			// 
			// MenuEditRefresh
			// 
			this.MenuEditRefresh.Index = 3;
			this.MenuEditRefresh.Text = "Refresh";
			this.MenuEditRefresh.Click += new System.EventHandler(this.MenuEditRefresh_Click);
			// 
			// MenuAlphabet
			// 
			this.MenuAlphabet.Index = 2;
			this.MenuAlphabet.Text = "Alphabet";
			// 
			// MenuInterface
			// 
			this.MenuInterface.Index = 3;
			this.MenuInterface.Text = "Interface";
			// 
			// MenuHelp
			// 
			this.MenuHelp.Index = 4;
			this.MenuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.MenuHelpAbout});
			this.MenuHelp.Text = "Help";
			// 
			// MenuHelpAbout
			// 
			this.MenuHelpAbout.Index = 0;
			this.MenuHelpAbout.Text = "About";
			this.MenuHelpAbout.Click += new System.EventHandler(this.MenuHelpAbout_Click);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(632, 427);
			this.Controls.Add(this.StringGrid);
			this.Controls.Add(this.MainStatusBar);
			this.Menu = this.MainMenu1;
			this.Name = "MainForm";
			this.Text = "Peer TBL Editor";
			this.Load += new System.EventHandler(this.MainForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.StringTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.StringGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.MainStatusPanel1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Creates every public plug-in class found in the DLLs of the folder Plugins, adds its
		/// item to the Alphabet or Interface menu, and chooses the first alphabet and the English
		/// interface. Returns why the last DLL that failed to load failed, or null.
		/// </summary>
		private string LoadPlugins()
		{
			string sLoadError = null;
			string[] sFiles = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"), "*.dll");
			Array.Sort(sFiles);
			foreach (string sFile in sFiles)
			{
				try
				{
					foreach (Type PluginType in System.Reflection.Assembly.LoadFrom(sFile).GetExportedTypes())
					{
						if (!PluginType.IsClass || PluginType.IsAbstract)
							continue;
						if (typeof(PeerTBLLang).IsAssignableFrom(PluginType))
						{
							PeerTBLLang NewAlphabet = (PeerTBLLang) Activator.CreateInstance(PluginType);
							NewAlphabet.MenuText.Click += new System.EventHandler(this.MenuAlphabetItem_Click);
							this.MenuAlphabet.MenuItems.Add(NewAlphabet.MenuText);
							AlphabetPlugins.Add(NewAlphabet);
							if (AlphabetPlugin == null)
								AlphabetPlugin = NewAlphabet;
						}
						if (typeof(PTELangUI).IsAssignableFrom(PluginType))
						{
							PTELangUI NewLang = (PTELangUI) Activator.CreateInstance(PluginType);
							NewLang.PluginLang.Click += new System.EventHandler(this.MenuInterfaceItem_Click);
							this.MenuInterface.MenuItems.Add(NewLang.PluginLang);
							LangPlugins.Add(NewLang);
							if (UILangPlugin == null || NewLang.PluginLang.Text == "English")
								UILangPlugin = NewLang;
						}
					}
				}
				catch (Exception LoadEx)
				{
					sLoadError = LoadEx.Message;
				}
			}
			return sLoadError;
		}

		/// <summary>
		/// Checks the one item of the menu that was chosen and clears the others.
		/// </summary>
		private void CheckMenuItem(System.Windows.Forms.MenuItem ParentMenu, System.Windows.Forms.MenuItem ChosenItem)
		{
			foreach (System.Windows.Forms.MenuItem Item in ParentMenu.MenuItems)
				Item.Checked = (Item == ChosenItem);
		}

		/// <summary>
		/// Labels every menu item and both column headers in the chosen interface language.
		/// </summary>
		private void SetUILang()
		{
			this.MenuFile.Text = UILangPlugin.MenuFile;
			this.MenuFileOpen.Text = UILangPlugin.MenuFileOpen;
			this.MenuFileSaveAs.Text = UILangPlugin.MenuFileSaveAs;
			this.MenuFileClose.Text = UILangPlugin.MenuFileClose;
			this.MenuFileImport.Text = UILangPlugin.MenuFileImport;
			this.MenuFileExport.Text = UILangPlugin.MenuFileExport;
			this.MenuFileExportSelected.Text = UILangPlugin.MenuFileExportSelected;
			this.MenuFileExit.Text = UILangPlugin.MenuFileExit;
			this.MenuEdit.Text = UILangPlugin.MenuEdit;
			this.MenuEditUndo.Text = UILangPlugin.MenuEditUndo;
			this.MenuEditSetFilter.Text = UILangPlugin.MenuEditSetFilter;
			this.MenuEditSearch.Text = UILangPlugin.MenuEditSearch;
			this.MenuEditRefresh.Text = UILangPlugin.MenuEditRefresh;
			this.MenuAlphabet.Text = UILangPlugin.MenuAlphabet;
			this.MenuInterface.Text = UILangPlugin.MenuInterface;
			this.MenuHelp.Text = UILangPlugin.MenuHelp;
			this.MenuHelpAbout.Text = UILangPlugin.MenuHelpAbout;
			this.StringGridCol1.HeaderText = UILangPlugin.Keys;
			this.StringGridCol2.HeaderText = UILangPlugin.Values;
			this.StringGrid.Invalidate();
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Shown over the main window; a click anywhere on it closes it.
			Splash SplashForm = new Splash(this);
			SplashForm.Owner = this;
			SplashForm.Show();
		}

		private void MenuAlphabetItem_Click(object sender, System.EventArgs e)
		{
			AlphabetPlugin = (PeerTBLLang) AlphabetPlugins[((System.Windows.Forms.MenuItem) sender).Index];
			CheckMenuItem(this.MenuAlphabet, (System.Windows.Forms.MenuItem) sender);
		}

		private void MenuInterfaceItem_Click(object sender, System.EventArgs e)
		{
			UILangPlugin = (PTELangUI) LangPlugins[((System.Windows.Forms.MenuItem) sender).Index];
			CheckMenuItem(this.MenuInterface, (System.Windows.Forms.MenuItem) sender);
			SetUILang();
		}

		private void MenuFileExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void MenuHelpAbout_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Form AboutForm = new System.Windows.Forms.Form();
			System.Windows.Forms.TextBox AboutText = new System.Windows.Forms.TextBox();
			AboutText.Dock = System.Windows.Forms.DockStyle.Fill;
			AboutText.Multiline = true;
			AboutText.ReadOnly = true;
			AboutText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			AboutText.Text = UILangPlugin.HelpText;
			AboutForm.ClientSize = new System.Drawing.Size(560, 400);
			AboutForm.Controls.Add(AboutText);
			AboutForm.Text = UILangPlugin.MenuHelpAbout;
			AboutForm.Show();
		}

		/// <summary>
		/// Asks for a file name with the dialog, offering the files that sFilter names; null when
		/// the dialog is cancelled.
		/// </summary>
		private string AskFileName(System.Windows.Forms.FileDialog FileDlg, string sFilter)
		{
			FileDlg.Filter = sFilter + "|*.*|*.*";
			if (FileDlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				return FileDlg.FileName;
			return null;
		}

		private void MenuFileOpen_Click(object sender, System.EventArgs e)
		{
			string sFileName = AskFileName(new System.Windows.Forms.OpenFileDialog(), "*.tbl|*.tbl");
			if (sFileName != null)
				OpenTBL(sFileName);
		}

		private void MenuFileSaveAs_Click(object sender, System.EventArgs e)
		{
			string sFileName = AskFileName(new System.Windows.Forms.SaveFileDialog(), "*.tbl|*.tbl");
			if (sFileName != null)
				SaveTBL(sFileName);
		}

		private void MenuFileClose_Click(object sender, System.EventArgs e)
		{
			StringTable.Clear();
		}

		private void MenuFileImport_Click(object sender, System.EventArgs e)
		{
			string sFileName = AskFileName(new System.Windows.Forms.OpenFileDialog(), "*.txt|*.txt");
			if (sFileName != null)
				ImportText(sFileName);
		}

		/// <summary>
		/// Export and Export Selected both come here; the sender tells which.
		/// </summary>
		private void MenuFileExport_Click(object sender, System.EventArgs e)
		{
			string sFileName = AskFileName(new System.Windows.Forms.SaveFileDialog(), "*.txt|*.txt");
			if (sFileName != null)
				ExportText(sFileName, sender == this.MenuFileExportSelected);
		}

		/// <summary>
		/// Opens a file for reading; on failure shows why in the status bar and returns null.
		/// </summary>
		private BinaryReader OpenForReading(string sFileName)
		{
			try
			{
				return new BinaryReader(new FileStream(sFileName, FileMode.Open, FileAccess.Read, FileShare.Read));
			}
			catch (IOException OpenEx) when (!(OpenEx is FileNotFoundException || OpenEx is DirectoryNotFoundException))
			{
				this.MainStatusPanel1.Text = UILangPlugin.ErrorFileAlreadyOpen;
			}
			catch (Exception)
			{
				this.MainStatusPanel1.Text = UILangPlugin.ErrorCantOpen;
			}
			return null;
		}

		/// <summary>
		/// Shows the number of rows read, then that the file is loaded, and accepts the table's
		/// changes so that Undo comes back to this state.
		/// </summary>
		private void ShowLoaded()
		{
			this.MainStatusPanel1.Text = UILangPlugin.StringsRead + StringTable.Rows.Count;
			this.MainStatusBar.Refresh();
			StringTable.AcceptChanges();
			this.MainStatusPanel1.Text = UILangPlugin.FileLoaded;
		}

		/// <summary>
		/// Reads a .tbl file (../shared/tbl-format.md) into the table, one row per string in file
		/// order, key and value through the alphabet's DecodeString.
		/// </summary>
		public void OpenTBL(string sFileName)
		{
			BinaryReader Bin = OpenForReading(sFileName);
			if (Bin == null)
				return;
			StringTable.Clear();
			try
			{
				Bin.ReadUInt16();	// CRC, unused
				ushort nNumElements = Bin.ReadUInt16();
				uint nHashTableSize = Bin.ReadUInt32();
				Bin.ReadByte();		// version
				Bin.ReadUInt32();	// data start offset
				Bin.ReadUInt32();	// hash max tries
				if (Bin.ReadUInt32() != Bin.BaseStream.Length)
					throw new EndOfStreamException();

				ushort[] nIndex = new ushort[nNumElements];
				for (int i = 0; i < nNumElements; i++)
					nIndex[i] = Bin.ReadUInt16();

				HashNode[] Nodes = new HashNode[nHashTableSize];
				for (int i = 0; i < nHashTableSize; i++)
				{
					Nodes[i] = new HashNode();
					Nodes[i].bUsed = Bin.ReadByte();
					Nodes[i].nItemNum = Bin.ReadUInt16();
					Nodes[i].nHashVal = Bin.ReadUInt32();
					Nodes[i].nKeyOffset = Bin.ReadUInt32();
					Nodes[i].nValueOffset = Bin.ReadUInt32();
					Nodes[i].nValLen = Bin.ReadUInt16();
				}

				for (int i = 0; i < nNumElements; i++)
				{
					Bin.BaseStream.Seek(Nodes[nIndex[i]].nKeyOffset, SeekOrigin.Begin);
					string sKey = ReadTBLString(Bin);
					Bin.BaseStream.Seek(Nodes[nIndex[i]].nValueOffset, SeekOrigin.Begin);
					string sValue = ReadTBLString(Bin);
					StringTable.Rows.Add(new object[] {AlphabetPlugin.DecodeString(sKey), AlphabetPlugin.DecodeString(sValue)});
				}
			}
			catch (EndOfStreamException)
			{
				StringTable.Clear();
				this.MainStatusPanel1.Text = UILangPlugin.ErrorCorruptFile + sFileName;
				return;
			}
			finally
			{
				Bin.Close();
			}
			ShowLoaded();
		}

		/// <summary>
		/// Reads one string through the alphabet's ReadTBLChar, up to its closing '\0'.
		/// </summary>
		private string ReadTBLString(BinaryReader Bin)
		{
			System.Text.StringBuilder sbValue = new System.Text.StringBuilder();
			for (char cNext = AlphabetPlugin.ReadTBLChar(Bin); cNext != '\0'; cNext = AlphabetPlugin.ReadTBLChar(Bin))
				sbValue.Append(cNext);
			return sbValue.ToString();
		}

		/// <summary>
		/// Writes each char of encoded text as one byte.
		/// </summary>
		private void WriteTBLText(BinaryWriter Bout, string sText)
		{
			foreach (char cNext in sText)
				Bout.Write((byte) cNext);
		}

		/// <summary>
		/// Writes the table's rows as a .tbl file (../shared/tbl-format.md) in the grid's order,
		/// key and value through the alphabet's EncodeString.
		/// </summary>
		public void SaveTBL(string sFileName)
		{
			this.MainStatusPanel1.Text = UILangPlugin.SavingFile;
			this.MainStatusBar.Refresh();

			System.Data.DataRow[] Rows = StringTable.Select("", StringTable.DefaultView.Sort);
			ushort nNumElements = (ushort) Rows.Length;
			uint nHashTableSize = nNumElements;
			uint nDataStartOffset = 21 + 2 * (uint) nNumElements + 17 * nHashTableSize;
			uint nHashMaxTries = 0;
			ushort[] nIndex = new ushort[nNumElements];
			HashNode[] Nodes = new HashNode[nHashTableSize];
			for (int i = 0; i < nHashTableSize; i++)
				Nodes[i] = new HashNode();
			System.Text.StringBuilder sbData = new System.Text.StringBuilder();

			for (int i = 0; i < nNumElements; i++)
			{
				string sKey = AlphabetPlugin.EncodeString((string) Rows[i][0]);
				string sValue = AlphabetPlugin.EncodeString((string) Rows[i][1]);

				uint nHashVal = 0;
				foreach (char cNext in sKey)
				{
					nHashVal = (nHashVal << 4) + (byte) cNext;
					uint nHigh = nHashVal & 0xF0000000;
					if (nHigh != 0)
						nHashVal = (nHashVal ^ (nHigh >> 24)) & 0x0FFFFFFF;
				}

				// The key's node, or the next free one after it, wrapping to node 0.
				uint nNode = nHashVal % nHashTableSize;
				uint nTries = 1;
				while (Nodes[nNode].bUsed != 0)
				{
					nNode = (nNode + 1) % nHashTableSize;
					nTries++;
				}
				nHashMaxTries = Math.Max(nHashMaxTries, nTries);

				nIndex[i] = (ushort) nNode;
				Nodes[nNode].bUsed = 1;
				Nodes[nNode].nItemNum = (ushort) i;
				Nodes[nNode].nHashVal = nHashVal;
				Nodes[nNode].nKeyOffset = nDataStartOffset + (uint) sbData.Length;
				sbData.Append(sKey).Append('\0');
				Nodes[nNode].nValueOffset = nDataStartOffset + (uint) sbData.Length;
				sbData.Append(sValue).Append('\0');
				Nodes[nNode].nValLen = (ushort) (sValue.Length + 1);
			}

			BinaryWriter Bout = new BinaryWriter(new FileStream(sFileName, FileMode.Create));
			Bout.Write((ushort) 0);		// CRC, unused
			Bout.Write(nNumElements);
			Bout.Write(nHashTableSize);
			Bout.Write((byte) 0);		// version
			Bout.Write(nDataStartOffset);
			Bout.Write(nHashMaxTries);
			Bout.Write(nDataStartOffset + (uint) sbData.Length);
			foreach (ushort nNode in nIndex)
				Bout.Write(nNode);
			foreach (HashNode Node in Nodes)
			{
				Bout.Write(Node.bUsed);
				Bout.Write(Node.nItemNum);
				Bout.Write(Node.nHashVal);
				Bout.Write(Node.nKeyOffset);
				Bout.Write(Node.nValueOffset);
				Bout.Write(Node.nValLen);
			}
			WriteTBLText(Bout, sbData.ToString());
			Bout.Close();

			StringTable.AcceptChanges();
			this.MainStatusPanel1.Text = UILangPlugin.FileSaved;
		}

		/// <summary>
		/// Reads a tab-delimited text file, one row per line (key TAB value), into the table in
		/// place of what it held, key and value through the alphabet's DecodeString.
		/// </summary>
		public void ImportText(string sFileName)
		{
			BinaryReader Bin = OpenForReading(sFileName);
			if (Bin == null)
				return;
			System.Text.StringBuilder sbText = new System.Text.StringBuilder();
			while (Bin.BaseStream.Position < Bin.BaseStream.Length)
				sbText.Append(AlphabetPlugin.ReadTBLChar(Bin));
			Bin.Close();

			StringTable.Clear();
			foreach (string sLine in sbText.ToString().Split('\n'))
			{
				string[] sFields = sLine.TrimEnd('\r').Split(new char[] {'\t'}, 2);
				if (sFields[0].Length == 0 && sFields.Length == 1)
					continue;	// a blank line, such as the one after the last line break
				StringTable.Rows.Add(new object[] {AlphabetPlugin.DecodeString(sFields[0]), AlphabetPlugin.DecodeString(sFields.Length > 1 ? sFields[1] : "")});
			}
			ShowLoaded();
		}

		/// <summary>
		/// Writes the grid's rows, or only those selected in it, as lines of key TAB value through
		/// the alphabet's EncodeString, each line break inside a string written as \n.
		/// </summary>
		public void ExportText(string sFileName, bool bSelectedOnly)
		{
			BinaryWriter Bout = new BinaryWriter(new FileStream(sFileName, FileMode.Create));
			for (int i = 0; i < StringTable.DefaultView.Count; i++)
			{
				if (bSelectedOnly && !StringGrid.IsSelected(i))
					continue;
				System.Data.DataRowView Row = StringTable.DefaultView[i];
				WriteTBLText(Bout, AlphabetPlugin.EncodeString((string) Row[0]).Replace("\n", @"\n") + "\t" +
					AlphabetPlugin.EncodeString((string) Row[1]).Replace("\n", @"\n") + "\r\n");
			}
			Bout.Close();
		}

		/// <summary>
		/// Ends the grid's edit in progress without writing its text to the table.
		/// </summary>
		private void DropGridEdit()
		{
			this.StringGrid.EndEdit(this.StringGridStyle.GridColumnStyles[this.StringGrid.CurrentCell.ColumnNumber], this.StringGrid.CurrentCell.RowNumber, true);
		}

		/// <summary>
		/// Takes the table back to how it was when last opened, imported or saved.
		/// </summary>
		private void MenuEditUndo_Click(object sender, System.EventArgs e)
		{
			DropGridEdit();
			StringTable.RejectChanges();
		}

		private void MenuEditSetFilter_Click(object sender, System.EventArgs e)
		{
			FilterForm FForm = new FilterForm(this);
			if (FForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				SetFilter(FForm.FilterText.Text);
		}

		/// <summary>
		/// Shows only the rows whose key or value contains sPattern; an empty pattern shows all.
		/// </summary>
		public void SetFilter(string sPattern)
		{
			// In a LIKE pattern *, %, [ and ] are special and are taken literally inside [ ].
			string sLike = System.Text.RegularExpressions.Regex.Replace(sPattern, @"[*%\[\]]", "[$0]").Replace("'", "''");
			StringTable.DefaultView.RowFilter = (sPattern.Length == 0) ? "" : "Key LIKE '*" + sLike + "*' OR Value LIKE '*" + sLike + "*'";
		}

		private void MenuEditSearch_Click(object sender, System.EventArgs e)
		{
			// The constructor shows the dialog itself.
			new SearchForm(this);
		}

		/// <summary>
		/// Shows the table's current contents in the grid again, also in the cell being edited.
		/// </summary>
		private void MenuEditRefresh_Click(object sender, System.EventArgs e)
		{
			DropGridEdit();
			this.StringGrid.Refresh();
		}
	}
}
