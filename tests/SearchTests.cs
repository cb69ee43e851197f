/*
 * Exercises Search both through the Initials menu and as a form shown directly. Rows types a
 * phrase, clicks Search and reads lbResults right away, so these tests expect the click to return
 * only after the search is done. Each row is the verse reference followed by a piece of the
 * verse's text near the match.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuickSword.Tests
{
	public class SearchTests
	{
		public SearchTests()
		{
			User.Start();
		}

		/// <summary>
		/// Menu, Search..., a phrase; closing the form with a row selected opens that verse; the rows
		/// are kept for the next opening.
		/// </summary>
		[Fact]
		public void SearchesAndOpensTheSelectedRow()
		{
			string[] rows = null;
			string popup = null;
			int kept = 0;
			// Closing Search with row 2 selected opens a Caption for John 3:19; the second opening
			// shows the kept rows and is again followed by a Caption, and Cancel on Initials ends
			// the run.
			User.Run(() => new Initials().Dispose(),
				("Initials", f => { Settings.config["biblePath"] = User.Bible; User.Menu(f, "Search..."); }),
				("Search", f => { rows = Rows((Search)f, "light"); ((Search)f).lbResults.SelectedIndex = 2; f.Close(); }),
				("Caption", f => { popup = f.Text; f.Close(); }),
				("Initials", f => User.Menu(f, "Search...")),
				("Search", f => { kept = ((Search)f).lbResults.Items.Count; f.Close(); }),
				("Caption", f => f.Close()),
				("Initials", f => User.Click(f, "btnCancel")));
			Assert.Equal(new[] { "Mark 1:1 he table and its light filled the house.",
				"John 3:16 at gives and of light that stays.",
				"John 3:19 The light came in, yet so",
				"John 3:21  to the morning light." }, rows.Take(4));
			// The phrase "light" matches 9 verses in all, of which only the first 4 are compared.
			Assert.Equal(9, rows.Length);
			Assert.Equal("John 3:19", popup);
			Assert.Equal(rows.Length, kept);
		}

		[Fact]
		public void SearchKeepsToItsRangeAndMaxAndSaysWhenNothingIsFound()
		{
			using (Search search = new Search())
			{
				search.Show();
				ComboBox quickPick = (ComboBox)search.Controls["cmbQuickPick"];
				quickPick.SelectedItem = "Old Testament";
				string[] rows = Rows(search, "word");
				// Rows follow book order within the range, Lev first and Dan at index 52.
				Assert.Equal(50, rows.Count(row => row.StartsWith("Ps 119:")));
				Assert.Equal("Lev 1:1 Keep the word in your heart and", rows[0]);
				Assert.Equal("Dan 1:1 Keep the word in your heart and", rows[52]);

				// With Psalms as start, the end follows to Psalms, checked below, so this search
				// covers Psalms alone and gives 52 rows under a max of 100.
				search.cmbStart.SelectedItem = "Psalms";
				((ComboBox)search.Controls["cmbMax"]).SelectedItem = "100";
				Assert.Equal(52, Rows(search, "word").Length);
				Assert.Equal("Psalms", search.cmbEnd.SelectedItem);

				// A quick pick resets the start book, and a phrase with no match leaves the list
				// empty and sets the status label.
				quickPick.SelectedItem = "Gospels";
				Assert.Empty(Rows(search, "patient"));
				Assert.Equal("Matthew", search.cmbStart.SelectedItem);
				Assert.Equal("Text not found.", search.Controls["lbSearch"].Text);
			}
		}

		[Fact]
		public void CancelStopsARunningSearch()
		{
			using (Search search = new Search())
			{
				search.Show();
				// The queued Cancel click runs while the search is still handling messages, so the
				// search ends with no rows.
				search.BeginInvoke(new Action(() => User.Click(search, "btnCancel")));
				Assert.Empty(Rows(search, "e"));
				Assert.Equal("Search cancelled.", search.Controls["lbSearch"].Text);
				// A second click on Search while the search runs adds no rows.
				search.BeginInvoke(new Action(() => User.Click(search, "btnSearch")));
				// The second click lands during the running search and leaves the count at 9, the
				// same as a single search for "light".
				Assert.Equal(9, Rows(search, "light").Length);
			}
		}

		/// <summary>
		/// The returned array is a copy, so later searches do not change it.
		/// </summary>
		private static string[] Rows(Search search, string phrase)
		{
			User.Type(search, "tbQuery", phrase);
			User.Click(search, "btnSearch");
			return search.lbResults.Items.Cast<string>().ToArray();
		}
	}
}
