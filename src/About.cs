using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuickSword
{
	/// <summary>
	/// Shows the program's name.
	/// </summary>
	public class About : System.Windows.Forms.Form
	{

		#region Controls

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lbName;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		public About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			this.lbName = new System.Windows.Forms.Label();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbName
			// 
			this.lbName.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
			this.lbName.Location = new System.Drawing.Point(3, 80);
			this.lbName.Name = "lbName";
			this.lbName.Size = new System.Drawing.Size(234, 40);
			this.lbName.Text = "QuickSword";
			this.lbName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(3, 225);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(234, 40);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// About
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.lbName);
			this.Menu = this.mainMenu1;
			this.Name = "About";
			this.Text = "About";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
