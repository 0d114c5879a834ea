/*
 * Supplies German text for the user interface through the PTELangUI interface. Each string
 * property returns a fixed literal, with nothing to set up or call first. The only state is one
 * menu item, made in the constructor and then handed out by PluginLang. The long help text is
 * built from pieces joined by the platform line break.
 */
using System;
using PeerTBLLangInterface;

namespace PTELangUIDeu
{
	public class LangUIDeu: PTELangUI
	{
		/// <summary>
		/// The one menu item for this language. It is set only in the constructor and never
		/// reassigned here, so it lasts as long as the object.
		/// </summary>
		private System.Windows.Forms.MenuItem PluginLangItem;
		public LangUIDeu()
		{
			// The caption is the language's name written in German. No string property in this
			// class returns it, so changing the caption means editing this line.
			PluginLangItem = new System.Windows.Forms.MenuItem("Deutsch");
		}

		/// <summary>
		/// Returns the stored field instead of building a new item, so every read yields the same
		/// MenuItem object. A fresh item per read would give separate objects, each with its own
		/// state and handlers.
		/// </summary>
		public System.Windows.Forms.MenuItem PluginLang
		{
			get
			{
				return PluginLangItem;
			}
		}

		public string MenuFile
		{
			get
			{
				return "Datei";
			}
		}

		public string MenuFileOpen
		{
			get
			{
				// Like several literals here, this holds non-ASCII letters (ö, ü, ä, ß). The
				// source file's encoding must be one the compiler reads correctly, or these
				// letters are garbled in the built strings.
				return "Öffnen...";
			}
		}	

		public string MenuFileSaveAs
		{
			get
			{
				return "Speichern unter...";
			}
		}

		public string MenuFileClose
		{
			get
			{
				return "Schließen";
			}
		}

		public string MenuFileImport
		{
			get
			{
				return "Importieren...";
			}
		}

		public string MenuFileExport
		{
			get
			{
				return "Exportieren...";
			}
		}

		public string MenuFileExportSelected
		{
			get
			{
				return "Markiertes exportieren...";
			}
		}

		public string MenuFileExit
		{
			get
			{
				return "Beenden";
			}
		}

		public string MenuEdit
		{
			get
			{
				return "Bearbeiten";
			}
		}

		public string MenuEditUndo
		{
			get
			{
				return "Rückgängig";
			}
		}

		public string MenuEditSetFilter
		{
			get
			{
				// Filter and FilterPattern further down are separate properties with their own
				// literals, so editing this menu caption leaves them unchanged.
				return "Filter setzen...";
			}
		}

		public string MenuEditSearch
		{
			get
			{
				// Find returns "Suchen" without the ellipsis. The two are independent properties,
				// so changing one wording does not change the other.
				return "Suchen...";
			}
		}

		public string MenuEditRefresh
		{
			get
			{
				return "Aktualisieren";
			}
		}


		public string MenuAlphabet
		{
			get
			{
				// The text is the same word as the property name. It is still kept as its own
				// literal, so it can be changed for this language alone.
				return "Alphabet";
			}
		}

		public string MenuInterface
		{
			get
			{
				// Returned unchanged, like MenuAlphabet. Only this getter decides the caption, so
				// a German word would go here.
				return "Interface";
			}
		}

		public string MenuHelp
		{
			get
			{
				return "Hilfe";
			}
		}

		public string MenuHelpAbout
		{
			get
			{
				return "Über Peer TBL Editor...";
			}
		}

		public string Filter
		{
			get
			{
				return "Filter";
			}
		}

		public string FilterPattern
		{
			get
			{
				return "Filtermuster";
			}
		}

		public string Cancel
		{
			get
			{
				return "Abbrechen";
			}
		}

		public string Find
		{
			get
			{
				return "Suchen";
			}
		}

		public string Replace
		{
			get
			{
				return "Ersetzen";
			}
		}

		public string ReplaceAll
		{
			get
			{
				return "Alle ersetzen";
			}
		}

		public string Keys
		{
			get
			{
				return "Schlüssel";
			}
		}

		public string Values
		{
			get
			{
				return "Werte";
			}
		}

		public string Copyright
		{
			get
			{
				// The value matches the property name. It is still a separate literal that can
				// differ per language.
				return "Copyright";
			}
		}

		public string AllRightsReserved
		{
			get
			{
				return "Alle Rechte vorbehalten.";
			}
		}

		public string ErrorLoadPluginFailed
		{
			get
			{
				// Ends with a colon and a space, so any text joined after it stays apart from the
				// label. For example, appending "x.dll" gives "Laden der Plugins fehlgeschlagen:
				// x.dll". Keep the trailing space if the wording changes.
				return "Laden der Plugins fehlgeschlagen: ";
			}
		}

