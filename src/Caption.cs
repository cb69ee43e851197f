/*
 * A modal window that shows a block of verse text in a scrolling multiline box, with a button that
 * closes it; callers set the reference as its title with SetReference after constructing it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickSword
{
	/// <summary>
	/// Summary description for Caption.
	/// </summary>
	public class Caption : System.Windows.Forms.Form
	{

		#region Controls

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.TextBox tbVerse;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		public Caption(string caption)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			tbVerse.Text = caption;
		}

		public void SetReference(string reference)
		{
			// The title bar shows the reference, for example "John 3:16-18".
			this.Text = reference;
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
			// Designer components are released only on an explicit dispose, not from the
			// finalizer.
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
			this.tbVerse = new System.Windows.Forms.TextBox();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbVerse
			// 
			this.tbVerse.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.tbVerse.Location = new System.Drawing.Point(3, 3);
			this.tbVerse.Multiline = true;
			this.tbVerse.Name = "tbVerse";
			this.tbVerse.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tbVerse.Size = new System.Drawing.Size(234, 216);
			this.tbVerse.TabIndex = 0;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(3, 225);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(234, 40);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// Caption
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.tbVerse);
			this.Menu = this.mainMenu1;
			this.Name = "Caption";
			this.Text = "Caption";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
