using System;
using System.Globalization;

namespace GALVENO.UI.Common.HtmlProtocol
{
	/// <summary>
	/// Abstract class defining elements in HtmlContainer
	/// </summary>
	public abstract class HtmlBlock : ProtocolChapter
	{
		#region Fields

		/// <summary>
		/// These fields are set only by the constructor, and the properties expose them read-only.
		/// </summary>
		private string header;
		private int headerLevel;
		private bool emptyLine;

		#endregion

		#region Constructors

		/// <summary>
		/// Default construct
		/// </summary>
		public HtmlBlock()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="HtmlBlock"/> class.
		/// </summary>
		/// <param name="header"></param>
		/// <param name="emptyLine"></param>
		/// <param name="headerLevel"></param>
		public HtmlBlock(string header, bool emptyLine, int headerLevel = -1)
		{
			this.header = header;
			// The level is -1 when no level is passed. The parameterless constructor leaves header
			// null, level 0 and emptyLine false.
			this.headerLevel = headerLevel;
			this.emptyLine = emptyLine;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Header defined in creation of object
		/// </summary>
		public string Header => this.header;

		/// <summary>
		/// Level of header defined in creation of object
		/// </summary>
		public int HeaderLevel => this.headerLevel;

		/// <summary>
		/// EmptyLine
		/// </summary>
		public bool EmptyLine => this.emptyLine;

		#endregion

		#region Methods

		/// <summary>
		/// The method returns html string
		/// </summary>
		/// <param name="cultureInfo">cultureInfo</param>
		/// <returns>Translated string in cultureInfo</returns>
		public abstract string ToHtmlString(CultureInfo cultureInfo);

		/// <summary>
		/// The method returns the Tuple&lt;table, explanation&gt;
		/// </summary>
		/// <returns>Tuple&lt;table, explanation&gt;</returns>
		public abstract object GetExplanations();

		#endregion
	}
}
