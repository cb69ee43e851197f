namespace QuickSword
{
	partial class Search
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.cmbStart = new System.Windows.Forms.ComboBox();
			this.cmbEnd = new System.Windows.Forms.ComboBox();
			this.lbResults = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tbQuery = new System.Windows.Forms.TextBox();
			this.btnSearch = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lbSearch = new System.Windows.Forms.Label();
			this.cmbQuickPick = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.cmbMax = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// cmbStart
			// 
			this.cmbStart.Location = new System.Drawing.Point(122, 31);
			this.cmbStart.Name = "cmbStart";
			this.cmbStart.Size = new System.Drawing.Size(115, 22);
			this.cmbStart.TabIndex = 0;
			this.cmbStart.SelectedIndexChanged += new System.EventHandler(this.cmbStart_SelectedIndexChanged);
			// 
			// cmbEnd
			// 
			this.cmbEnd.Location = new System.Drawing.Point(122, 59);
			this.cmbEnd.Name = "cmbEnd";
			this.cmbEnd.Size = new System.Drawing.Size(115, 22);
			this.cmbEnd.TabIndex = 1;
			this.cmbEnd.SelectedIndexChanged += new System.EventHandler(this.cmbEnd_SelectedIndexChanged);
			// 
			// lbResults
			// 
			this.lbResults.Location = new System.Drawing.Point(3, 137);
			this.lbResults.Name = "lbResults";
			this.lbResults.Size = new System.Drawing.Size(234, 128);
			this.lbResults.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(53, 35);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 20);
			this.label1.Text = "Start Book:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(51, 62);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 20);
			this.label2.Text = "End Book:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// tbQuery
			// 
			this.tbQuery.Location = new System.Drawing.Point(3, 86);
			this.tbQuery.Name = "tbQuery";
			this.tbQuery.Size = new System.Drawing.Size(158, 21);
			this.tbQuery.TabIndex = 6;
			// 
			// btnSearch
			// 
			this.btnSearch.Location = new System.Drawing.Point(167, 86);
			this.btnSearch.Name = "btnSearch";
			this.btnSearch.Size = new System.Drawing.Size(70, 21);
			this.btnSearch.TabIndex = 7;
			this.btnSearch.Text = "Search";
			this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(167, 111);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(70, 21);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lbSearch
			// 
			this.lbSearch.Location = new System.Drawing.Point(4, 117);
			this.lbSearch.Name = "lbSearch";
			this.lbSearch.Size = new System.Drawing.Size(157, 20);
			// 
			// cmbQuickPick
			// 
			this.cmbQuickPick.Items.Add("Entire Bible");
			this.cmbQuickPick.Items.Add("Old Testament");
			this.cmbQuickPick.Items.Add("New Testament");
			this.cmbQuickPick.Items.Add("Torah");
			this.cmbQuickPick.Items.Add("Gospels");
			this.cmbQuickPick.Items.Add("Epistles");
			this.cmbQuickPick.Location = new System.Drawing.Point(122, 4);
			this.cmbQuickPick.Name = "cmbQuickPick";
			this.cmbQuickPick.Size = new System.Drawing.Size(115, 22);
			this.cmbQuickPick.TabIndex = 12;
			this.cmbQuickPick.SelectedIndexChanged += new System.EventHandler(this.cmbQuickPick_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(49, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(71, 20);
			this.label3.Text = "Quick Picks:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(3, 44);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(39, 20);
			this.label4.Text = "Max:";
			// 
			// cmbMax
			// 
			this.cmbMax.Items.Add("50");
			this.cmbMax.Items.Add("100");
			this.cmbMax.Items.Add("150");
			this.cmbMax.Items.Add("200");
			this.cmbMax.Items.Add("250");
			this.cmbMax.Items.Add("300");
			this.cmbMax.Location = new System.Drawing.Point(3, 59);
			this.cmbMax.Name = "cmbMax";
			this.cmbMax.Size = new System.Drawing.Size(39, 22);
			this.cmbMax.TabIndex = 15;
			// 
			// Search
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cmbMax);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.cmbQuickPick);
			this.Controls.Add(this.lbSearch);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnSearch);
			this.Controls.Add(this.tbQuery);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbResults);
			this.Controls.Add(this.cmbEnd);
			this.Controls.Add(this.cmbStart);
			this.Menu = this.mainMenu1;
			this.Name = "Search";
			this.Text = "Search";
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tbQuery;
		private System.Windows.Forms.Button btnSearch;
		public System.Windows.Forms.ListBox lbResults;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lbSearch;
		private System.Windows.Forms.ComboBox cmbQuickPick;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbMax;
		public System.Windows.Forms.ComboBox cmbStart;
		public System.Windows.Forms.ComboBox cmbEnd;
	}
}
