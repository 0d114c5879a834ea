using System;

namespace PTELangUIEng
{
	/// <summary>
	/// String-holding class for Peer TBL Editor's English GUI.
	/// </summary>
	public class LangUIEng : PeerTBLLangInterface.PTELangUI
	{
		/// <summary>
		/// One MenuItem is built per instance and the same object is returned on every read of
		/// PluginLang. A MenuItem can sit in only one parent menu, so the host should add it once
		/// rather than once per read.
		/// </summary>
		private System.Windows.Forms.MenuItem PluginLangItem;

		/// <summary>
		/// English language constructor.
		/// </summary>
		public LangUIEng()
		{
			// The caption stays "English" whichever interface language is active, so users can
			// find their own language in the menu.
			PluginLangItem = new System.Windows.Forms.MenuItem("English");
		}

		/// <summary>
		/// Specifies the MenuItem for the plugin to add into the language menu
		/// </summary>
		public System.Windows.Forms.MenuItem PluginLang
		{
			// Returns the stored instance, not a new one, so any handler or check state the host
			// sets on it persists.
			get { return PluginLangItem;}
		}
		/// <summary>
		/// Specifies the title for the file menu
		/// </summary>
		public string MenuFile
		{
			get { return "File"; }
		}

		/// <summary>
		/// Specifies the title for the "Open" command in the File menu
		/// </summary>
		public string MenuFileOpen
		{
			get { return "Open"; }
		}

		/// <summary>
		/// Specifies the title for the "Save As" command in the File menu
		/// </summary>
		public string MenuFileSaveAs
		{
			get { return "Save As"; }
		}

		/// <summary>
		/// Specifies the title for the "Close" command in the File menu
		/// </summary>
		public string MenuFileClose
		{
			get { return "Close"; }
		}

		/// <summary>
		/// Specifies the title for the "Import" command in the File menu
		/// </summary>
		public string MenuFileImport
		{
			get { return "Import"; }
		}

		/// <summary>
		/// Specifies the title for the "Export" command to the File menu
		/// </summary>
		public string MenuFileExport
		{
			get { return "Export"; }
		}

		/// <summary>
		/// Specifies the title for the "Export Selected" command to the File menu
		/// </summary>
		public string MenuFileExportSelected
		{
			get { return "Export Selected"; }
		}

		/// <summary>
		/// Specifies the title for the "Exit" command to the File menu
		/// </summary>
		public string MenuFileExit
		{
			get { return "Exit"; }
		}

		/// <summary>
		/// Specifies the title for the Edit menu
		/// </summary>
		public string MenuEdit
		{
			get { return "Edit"; }
		}

		/// <summary>
		/// Specifies the title for the "Undo" command in the Edit menu
		/// </summary>
		public string MenuEditUndo
		{
			get { return "Undo"; }
		}

		/// <summary>
		/// Specifies the title for the "Set Filter" command in the Edit menu
		/// </summary>
		public string MenuEditSetFilter
		{
			get { return "Set Filter"; }
		}

		/// <summary>
		/// Specifies the title for the "Search" command in the Edit menu
		/// </summary>
		public string MenuEditSearch
		{
			get { return "Search"; }
		}

		/// <summary>
		/// Specifies the title for the "Refresh" command in the Edit menu
		/// </summary>
		public string MenuEditRefresh
		{
			get { return "Refresh"; }
		}

		/// <summary>
		/// Specifies the title for the Alphabet menu
		/// </summary>
		public string MenuAlphabet
		{
			get { return "Alphabet"; }
		}

		/// <summary>
		/// Specifies the title for the Interface menu
		/// </summary>
		public string MenuInterface
		{
			get { return "Interface"; }
		}

		/// <summary>
		/// Specifies the title for the Help menu
		/// </summary>
		public string MenuHelp
		{
			get { return "Help"; }
		}

		/// <summary>
		/// Specifies the title for the "About" command in the Help menu
		/// </summary>
		public string MenuHelpAbout
		{
			get { return "About"; }
		}

