using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickSword
{
	/// <summary>
	/// Lists the books whose name, without a leading number, starts with the tapped initial.
	/// </summary>
	public class Books : System.Windows.Forms.Form
	{
		/// <summary>
		/// The chosen book's full name, e.g. "1 John".
		/// </summary>
		public string book;
		public bool exit;
		public bool goback;

		#region Controls

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.ListBox lbBooks;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// The buttons "H  I" and "N O" pass "H" and "N", so those list the I and O books too.
		/// </summary>
		public Books(string init)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Closing the window any other way ends the program, as Close does.
			exit = true;
			goback = false;
			string inits = init.Equals("H") ? "HI" : init.Equals("N") ? "NO" : init;
			foreach (string name in Settings.GetStringArray("booksArray"))
			{
				if (inits.IndexOf(name.TrimStart('1', '2', '3', ' ')[0]) >= 0)
				{
					lbBooks.Items.Add(name);
				}
			}
		}

		private void lbBooks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			book = lbBooks.SelectedItem.ToString();
			exit = false;
			goback = false;
			Close();
		}

		private void btnBack_Click(object sender, System.EventArgs e)
		{
			goback = true;
			exit = false;
			Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			exit = true;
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
			this.lbBooks = new System.Windows.Forms.ListBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbBooks
			// 
			this.lbBooks.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Regular);
			this.lbBooks.Location = new System.Drawing.Point(3, 3);
			this.lbBooks.Name = "lbBooks";
			this.lbBooks.Size = new System.Drawing.Size(234, 216);
			this.lbBooks.TabIndex = 0;
			this.lbBooks.SelectedIndexChanged += new System.EventHandler(this.lbBooks_SelectedIndexChanged);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(3, 225);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(114, 40);
			this.btnBack.TabIndex = 1;
			this.btnBack.Text = "Back";
			this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(123, 225);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(114, 40);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// Books
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lbBooks);
			this.Menu = this.mainMenu1;
			this.Name = "Books";
			this.Text = "Tap Book:";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
