using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using GALVENO.ControlLibraryWpf;

namespace GALVENO.UI.Common
{
	/// <summary>
	/// Contains FlowDocument utilities.
	/// </summary>
	public static class FlowDocumentHelpers
	{
		/// <summary>
		/// Generates the content of all items contents in the specified blocks.
		/// </summary>
		/// <param name="blocks">The blocks.</param>
		public static void GenerateFlexibleTablesContent(BlockCollection blocks)
		{
			int blockCount = blocks.Count;

			// Walks backwards by index because GenerateContent may change the block collection
			// while it is being walked.
			for (int i = blockCount - 1; i >= 0; i--)
			{
				// because of possible exception modifying collection. We have to modify collection through i-th index from the end
				var block = ((IList)blocks)[i];

				// deep search
				Section childSection = block as Section;
				if (childSection != null)
				{
					// Nested sections are processed first, so tables inside them are generated
					// before the enclosing block.
					GenerateFlexibleTablesContent(childSection.Blocks);
				}

				// switch to items content processing
				if (block is ItemsContent)
				{
					((ItemsContent)block).GenerateContent();
				}
			}
		}

		/// <summary>
		/// Adds chapter numbers to Blocks with type ProtocolChapter
		/// </summary>
		/// <param name="blocks">Collection of blocks</param>
		/// <param name="previousChapter">Previous chapter</param>
		/// <param name="chapterlevel">Actual chapter level</param>
		/// <param name="allChapters">All chapters in Collection of blocks</param>
		public static void AddChapterNumbers(IEnumerable<Block> blocks, string previousChapter, int chapterlevel, ref IList<ProtocolChapter> allChapters)
		{
			// Numbering restarts at 1 for every level, and only ProtocolChapter blocks advance the
			// counter, so other blocks leave no gaps.
			int i = 1;
			foreach (var block in blocks)
			{
				if (block is ProtocolChapter)
				{
					ProtocolChapter protocolChapter = block as ProtocolChapter;
					// The number of a child is the parent number plus its own index and a dot,
					// e.g. parent "2.3." and third child gives "2.3.3.".
					string chapterNumber = $"{previousChapter}{i.ToString()}.";
					protocolChapter.ChapterNumber = chapterNumber;
					protocolChapter.ChapterLevel = chapterlevel;
					// Chapters are collected in depth first order: a parent precedes all of its
					// children.
					allChapters.Add(protocolChapter);
					AddChapterNumbers(protocolChapter.Blocks.AsEnumerable(), chapterNumber, chapterlevel + 1, ref allChapters);

					i++;
				}
			}
		}

		/// <summary>
		/// Creates the section header.
		/// </summary>
		/// <param name="text">The text.</param>
		public static Paragraph CreateSectionHeader(string text)
		{
			Paragraph paragraph = new Paragraph(new Run(text));
			// The style is a resource reference, so it resolves when the paragraph joins a tree
			// with DocumentSectionHeaderStyle and follows later changes to that resource.
			paragraph.SetResourceReference(FrameworkContentElement.StyleProperty, "DocumentSectionHeaderStyle");
			return paragraph;
		}

		/// <summary>
		/// Creates the chapter title.
		/// </summary>
		public static Paragraph CreateChapterTitle()
		{
			Paragraph paragraph = new Paragraph(new ChapterTitle());
			paragraph.SetResourceReference(FrameworkContentElement.StyleProperty, "DocumentSectionHeaderStyle");
			return paragraph;
		}

		/// <summary>
		/// Creates the line break.
		/// </summary>
		public static Paragraph CreateLineBreak()
		{
			return new Paragraph(new LineBreak());
		}

		/// <summary>
		/// Creates the text block.
		/// </summary>
		/// <param name="text">The text.</param>
		public static Paragraph CreateTextBlock(string text)
		{
			return new Paragraph(new Run(text));
		}

		/// <summary>
		/// Gets the scene block.
		/// </summary>
		/// <param name="sceneControl">The scene control.</param>
		/// <param name="createImage">if set to <c>true</c> [create image].</param>
		public static BlockUIContainer GetSceneBlock(SceneControl2D sceneControl, bool createImage, bool adaptHeightToBounds = false)
		{
			UIElement result;

			if (sceneControl != null)
			{
				if (adaptHeightToBounds)
				{
					System.Windows.Rect bounds = sceneControl.PresenterScene.Scene.Bounds;
					// Keeps the width and sets the height to the scene aspect ratio, e.g. bounds
					// 200 by 100 with width 600 gives height 300.
					sceneControl.Height = (bounds.Height / bounds.Width) * sceneControl.Width;
					// Zoom is reapplied after the resize so the whole scene fits the new height.
					sceneControl.PresenterScene.ZoomAll(1);
				}

				// Layout is forced so the control has its final size before it is rendered or
				// placed.
				sceneControl.UpdateLayout();
			}

			if (createImage)
			{
				// With createImage the block holds a PNG snapshot instead of the live control; a
				// null control yields a container with no image.
				result = GetBitmap(sceneControl);
			}
			else
			{
				result = sceneControl;
			}

			return new BlockUIContainer(result);
		}

