using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;

using GALVENO.Common;
using GALVENO.ControlLibraryWpf;
using GALVENO.ControlLibraryWpf.Controls;
using GALVENO.ProjectData;
using GALVENO.SceneDrw2D;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Text with formatting
	/// </summary>
	public class HtmlProtocolText : HtmlProtocol.HtmlBlock
	{
		private string text; // Text
		private int level;

		public HtmlProtocolText() { }

		public HtmlProtocolText(string text, string header, bool emptyLine, int level, int headerLevel = -1) : base(header, emptyLine, headerLevel)
		{
			this.text = text;
			this.level = level;
		}

		#region HtmlProtocol.HtmlBlock

		public override string ToHtmlString(CultureInfo cultureInfo)
		{
			if (this.level > 0)
			{
				StringBuilder sb = new StringBuilder(500);
				// Levels above 6 are capped, e.g. level 8 gives <h6>; level 0 or below returns the
				// text without a heading.
				sb.AppendFormat("<h{0}>{1}</h{0}>", Math.Min(6, this.level), text);
				return sb.ToString();
			}
			return text;
		}

		public override object GetExplanations()
		{
			return null;
		}

		public override IList<HtmlProtocol.SimpleTable> GetTablesWithExplanations()
		{
			return null;
		}

		#endregion
	}

	/// <summary>
	/// Base class for protocol items
	/// Methods:
	/// Generate()
	/// </summary>
	public abstract class ProtocolItem
	{
		/// <summary>
		/// Generates protocol item
		/// </summary>
		public abstract HtmlProtocolChapter Generate(ProtocolBuilder.IInputParam inputParameters);

		/// <summary>
		/// Gets a value indicating whether generated protocol item should be displayed in UI. 
		/// </summary>
		public bool Present { get; set; }

		/// <summary>
		/// Gets a value indicating whether generated protocol item should be added to explanations.
		/// </summary>
		public bool Explanation { get; set; }

		public bool AddScene2DChapter(Scene2D scene, HtmlProtocolChapter chapter, string outputDir, double width, double height, string header = null, bool checkBoudary = true)
		{
			// Only the width is capped; the height passed in is kept unless the boundary check
			// lowers it.
			width = Math.Min(width, 600); // max width of PDF

			// A fresh GUID per picture keeps repeated calls from overwriting earlier images in the
			// same output directory.
			string guid = Guid.NewGuid().ToString();
			string pictureFileName = Path.Combine(outputDir, guid) + ".png";

			if (checkBoudary)
				CheckSceneBoundary(scene, ref width, ref height);

			var pictureName = GetScenePictureName(width, height, scene, pictureFileName);
			// Only the bare file name goes into src, so the HTML must be read relative to
			// outputDir. The name is a GUID plus ".png", which UrlEncode leaves unchanged.
			var imageHtml = new Microsoft.AspNetCore.Html.HtmlString("<img src=\"" + System.Net.WebUtility.UrlEncode(pictureName.ToString()) + "\" alt=\"\"/>").ToString();
			// Level -1 makes ToHtmlString return the text as is, so the img tag is emitted as
			// markup rather than wrapped in a heading.
			chapter.AddText(imageHtml, header, false, -1, -1);

			return true;
		}

		private static Microsoft.AspNetCore.Html.HtmlString GetScenePictureName(double pictWidth, double pictHeight, Scene2D scene, string pictureFileName)
		{
			Grid panel = new Grid();

			TwoScene2DControl control = new TwoScene2DControl();
			control.Margin = new Thickness(0);
			panel.Children.Add(control);
			panel.Width = pictWidth;
			panel.Height = pictHeight;
			// The panel is never placed in a window, so WPF runs no layout pass for it; Measure,
			// Arrange and UpdateLayout are forced here before rendering.
			panel.Measure(new System.Windows.Size(pictWidth, pictHeight));

			Rect rect = new Rect(new System.Windows.Size(pictWidth, pictHeight));
			panel.Arrange(rect);

			control.Background = Brushes.White;
			control.SceneLeft = scene;
			control.Split = 1;

			panel.UpdateLayout();
			using (FileStream filestream = new FileStream(pictureFileName, FileMode.Create))
			{
				int fileResolution = 96;
				int outputResolution = 96;
				// The sizes are truncated to whole pixels, e.g. 412.7 becomes 412.
				WpfBitmapFactory.WritePNG(panel, filestream, (int)panel.Width, (int)panel.Height, fileResolution, outputResolution);
				filestream.Close();
			}

			return new Microsoft.AspNetCore.Html.HtmlString(Path.GetFileName(pictureFileName));
		}

		private bool CheckSceneBoundary(Scene2D scene, ref double pictWidth, ref double pictHeight)
		{
			if (scene != null)
			{
				// Get boundaries (x1, y1, x2, y2) of the whole scene
				WpfPresenterScene2D presenter = new WpfPresenterScene2D(new Canvas(), scene, true, null, true);
				var boundary = presenter.MyMainBlockBoundary();

				// Empty or zero-sized boundaries are skipped, which also avoids dividing by a zero
				// width below; the sizes then stay as passed in and false is returned.
				if (!boundary.IsEmpty && boundary.Width.IsGreater(0) && boundary.Height.IsGreater(0) && pictWidth.IsGreater(0))
				{
					// Scene size
					double sceneWidth = boundary.Width;
					double sceneHeight = boundary.Height;

					// Compare sizes of the scene
					if (sceneWidth.IsGreaterOrEqual(sceneHeight))
					{
						// Scene is more horizontal
						// Reduce the picture height, if necessary
						double height = Math.Max(sceneHeight / sceneWidth, 0.3);

						// Adjust picture height to width
						pictHeight = Math.Min(pictHeight, (pictWidth * height));
					}

					presenter.Dispose();
					return true;
				}
				presenter.Dispose();
			}
			return false;
		}

		private static bool IsStudentsVersion()
		{
			object ct;
			GALVENO.Common.DE.Instance.Data.TryGetValue((int)DE.DataElements.StudentsVersion, out ct);
			// The stored value must be a boxed uint; unboxing any other type throws
			// InvalidCastException.
			if (ct != null && (uint)ct > 0)
				return true;
			return false;
		}
	} // class ProtocolItem

	/// <summary>
	/// Base class for results-producing protocol 
	/// Methods:
	/// Generate()
	/// </summary>
	public abstract class ProtocolBuilder
	{
		/// <summary>
		/// IInputParam describes input parameters for the protocol builder object
		/// </summary>
		public interface IInputParam
		{
			/// <summary>
			/// Gets or sets value identifying type of the protocol
			/// </summary>
			ProtocolType Type { get; set; }

			/// <summary>
			/// Gets or sets value indicating if table of content is generated
			/// </summary>
			bool TableOfContent { get; set; }

			/// <summary>
			/// Gets or sets output directory
			/// </summary>
			string OutputDirectory { get; set; }
		} // interface IInputParam

		/// <summary>
		/// Gets all protocol items which represents protocol chapters
		/// </summary>
		protected abstract IEnumerable<ProtocolItem> Items { get; }

		/// <summary>
		/// Generates explanation HTML text
		/// </summary>
		/// <param name="inputParameters">input parameters for the protocol</param>
		public abstract HtmlProtocolChapter GetExplanations(IList<HtmlProtocolChapter> chapters, IInputParam inputParameters);

		public static HtmlProtocolChapter GenerateBlockByType(IInputParam inputParameters, Func<IInputParam, HtmlProtocolChapter> brief, Func<IInputParam, HtmlProtocolChapter> standard, Func<IInputParam, HtmlProtocolChapter> detailed)
		{
			HtmlProtocolChapter result = null;
			if (null != inputParameters)
			{
				// Any value other than Brief or Standard, including an unknown one, produces the
				// detailed variant.
				switch (inputParameters.Type)
				{
					case ProtocolType.Brief:
						{
							result = brief(inputParameters);
						}
						break;

					case ProtocolType.Standard:
						{
							result = standard(inputParameters);
						}
						break;

					case ProtocolType.Detailed:
					default:
						{
							result = detailed(inputParameters);
						}
						break;
				}
			}

			// Null input parameters yield null without calling any of the delegates.
			return result;
		}

		/// <summary>
		/// Calls the overriden Generate() method but uses protocol items stored in this object
		/// </summary>
		/// <param name="inputParameters">input parameters for the protocol</param>
		public virtual IList<HtmlProtocolChapter> Generate(IInputParam inputParameters)
		{
			return Generate(this.Items, inputParameters);
		}

		/// <summary>
		/// Generates protocol using protocol items contained in the parameter items.
		/// </summary>
		/// <param name="items">protocol items</param>
		/// <param name="inputParameters">input parameters for the protocol</param>
		public virtual IList<HtmlProtocolChapter> Generate(IEnumerable<ProtocolItem> items, IInputParam inputParameters)
		{
			IList<HtmlProtocolChapter> chapters = new List<HtmlProtocolChapter>();
			foreach (ProtocolItem item in items)
			{
				HtmlProtocolChapter chapter = item.Generate(inputParameters);

				// Items that return null are dropped, so the list holds only generated chapters.
				if (null != chapter)
				{
					chapters.Add(chapter);
				}
			}

			// Explanations are built from the chapters generated above, so this must run after the
			// loop; the explanation chapter is always appended last.
			HtmlProtocolChapter explanation = GetExplanations(chapters, inputParameters);
			if (null != explanation)
			{
				chapters.Add(explanation);
			}

			return chapters;
		}
	} // class ProtocolBuilder

	/// <summary>
	/// Base class for description of the chapter
	/// </summary>
	public class ProtocolChapter : Section
	{
		private ExplanationTable explanations = null;

		public ProtocolChapter()
		{
			this.IsGeneratedExplanations = false;
		}

		///<summary>
		/// Get explanations ( blocks with header and description)
		///</summary>
		public ExplanationTable Explanations
		{
			get
			{
				// The table is created on first access with the IsGeneratedExplanations value
				// current at that moment; later changes to that flag do not affect the existing
				// table.
				if (this.explanations == null)
				{
					this.explanations = new ExplanationTable(this.IsGeneratedExplanations);
				}
				return this.explanations;
			}
		}

		/// <summary>
		/// True if IsGeneratedExplanations
		/// </summary>
		protected bool IsGeneratedExplanations { get; set; }

		#region Chapter properties

		/// <summary>
		/// With Inherits, these values flow down to child elements of the document unless they set
		/// their own; ChapterLevel defaults to -1.
		/// </summary>
		public static readonly DependencyProperty ChapterDescriptionProperty = DependencyProperty.RegisterAttached("ChapterDescription", typeof(string), typeof(ProtocolChapter), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits));
		public static readonly DependencyProperty ChapterNumberProperty = DependencyProperty.RegisterAttached("ChapterNumber", typeof(string), typeof(ProtocolChapter), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.Inherits));
		public static readonly DependencyProperty ChaperLevelProperty = DependencyProperty.RegisterAttached("ChapterLevel", typeof(int), typeof(ProtocolChapter), new FrameworkPropertyMetadata(-1, FrameworkPropertyMetadataOptions.Inherits));

		/// <summary>
		/// Description of the whole chapter
		/// </summary>
		public string ChapterDescription
		{
			get { return (string)GetValue(ChapterDescriptionProperty); }
			set { SetValue(ChapterDescriptionProperty, value); }
		}

		/// <summary>
		/// Chapter number
		/// </summary>
		public string ChapterNumber
		{
			get { return (string)GetValue(ChapterNumberProperty); }
			set { SetValue(ChapterNumberProperty, value); }
		}

		/// <summary>
		/// Chapter level
		/// </summary>
		public int ChapterLevel
		{
			get { return (int)GetValue(ChaperLevelProperty); }
			set { SetValue(ChaperLevelProperty, value); }
		}

		#endregion Chapter properties

	} // public class ProtocolChapter : Section

	public class ProtocolHeaderFooterProvider : IProtocolHeaderFooterProvider
	{
		private Pen defaultPen;
		IProjectData projectData;
		string projectFileName;
		DateTime dateTime;
		Version assemblyVersion;
		bool studentVersion;
		private string registryKey = @"Software\SYNELIN\";

		public ProtocolHeaderFooterProvider(IProjectData projectData, string projectFileName, DateTime dateTime)
		{
			this.projectData = projectData;
			defaultPen = new Pen(Brushes.Gray, 1);
			this.projectFileName = projectFileName;
			this.dateTime = dateTime;

			assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
			studentVersion = false;

			object ct;
			GALVENO.Common.DE.Instance.Data.TryGetValue((int)DE.DataElements.StudentsVersion, out ct);
			if (ct != null)
			{
				// As above, the stored value must be a boxed uint; a missing entry leaves
				// studentVersion false.
				uint value = (uint)ct;
				studentVersion = (value != 0);
			}
		}

		public ProtocolHeaderFooterProvider(IProjectData projectData, string projectFileName, DateTime dateTime, string appNumber) : this(projectData, projectFileName, dateTime)
		{
		}

		#region IProtocolHeaderFooterProvider interface

		public int HeaderHeight
		{
			get
			{
				return 75;
			}
		}

		public int FooterHeight
		{
			get
			{
				return 55;
			}
		}

		public Pen DefaultPen
		{
			get
			{
				return defaultPen;
			}
		}

		public HeaderFooterPaginator.Definition GetPageDefinition()
		{
			return new HeaderFooterPaginator.Definition()
			{
				HeaderHeight = HeaderHeight,
				FooterHeight = FooterHeight,
				Header = DrawHeader,
				Footer = DrawFooter,
				Margins = new Thickness(48)
			};
		}
		#endregion

		private void DrawHeader(DrawingContext context, Rect bounds, int pageNr)
		{
			// The separator box ends 5 units above the bottom of the header area, leaving a gap
			// below it.
			Rect separatorBounds = new Rect(bounds.TopLeft, new System.Windows.Point(bounds.BottomRight.X, bounds.BottomRight.Y - 5));
			context.DrawRectangle(null, DefaultPen, separatorBounds);

			var headerControl = new HeaderProjectInfo()
			{
				ProjectFileName = this.projectFileName,
				ProjectData = projectData
			};
			System.Windows.Size size = separatorBounds.Size;
			// Ten units are taken off the width to match the 5-unit shift applied below.
			size.Width -= 10;
			headerControl.Measure(size);

			VisualBrush vb = new VisualBrush(headerControl);
			vb.Stretch = Stretch.None;
			vb.AlignmentX = AlignmentX.Left;
			separatorBounds.Offset(5, 0);

			context.DrawRectangle(vb, null, separatorBounds);

			var logoControl = new UserLogo();

			VisualBrush vb1 = new VisualBrush(logoControl);
			vb1.Stretch = Stretch.None;
			// The logo is drawn at the top-right corner, 1 unit in from the right edge and half a
			// unit down.
			context.DrawRectangle(vb1, null, new Rect(bounds.TopRight.X - logoControl.Width - 1, bounds.TopRight.Y + 0.5, logoControl.Width, logoControl.Height));
		}

		private void DrawFooter(DrawingContext context, Rect bounds, int pageNr)
		{
			context.DrawLine(DefaultPen, new System.Windows.Point(bounds.TopLeft.X, bounds.TopLeft.Y + 5), new System.Windows.Point(bounds.TopRight.X, bounds.TopRight.Y + 5));

			var logoControl = new IdeaLogo();

			VisualBrush vb1 = new VisualBrush(logoControl);
			vb1.Stretch = Stretch.None;
			context.DrawRectangle(vb1, null, new Rect(bounds.BottomLeft.X, bounds.BottomLeft.Y - logoControl.Height, logoControl.Width, logoControl.Height));

			// The footer text lines start 10 units right of the footer logo.
			double xPos = bounds.BottomLeft.X + logoControl.Width + 10;
			FormattedText lineGenerleVersion = new FormattedText(Properties.Resources.Version + " : " + assemblyVersion.Major.ToString() + "." + assemblyVersion.Minor.ToString() + "." + assemblyVersion.Build.ToString(),
				CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface("Verdana"),
				12,
				Brushes.Black,
				OSHelper.PixelsPerDip);

			// The three left-hand lines sit 45, 32 and 19 units above the bottom, 13 apart, which
			// fits the 12-point text.
			context.DrawText(lineGenerleVersion, new System.Windows.Point(xPos, bounds.BottomLeft.Y - 45));

			string companyName = string.Empty;
			var registryHKLM = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryKey);
			if (null != registryHKLM)
			{
				// A missing value reads as null, and the concatenation below then shows it as
				// empty text.
				companyName = (string)registryHKLM.GetValue("CompanyName");
				registryHKLM.Close();
			}

			if (studentVersion)
			{
				lineGenerleVersion = new FormattedText(Properties.Resources.Licence + " : " + Properties.Resources.StudentVersion + " - " + companyName,
					CultureInfo.CurrentCulture,
					FlowDirection.LeftToRight,
					new Typeface("Verdana"),
					12,
					Brushes.Black,
					OSHelper.PixelsPerDip);
			}
			else
			{
				lineGenerleVersion = new FormattedText(Properties.Resources.Licence + " : " + companyName,
					CultureInfo.CurrentCulture,
					FlowDirection.LeftToRight,
					new Typeface("Verdana"),
					12,
					Brushes.Black,
					OSHelper.PixelsPerDip);
			}

			context.DrawText(lineGenerleVersion, new System.Windows.Point(xPos, bounds.BottomLeft.Y - 32));

			lineGenerleVersion = new FormattedText("www.vendor.example, helpdesk@vendor.example",
				CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface("Verdana"),
				12,
				Brushes.Black,
				OSHelper.PixelsPerDip);

			context.DrawText(lineGenerleVersion, new System.Windows.Point(xPos, bounds.BottomLeft.Y - 19));

			// pageNr is zero-based, so the first page prints as 1.
			lineGenerleVersion = new FormattedText(string.Format(Properties.Resources.PageNumberFormat, pageNr + 1),
				CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface("Verdana"),
				12,
				Brushes.Black,
				OSHelper.PixelsPerDip);

			FormattedText lineDateTime = new FormattedText(Properties.Resources.Printed + " : " + dateTime.ToString(),
				CultureInfo.CurrentCulture,
				FlowDirection.LeftToRight,
				new Typeface("Verdana"),
				10,
				Brushes.Black,
				OSHelper.PixelsPerDip);

			// Both right-hand texts are right-aligned by subtracting their measured width from the
			// right edge.
			context.DrawText(lineDateTime, new System.Windows.Point(bounds.BottomRight.X - lineDateTime.Width, bounds.BottomRight.Y - 45));
			context.DrawText(lineGenerleVersion, new System.Windows.Point(bounds.BottomRight.X - lineGenerleVersion.Width, bounds.BottomRight.Y - 19));
		}
	} // ProtocolHeaderFooterProvider

	/// <summary>
	/// Run elements with formatted text = format uses converted value from model.
	/// Used for displaying of values with units.
	/// </summary>
	public class UnitRun : Run
	{
		#region Properties

		/// <summary>
		/// Value converter, it is used for dispalying of real values of CrossStrength, ConcreteStress
		/// where values in the model forces are different
		/// </summary>
		public IValueConverter ValueConverter
		{
			get { return (IValueConverter)GetValue(ValueConverterProperty); }
			set { SetValue(ValueConverterProperty, value); }
		}
		/// <summary>
		/// ValueConverter and TextFormat share FormatChanged, so changing either one rebuilds Text.
		/// WPF does not call the callback for default values, so Text is left alone until one of
		/// them is set.
		/// </summary>
		public static readonly DependencyProperty ValueConverterProperty =
				DependencyProperty.Register(
						"ValueConverter",
						typeof(IValueConverter),
						typeof(UnitRun),
						new UIPropertyMetadata(null, FormatChanged));

		/// <summary>
		/// A String that has at least one format item.
		/// Format item represents value converted using ValueConverter and using IDE localized format.
		/// </summary>
		public string TextFormat
		{
			get { return (string)GetValue(TextFormatProperty); }
			set { SetValue(TextFormatProperty, value); }
		}

		/// <summary>
		/// Identifies the TextFormat dependency property.
		/// </summary>
		public static readonly DependencyProperty TextFormatProperty =
				DependencyProperty.Register(
						"TextFormat",
						typeof(string),
						typeof(UnitRun),
						new UIPropertyMetadata("{0}", FormatChanged));
		#endregion

		/// <summary>
		/// This method is called when any of the dependency properties has changed
		/// </summary>
		/// <param name="d"></param>
		/// <param name="e"></param>
		private static void FormatChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			((UnitRun)d).SetText();
		}

		/// <summary>
		/// Updates text based on ValueConverter and TextFormat property
		/// </summary>
		private void SetText()
		{
			string unitSigns = string.Empty;

			var value = this.ValueConverter;
			if (null != value)
			{
				// convert 1 to the unit to identify single unit signs
				object convertedValue = value.Convert(1.0, this.GetType(), "signOnly", null);

				// With no converter or a null result, the sign stays empty and {0} renders as
				// nothing.
				if (null != convertedValue)
				{
					unitSigns = convertedValue.ToString();
				}
			}
			// An empty format clears the text. TextFormat must not be null, and it may only use
			// format item {0}; a higher index makes string.Format throw FormatException.
			if (TextFormat == string.Empty)
			{
				Text = string.Empty;
			}
			else
			{
				Text = string.Format(this.TextFormat, unitSigns);
			}
		}
	} // class UnitRun
}
