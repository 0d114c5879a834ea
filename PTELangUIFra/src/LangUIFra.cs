/*
 * Supplies the French text for the editor's interface by implementing PTELangUI: one menu item
 * that stands for the language, plus a read-only property for each menu label, dialog caption and
 * status or error message. The menu item is built once in the constructor and the same instance is
 * returned on every read of PluginLang. Every other property returns a fixed string literal, so
 * the class holds no other state and its members can be read in any order.
 */
using System.Windows.Forms;
using PeerTBLLangInterface;

namespace PTELangUIFra
{
	public class LangUIFra : PTELangUI
	{
		/// <summary>
		/// Assigned only in the constructor and never replaced in the code here, so PluginLang
		/// always returns one and the same object.
		/// </summary>
		private MenuItem PluginLangItem;	// French Menu Item

		public LangUIFra()
		{
			// Building the item here rather than in the getter means any handler or parent menu
			// the caller attaches stays with one shared instance across reads.
			PluginLangItem = new MenuItem("Français");
		}

		#region PTELangUI Members

		public MenuItem PluginLang
		{
			get
			{
				return PluginLangItem;
			}
		}

		/// <summary>
		/// Each label is a string literal; literals are interned, so repeated reads return the same
		/// string object and allocate nothing.
		/// </summary>
		public string MenuFile             { get { return "Fichier"; } }
		public string MenuFileOpen         { get { return "Ouvrir"; } }
		public string MenuFileSaveAs       { get { return "Enregistrer sous"; } }
		public string MenuFileClose        { get { return "Fermer"; } }
		public string MenuFileImport       { get { return "Importer"; } }
		public string MenuFileExport       { get { return "Exporter"; } }
		public string MenuFileExportSelected { get { return "Exporter sélection"; } }
		public string MenuFileExit         { get { return "Quitter"; } }
		
		public string MenuEdit             { get { return "Editer"; } }
		/// <summary>
		/// The same text as Cancel below, so these two keys cannot be told apart by their displayed
		/// French text.
		/// </summary>
		public string MenuEditUndo         { get { return "Annuler"; } }
		public string MenuEditSetFilter    { get { return "Filtrer"; } }
		public string MenuEditSearch       { get { return "Rechercher"; } }
		public string MenuEditRefresh      { get { return "Rafraîchir"; } }
		
		public string MenuAlphabet         { get { return "Alphabet"; } }
		public string MenuInterface        { get { return "Interface"; } }
		public string MenuHelp            { get { return "Aide"; } }
		public string MenuHelpAbout       { get { return "A propos"; } }
		
		public string Filter           { get { return "Filtre"; } }
		/// <summary>
		/// Unlike the other labels, this one carries its own trailing colon, so the caller should
		/// not add another.
		/// </summary>
		public string FilterPattern    { get { return "Phrase recherchée:"; } }
		public string Cancel           { get { return "Annuler"; } }
		public string Find             { get { return "Chercher"; } }
		public string Replace          { get { return "Remplacer"; } }
		public string ReplaceAll       { get { return "Remplacer tout"; } }
		public string Keys             { get { return "Clefs"; } }
		public string Values           { get { return "Valeurs"; } }
		public string Copyright        { get { return "Copyright"; } }
		public string AllRightsReserved { get { return "Tout droits réservés"; } }
		
		
		/// <summary>
		/// The value ends in a colon and a space, so any detail concatenated after it is already
		/// separated; StringsRead and ErrorCorruptFile follow the same pattern.
		/// </summary>
		public string ErrorLoadPluginFailed { get { return "Echec du chargement des Plugins: "; } }
		public string SavingFile       { get { return "Enregistrement du fichier..."; } }
		public string FileSaved        { get { return "Fichier enregistré"; } }
		/// <summary>
		/// A complete message with its own "Erreur:" prefix, in contrast to ErrorLoadPluginFailed,
		/// which expects text to follow.
		/// </summary>
		public string ErrorFileAlreadyOpen { get { return "Erreur: Fichier déjà ouvert par une autre application"; } }
		public string StringsRead      { get { return "Chaînes lues: "; } }
		public string FileLoaded       { get { return "Fichier chargé"; } }
		public string ErrorCorruptFile { get { return "Fichier corrompu: "; } }
		public string ErrorCantOpen    { get { return "Impossible d'ouvrir le Fichier"; } }
		
