/*
 * Static helpers shared by the forms. They cover colors from settings, XPath filter fragments and
 * category lists from a verses XML document, and parsing a typed reference into Verse entries.
 * ParseReference turns text such as "3:16-18,20" into sorted, de-duplicated entries for one
 * chapter; an open range ends with a "-" entry, the form Bible.GetVerses expects. The category
 * helpers fill combo and list boxes, and the Build*String helpers turn the selections back into
 * XPath predicates.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace QuickSword
{
	/// <summary>
	/// Summary description for Utils.
	/// </summary>
	public class Utils
	{
		public static Color GetColor(string colorType)
		{
			if (Settings.GetBool("useColors"))
			{
				// Stored colors are ARGB integers. "controlColor" has no setting of its own and
				// uses "buttonColor".
				colorType = colorType.Equals("controlColor") ? "buttonColor" : colorType;
				return Color.FromArgb(Settings.GetInt32(colorType));
			}
			else
			{
				switch (colorType)
				{
					case "foreColor":
						return Color.Black;
					case "backColor":
						return Color.White;
					case "buttonColor":
						return SystemColors.Control;
					case "buttonText":
						return Color.Black;
					case "facingColor":
						return Color.White;
					case "controlColor":
						return Color.White;
				}
			}
			// Without colors, names outside the fixed palette fall through to Color.Empty.
			return Color.Empty;
		}

		public static string BuildCategoryString(XmlDocument versesDoc, ref ComboBox cmbCategory)
		{
			string category = "";

			if (cmbCategory.Items.Count > 0 && cmbCategory.SelectedItem != null)
			{
				category = cmbCategory.SelectedItem.ToString();
				// XPath has no escape, so a name with an apostrophe is quoted with double quotes.
				string quote = category.IndexOf('\'') > -1 ? "\"" : "'";
				// "All" means no filter, so it returns an empty fragment, the same as having no
				// selection.
				category = category.Equals("All") ? "" : " and @category=" + quote + category + quote;
			}
		
			return category;
		}

		public static string BuildPeriodString(ref ComboBox cmbPeriod)
		{
			string period = "";

			if(cmbPeriod.Items.Count > 0 && cmbPeriod.SelectedItem != null)
			{
				// Index 0 means any period. Later items map to their index minus one, so item 3
				// gives " and @period='2'".
				period = (cmbPeriod.SelectedIndex - 1).ToString();
				period = cmbPeriod.SelectedIndex == 0 ? "" : " and @period='" + period + "'";
			}

			return period;
		}

		public static ArrayList BuildCategoryList(XmlDocument versesDoc, bool all, ref int defaultNode)
		{
			defaultNode = 0;
			ArrayList categoryList = new ArrayList();
			int index = 0;

			// "All" goes first, which shifts the XML categories to start at index 1, so
			// defaultNode stays a position in the returned list.
			if (all)
			{
				categoryList.Add("All");
				index++;
			}

			if (versesDoc != null)
			{
				XmlNodeList categories = versesDoc.SelectNodes("//Category[@future='False']");
				foreach (XmlNode category in categories)
				{
					 categoryList.Add(category.Attributes["name"].Value);
					 // Each category needs name and default attributes. If several are marked
					 // default the last one wins, and with none the default is 0. For example,
					 // all=true with A, then default B, gives ["All","A","B"] and 2.
					 if (category.Attributes["default"].Value.Equals("True"))
					 {
						 defaultNode = index;
					 }
					 index++;
				}
			}
			return categoryList;
		}

		public static ArrayList GetCategoryList(XmlDocument versesDoc, bool future)
		{
			// A bool converts to "True" or "False", the same spelling as the future attribute.
			string categoryPath = "//Category[@future='" + future + "']";
			ArrayList categoryList = new ArrayList();
			XmlNodeList categories = versesDoc.SelectNodes(categoryPath);
			if (categories != null)
			{
				foreach (XmlNode category in categories)
				{
					categoryList.Add(category.Attributes["name"].Value);
				}
			}

			return categoryList;
		}

		public static void InitCmbCategory(XmlDocument versesDoc, ref ComboBox cmbCategory, bool all)
		{
			int defaultIndex = 0;
			cmbCategory.Items.Clear();
			ArrayList categoryList = BuildCategoryList(versesDoc, all, ref defaultIndex);
			// An empty list leaves the box empty with nothing selected, which BuildCategoryString
			// treats as no filter.
			if (categoryList.Count == 0)
			{
				return;
			}

			foreach (string categoryName in categoryList)
			{
				cmbCategory.Items.Add(categoryName);
			}

			cmbCategory.SelectedIndex = defaultIndex;
		}

		public static void InitLbCategory(XmlDocument versesDoc, ref System.Windows.Forms.ListBox lbCategory)
		{
			int defaultIndex = 0;
			lbCategory.Items.Clear();
			ArrayList categoryList = BuildCategoryList(versesDoc, false, ref defaultIndex);
			if (categoryList.Count == 0)
			{
				return;
			}

			foreach (string categoryName in categoryList)
			{
				lbCategory.Items.Add(categoryName);
			}
		}

		public static ArrayList ParseReference(string input, string book)
		{
			ArrayList verses = new ArrayList();
			string chapter;
			// Only the first "N:" gives the chapter, but every one is stripped, so "3:16,4:2"
			// yields chapter 3 with verses 2 and 16.
			ArrayList match = RegexMatch(input, "([0-9]+):");

			if (match.Count == 0)
			{
				return verses;
			}

			chapter = match[1].ToString();
			Regex rx = new Regex("([0-9]+):");
			input = rx.Replace(input, "");

			// if we have hyphens in input, expand these into true comma offset form
			rx = new Regex("([0-9]+)-([0-9]+)");
			// Example "3:16-18,20": the input is now "16-18,20". The range becomes "16,17,18," and
			// is cut out, leaving ",20". Joining the two gives "16,17,18,,,20", and then the
			// doubled commas collapse.
			Match m = rx.Match(input);
			string tempInput = "";
			while (m.Success)
			{
				GroupCollection groups = m.Groups;
				int number = Convert.ToInt16(groups[1].Value);
				int number2 = Convert.ToInt16(groups[2].Value);
				for (int i = number; i <= number2; i++)
				{
					tempInput += i + ",";
				}
				input = input.Replace(number + "-" + number2, "");
				m = m.NextMatch();
			}

			input = tempInput + "," + input;
			// A trailing "16-" has no end number, so it becomes "16,-". That gives a final "-"
			// entry, which GetVerses expands to the end of the chapter.
			rx = new Regex("([0-9]+)-$");
			m = rx.Match(input);
			if (m.Success == true)
			{
				GroupCollection groups = m.Groups;
				int number = Convert.ToInt16(groups[1].Value);
				input = input.Replace(number + "-", number + ",-");
			}

			while (input.IndexOf(",,") >= 0)
			{
				input = input.Replace(",,", ",");
			}

			input = input.Trim(',');
			string[] numbers = input.Split(',');
			ArrayList finalNumbers = new ArrayList();
			bool goToEnd = false;
			foreach (string number in numbers)
			{
				if (number.Equals("-"))
				{
					goToEnd = true;
					break;
				}

				int numval = Convert.ToInt16(number);
				// Duplicates are dropped and the numbers sorted as integers. "-" is added only
				// after the sort, so it stays last.
				if (!finalNumbers.Contains(numval))
				{
					finalNumbers.Add(numval);
				}
			}

			finalNumbers.Sort();

			if (goToEnd)
			{
				finalNumbers.Add("-");
			}

			for (int i = 0; i < finalNumbers.Count; i++)
			{
				verses.Add(new Verse(book, chapter, finalNumbers[i].ToString()));
			}

			return verses;
		}

		/// <summary>
		/// Wrapper function to Regex, runs regex on input string
		/// </summary>
		/// <param name="input"></param>
		/// <param name="regex"></param>
		/// <returns></returns>
		public static ArrayList RegexMatch(string input, string regex)
		{
			ArrayList matches = new ArrayList(); 
			Regex rx = new Regex(regex);
			Match m = rx.Match(input);
			// Group 0 is the whole match, so captured groups start at index 1. No match gives an
			// empty list.
			if (m.Success == true)
			{
				foreach (Group group in m.Groups)
				{
					matches.Add(group.Value);
				}
			}

			return matches;
		}

		public static void DisplayError(string errMsg)
		{
			MessageBox.Show(errMsg);
		}

		public static string Array2String(ArrayList aArrayList, bool aQuotes)
		{
			return Array2String(aArrayList, aQuotes, null);
		}

		public static string Array2String(ArrayList aArrayList, bool aQuotes, string aDelimiter)
		{
			string arrayString = "";
			string quote = aQuotes ? "'" : "";
			for (int i=0; i < aArrayList.Count; i++)
			{
				string val = aArrayList[i].ToString();
				// No delimiter goes after the last item, and the null-delimiter overload runs the
				// items together. For example, "a" and "b" with quotes and "," give "'a','b'".
				string delimiter = i == aArrayList.Count - 1 ? "" : aDelimiter;
				arrayString += quote + val + quote + delimiter;
			}
			return arrayString;
		}
	}
}