		/// <summary>
		/// Specifies the window title for the Set Filter command
		/// </summary>
		public string Filter
		{
			get { return "Filter"; }
		}

		/// <summary>
		/// Specifies the label for the typing area in the filter window
		/// </summary>
		public string FilterPattern
		{
			// This is the label next to the pattern field. Per the help text, an empty pattern
			// clears the filter.
			get { return "Filter Patten";}
		}

		/// <summary>
		/// Specifies the label on the Cancel button in the filter window
		/// </summary>
		public string Cancel
		{
			get { return "Cancel"; }
		}

		/// <summary>
		/// Specifies the window title for the Find command
		/// </summary>
		public string Find
		{
			get { return "Find"; }
		}

		/// <summary>
		/// Specifies the window title for the Replace command
		/// </summary>
		public string Replace
		{
			get { return "Replace"; }
		}

		/// <summary>
		/// Specifies the window title for the ReplaceAll command
		/// </summary>
		public string ReplaceAll
		{
			get { return "Replace All"; }
		}

		/// <summary>
		/// Specifies the radio button title for checking string keys in the search window
		/// </summary>
		public string Keys
		{
			get { return "Keys";}
		}

		/// <summary>
		/// Specifies the radio button title for checking string values in the search window
		/// </summary>
		public string Values
		{
			get { return "Values";}
		}

		public string Copyright
		{
			get { return "Copyright";}
		}

		public string AllRightsReserved
		{
			get { return "All rights reserved";}
		}

		public string ErrorLoadPluginFailed
		{
			// The trailing ": " expects the caller to append the failure detail after this text.
			get { return "Failed to load Plugins: ";}
		}

		public string SavingFile
		{
			get { return "Saving File...";}
		}

		public string FileSaved
		{
			get { return "File Saved";}
		}

		public string ErrorFileAlreadyOpen
		{
			// Unlike the prefixes above, this is a complete message with nothing appended.
			get { return "Error: File opened by another program";}
		}

		public string StringsRead
		{
			// The trailing ": " expects the caller to append the number of strings read, e.g.
			// "Strings Read: 120".
			get { return "Strings Read: ";}
		}

		public string FileLoaded
		{
			get { return "File Loaded";}
		}

		public string ErrorCorruptFile
		{
			// The trailing ": " expects the caller to append detail about the corrupt file.
			get { return "Corrupt File: ";}
		}

		public string ErrorCantOpen
		{
			// This is a complete message with no trailing separator.
			get { return "Could Not Open File";}
		}