		/// <summary>
		/// The only multi-line value, returned as one string built from a single verbatim literal.
		/// </summary>
		public string HelpText			
		{ 
			get 
			{
			  // In this verbatim literal a doubled quote becomes one quote character, and
			  // backslashes are not escapes, so "\n" and "\red;" reach the reader as typed. The
			  // line breaks and the tabs between each sequence and its meaning become part of the
			  // string as they sit in the source file.
			  return @"Peer TBL Editor v3.38
Développé par Tom Builder (tom.builder@mail.example)


Notes légales importantes:
Ce programme ne peut être distribué que par moi et le site Web Phrozen Keep.  Tout contrevenant sera poursuivi avec l'étendue maximum que le permet la loi.


Des changements ont été apportés aux séquences d'échapement de couleurs, voyez ci-desous.

Le perfectioniste que je suis a décidé d'ajouter une importante fonctionalité au ""Peer TBL Editor"" : le Support International. Mais pour arriver à ce but, je vais avoir besoin de votre aide. J'ai besoin que vous me donniez vos fichiers tbl localisés. Pour l'instant je possède les fichiers string.tbl, patchstring.tbl, et expansionstring.tbl en version Anglaise, Espagnole, Allemand et Française.

Mon plug-in de gestion des alphabets Latin supporte les caractéres imprimables des jeu de caractéres ""Basic Latin"", ""Latin-1 Supplement"", et la plupart des caractéres de ""Latin Extended-A"" couvrant ainsi les langues allemandes (DEU), anglaises (ENG), espagnole (ESP), française (FRA), italienne (ITA) et polonaise (POL). J'ai de même prévu la traduction des Menus, qui sont actuellement disponibles en Anglais, Allemand, et en Français. Puisque je ne parle qu'Anglais, j'aurais besoin de volontaires pour les autres langues.

Cependant, ne commencez-pas par m'envoyer des fichiers. De préférence, faites un post à l'adresse http://forum.example/viewtopic.php?t=3340 m'indiquant un lien vers votre fichier, sinon envoyez-moi un email (tom.builder@mail.example) me demandant si j'ai besoin d'aide pour une langue particulière.

Comme pour tout nouveau programe, j'ai également besoin de personnes pour le tester et vérifier que tout marche convenablement. Si quelque chose ne marche pas, faites-le moi savoir.

N'hesitez jamais à suggérer des changements et des améliorations. Dites-moi ce qui devrait être incorporé à l'éditeur, et dites-moi ce qui ne vas pas dans ce qui est déjà implémenté. En d'autre termes, faites-moi part de vos réactions.

Hé, je sais que vous êtes là, la dernière fois que j'ai vérifié, 269 d'entre vous avaient téléchargé la dernière version depuis File Planet.


Pré-requis :
.NET Framework, disponible depuis ""Windows Update"" (""Mise à jour Windows"") ou http://msdn.microsoft.com/downloads/default.asp?url=/downloads/sample.asp?url=/MSDN-FILES/027/001/829/msdncompositedoc.xml&frame=true


Instructions :

* Edition multi-lines - Vous pouvez redimensionner les lignes et les colonnes.
* Supprimer une ligne - Sélectionnez l'entête de la ligne, la section la plus à gauche. La ligne entière devrait être sélectionnée. Pressez la touche Suppr.
* Ajouter une ligne - Scrollez jusqu'au bas du formulaire. La dernière ligne devrait comporter un astérisque (*) juste à coté. Entrez votre nouvelle ligne ici.
* Insérer un caractère fin de ligne - Pour commencer une nouvelle ligne dans la même chaîne de caractères, pressez Shift + Entrée (Shift = Majuscule temporaire).
* Enlever le filtre - Utilisez à nouveau un filtre, mais cette fois laissez-le vide.
* Exporter les lignes sélectionnées - Sélectionnez les lignes que vous voulez exporter (vous pouvez utiliser les touches Ctrl et Shift), et sélectionner la commande dans le menu


Séquences d'échapement :
Toute les séquences d'échapement commencent par le caractère anti-slash (\).
\n	Nouvelle ligne (seulement dans les fichiers textes tabulés)
\\	Anti-slash (seulement dans l'éditeur)
\grey;	Gris clair (description des objets)
\red;	Rouge
\green;	Vert lumineux (Objets de Set)
\blue;	Bleu (Objets magiques)
\gold;	Or (Objets Uniques)
\dgrey;	Gris fonçé (Objets à Sertir / Ethérés)
\black;	Noir (ne peut généralement pas être lu)
\tan;	Brun
\orange;	Orange (Objets Craftés, par le cube Horadrim)
\yellow;	Jaune (Objets Rares)
\dgreen;	Vert sombre
\purple;	Violet
\white;	Blanc"; 
			} 
		}
		
		/// <summary>
		/// These values are complete sentences rather than labels, each meant to stand alone as a
		/// message; EmptyTable is the only one that ends with its own full stop.
		/// </summary>
		public string NoMoreFound 		{ get { return "Aucune autre occurence trouvée"; } }
		public string NotChecked 		{ get { return "Vous n'avez rien coché"; } }
		public string AllReplaced 		{ get { return "Toutes les valeurs ont été remplacées"; } }
		public string EmptyTable 		{ get { return "Cette table est vide ou aucune table n'est chargée."; } }
		/// <summary>
		/// A fixed translator credit line, set when the class is compiled; it takes no input and
		/// has no other source.
		/// </summary>
		public string UITranslator 		{ get { return "Traducteur : Marc Leroux"; } }
#endregion
	}	

}
