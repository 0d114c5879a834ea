namespace PeerTBLLangInterface
{
	/// <summary>
	/// Alphabet plug-in: turns the text stored in a .tbl file into editable text and back, and
	/// reads the stored characters one at a time.
	/// </summary>
	public interface PeerTBLLang
	{
		string EncodeString(string sValue);
		string DecodeString(string sValue);
		char ReadTBLChar(System.IO.BinaryReader Bin);
		System.Windows.Forms.MenuItem MenuText { get; }
	}
}
