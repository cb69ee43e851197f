using System;
using System.Windows.Forms;

namespace QuickSword
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Constructing Initials already runs the full dialog sequence.
			Application.Run(new Initials());
		}
	}
}