		public string SavingFile
		{
			get
			{
				return "Speichere Datei...";
			}
		}

		public string FileSaved
		{
			get
			{
				return "Datei gespeichert";
			}
		}

		public string ErrorFileAlreadyOpen
		{
			get
			{
				return "Fehler: Datei ist durch ein anderes Programm bereits geöffnet";
			}
		}

		public string StringsRead
		{
			get
			{
				// Also ends with a colon and a space, so a count appended after it reads "Einträge
				// gelesen: 42" rather than running into the label.
				return "Einträge gelesen: ";
			}
		}

		public string FileLoaded
		{
			get
			{
				return "Datei geladen";
			}
		}

		public string ErrorCorruptFile
		{
			get
			{
				// The same trailing colon-and-space rule applies here as in the other error
				// prefixes.
				return "Beschädigte Datei: ";
			}
		}

		public string ErrorCantOpen
		{
			get
			{
				return "Konnte die Datei nicht öffnen";
			}
		}

		/// <summary>
		/// Returns one long multi-line text. It runs from general notes through usage hints to a
		/// table of escape codes, each entry set on its own line.
		/// </summary>
		public string HelpText
		{
			get
			{
				// Lines are joined with System.Environment.NewLine, so breaks follow the platform
				// (CR LF on Windows). In the escape table, C# escaping turns "\\red;\tRot" into
				// the visible text \red; then a real tab, then Rot. "\\\\" shows as two
				// backslashes, and "\\n" shows as a backslash followed by n, not as a line break.
				return "Peer TBL Editor v3.38" +
 				System.Environment.NewLine + 
				"Entwickelt von Jan Beispiel (autor@mail.example)" +
 				System.Environment.NewLine + 
 				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Wichtige rechtliche Anmerkung:" +
 				System.Environment.NewLine + 
				"Dieses Programm darf nur durch mich und der Webseite \"Phrozen Keep\" vertrieben werden! Jede Zuwiderhandlung wird im vollen Umfang des Gesetzes strafrechtlich Verfolgt werden." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Es gab Veränderungen bei den Escape-Codes für Farben(siehe weiter unten)." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Da ich ein Perfektionist bin, habe ich mich dazu entschlossen ein wichtiges Feature beim \"Peer TBL Editor\" hinzuzufügen: Internationale Unterstützung" +
				System.Environment.NewLine + 
				"Um dieses Ziel zu erreichen, benötige ich allerdings eure Hilfe: ich brauche die \"TBL\" Dateien in eurer Sprache." +
				System.Environment.NewLine + 
				"Als dieser Text entstand, hatte ich die Dateien \"string.tbl\", \"patchstring.tbl\", und \"expansionstring.tbl\" in den Sprachversionen Deutsch, Englisch, Spanisch und Französisch." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Mein Plugin für das lateinische Alphabet unterstützt alle druckbaren Zeichen aus den Zeichensätzen \"Basic Latin\" und \"Latin-1\", sowohl eine Vielzahl von Zeichen aus \"Latin Extended-A\" (sollte somit deutsch (DEU), englisch (ENG), spanisch (ESP), französisch (FRA), italienisch (ITA) und polnisch (POL) abdecken)." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 

				"Ich habe die Unterstützung für eine vollständige GUI Übersetzung mit hinzugefügt. Bisher gibt es Übersetzungen in Englisch, Französisch und Deutsch. Da ich nur (schlechtes) Englisch spreche, benötige ich ein paar Freiwillige für die anderen Sprachen." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Falls Ihr mir helfen wollt, würde ich euch um folgendes Bitten:" +
				System.Environment.NewLine + 
				"Anstatt mir irgendwas zu schicken, schreibt bitte einen Beitrag unter" +
				System.Environment.NewLine + 
				"http://dynamic2.gamespy.com/~phrozenkeep/forum/viewtopic.php?t=3340" +
				System.Environment.NewLine + 
				"mit einem Link drin, wo ich mir die Dateien runterladen kann (bevorzugt)" +
				System.Environment.NewLine + 
				"oder" +
				System.Environment.NewLine + 
				"schickt eine Email an autor@mail.example und fragt nach ob ich Hilfe bei einer bestimmten Sprache benötige." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Wie bei jeder anderen Software, benötige ich einige Leute die das Prgramm testen, so das sichergestellt werden kann das alles so funktioniert wie es auch sollte." +
				System.Environment.NewLine + 
				"Lasst es mich bitte wissen wenn ihr Fehler oder Mängel entdeckt." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Vorschläge für Änderungen oder Neuerungen sind jederzeit willkommen. Laßt mich wissen was ihr gerne für Funktionen im Programm sehen möchtet oder aber was euch bisher gut bzw. weniger gut gefällt. In anderen Worten: gebt mir bitte Feedback." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Hey, Ich weiß ihr seid da draußen. Das letzte mal als ich nachsah, hatten 93 die letzte Version bei \"File Planet\" runtergeladen." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Anforderungen:" +
				System.Environment.NewLine + 
				".NET Framework, verfügbar über \"Windows Update\" oder unter" +
				System.Environment.NewLine + 
				"http://msdn.microsoft.com/library/default.asp?url=/downloads/list/netdevframework.asp" +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Anleitung:" +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
 
				"* Mehrzeilige Bearbeitung - Man kann die Zeilen und Spalten durch ziehen vergrößern bzw. verkleinern." +
				System.Environment.NewLine + 
				"* Löschen einer Zeile - Zeilenkopf auswählen (Feld ganz links). Die gesamte Zeile sollte nun markiert sein. auf die Taste \"Entf\" drücken." +
				System.Environment.NewLine + 
				"* Zeile hinzufügen - Bis zum Boden der Tablle scrollen. Die letzte Zeile sollte einen Stern (*) enthalten. Tragen Sie hier ihre Daten ein." +
				System.Environment.NewLine + 
				"* Zeilenumbruch einfügen - Um eine Zeilenumbruch zu erreichen drücken Sie Shift-Enter." +
				System.Environment.NewLine + 
				"* Keinen Filter setzen - Benutzen Sie die Filterfunktion ohne einem Filtermuster." +
				System.Environment.NewLine + 
                                "* Exportieren markierter Zeilen - Wählen Sie die Zeilen aus die exportiert werden sollen (Strg und Shift ist benutzbar), und wählen sie das Kommando aus dem Menü aus." +
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				System.Environment.NewLine + 
				"Escape-Codes:" +
				System.Environment.NewLine + 
				"Alle Escape-Codes beginnen mit einem Backslash (\\)." +
				System.Environment.NewLine + 
				"\\n\tZeilenumbruch (nur in \"tab-delimited\" Dateien)" +
				System.Environment.NewLine + 
				"\\\\\tBackslash (nur im Editor)" +
				System.Environment.NewLine + 
				"\\grey;\tHellgrau (Beschreibung von Gegenständen)" +
				System.Environment.NewLine + 
				"\\red;\tRot" +
				System.Environment.NewLine + 
				"\\green;\tHellgrün (Set)" +
				System.Environment.NewLine + 
				"\\blue;\tBlau (Magisch)" +
				System.Environment.NewLine + 
				"\\gold;\tGolden (Unique)" +
				System.Environment.NewLine + 
				"\\dgrey;\tDunkelgrau (Gesockelt/Ätherisch)" +
				System.Environment.NewLine + 
				"\\black;\tSchwarz (kann gewöhnlich nicht gesehen werden)" +
				System.Environment.NewLine + 
				"\\tan;\tGelbbraun" +
				System.Environment.NewLine + 
				"\\orange;\tOrange (Crafted)" +
				System.Environment.NewLine + 
				"\\yellow;\tGelb (Rare)" +
				System.Environment.NewLine + 
				"\\dgreen;\tDunkelgrün" +
				System.Environment.NewLine + 
				"\\purple;\tPurpurrot" +
				System.Environment.NewLine + 
				"\\white;\tWeiß";
			}
		}

		public string NoMoreFound
		{
			get
			{
				// No placeholder or suffix. The literal is returned whole.
				return "Keine weitere Übereinstimmung gefunden";
			}
		}

		public string NotChecked
		{
			get
			{
				return "Nichts ausgewählt";
			}
		}

		public string AllReplaced
		{
			get
			{
				// A fixed sentence with no count. Any number of replacements would have to be
				// shown by other text.
				return "Alle Werte ersetzt";
			}
		}

		public string EmptyTable
		{
			get
			{
				// One sentence covers both cases, an empty table and one that is not loaded. The
				// text itself does not say which applies.
				return "Die Tabelle ist leer oder nicht geladen.";
			}
		}

		/// <summary>
		/// Returns the translator credit, label and name together, as one fixed literal. A
		/// different credit means replacing this whole string.
		/// </summary>
		public string UITranslator
		{
			get
			{
				return "GUI Übersetzer: Max Mustermann";
			}
		}
	}
}
