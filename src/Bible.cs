/*
 * Reads the text of a list of Verse entries from one gzip-compressed XML book file and returns it
 * as lines ending in CRLF. Each entry is looked up by its XML id. A "-" entry, which has to be
 * last, is expanded into each following verse of the chapter until an id is missing. The list
 * passed in is rewritten in place: the "-" entry is dropped and the expanded verses are appended,
 * so callers can read the real range and each verse's Text afterwards.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

namespace QuickSword
{
	class Bible
	{
		string biblePath;

		public Bible(string aPath)
		{
			this.biblePath = aPath;
		}

		public string GetVerses(ref ArrayList verses)
		{
			bool useVerseNum = Settings.GetBool("includeVerseNumber");
			return GetVerses(ref verses, useVerseNum);
		}

		public string GetVerses(ref ArrayList verses, bool useVerseNum)
		{
			ArrayList newVerses = new ArrayList();
			if (Settings.config["split"] == null)
			{
				Settings.config["split"] = false;
			}
			if (Settings.config["renumber"] == null)
			{
				Settings.config["renumber"] = false;
			}
			bool inrange = false;

			int indentSize;
			string indent;

			/* determine indenting */
			indentSize =  useVerseNum ? Settings.GetInt("indentSizeVerse") : Settings.GetInt("indentSizeNoVerse");
			indent = "";
			// With verse numbers the indent always follows the number. Without them, the
			// indentSingle or indentMultiple setting decides, so a lone verse can be left
			// unindented. With indentSizeVerse 2, verse 16 is written as "16  " and then its text.
			if (useVerseNum)
			{
				indent = "".PadLeft(indentSize, ' ');
			}
			else
			{
				if (verses.Count == 1)
				{
					indent = Settings.GetBool("indentSingle") ? "".PadLeft(indentSize, ' ') : "";
				}
				else
				{
					indent = Settings.GetBool("indentMultiple") ? "".PadLeft(indentSize, ' ') : "";
				}
			}
			/* end */

			StringBuilder bibleText = new StringBuilder();

			XmlDocument bibleXml = new XmlDocument();
			bibleXml.XmlResolver = null;
			// Only the first entry's file is opened, so every entry must belong to that book.
			string bookFileName = ((Verse)verses[0]).BookFileName;

			using(StreamReader sr = new StreamReader(biblePath + bookFileName))
			using(MemoryStream ms = new MemoryStream())
			{
				GZip.Decompress(sr.BaseStream, ms);
				ms.Position = 0;

				bibleXml.Load(ms);
			}

			XmlNode verseNode;

			// Initialize previous number to the first verse number
			int number = Convert.ToInt16(((Verse)verses[0]).Number);
			
			// Initialize book and chapter, since in a range of verses
			// it won't be included after the first iteration
			string book = ((Verse)verses[0]).Book;
			string chapter = ((Verse)verses[0]).Chapter;
			foreach (Verse thisVerse in verses)
			{
				if (!thisVerse.Number.Equals("-"))
				{
					// Tracks the last numeric verse, which is where a following "-" entry starts
					// counting.
					number = Convert.ToInt16(thisVerse.Number);
				}

				verseNode = bibleXml.SelectSingleNode(@"/div/verse[@id='" + thisVerse.XMLReference + "']");
				if (verseNode != null)
				{
					string prefix = (useVerseNum) ? thisVerse.Number + indent : indent;
                    thisVerse.Text = verseNode.InnerText;
					bibleText.Append(prefix + verseNode.InnerText + "\r\n");
				}
				else
				{
					// For example, entries 16 and "-" give verse 16, then 17, 18 and so on, until
					// no node has the next id.
					if (thisVerse.Number.Equals("-"))
					{
						inrange = true;
						int newIndex = number + 1;
						Verse newVerse = new Verse(book, chapter, newIndex.ToString());
						verseNode = bibleXml.SelectSingleNode(@"/div/verse[@id='" + newVerse.XMLReference + "']");
						while (verseNode != null)
						{
							newVerses.Add(newVerse);
							string prefix = (useVerseNum) ? newVerse.Number + indent : indent;
							newVerse.Text = verseNode.InnerText;
							bibleText.Append(prefix + verseNode.InnerText + "\r\n");
							newIndex++;
							newVerse = new Verse(book, chapter, newIndex.ToString());
							verseNode = bibleXml.SelectSingleNode(@"/div/verse[@id='" + newVerse.XMLReference + "']");
						}
					}
				}
			}
			if (inrange)
			{
				// Drops the "-" entry, which relies on it being the last item in the list.
				verses.RemoveAt(verses.Count - 1);
			}
			//Add the new verses
			verses.AddRange(newVerses);
			
			return bibleText.ToString();
		}
	}
}
