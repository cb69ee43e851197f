/*
 * Drives the program's dialogs through User.Run, which waits until each named form is the last
 * visible one and then acts on it, so every step list must follow the exact order in which the
 * forms open. The constructor runs User.Start before each test, so Settings is filled and
 * "biblePath" points at User.Bible. The tests check the popup's title and verse text, how Books
 * filters by initial, and that closing Books ends the program.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuickSword.Tests
{
	public class LookUpTests
	{
		public LookUpTests()
		{
			User.Start();
		}

		/// <summary>
		/// About from the menu; initial, book, reference, popup; Back to the initials; Close ends.
		/// </summary>
		[Fact]
		public void LooksUpVersesByInitial()
		{
			string popup = null;
			string verses = null;
			string isaiah = null;
			bool ended = false;
			// ended turns true only once Initials returns, which the last step's Close on
			// Reference brings about; Back on Reference and on Books each lead to Initials again.
			User.Run(() => { new Initials().Dispose(); ended = true; },
				("Initials", f => { Settings.config["biblePath"] = User.Bible; User.Menu(f, "About..."); }),
				("About", f => User.Click(f, "btnClose")),
				("Initials", f => User.Click(f, "btnJ")),
				("Books", f => User.Pick(f, "lbBooks", "John")),
				("Reference", f => { User.Type(f, "tbVerse", "3:16-18"); User.Click(f, "btnView"); }),
				("Caption", f => { popup = f.Text; verses = f.Controls["tbVerse"].Text; User.Click(f, "btnClose"); }),
				("Reference", f => User.Click(f, "btnBack")),
				("Initials", f => User.Click(f, "btnJ")),
				("Books", f => User.Click(f, "btnBack")),
				("Initials", f => User.Click(f, "btnHI")),
				("Books", f => User.Pick(f, "lbBooks", "Isaiah")),
				("Reference", f => { isaiah = f.Text + "|" + f.Controls["tbVerse"].Text; User.Click(f, "btnClose"); }));
			Assert.True(ended);
			Assert.Equal("John 3:16-18", popup);
			// The popup's text has one line per verse: its number, two spaces, its text, then
			// CRLF.
			Assert.Equal("16  The teacher spoke of love that gives and of light that stays.\r\n" +
				"17  He came to mend what was broken, not to judge the town.\r\n" +
				"18  Whoever trusts the word is not left outside in the night.\r\n", verses);
			// Isaiah comes under the "H  I" button, and its Reference opens with an empty entry,
			// so the reference typed for John does not carry over.
			Assert.Equal("Isaiah|", isaiah);
		}

		[Fact]
		public void ReferenceRunsAnOpenRangeToTheChaptersEndAndRefusesAnEntryWithoutVerse()
		{
			string popup = null;
			Reference reference = new Reference("John");
			// "3:16-" runs to the chapter's last verse, here 21; a bare "3" names no verse, so
			// View shows a MessageBoxForm instead of a popup and Reference stays open.
			User.Run(() => reference.ShowDialog(),
				("Reference", f => { User.Type(f, "tbVerse", "3:16-"); User.Click(f, "btnView"); }),
				("Caption", f => { popup = f.Text; f.Close(); }),
				("Reference", f => { User.Type(f, "tbVerse", "3"); User.Click(f, "btnView"); }),
				("MessageBoxForm", f => f.Close()),
				("Reference", f => User.Click(f, "btnClose")));
			reference.Dispose();
			Assert.Equal("John 3:16-21", popup);
		}

		[Fact]
		public void BooksListsTheBooksOfAnInitialWithoutTheirNumber()
		{
			Assert.Equal(new[] { "Isaiah", "Hosea", "Habakkuk", "Haggai", "Hebrews" }, Listed("H"));
			Assert.Equal(new[] { "Numbers", "Nehemiah", "Obadiah", "Nahum" }, Listed("N"));
			Assert.Equal(new[] { "1 Kings", "2 Kings" }, Listed("K"));
		}

		private static string[] Listed(string init)
		{
			using (Books books = new Books(init))
			{
				return ((ListBox)books.Controls["lbBooks"]).Items.Cast<string>().ToArray();
			}
		}

		/// <summary>
		/// Books' Close, or its window closed any other way, ends the program.
		/// </summary>
		[Theory]
		[InlineData(true)]
		[InlineData(false)]
		public void ClosingBooksEndsTheProgram(bool closeButton)
		{
			bool ended = false;
			// Without closeButton the window is closed directly, which keeps exit at the true
			// value the Books constructor set.
			User.Run(() => { new Initials().Dispose(); ended = true; },
				("Initials", f => User.Click(f, "btnK")),
				("Books", f => { if (closeButton) User.Click(f, "btnClose"); else f.Close(); }));
			Assert.True(ended);
		}
	}
}
