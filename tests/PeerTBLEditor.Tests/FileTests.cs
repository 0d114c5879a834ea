/*
 * Round-trips tables through MainForm's .tbl and text file paths: a hand-built .tbl is opened,
 * saved files are compared byte for byte or reopened, exported text is imported back, and failures
 * are checked by their status text. Every test in an instance uses the one temporary file name
 * made with it, and Rows flattens the table so whole contents compare in one assertion.
 */
using System.IO;
using Xunit;

public class FileTests : EditorTest
{
	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets its own empty temporary file.
	/// </summary>
	private string sFileName = Path.GetTempFileName();

	private string[] Rows()
	{
		// Two cells per row, key then value: cell i comes from row i / 2 and column i % 2, so i =
		// 3 is row 1's value.
		string[] sCells = new string[MForm.StringTable.Rows.Count * 2];
		for (int i = 0; i < sCells.Length; i++)
			sCells[i] = (string) MForm.StringTable.Rows[i / 2][i % 2];
		return sCells;
	}

	private static void WriteBytes(BinaryWriter Bout, string sText)
	{
		foreach (char cNext in sText)
			Bout.Write((byte) cNext);
	}

	[Fact]
	public void OpenReadsAHandMadeTable()
	{
		// Row 0 "Hi" hashes to node 1, row 1 "Col" to node 0; strings start at 21 + 2*2 + 17*2.
		BinaryWriter Bout = new BinaryWriter(File.Create(sFileName));
		// The header takes 2 + 2 + 4 + 1 bytes here and 12 more on the next line, 21 in all; the
		// two ushorts and two 17-byte node records after it bring the strings to offset 59.
		Bout.Write((ushort) 0); Bout.Write((ushort) 2); Bout.Write(2u); Bout.Write((byte) 0);
		Bout.Write(59u); Bout.Write(1u); Bout.Write(79u);
		Bout.Write((ushort) 1); Bout.Write((ushort) 0);
		Bout.Write((byte) 1); Bout.Write((ushort) 1); Bout.Write(0x4A5Cu); Bout.Write(68u); Bout.Write(72u); Bout.Write((ushort) 7);
		Bout.Write((byte) 1); Bout.Write((ushort) 0); Bout.Write(0x4E9u); Bout.Write(59u); Bout.Write(62u); Bout.Write((ushort) 6);
		// Strings laid end to end with NUL terminators: "Hi" at 59, "Hello" at 62, "Col" at 68 and
		// the last value at 72, ending at 79, the offsets written in the records above.
		WriteBytes(Bout, "Hi\0Hello\0Col\0\u00C3\u00A9\u00C3\u00BFc1\0");
		Bout.Close();

		MForm.OpenTBL(sFileName);
		// The last stored value comes back as "é\red;", its decoded form, the same pairing
		// LatTests checks for the Latin alphabet.
		Assert.Equal(new[] {"Hi", "Hello", "Col", "é\\red;"}, Rows());
		Assert.Equal("File Loaded", MForm.MainStatusPanel1.Text);
	}

	[Fact]
	public void SaveAsWritesTheFormatsExample()
	{
		AddRows("a", "b");
		MForm.SaveTBL(sFileName);
		// The expected file for the one row "a"/"b" is 44 bytes, compared whole, so any change to
		// the written layout shows up here.
		Assert.Equal("00-00-01-00-01-00-00-00-00-28-00-00-00-01-00-00-00-2C-00-00-00-00-00-01-00-00-61-00-00-00-28-00-00-00-2A-00-00-00-02-00-61-00-62-00",
			System.BitConverter.ToString(File.ReadAllBytes(sFileName)));
		Assert.Equal("File Saved", MForm.MainStatusPanel1.Text);
	}

	[Fact]
	public void SaveAsThenOpenGivesTheSameRows()
	{
		// "a" and "c" both hash to node 1 of 2, so "c" goes on to node 0.
		AddRows("a", "été\\blue;", "c", "two\r\nlines");
		MForm.SaveTBL(sFileName);
		Assert.Equal(2, File.ReadAllBytes(sFileName)[13]);
		// Changing a row before reopening shows that OpenTBL replaces the table rather than adding
		// to it.
		MForm.StringTable.Rows[0][1] = "changed";
		MForm.OpenTBL(sFileName);
		Assert.Equal(new[] {"a", "été\\blue;", "c", "two\r\nlines"}, Rows());
	}

	[Fact]
	public void ExportThenImportGivesTheSameRows()
	{
		AddRows("k1", "two\r\nlines", "k2", "ö\\gold; a\\\\b");
		MForm.ExportText(sFileName, false);
		// Export writes key and value split by a tab, one row per CRLF line, and a line break
		// inside a value as backslash-n.
		Assert.StartsWith("k1\ttwo\\nlines\r\nk2\t", File.ReadAllText(sFileName));
		// This extra row must be gone after the import, so importing replaces the table's rows.
		MForm.StringTable.Rows.Add(new object[] {"k3", "v3"});
		MForm.ImportText(sFileName);
		Assert.Equal(new[] {"k1", "two\r\nlines", "k2", "ö\\gold; a\\\\b"}, Rows());
		Assert.Equal("File Loaded", MForm.MainStatusPanel1.Text);
	}

	[Fact]
	public void ExportSelectedWritesOnlyTheSelectedRows()
	{
		AddRows("k1", "v1", "k2", "v2", "k3", "v3");
		// Only grid row 1 is selected, so the export with the selected flag set holds just k2.
		MForm.StringGrid.Select(1);
		MForm.ExportText(sFileName, true);
		Assert.Equal("k2\tv2\r\n", File.ReadAllText(sFileName));
	}

	[Fact]
	public void CloseEmptiesTheTable()
	{
		AddRows("k1", "v1");
		// File item 2 is Close.
		ClickMenu(0, 2);
		Assert.Equal(0, MForm.StringTable.Rows.Count);
	}

	[Fact]
	public void ACorruptFileIsReportedAndLeavesTheTableEmpty()
	{
		AddRows("a", "b");
		MForm.SaveTBL(sFileName);
		// Keeping the first 43 bytes of the 44-byte file drops its last byte, enough for the open
		// to fail as corrupt and leave no rows.
		File.WriteAllBytes(sFileName, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Take(File.ReadAllBytes(sFileName), 43)));
		MForm.OpenTBL(sFileName);
		Assert.Equal("Corrupt File: " + sFileName, MForm.MainStatusPanel1.Text);
		Assert.Equal(0, MForm.StringTable.Rows.Count);
	}

	[Fact]
	public void AFileHeldOpenOrMissingIsReported()
	{
		// FileShare.None stops any other handle opening the file while this one is held, which
		// OpenTBL reports with its own message.
		using (FileStream Held = new FileStream(sFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
		{
			MForm.OpenTBL(sFileName);
			Assert.Equal("Error: File opened by another program", MForm.MainStatusPanel1.Text);
		}
		MForm.ImportText(sFileName + ".missing");
		Assert.Equal("Could Not Open File", MForm.MainStatusPanel1.Text);
	}
}
