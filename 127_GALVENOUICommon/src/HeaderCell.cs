using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// TableCell with property for add explanations
	/// </summary>
	public class HeaderCell : TableCell
	{
		/// <summary>
		/// Constructor with initialization to <see cref="bool">true</see> value
		/// </summary>
		public HeaderCell() : base()
		{
			// New cells take part in explanation lists by default and must opt out explicitly.
			AddExplanation = true;
		}

		/// <summary>
		/// Explanation value of the cell
		/// </summary>
		public string ExplanationValue { get; set; }

		/// <summary>
		/// Add explanation values into table (actual <see cref="ExplanationTable"/>)
		/// </summary>
		public bool AddExplanation { get; set; }

		/// <summary>
		/// Value get from inner inlines
		/// </summary>
		public string Value
		{
			get
			{
				foreach (var block in this.Blocks)
				{
					// Every block is assumed to be a Paragraph; other block types make this throw.
					foreach (var inline in (block as Paragraph).Inlines)
					{
						if (inline is Run)
						{
							// Only the text of the first Run is returned; an empty cell gives an
							// empty string.
							return (inline as Run).Text;
						}
					}
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Create and Return TableCell for table with Explanations
		/// </summary>
		public TableCell ExplanationTableCell
		{
			get
			{
				// The first block must be a Paragraph; everything from the first LineBreak onward
				// is removed from the cell itself, so the cell keeps only its first line.
				IList inlines = (((IList)Blocks)[0] as Paragraph).Inlines;
				var lineBreak = inlines.OfType<LineBreak>().FirstOrDefault();
				var index = inlines.IndexOf(lineBreak);
				if(index != -1)
				{
					// Removal goes from the end toward the LineBreak so the remaining indexes stay
					// valid.
					for (int i = inlines.Count; i > index ; i--)
					{
						inlines.RemoveAt(i-1);
					}
				}

				return this;
			}
		}
	}
}
