/*
 * Each interface language plug-in answers these read-only properties with its own texts: the menu
 * item that picks it, menu captions, search and filter labels, column headers, About text and
 * status messages. The editor relabels itself from whichever plug-in is chosen, as StartTests
 * shows when German or French replaces English in the menus and grid headers.
 */
namespace PeerTBLLangInterface
{
	/// <summary>
	/// Interface language plug-in: the menu item that chooses it and every text the editor shows.
	/// </summary>
	public interface PTELangUI
	{
		/// <summary>
		/// The item placed in the Interface menu; the tests click it by index and expect its check
		/// mark to move to the chosen language.
		/// </summary>
		System.Windows.Forms.MenuItem PluginLang { get; }
		string MenuFile { get; }
		string MenuFileOpen { get; }
		string MenuFileSaveAs { get; }
		string MenuFileClose { get; }
		string MenuFileImport { get; }
		string MenuFileExport { get; }
		string MenuFileExportSelected { get; }
		string MenuFileExit { get; }
		string MenuEdit { get; }
		string MenuEditUndo { get; }
		string MenuEditSetFilter { get; }
		string MenuEditSearch { get; }
		string MenuEditRefresh { get; }
		string MenuAlphabet { get; }
		string MenuInterface { get; }
		string MenuHelp { get; }
		string MenuHelpAbout { get; }
		string Filter { get; }
		string FilterPattern { get; }
		string Cancel { get; }
		string Find { get; }
		string Replace { get; }
		string ReplaceAll { get; }
		string Keys { get; }
		string Values { get; }
		string Copyright { get; }
		string AllRightsReserved { get; }
		/// <summary>
		/// The status texts are matched word for word by the tests, so changing an English text
		/// here means changing the test that expects it.
		/// </summary>
		string ErrorLoadPluginFailed { get; }
		string SavingFile { get; }
		string FileSaved { get; }
		string ErrorFileAlreadyOpen { get; }
		string StringsRead { get; }
		string FileLoaded { get; }
		string ErrorCorruptFile { get; }
		string ErrorCantOpen { get; }
		string HelpText { get; }
		string UITranslator { get; }
		string NoMoreFound { get; }
		string NotChecked { get; }
		string AllReplaced { get; }
		string EmptyTable { get; }
	}
}
