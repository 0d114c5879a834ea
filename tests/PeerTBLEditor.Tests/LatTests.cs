/*
 * Checks the Latin alphabet plug-in by pairs of EncodeString and DecodeString calls, each pair
 * using the same two strings in both directions: colour tags against their stored flags, accented
 * letters against two-char stored forms, and backslashes and line breaks.
 */
using PeerTBLLat;
using Xunit;

public class LatTests
{
	private PeerTBLLangLat Lat = new PeerTBLLangLat();

	[Fact]
	public void ColourTagsBecomeFlagsAndBack()
	{
		Assert.Equal("\u00C3\u00BFc1Red\u00C3\u00BFc/", Lat.EncodeString(@"\red;Red\white;"));
		Assert.Equal(@"\red;Red\white;", Lat.DecodeString("\u00C3\u00BFc1Red\u00C3\u00BFc/"));
	}

	[Fact]
	public void AccentedLettersBecomeLeadBytePairsAndBack()
	{
		Assert.Equal("\u00C3\u00A9t\u00C2\u00A3\u00C3\u0083\u00C5\u0093", Lat.EncodeString("ét£Ãœ"));
		Assert.Equal("ét£Ãœ", Lat.DecodeString("\u00C3\u00A9t\u00C2\u00A3\u00C3\u0083\u00C5\u0093"));
		Assert.Equal("\u00C4\u009F\u00C4\u00A0\u00C5\u0081", Lat.EncodeString("ğĠŁ"));
		Assert.Equal("ğĠŁ", Lat.DecodeString("\u00C4\u009F\u00C4\u00A0\u00C5\u0081"));
	}

	[Fact]
	public void BackslashesAndLineBreaks()
	{
		Assert.Equal("a\\b\nc", Lat.EncodeString("a\\\\b\r\nc"));
		// Decode doubles a backslash, turns LF into CRLF and also turns backslash-n into CRLF, so
		// its output has a line break that the input held as two chars.
		Assert.Equal("a\\\\b\r\nc\r\nd", Lat.DecodeString("a\\b\nc\\nd"));
	}
}