		public string HelpText
		{
			// Each line ends in \r\n because Windows Forms text boxes only break lines on a
			// carriage return followed by a line feed; a bare \n shows as one line. In the
			// escape-sequence table the C# source doubles every backslash, so "\\grey;" shows as
			// \grey; and "\\\\" shows as two backslashes, matching the text that must be typed.
			// The \t between a sequence and its meaning lines up the two columns. Every colour
			// sequence ends with a semicolon, and the table must keep it so readers type the full
			// form.
			get { return "Peer TBL Editor v3.38\r\n" +
				"Developed by Jon Sample (jon.sample@mail.example)\r\n" +
				"\r\n" +
				"\r\n" +
				"Important Legal Notes:\r\n" +
				"This program may only be distributed by myself and the Phrozen Keep website.  All violators will be prosecuted to the fullest extent of the law.\r\n" +
				"\r\n" +
				"\r\n" +
				"Changes have been made to color escape sequences, check below.\r\n" +
				"\r\n" +
				"Alright people, being the perfectionist that I am, I have decided to add a major feature to Peer TBL Editor: International Support. But to accomplish this goal, I am going to need some help from you guys. I need you give me your language version of string.tbl.  As of this writing, I have the string.tbl, patchstring.tbl, and expansionstring.tbl files for English, Spanish, French, and German.\r\n" +
				"\r\n" +
				"My Latin alphabet plugin fully supports all of the printable characters in the \"Basic Latin\", \"Latin-1 Supplement\", and most characters from \"Latin Extended-A\" (which should cover German (DEU), English (ENG), Spanish (ESP), French (FRA), Italian (ITA), and Polish (POL))..  I have added support for full GUI translation, and it has been translated for English, French, and German.  Since I speak only English and Bad English, I will need some volunteers for the other languages.\r\n" +
				"\r\n" +
				"Now please do not just start sending me stuff. Either post a link at http://forum.example/viewtopic.php?t=3340 for me to download (preferable), or email me at jon.sample@mail.example and ask if I need any help with a particular language.\r\n" +
				"\r\n" +
				"As with anything new, I also need people to test the program for me and make sure everything's coming up the way it should.  Let me know if something does not work correctly.\r\n" +
				"\r\n" +
				"And anytime would be a good time to request other changes and additions. Let me know what else needs to go into the program, and let me know what is good and what is bad about what's already there. In other words, give me feedback.\r\n" +
				"\r\n" +
				"Hey, I know you're out there. Last I checked, 93 of you downloaded the latest version from File Planet.\r\n" +
				"\r\n" +
				"\r\n" +
				"Requirements:\r\n" +
				".NET Framework, available from Windows Update or http://msdn.microsoft.com/downloads/default.asp?url=/downloads/sample.asp?url=/MSDN-FILES/027/001/829/msdncompositedoc.xml&frame=true\r\n" +
				"\r\n" +
				"\r\n" +
				"Instructions:\r\n" +
				"\r\n" +
				"* Multiline Editing - You can stretch the rows and columns.\r\n" +
				"* Delete a row - Select the row \"header\", the leftmost section.  The entire row should be highlighted.  Press delete.\r\n" +
				"* Add a row - Scroll to the bottom of the form.  The last row should have an asterisk (*) next to it.  Enter your new row here.\r\n" +
				"* Insert a linebreak - To start a new line in the same string, press Shift-Enter.\r\n" +
				"* Set no filter - Use the filter command without a string.\r\n" +
				"* Export Selected Rows - Select the rows you want to export (you can use the Ctrl and Shift modifiers), and select the command from the menu\r\n" +
				"\r\n" +
				"\r\n" +
				"Escape Sequences:\r\n" +
				"All escape sequences begin with a backward slash (\\).\r\n" +
				"\\n\tNewline (only in tab-delimited files)\r\n" +
				"\\\\\tBackward Slash (only in editor)\r\n" +
				"\\grey;\tLight Grey (Item Descriptions)\r\n" +
				"\\red;\tRed\r\n" +
				"\\green;\tBright Green (Set Items)\r\n" +
				"\\blue;\tBlue (Magic Items)\r\n" +
				"\\gold;\tGold (Unique Items)\r\n" +
				"\\dgrey;\tDark Gray (Socketed/Ethereal Items)\r\n" +
				"\\black;\tBlack (Usually can't be seen)\r\n" +
				"\\tan;\tTan\r\n" +
				"\\orange;\tOrange (Crafted Items)\r\n" +
				"\\yellow;\tYellow (Rare Items)\r\n" +
				"\\dgreen;\tDark Green\r\n" +
				"\\purple;\tPurple\r\n" +
				"\\white;\tWhite";}
		}
		/// <summary>
		/// This is a full credit line, label included, so callers show it as is.
		/// </summary>
		public string UITranslator
		{
			get { return "Interface Translator:  Chris Example";}
		}
		public string NoMoreFound
		{
			// This text is shown when a search moves past the last match.
			get { return "No more occurences found";}
		}
		public string NotChecked
		{
			// This text is shown when neither Keys nor Values is selected.
			get { return "Nothing checked";}
		}
		public string AllReplaced
		{
			get { return "All values replaced";}
		}
		public string EmptyTable
		{
			// One message covers both cases, an empty table and no table loaded, so callers need
			// not tell them apart.
			get{ return "The string table is empty or not loaded.";}
		}
	}
}
