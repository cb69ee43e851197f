using System;

namespace QuickSword
{
	/// <summary>
	/// One verse of a book, by its short name, chapter and number, e.g. "John", "3", "16".
	/// The number may also be "-", an open range to the end of the chapter.
	/// </summary>
	public class Verse
	{
		private string book;
		private string chapter;
		private string number;
		private string text;

		public Verse(string book, string chapter, string number)
		{
			this.book = book;
			this.chapter = chapter;
			this.number = number;
		}

		public string Book
		{
			get { return book; }
		}

		public string Chapter
		{
			get { return chapter; }
		}

		public string Number
		{
			get { return number; }
		}

		/// <summary>
		/// Filled by Bible.GetVerses once the verse is read.
		/// </summary>
		public string Text
		{
			get { return text; }
			set { text = value; }
		}

		/// <summary>
		/// The book's file in the bible folder, e.g. "John.xml.gz".
		/// </summary>
		public string BookFileName
		{
			get { return book + ".xml.gz"; }
		}

		/// <summary>
		/// The verse's id in the book's file, e.g. "John.3.16".
		/// </summary>
		public string XMLReference
		{
			get { return book + "." + chapter + "." + number; }
		}
	}
}
