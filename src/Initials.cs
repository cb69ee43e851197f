/*
 * Runs the whole navigation flow from its constructor. It first fills the shared Settings.config
 * table with paths, display defaults and book-name arrays. It then shows itself modally so the
 * user can pick a book initial, then a Books dialog for that initial, then a Reference dialog for
 * the chosen book. The exit and goback flags decide whether to step back or quit. View formats the
 * verses for a book and reference and shows them in a Caption window.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace QuickSword
{
	/// <summary>
	/// Summary description for Initials.
	/// </summary>
	public class Initials : Form
	{
		/// <summary>
		/// The initial from the last button tap, which is passed to the Books dialog.
		/// </summary>
		public string init;
		/// <summary>
		/// Set to true before each showing, so closing the form without tapping an initial counts
		/// as quitting.
		/// </summary>
		public bool exit;
		public Search search;

		private string[] booksArray;
		private string[] abbrevsArray;
		private Hashtable bookCrossRef;

		#region Controls

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnA;
		private System.Windows.Forms.Button btnC;
		private System.Windows.Forms.Button btnD;
		private System.Windows.Forms.Button btnE;
		private System.Windows.Forms.Button btnK;
		private System.Windows.Forms.Button btnJ;
		private System.Windows.Forms.Button btnHI;
		private System.Windows.Forms.Button btnG;
		private System.Windows.Forms.Button btnP;
		private System.Windows.Forms.Button btnNO;
		private System.Windows.Forms.Button btnM;
		private System.Windows.Forms.Button btnL;
		private System.Windows.Forms.Button btnZ;
		private System.Windows.Forms.Button btnT;
		private System.Windows.Forms.Button btnS;
		private System.Windows.Forms.Button btnR;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.MenuItem miSearch;
		private System.Windows.Forms.MenuItem menuItem3;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		public Initials()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// InitArrays and InitSettings both write into this new table, so it has to exist
			// before either of them runs.
			Settings.config = new Hashtable();
			InitArrays();
			if (!InitSettings())
			{
				Application.Exit();
				return;
			}

			Settings.config["exit"] = false;
			DisplayInits();
			if (exit)
			{
				Application.Exit();
				return;
			}
			
			Books books = new Books(init);
			books.ShowDialog();

			Reference reference = new Reference(books.book);

			// Repeats while the Reference dialog asks to go back and Books was not quit. The inner
			// loop returns to the initials screen while Books asks to go back.
			while (reference.goBack && !books.exit)
			{
				while (books.goback)
				{
					books.Dispose();
					DisplayInits();
					if (exit)
					{
						Application.Exit();
						return;
					}
					books = new Books(init);
					// Each new Books dialog starts as "quit" and not "go back", so closing it
					// without choosing ends the flow.
					books.goback = false;
					books.exit = true;
					books.ShowDialog();
				}

				if (!books.exit)
				{
					// If Reference then asks to go back, this flag sends the inner loop back to
					// the initials screen rather than to the same book list.
					books.goback = true;
					reference.goBack = false;
					reference.tbVerse.Text = "";
					reference.SetBook(books.book);
					reference.ShowDialog();
				}
			}

			reference.Dispose();
			books.Dispose();
			Application.Exit();
		}

		/// <summary>
		/// Display Initials Dialog
		/// </summary>
		private void DisplayInits()
		{
			exit = true;
			ShowDialog();
		}

		private void Initial_Click(object sender, System.EventArgs e)
		{
			init = ((Button)sender).Text;
			exit = false;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			exit = true;
			Close();
		}
		/// <summary>
		/// The button reads "H  I", which Initial_Click would pass on as it is, so this handler
		/// maps it to the single initial "H". btnNO does the same with "N".
		/// </summary>
		private void btnHI_Click(object sender, System.EventArgs e)
		{
			init = "H";
			exit = false;
			Close();
		}

		private void btnNO_Click(object sender, System.EventArgs e)
		{
			init = "N";
			exit = false;
			Close();
		}

		private void miAbout_Click(object sender, System.EventArgs e)
		{
			QuickSword.About about = new QuickSword.About();
			about.ShowDialog();
			about.Dispose();
		}

		private bool InitSettings()
		{
			// Checks the fixed install folder first, then the same folder on the storage card. The
			// bible subfolder has to exist in one of them.
			string configPath = "\\Program Files\\SharpSword\\";
			if (!System.IO.Directory.Exists(configPath + "bible\\"))
			{
				configPath = "\\Storage Card" + configPath;
				if (!System.IO.Directory.Exists(configPath + "bible\\"))
				{
					MessageBox.Show("This program requires SharpSword to be installed in either " +
						"\\Program Files\\SharpSword or in \\Storage Card\\Program Files\\SharpSword. " +
						"Please install SharpSword before running this program. " +
						"Thanks!");
					return false;
				}
			}

			Settings.config["configFilename"] = "SharpSwordConfig.xml";
			Settings.config["configPath"] = configPath;
			Settings.config["configFilePath"] = configPath + "SharpSwordConfig.xml";
			Settings.config["biblePath"] = configPath + "bible\\";
			Settings.config["indentSizeVerse"] = 2;
			Settings.config["indentSizeNoVerse"] = 2;
			Settings.config["includeVerseNumber"] = true;
			Settings.config["indentSingle"] = true;
			Settings.config["indentMultiple"] = true;
			return true;
		}

		private void InitArrays()
		{
			// The names and the abbreviations are parallel lists: entry i of one maps to entry i
			// of the other, so both need the same count and order. For example, "Genesis" maps to
			// "Gen". Hashtable.Add throws on a repeated name.
			string bookList = "Genesis|Exodus|Leviticus|Numbers|Deuteronomy|Joshua|Judges|Ruth|1 Samuel|2 Samuel|1 Kings|2 Kings|1 Chronicles|2 Chronicles|Ezra|Nehemiah|Esther|Job|Psalms|Proverbs|Ecclesiastes|Song of Solomon|Isaiah|Jeremiah|Lamentations|Ezekiel|Daniel|Hosea|Joel|Amos|Obadiah|Jonah|Micah|Nahum|Habakkuk|Zephaniah|Haggai|Zechariah|Malachi|Matthew|Mark|Luke|John|Acts|Romans|1 Corinthians|2 Corinthians|Galatians|Ephesians|Philippians|Colossians|1 Thessalonians|2 Thessalonians|1 Timothy|2 Timothy|Titus|Philemon|Hebrews|James|1 Peter|2 Peter|1 John|2 John|3 John|Jude|Revelation";
			string bookAbbrevs = "Gen|Exod|Lev|Num|Deut|Josh|Judg|Ruth|1Sam|2Sam|1Kgs|2Kgs|1Chr|2Chr|Ezra|Neh|Esth|Job|Ps|Prov|Eccl|Song|Isa|Jer|Lam|Ezek|Dan|Hos|Joel|Amos|Obad|Jonah|Mic|Nah|Hab|Zeph|Hag|Zech|Mal|Matt|Mark|Luke|John|Acts|Rom|1Cor|2Cor|Gal|Eph|Phil|Col|1Thess|2Thess|1Tim|2Tim|Titus|Phlm|Heb|Jas|1Pet|2Pet|1John|2John|3John|Jude|Rev";
			
			 bookCrossRef = new Hashtable();

			booksArray = bookList.Split('|');
			abbrevsArray = bookAbbrevs.Split('|');
			for (int i = 0; i < booksArray.Length; i++)
			{
				bookCrossRef.Add(booksArray[i], abbrevsArray[i]);
			}

			Settings.config["abbrevsArray"] = abbrevsArray;
			Settings.config["booksArray"] = booksArray;
			Settings.config["bookCrossRef"] = bookCrossRef;
		}

		private void miSearch_Click(object sender, System.EventArgs e)
		{
			string reference = "";
			// Reuses the Search form stored in Settings.config, so earlier results are still there
			// when it reopens.
			if (Settings.config["search"] != null)
			{
				search = (Search)Settings.config["search"];
			}
			else
			{
				search = new Search();
			}
			search.ShowDialog();
			string result;
			string book = "";

			if (search.lbResults.Items.Count > 0 && search.lbResults.SelectedIndex >= 0)
			{
				result = search.lbResults.SelectedItem.ToString();
				// Splits a result such as "1Cor 13:4 ..." into the abbreviation "1Cor" (item 1)
				// and "13:4" (item 2).
				ArrayList items = Utils.RegexMatch(result, @"(^[0-9 ]*[a-zA-Z]+) +([0-9]+:[0-9]+)");
				book = items[1].ToString();
				// The reference is kept only when the book is a known abbreviation. Otherwise it
				// stays empty, and View shows the chapter-and-verse prompt.
				for (int i=0; i < abbrevsArray.Length; i++)
				{
					if (items[1].ToString().Equals(abbrevsArray[i]))
					{
						reference = items[2].ToString();
						break;
					}
				}
				View(book, reference);
			}
			Settings.config["search"] = search;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.miSearch = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.btnA = new System.Windows.Forms.Button();
			this.btnC = new System.Windows.Forms.Button();
			this.btnD = new System.Windows.Forms.Button();
			this.btnE = new System.Windows.Forms.Button();
			this.btnK = new System.Windows.Forms.Button();
			this.btnJ = new System.Windows.Forms.Button();
			this.btnHI = new System.Windows.Forms.Button();
			this.btnG = new System.Windows.Forms.Button();
			this.btnP = new System.Windows.Forms.Button();
			this.btnNO = new System.Windows.Forms.Button();
			this.btnM = new System.Windows.Forms.Button();
			this.btnL = new System.Windows.Forms.Button();
			this.btnZ = new System.Windows.Forms.Button();
			this.btnT = new System.Windows.Forms.Button();
			this.btnS = new System.Windows.Forms.Button();
			this.btnR = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem2
			// 
			this.menuItem2.MenuItems.Add(this.miSearch);
			this.menuItem2.MenuItems.Add(this.menuItem3);
			this.menuItem2.MenuItems.Add(this.miAbout);
			this.menuItem2.Text = "Menu";
			// 
			// miSearch
			// 
			this.miSearch.Text = "Search...";
			this.miSearch.Click += new System.EventHandler(this.miSearch_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "-";
			// 
			// miAbout
			// 
			this.miAbout.Text = "About...";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// btnA
			// 
			this.btnA.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnA.Location = new System.Drawing.Point(3, 3);
			this.btnA.Name = "btnA";
			this.btnA.Size = new System.Drawing.Size(54, 54);
			this.btnA.TabIndex = 0;
			this.btnA.Text = "A";
			this.btnA.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnC
			// 
			this.btnC.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnC.Location = new System.Drawing.Point(63, 3);
			this.btnC.Name = "btnC";
			this.btnC.Size = new System.Drawing.Size(54, 54);
			this.btnC.TabIndex = 1;
			this.btnC.Text = "C";
			this.btnC.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnD
			// 
			this.btnD.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnD.Location = new System.Drawing.Point(123, 3);
			this.btnD.Name = "btnD";
			this.btnD.Size = new System.Drawing.Size(54, 54);
			this.btnD.TabIndex = 2;
			this.btnD.Text = "D";
			this.btnD.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnE
			// 
			this.btnE.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnE.Location = new System.Drawing.Point(183, 3);
			this.btnE.Name = "btnE";
			this.btnE.Size = new System.Drawing.Size(54, 54);
			this.btnE.TabIndex = 3;
			this.btnE.Text = "E";
			this.btnE.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnK
			// 
			this.btnK.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnK.Location = new System.Drawing.Point(183, 63);
			this.btnK.Name = "btnK";
			this.btnK.Size = new System.Drawing.Size(54, 54);
			this.btnK.TabIndex = 7;
			this.btnK.Text = "K";
			this.btnK.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnJ
			// 
			this.btnJ.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnJ.Location = new System.Drawing.Point(123, 63);
			this.btnJ.Name = "btnJ";
			this.btnJ.Size = new System.Drawing.Size(54, 54);
			this.btnJ.TabIndex = 6;
			this.btnJ.Text = "J";
			this.btnJ.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnHI
			// 
			this.btnHI.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnHI.Location = new System.Drawing.Point(63, 63);
			this.btnHI.Name = "btnHI";
			this.btnHI.Size = new System.Drawing.Size(54, 54);
			this.btnHI.TabIndex = 5;
			this.btnHI.Text = "H  I";
			this.btnHI.Click += new System.EventHandler(this.btnHI_Click);
			// 
			// btnG
			// 
			this.btnG.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnG.Location = new System.Drawing.Point(3, 63);
			this.btnG.Name = "btnG";
			this.btnG.Size = new System.Drawing.Size(54, 54);
			this.btnG.TabIndex = 4;
			this.btnG.Text = "G";
			this.btnG.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnP
			// 
			this.btnP.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnP.Location = new System.Drawing.Point(183, 123);
			this.btnP.Name = "btnP";
			this.btnP.Size = new System.Drawing.Size(54, 54);
			this.btnP.TabIndex = 11;
			this.btnP.Text = "P";
			this.btnP.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnNO
			// 
			this.btnNO.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnNO.Location = new System.Drawing.Point(123, 123);
			this.btnNO.Name = "btnNO";
			this.btnNO.Size = new System.Drawing.Size(54, 54);
			this.btnNO.TabIndex = 10;
			this.btnNO.Text = "N O";
			this.btnNO.Click += new System.EventHandler(this.btnNO_Click);
			// 
			// btnM
			// 
			this.btnM.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnM.Location = new System.Drawing.Point(63, 123);
			this.btnM.Name = "btnM";
			this.btnM.Size = new System.Drawing.Size(54, 54);
			this.btnM.TabIndex = 9;
			this.btnM.Text = "M";
			this.btnM.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnL
			// 
			this.btnL.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnL.Location = new System.Drawing.Point(3, 123);
			this.btnL.Name = "btnL";
			this.btnL.Size = new System.Drawing.Size(54, 54);
			this.btnL.TabIndex = 8;
			this.btnL.Text = "L";
			this.btnL.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnZ
			// 
			this.btnZ.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnZ.Location = new System.Drawing.Point(183, 183);
			this.btnZ.Name = "btnZ";
			this.btnZ.Size = new System.Drawing.Size(54, 54);
			this.btnZ.TabIndex = 15;
			this.btnZ.Text = "Z";
			this.btnZ.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnT
			// 
			this.btnT.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnT.Location = new System.Drawing.Point(123, 183);
			this.btnT.Name = "btnT";
			this.btnT.Size = new System.Drawing.Size(54, 54);
			this.btnT.TabIndex = 14;
			this.btnT.Text = "T";
			this.btnT.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnS
			// 
			this.btnS.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnS.Location = new System.Drawing.Point(63, 183);
			this.btnS.Name = "btnS";
			this.btnS.Size = new System.Drawing.Size(54, 54);
			this.btnS.TabIndex = 13;
			this.btnS.Text = "S";
			this.btnS.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnR
			// 
			this.btnR.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.btnR.Location = new System.Drawing.Point(3, 183);
			this.btnR.Name = "btnR";
			this.btnR.Size = new System.Drawing.Size(54, 54);
			this.btnR.TabIndex = 12;
			this.btnR.Text = "R";
			this.btnR.Click += new System.EventHandler(this.Initial_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnCancel.Location = new System.Drawing.Point(3, 243);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(234, 21);
			this.btnCancel.TabIndex = 16;
			this.btnCancel.Text = "Close";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// Initials
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnZ);
			this.Controls.Add(this.btnT);
			this.Controls.Add(this.btnS);
			this.Controls.Add(this.btnR);
			this.Controls.Add(this.btnP);
			this.Controls.Add(this.btnNO);
			this.Controls.Add(this.btnM);
			this.Controls.Add(this.btnL);
			this.Controls.Add(this.btnK);
			this.Controls.Add(this.btnJ);
			this.Controls.Add(this.btnHI);
			this.Controls.Add(this.btnG);
			this.Controls.Add(this.btnE);
			this.Controls.Add(this.btnD);
			this.Controls.Add(this.btnC);
			this.Controls.Add(this.btnA);
			this.Menu = this.mainMenu1;
			this.Name = "Initials";
			this.Text = "Tap Book Inital:";
			this.ResumeLayout(false);

		}
		#endregion

		internal static void View(string book, string reference)
		{
			// These writes change the shared settings, so they stay in effect for later lookups as
			// well.
			Settings.config["split"] = false;
			QuickSword.Bible bible = new Bible(Settings.GetString("biblePath"));
			ArrayList theVerses = Utils.ParseReference(reference, book);
			// GetVerses reads the file of the first verse, so it needs at least one.
			if (theVerses.Count == 0)
			{
				Utils.DisplayError("Please enter a chapter and verse, such as 3:16.");
				return;
			}
			Settings.config["includeVerseNumber"] = true;
			Settings.config["indentSingle"] = false;
			Settings.config["indentMultiple"] = true;
			string biblestr = bible.GetVerses(ref theVerses);
			if (biblestr.Equals(""))
			{
				return;
			}
			// For an open range, the title gets the last verse found: "3:16-" becomes "3:16-36" if
			// verse 36 was the last one read.
			if (reference.LastIndexOf("-") == reference.Length - 1)
			{
				reference += ((Verse)theVerses[theVerses.Count-1]).Number;
			}
			Caption popup = new Caption(biblestr);
			popup.SetReference(book + " " + reference);
			popup.ShowDialog();
			popup.Dispose();
		}
	}
}