		/// <summary>
		/// Generates Results document for all blocks with tooltip PrintDocumentExplanation
		/// </summary>
		/// <param name="section">Controll for generate documents</param>
		public static Block GenerateExplanations(Section section)
		{
			List<Paragraph> explanationItems = new List<Paragraph>();
			FindExplanationItems(section, ref explanationItems);
			var distinctedItmes = explanationItems.Distinct(new ParagraphToolTipEqualityComparer());

			TableRow tableRow = new TableRow();
			tableRow.Cells.Add(new TableCell(new Paragraph(new Run("Symbol"))));
			tableRow.Cells.Add(new TableCell(new Paragraph(new Run("Explanation"))));
			TableRowGroup tableRowGroup = new TableRowGroup();
			tableRowGroup.Rows.Add(tableRow);

			foreach (Paragraph paragraph in distinctedItmes)
			{
				tableRow = new TableRow();
				tableRow.Cells.Add(new TableCell(new Paragraph(new Run("Symbol"))));
				tableRow.Cells.Add(new TableCell(new Paragraph(new Run("Explanation"))));
			}

			return new Table();
		}

		private static void FindExplanationItems(Section section, ref List<Paragraph> items)
		{
			foreach (Block block in section.Blocks)
			{
				if (block is Section)
				{
					FindExplanationItems(block as Section, ref items);
				}

				if (block is ItemsContent)
				{
					var x = (block as ItemsContent).ItemsPanel.LoadContent();
					if (x is Fragment)
					{
						var y = (x as Fragment).Content;
					}
				}

				if (block is Table)
				{
					var tableRowGroups = (block as Table).RowGroups;
					foreach (TableRowGroup tableRowGroup in tableRowGroups)
					{
						foreach (TableRow tableRow in tableRowGroup.Rows)
						{
							if (tableRow.Style != null && tableRow.Style == tableRow.TryFindResource("DocumentTableFirstRow") as Style)
							{
								foreach (TableCell tableCell in tableRow.Cells)
								{
									var paragraph = tableCell.Blocks.FirstBlock as Paragraph;
									if (paragraph.ToolTip != null)
									{
										items.Add(paragraph);
									}
								}
							}
						}
					}
				}
			}
		}

		private class ParagraphToolTipEqualityComparer : IEqualityComparer<Paragraph>
		{
			public bool Equals(Paragraph x, Paragraph y)
			{
				if (x.ToStringAll() == y.ToStringAll() &&
				(x.ToolTip as ToolTip)?.ToStringAll() == (y.ToolTip as ToolTip)?.ToStringAll())
				{
					return true;
				}
				return false;
			}

			public int GetHashCode(Paragraph obj)
			{
				return obj.ToStringAll().GetHashCode();
			}
		}

		private static string ToStringAll(this Paragraph paragraph)
		{
			return paragraph.ToString();
		}
		private static string ToStringAll(this ToolTip tooltip)
		{
			return tooltip.ToString();
		}

		/// <summary>
		/// Set CheckAngle to Paragraph as inner
		/// </summary>
		public static Paragraph DescriptionOfAngle(IValueConverter conv, double CheckAngle)
		{
			Paragraph paragraph = FlowDocumentHelpers.CreateSectionHeader(conv.Convert(CheckAngle, typeof(string), null, System.Threading.Thread.CurrentThread.CurrentCulture).ToString());
			return paragraph;
		}

		/// <summary>
		/// Removes the column from table by index
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="indexOfColumn">The index of column.</param>
		public static void RemoveColumnFromTable(Table table, int indexOfColumn)
		{
			// Removes the column definition and the cell at the same index in every row, so every
			// row must have a cell at that index.
			table.Columns.RemoveAt(indexOfColumn);
			foreach (TableRowGroup r in table.RowGroups)
			{
				foreach (TableRow row in r.Rows)
				{
					row.Cells.RemoveAt(indexOfColumn);
				}
			}
		}

		/// <summary>
		/// Removes the column from table by name
		/// </summary>
		/// <param name="table">The table.</param>
		/// <param name="nameOfColumn">The name of column.</param>
		public static void RemoveColumnFromTable(Table table, string nameOfColumn)
		{
			// When several columns share the name the last is removed; with no match the index is
			// -1 and RemoveAt throws.
			var column = table.Columns.Where(rule => rule.Name == nameOfColumn).LastOrDefault();
			int indexOfColumn = table.Columns.IndexOf(column);

			RemoveColumnFromTable(table, indexOfColumn);
		}

		/// <summary>
		/// Gets the bitmap.
		/// </summary>
		/// <param name="sceneControl">The scene control.</param>
		private static System.Windows.Controls.Image GetBitmap(SceneControl2D sceneControl)
		{
			System.Windows.Controls.Image image = null;

			if (sceneControl != null)
			{
				var resultMemoryStream = new System.IO.MemoryStream();

				// Rendered at 192 dpi, twice the 96 dpi WPF unit, to give a sharper picture at the
				// same displayed size.
				WpfBitmapFactory.WritePNG(sceneControl.PresenterScene.Canvas, resultMemoryStream, (int)sceneControl.Width, (int)sceneControl.Height, 192.0, 192.0);

				image = new System.Windows.Controls.Image();

				image.Source = BitmapFrame.Create(resultMemoryStream,
					BitmapCreateOptions.None,
					BitmapCacheOption.OnLoad);
				// The displayed size is set back to the control size so the higher dpi does not
				// change the layout.
				image.Width = sceneControl.Width;
				image.Height = sceneControl.Height;
				image.HorizontalAlignment = HorizontalAlignment.Left;
				resultMemoryStream.Close();
			}

			return image;
		}
	}
}
