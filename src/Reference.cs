using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickSword
{
	/// <summary>
	/// Takes a reference such as "3:16", "3:16-18,20" or "3:16-" in the chosen book and shows
	/// its verses in the popup.
	/// </summary>
	public class Reference : System.Windows.Forms.Form
	{
		/// <summary>
		/// True once Back is tapped, so Initials shows the initials again.
		/// </summary>
		public bool goBack;

		/// <summary>
		/// The book's full name, e.g. "1 John".
		/// </summary>
		private string book;

		#region Controls

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lbVerse;
		public System.Windows.Forms.TextBox tbVerse;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		public Reference(string book)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Initials enters its loop only while this is true.
			goBack = true;
			SetBook(book);
		}

		/// <summary>
		/// The book becomes the window title.
		/// </summary>
		public void SetBook(string book)
		{
			this.book = book;
			this.Text = book;
		}

		/// <summary>
		/// Bible files and verse ids go by the book's short name, e.g. "1 John" gives "1John".
		/// </summary>
		private void btnView_Click(object sender, System.EventArgs e)
		{
			string shortName = Settings.GetHashtable("bookCrossRef")[book].ToString();
			Initials.View(shortName, tbVerse.Text);
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			goBack = true;
			Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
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
			this.lbVerse = new System.Windows.Forms.Label();
			this.tbVerse = new System.Windows.Forms.TextBox();
			this.btnView = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbVerse
			// 
			this.lbVerse.Location = new System.Drawing.Point(3, 8);
			this.lbVerse.Name = "lbVerse";
			this.lbVerse.Size = new System.Drawing.Size(234, 20);
			this.lbVerse.Text = "Chapter:Verse, e.g. 3:16-18,20";
			// 
			// tbVerse
			// 
			this.tbVerse.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Regular);
			this.tbVerse.Location = new System.Drawing.Point(3, 31);
			this.tbVerse.Name = "tbVerse";
			this.tbVerse.Size = new System.Drawing.Size(234, 31);
			this.tbVerse.TabIndex = 0;
			// 
			// btnView
			// 
			this.btnView.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.btnView.Location = new System.Drawing.Point(3, 68);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(234, 40);
			this.btnView.TabIndex = 1;
			this.btnView.Text = "View";
			this.btnView.Click += new System.EventHandler(this.btnView_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(3, 225);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(114, 40);
			this.btnBack.TabIndex = 2;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(123, 225);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(114, 40);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// Reference
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.tbVerse);
			this.Controls.Add(this.lbVerse);
			this.Menu = this.mainMenu1;
			this.Name = "Reference";
			this.Text = "Reference";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
