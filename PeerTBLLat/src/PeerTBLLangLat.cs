/*
 * Converts text between an editable form and a byte-per-character table form, and exposes a
 * "Latin" menu item. EncodeString turns characters 0xA0..0x17F into two-character
 * lead/continuation pairs and named colour tags into flag sequences. DecodeString reverses both,
 * and ReadTBLChar reads each table character as one byte. Encoding turns a doubled backslash into
 * a single one, and decoding doubles every backslash.
 */
using System;
using System.IO;
using System.Windows.Forms;
using PeerTBLLangInterface;

namespace PeerTBLLat
{
	public class PeerTBLLangLat : PeerTBLLang
	{
		/// <summary>
		/// Created once in the constructor, and MenuText returns this same instance on every call.
		/// </summary>
		private MenuItem PluginMenuItem;

		public PeerTBLLangLat()
		{
			PluginMenuItem = new MenuItem("Latin");
		}

		public string EncodeString(string sValue)
		{
			sValue = sValue.Replace("\r\n","\n");
			// Escaped backslashes are parked as CRLF so they are not read as the start of a colour
			// tag. Real CRLFs were turned into LF first so they cannot collide.
			sValue = sValue.Replace(@"\\","\r\n");

			sValue = sValue.Replace("Ã","\uC300\u0083");

			//inverse of decode
			char pc = (char)0xa0;
			for (;pc < 192; pc++)
			{
				sValue = sValue.Replace(""+pc, "\uC200" + pc);
			}
			for (;pc < 256; pc ++)
			{
				sValue = sValue.Replace(""+pc, "\uC300"+(char)(pc - 64));
			}
			for (;pc < 320; pc ++)
			{
				sValue = sValue.Replace(""+pc, "\uC400"+(char)(pc - 128));
			}
			for (;pc < 384; pc ++)
			{
				sValue = sValue.Replace(""+pc, "\uC500"+(char)(pc - 192));
			}



			//convert colour to flag
			sValue = sValue.Replace(@"\grey;", "Ã¿c0");
			sValue = sValue.Replace(@"\red;", "Ã¿c1");
			sValue = sValue.Replace(@"\green;", "Ã¿c2");
			sValue = sValue.Replace(@"\blue;", "Ã¿c3");
			sValue = sValue.Replace(@"\gold;", "Ã¿c4");
			sValue = sValue.Replace(@"\dgrey;", "Ã¿c5");
			sValue = sValue.Replace(@"\black;", "Ã¿c6");
			sValue = sValue.Replace(@"\tan;", "Ã¿c7");
			sValue = sValue.Replace(@"\orange;", "Ã¿c8");
			sValue = sValue.Replace(@"\yellow;", "Ã¿c9");
			sValue = sValue.Replace(@"\dgreen;", "Ã¿c:");
			sValue = sValue.Replace(@"\purple;", "Ã¿c;");
			sValue = sValue.Replace(@"\white;", "Ã¿c/");

			// Lead characters stay as placeholders until now because 0xC2..0xC5 lie in ranges the
			// loops rewrite. The colour flags are added after the loops for the same reason.
			sValue = sValue.Replace('\uC200', (char)0xc2);
			sValue = sValue.Replace('\uC300', (char)0xc3);
			sValue = sValue.Replace('\uC400', (char)0xc4);
			sValue = sValue.Replace('\uC500', (char)0xc5);

			// Restores each backslash parked at the start as a single backslash.
			sValue = sValue.Replace("\r\n",@"\");
			return sValue;
		}

		public string DecodeString(string sValue)
		{
			//Convert to standard newline
			sValue = sValue.Replace("\n","\r\n");

			//Convert literal "\n"
			sValue = sValue.Replace(@"\n","\r\n");

			//Convert literal "\"
			sValue = sValue.Replace(@"\",@"\\");

			//convert flag to colour
			sValue = sValue.Replace("Ã¿c0",@"\grey;");
			sValue = sValue.Replace("Ã¿c1",@"\red;");
			sValue = sValue.Replace("Ã¿c2",@"\green;");
			sValue = sValue.Replace("Ã¿c3",@"\blue;");
			sValue = sValue.Replace("Ã¿c4",@"\gold;");
			sValue = sValue.Replace("Ã¿c5",@"\dgrey;");
			sValue = sValue.Replace("Ã¿c6",@"\black;");
			sValue = sValue.Replace("Ã¿c7",@"\tan;");
			sValue = sValue.Replace("Ã¿c8",@"\orange;");
			sValue = sValue.Replace("Ã¿c9",@"\yellow;");
			sValue = sValue.Replace("Ã¿c:",@"\dgreen;");
			sValue = sValue.Replace("Ã¿c;",@"\purple;");
			sValue = sValue.Replace("Ã¿c/",@"\white;");


			// If the character after the first 'Â' is in 160..191, every 'Â' is dropped. The loop
			// stops when the first 'Â' keeps its index, when none remain, or when it is the last
			// character.
			int iIndex = sValue.IndexOf("Â");
			while (iIndex > -1 && iIndex < sValue.Length - 1)
			{
				if (sValue[iIndex+1] >= 160 && sValue[iIndex+1] < 192)
				{
					sValue = sValue.Replace("Â","");
				}
				if (sValue.IndexOf("Â") == iIndex)
				{
					break;
				}
			
				iIndex = sValue.IndexOf("Â");
			}


		//convert latin-1(code page 28591) to unicode

			iIndex = sValue.IndexOf("Ã");
			while (iIndex > -1 && iIndex < sValue.Length - 1)
			{
				if (sValue[iIndex+1] >= 128 && sValue[iIndex+1] < 192)
				{
					// For example, 'Ã' followed by 169 gives 0xFFE9, which later becomes 233.
					// Writing 233 directly could leave a new 'Ã' for this loop to rewrite again.
					sValue = sValue.Replace("Ã" + sValue[iIndex+1], ""+((char)(0xff40 + sValue[iIndex+1])));
				}
				if (sValue.IndexOf("Ã") == iIndex)
				{
					break;
				}
				iIndex = sValue.IndexOf("Ã");
			}

			iIndex = sValue.IndexOf("Ä");
			while (iIndex > -1 && iIndex < sValue.Length - 1)
			{
				if (sValue[iIndex+1] > 121 && sValue[iIndex+1] < 192)
				{
					// For example, 'Ä' followed by 0x80 gives 256, the inverse of the third encode
					// loop.
					sValue = sValue.Replace("Ä" + sValue[iIndex+1], ""+((char)(128 + sValue[iIndex+1])));
				}
				if (sValue.IndexOf("Ä") == iIndex)
				{
					break;
				}

				iIndex = sValue.IndexOf("Ä");
			}

			iIndex = sValue.IndexOf("Å");
			while (iIndex > -1 && iIndex < sValue.Length - 1)
			{
				if (sValue[iIndex+1] > 121 && sValue[iIndex+1] < 192)
				{
					// For example, 'Å' followed by 0x80 gives 320.
					sValue = sValue.Replace("Å" + sValue[iIndex+1], ""+((char)(192 + sValue[iIndex+1])));
				}
				if (sValue.IndexOf("Å") == iIndex)
				{
					break;
				}
				iIndex = sValue.IndexOf("Å");
			}


			for (char replace = (char)0; replace < 0x40; replace++)
			{
				// Maps the placeholders 0xFFC0..0xFFFF to 192..255, finishing the 'Ã' pairs.
				sValue = sValue.Replace((char)(replace+0xffc0), (char)(replace+192));
			}

			return sValue;
		}

		public char ReadTBLChar(BinaryReader Bin)
		{
			// Each table character is one byte, so the result is 0..255.
			return (char)Bin.ReadByte();
		}

		public MenuItem MenuText
		{
			get
			{
				return PluginMenuItem;
			}
		}

	}

}
