/*
 * Runs a case-insensitive phrase search over a range of books, reading one gzip-compressed XML
 * file per book, and lists each hit as a reference plus a trimmed excerpt. The constructor fills
 * both book combos from the shared settings, and the combo handlers keep the start index no later
 * than the end. btnSearch_Click decompresses each book into memory with GZip.Decompress and scans
 * its verse nodes. Between steps it calls CheckForCancel, which lets a Cancel click be processed
 * and set the shared cancel flag mid-search.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text.RegularExpressions;

namespace QuickSword
{
    public partial class Search : System.Windows.Forms.Form
    {

        #region Private Variables and Properties

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Display names of the books; their order fixes the indexes the quick picks use.
        /// </summary>
        private string[] booksArray;
        /// <summary>
        /// Maps a display name to the short name used both in the book's file name and in each
        /// result's reference.
        /// </summary>
        private System.Collections.Hashtable bookCrossRef;

        /// <summary>
        /// Set by btnCancel_Click and read in CheckForCancel; reset at the start of each search.
        /// </summary>
        private bool cancel;

        #endregion

        #region Construction

        public Search()
        {
            #region Form Designer code
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            #endregion

            #region Page initilization
            // Index 0 is the smallest limit, 50 matches per book.
            this.cmbMax.SelectedIndex = 0;
            // Settings.config must already hold these keys before the form is built.
            this.booksArray = Settings.GetStringArray( "booksArray" );
            this.bookCrossRef = Settings.GetHashtable( "bookCrossRef" );
            foreach( string book in this.booksArray )
            {
                this.cmbStart.Items.Add( book );
                this.cmbEnd.Items.Add( book );
            }
            this.cmbStart.SelectedIndex = 0;
            this.cmbEnd.SelectedIndex = 0;
            // Selecting index 2 runs cmbQuickPick_SelectedIndexChanged, so the form opens on the
            // range 39 to 65; the book list must hold at least 66 entries.
            this.cmbQuickPick.SelectedIndex = 2;
            #endregion
        }

        #endregion

        #region Events

        private void btnSearch_Click(object sender, System.EventArgs e)
        {
            //ready for search
            this.lbResults.Items.Clear();
            // A click on Search while this one runs would otherwise start a second search inside
            // the DoEvents call in CheckForCancel.
            this.btnSearch.Enabled = false;
            this.cancel = false;

            //check the book range
            int startBookIndex = this.cmbStart.SelectedIndex;
            int endBookIndex = this.cmbEnd.SelectedIndex;
            
            //get the paths and xml
            XmlDocument doc = new XmlDocument();
            // Joined directly to the short name, so this path must end with its own separator.
            string biblePath = Settings.GetString("biblePath");

            //used for parts
            Regex verseRegEx = new Regex(@"[^.]+\.([0-9]+)\.([0-9]+)");

            // Target width in characters of each result line, reference and excerpt together.
            int totalLength = 50;

            //search and display the results
            for(int index = startBookIndex; index <= endBookIndex; index++)
            {
                // Both combos hold the same list, so cmbStart's items also name a book whose index
                // was picked in cmbEnd.
                this.lbSearch.Text = "Searching " + this.cmbStart.Items[index] + "...";

                //check for canel
                if( CheckForCancel() == true )
                    break;

                //get the book short name
                string shortName = this.bookCrossRef[this.cmbStart.Items[index].ToString()].ToString();
                
                //load the xml document
                using( StreamReader rdGzXml = new StreamReader( biblePath + shortName + ".xml.gz" ) )
                using( MemoryStream msXml = new MemoryStream() )
                {
                    //decompress into memory
                    GZip.Decompress( rdGzXml.BaseStream, msXml );
                    // Decompressing leaves the position at the end; without rewinding, Load would
                    // read nothing.
                    msXml.Position = 0;
                    //load the doc
                    doc.Load( msXml );
                }

                XmlNodeList nodes = doc.SelectNodes( "//verse" );

                // Declared per book, so an id the regex cannot parse reuses the last chapter and
                // verse found in this book, or empty strings before any.
                string chapter = "";
                string verse = "";
                string verseid = "";

                if( nodes != null )
                {
                    // The limit applies to each book separately, since matchCount starts at zero
                    // for every book.
                    int maxMatches = Convert.ToInt16( this.cmbMax.SelectedItem.ToString() );
                    int matchCount = 0;

                    //now look for the phrase...
                    foreach( XmlNode node in nodes )
                    {
                        //check for canel
                        if( CheckForCancel() == true )
                            break;

                        //get the index of the search phrase
                        int foundAt = node.InnerText.ToUpper().IndexOf( this.tbQuery.Text.ToUpper() );
                        
                        //if the phrase if found
                        if( foundAt > -1 )
                        {
                            // For an id such as X.3.16 the regex captures 3 as the chapter and 16
                            // as the verse.
                            verseid = node.Attributes["id"].Value;
                                        
                            //get the chapter and verse
                            Match m = verseRegEx.Match( verseid );
                            if( m.Success == true )
                            {
                                GroupCollection gc = m.Groups;
                                
                                chapter = gc[1].Value;
                                verse = gc[2].Value;
                            }

                            int queryLen = this.tbQuery.Text.Length;
                            string reference = shortName + " " + chapter + ":" + verse + " ";
                            // With a 10-character reference and a 4-character query, spare is 36
                            // and each side gets 18. A hit 30 characters in keeps 17 before it,
                            // while a hit 5 characters in keeps all 5. The tail is cut the same
                            // way, so the line stays within 50.
                            int spare = totalLength - reference.Length - queryLen;
                        
                            int preRoom = spare / 2;
                            int postRoom = spare / 2;
                            
                            preRoom = ( foundAt > preRoom ) ? preRoom - 1 : foundAt;

                            // Characters after the end of the match, so the excerpt never runs
                            // past the verse text.
                            int charsToEnd = node.InnerText.Length - (foundAt + queryLen);
                            postRoom = ( charsToEnd > postRoom ) ? postRoom - 1 : charsToEnd;

                            this.lbResults.Items.Add( 
                                                    reference + 
                                                    node.InnerText.Substring( foundAt - preRoom, preRoom + queryLen + postRoom ) 
                                                    );
							
                            matchCount++;
                        }
                        // Checked after every verse, so the loop stops as soon as the limit is
                        // reached.
                        if( matchCount >= maxMatches )
                            break;
                    }
                }
            }
            // When cancelled, CheckForCancel has already shown its message, so the final status is
            // left alone.
            if( this.cancel == false  )
            {
                if( this.lbResults.Items.Count == 0 )
                {
                    lbSearch.Text = "Text not found.";
                }
                else
                {
                    lbSearch.Text = "Search complete.";
                }
            }
            // Re-enabled on every path, cancel included.
            this.btnSearch.Enabled = true;

        }

        /// <summary>
        /// Pumps the message queue so a pending Cancel click can run btnCancel_Click and set the
        /// flag before it is read. A break from the verse loop returns to the book loop, whose own
        /// call here then stops it too.
        /// </summary>
        private bool CheckForCancel()
        {
            //check for canel
            System.Windows.Forms.Application.DoEvents();
            if( this.cancel == true )
                lbSearch.Text = "Search cancelled.";

            return this.cancel;
        }
        
        #endregion

        #region Control Events

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.cancel = true;
        }

        private void cmbStart_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // This also triggers cmbEnd's handler, which finds the two equal and changes nothing.
            this.cmbEnd.SelectedIndex = this.cmbStart.SelectedIndex;
        }

        private void cmbEnd_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Pulls the start back so the range is never reversed.
            if( this.cmbStart.SelectedIndex > this.cmbEnd.SelectedIndex )
                this.cmbStart.SelectedIndex = this.cmbEnd.SelectedIndex;
        }

        private void cmbQuickPick_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Start is set before end because setting start copies it into end; the reverse order
            // would leave the end equal to the start. The indexes assume the book list's order.
            switch( this.cmbQuickPick.SelectedItem.ToString() )
            {
                case "Entire Bible" :
                    this.cmbStart.SelectedIndex = 0;
                    this.cmbEnd.SelectedIndex = 65;
                    break;

                case "Old Testament" :
                    this.cmbStart.SelectedIndex = 0;
                    this.cmbEnd.SelectedIndex = 38;
                    break;

                case "New Testament" :
                    this.cmbStart.SelectedIndex = 39;
                    this.cmbEnd.SelectedIndex = 65;
                    break;

                case "Torah" :
                    this.cmbStart.SelectedIndex = 0;
                    this.cmbEnd.SelectedIndex = 4;
                    break;

                case "Gospels" :
                    this.cmbStart.SelectedIndex = 39;
                    this.cmbEnd.SelectedIndex = 42;
                    break;

                case "Epistles" :
                    this.cmbStart.SelectedIndex = 44;
                    this.cmbEnd.SelectedIndex = 64;
                    break;

                default :
                    break;		
            }
        }

        #endregion


    }
}
