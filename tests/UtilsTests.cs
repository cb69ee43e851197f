/*
 * Tests the shared helpers one at a time: reference parsing, regex matching, colors from Settings,
 * joining lists, category and period filters built from an XML document, the GZip round trip and
 * Bible.GetVerses. The constructor runs User.Start first, which fills Settings, since GetColor and
 * GetVerses read it, and points "biblePath" at User.Bible.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Xunit;

namespace QuickSword.Tests
{
	public class UtilsTests
	{
		public UtilsTests()
		{
			User.Start();
		}

		/// <summary>
		/// Ranges are expanded, duplicates dropped and verses sorted by number, so 2 comes before
		/// 16; an open range keeps "-" as a verse after its start, a later "4:2" stays in chapter 3
		/// as verse 2, and a chapter with no verse gives an empty list.
		/// </summary>
		[Theory]
		[InlineData("3:1-3,5", "John.3.1 John.3.2 John.3.3 John.3.5")]
		[InlineData("16:4-", "John.16.4 John.16.-")]
		[InlineData("3:5,1,1-2", "John.3.1 John.3.2 John.3.5")]
		[InlineData("3:16,4:2", "John.3.2 John.3.16")]
		[InlineData("3", "")]
		public void ParseReferenceExpandsSortsAndMarksAnOpenRange(string input, string verses)
		{
			ArrayList parsed = Utils.ParseReference(input, "John");
			Assert.Equal(verses, string.Join(" ", parsed.Cast<Verse>().Select(verse => verse.XMLReference)));
		}

		[Fact]
		public void ParseReferenceThrowsOnATokenThatIsNotANumber()
		{
			// A verse token that is not a number fails while being parsed rather than giving an
			// empty list.
			Assert.Throws<FormatException>(() => Utils.ParseReference("3:x", "John"));
		}

		[Fact]
		public void RegexMatchGivesTheMatchAndItsGroups()
		{
			// Item 0 is the whole match and the groups follow in order; no match gives an empty
			// list.
			Assert.Equal(new object[] { "1Cor 13:4", "1Cor", "13:4" },
				Utils.RegexMatch("1Cor 13:4 text", @"(^[0-9 ]*[a-zA-Z]+) +([0-9]+:[0-9]+)").ToArray());
			Assert.Empty(Utils.RegexMatch("text", "([0-9]+):"));
		}

		[Fact]
		public void GetColorReadsSettingsOnlyWhenColorsAreOn()
		{
			// With colors off, fixed defaults apply: backColor gives white and noColor gives
			// Color.Empty; with colors on, controlColor reads the ARGB value stored under
			// buttonColor.
			Settings.config["useColors"] = false;
			Assert.Equal(Color.White, Utils.GetColor("backColor"));
			Assert.Equal(Color.Empty, Utils.GetColor("noColor"));
			Settings.config["useColors"] = true;
			Settings.config["buttonColor"] = Color.Red.ToArgb();
			Assert.Equal(Color.Red.ToArgb(), Utils.GetColor("controlColor").ToArgb());
		}

		[Fact]
		public void Array2StringPutsTheDelimiterOnlyBetweenItems()
		{
			ArrayList items = new ArrayList { "a", "b" };
			// With true, each item is wrapped in single quotes; the two-argument call joins the
			// items with no delimiter.
			Assert.Equal("'a', 'b'", Utils.Array2String(items, true, ", "));
			Assert.Equal("ab", Utils.Array2String(items, false));
		}

		[Fact]
		public void CategoriesComeFromTheDocumentWithTheirDefault()
		{
			XmlDocument versesDoc = new XmlDocument();
			versesDoc.LoadXml("<Categories><Category name='Love' future='False' default='False'/>" +
				"<Category name='Faith' future='False' default='True'/><Category name='Hope' future='True' default='False'/></Categories>");
			int defaultNode = -1;
			// BuildCategoryList puts All first, leaves out Hope, which is marked future, and sets
			// defaultNode to Faith's index, 2, counted after All and Love; GetCategoryList returns
			// only the future ones.
			Assert.Equal(new object[] { "All", "Love", "Faith" }, Utils.BuildCategoryList(versesDoc, true, ref defaultNode).ToArray());
			Assert.Equal(2, defaultNode);
			Assert.Equal(new object[] { "Hope" }, Utils.GetCategoryList(versesDoc, true).ToArray());

			ComboBox cmbCategory = new ComboBox();
			// InitCmbCategory selects the default category, so the filter names Faith; selecting
			// index 0, All, gives an empty filter.
			Utils.InitCmbCategory(versesDoc, ref cmbCategory, true);
			Assert.Equal(" and @category='Faith'", Utils.BuildCategoryString(versesDoc, ref cmbCategory));
			cmbCategory.SelectedIndex = 0;
			Assert.Equal("", Utils.BuildCategoryString(versesDoc, ref cmbCategory));

			ListBox lbCategory = new ListBox();
			// The list box gets the same categories as the combo box but no All entry.
			Utils.InitLbCategory(versesDoc, ref lbCategory);
			Assert.Equal(new object[] { "Love", "Faith" }, lbCategory.Items.Cast<object>());

			ComboBox cmbPeriod = new ComboBox();
			cmbPeriod.Items.AddRange(new object[] { "All", "0", "1", "2" });
			// Index 3 holds the item "2", which the period filter quotes; All gives an empty
			// filter.
			cmbPeriod.SelectedIndex = 3;
			Assert.Equal(" and @period='2'", Utils.BuildPeriodString(ref cmbPeriod));
			cmbPeriod.SelectedIndex = 0;
			Assert.Equal("", Utils.BuildPeriodString(ref cmbPeriod));
		}

		[Fact]
		public void GZipRestoresACompressedFile()
		{
			string folder = Path.Combine(Path.GetTempPath(), "quicksword-gzip");
			Directory.CreateDirectory(folder);
			File.WriteAllText(Path.Combine(folder, "a.txt"), "<div>a verse</div>");
			GZip.Compress(folder, "a.txt");
			// Deleting the original shows that Decompress writes a.txt again from the a.txt.gz
			// that Compress made.
			File.Delete(Path.Combine(folder, "a.txt"));
			GZip.Decompress(folder, "a.txt.gz");
			Assert.Equal("<div>a verse</div>", File.ReadAllText(Path.Combine(folder, "a.txt")));
		}

		[Fact]
		public void GetVersesIndentsByTheCountOfVersesAndSkipsAMissingOne()
		{
			// indentSingle off and indentMultiple on: a single verse is not indented, while a
			// request for two verses indents by two spaces even though 3:99 is not in the file and
			// gives no line.
			Settings.config["indentSingle"] = false;
			Settings.config["indentMultiple"] = true;
			Bible bible = new Bible(User.Bible);
			ArrayList one = new ArrayList { new Verse("John", "3", "17") };
			Assert.Equal("He came to mend what was broken, not to judge the town.\r\n", bible.GetVerses(ref one, false));
			ArrayList two = new ArrayList { new Verse("John", "3", "17"), new Verse("John", "3", "99") };
			Assert.Equal("  He came to mend what was broken, not to judge the town.\r\n", bible.GetVerses(ref two, false));
		}
	}
}
