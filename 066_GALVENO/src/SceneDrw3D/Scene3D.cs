/*
 * A container of 3D scene items that keeps a cached union of their boxes, creates items through
 * typed Add helpers, and draws them in insertion order through an IScene3DC context. Item Draw
 * methods open a per-item DC from the context and return false when none is given. Most items fall
 * back to the context's default pen, brush, font or dimension pattern when their own is null, and
 * every item that gets a DC closes it before returning. Items also report their 3D box, their box
 * under a projection matrix, and whether they depend on output. MoveFrom takes over another
 * scene's items and defaults and leaves that scene empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

using GALVENO.SceneDrw2D;
using GALVENO.GiCL2D;

namespace GALVENO.SceneDrw3D
{
	public class Scene3D
	{
		/// <summary>
		/// Cached union of item boundaries. AddItem grows it, RemoveItem and ClearItems reset it to
		/// Empty, and RegenerateBoundary rebuilds it from all items.
		/// </summary>
		Rect3D myBoundary;
		/// <summary>
		/// Block inserts that refer to this scene, kept through RegistreOwner and UnregistreOwner;
		/// RegistreOwner adds without checking, so the list can hold duplicates.
		/// </summary>
		List<IBlock3DInsert> myOwners;
		/// <summary>
		/// Items in insertion order, which is also the order Draw renders them.
		/// </summary>
		List<IScene3DItem> mySceneItems;

		public IEnumerable<IScene3DItem> SceneItems { get { return mySceneItems; } }

		public bool IsEmpty { get { return mySceneItems.Count == 0; } }

		public IEnumerable<IBlock3DInsert> Owners { get { return myOwners; } }

		public Scene2D.Pen DefaultPen { get; set; }

		public Scene2D.Brush DefaultBrush { get; set; }

		public Scene2D.FontPattern DefaultFontPattern { get; set; }

		public Scene2D.DimPattern DefaultDimPattern { get; set; }

		public double DefaultTextHight { get; set; }

		public string Name { get; set; }

		public string LayerName { get; set; }

		public Scene3D ()
		{
			myBoundary = Rect3D.Empty;
			mySceneItems = new List<IScene3DItem> ();
			myOwners = new List<IBlock3DInsert> ();
			DefaultPen = null;
			DefaultBrush = null;
			DefaultFontPattern = null;
			DefaultDimPattern = null;
			DefaultTextHight = 0;
			Name = string.Empty;
		}

		/// <summary>
		/// Returns items, owners, defaults, Name and Bounds to their constructed state; LayerName
		/// keeps its value.
		/// </summary>
		public void ClearItems ()
		{
			myBoundary = Rect3D.Empty;
			mySceneItems.Clear ();
			myOwners.Clear ();
			DefaultPen = null;
			DefaultBrush = null;
			DefaultFontPattern = null;
			DefaultDimPattern = null;
			DefaultTextHight = 0.0;
			Name = string.Empty;

		}

		/// <summary>
		/// Bounds is reset to Empty rather than shrunk, whether or not the item was found;
		/// RegenerateBoundary rebuilds it from the remaining items.
		/// </summary>
		public bool RemoveItem (IScene3DItem item)
		{
			myBoundary = Rect3D.Empty;
			return mySceneItems.Remove (item);
		}

		public Rect3D Bounds
		{
			get { return myBoundary; }
		}

		/// <summary>
		/// An empty cache is replaced by the item's box, and a non-empty one is unioned. For
		/// example, a cache at (0,0,0) of size (1,1,1) plus a zero-size item at (2,0,0) spans X
		/// from 0 to 2. Owner3D is set only when the item has no owner, so an item owned elsewhere
		/// keeps that owner while still being listed here.
		/// </summary>
		public void AddItem (IScene3DItem item)
		{
			if (myBoundary.IsEmpty)
				myBoundary = item.Boundary3D;
			else
				myBoundary.Union (item.Boundary3D);
			mySceneItems.Add (item);
			if (item.Owner3D == null)
				item.Owner3D = this;
		}

		/// <summary>
		/// Like the other Add helpers, this builds the item, stores the tag and routes it through
		/// AddItem so bounds and ownership are updated. A null pen is resolved to the context
		/// default at draw time.
		/// </summary>
		public IScene3DItem AddLine(Point3D begin, Point3D end, Scene2D.Pen pen = null, object tag = null)
		{
			Line3D item = new Line3D (begin, end, pen);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		public IScene3DItem AddPolyLine(IList<Point3D> points, Scene2D.Pen pen, object tag = null)
		{
			PolyLine item = new PolyLine (points, pen);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		public IScene3DItem AddBilboardText(string text, double height, Point3D position,
			Vector3D? rotation = null, int offset = 0,
			Scene2D.TextAlign align = Scene2D.TextAlign.Center, Scene2D.FontPattern font = null, object tag = null)
		{
			TextBilboard item = new TextBilboard (text, height, position, rotation, offset, align, font);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		public IScene3DItem AddMark(Point3D position, Scene2D.MarkShape shape, double size,
			System.Windows.Media.Color pen, System.Windows.Media.Color fill, object tag = null)
		{
			Mark3D item = new Mark3D (position, shape, size, pen, fill);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		/// <summary>
		/// Uses one colour for both outline and fill.
		/// </summary>
		public IScene3DItem AddMark(Point3D position, Scene2D.MarkShape shape, double size,
			System.Windows.Media.Color color, object tag = null)
		{
			return AddMark (position, shape, size, color, color, tag);
		}

		/// <summary>
		/// A dot is a mark of shape MarkShape.Dot whose outline and fill share the colour.
		/// </summary>
		public IScene3DItem AddDot(Point3D position, double size, System.Windows.Media.Color color, object tag = null)
		{
			return AddMark (position, Scene2D.MarkShape.Dot, size, color, color, tag);
		}

		public IScene3DItem AddRegion(Matrix3D plane, Path2D path, Scene2D.Pen pen, Scene2D.Brush brush, object tag = null)
		{
			Region item = new Region (plane, path, pen, brush);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		/// <summary>
		/// The pen-only Region constructor sets AreaDrawing to Line, and the brush-only one sets it
		/// to Fill, so only that part is drawn.
		/// </summary>
		public IScene3DItem AddRegion(Matrix3D plane, Path2D path, Scene2D.Pen pen, object tag = null)
		{
			Region item = new Region (plane, path, pen);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		public IScene3DItem AddRegion(Matrix3D plane, Path2D path, Scene2D.Brush brush, object tag = null)
		{
			Region item = new Region (plane, path, brush);
			item.Tag = tag;
			AddItem (item);
			return item;
		}

		public IScene3DItem AddScene2D(Matrix3D plane, Scene2D scene, object tag = null)
		{
			Drawing2D item = new Drawing2D(plane, scene);
			item.Tag = tag;
			AddItem(item);
			return item;
		}

		public IScene3DItem AddDim3D(Point3D begin, Point3D end, Vector3D direction,
			double textHeight, Scene2D.Pen pen = null, Scene2D.FontPattern font = null, Scene2D.DimPattern dimPattern = null,
			string prefix = "", string suffix = "", bool presentValue = true, object tag = null)
		{
			Dim3D item = new Dim3D(begin, end, direction, textHeight, pen, font, dimPattern, prefix, suffix, presentValue);
			item.Tag = tag;
			AddItem(item);
			return item;
		}

		/// <summary>
		/// Draws items in list order; the bool each item's Draw returns is not checked here.
		/// </summary>
		public void Draw (IScene3DC context)
		{
			for (int i = 0; i < mySceneItems.Count; i++)
				mySceneItems [i].Draw (context);
		}

		internal void UnregistreOwner (IBlock3DInsert blockInsert)
		{
			myOwners.Remove (blockInsert);
		}

		internal void RegistreOwner (IBlock3DInsert blockInsert)
		{
			myOwners.Add (blockInsert);
		}

		/// <summary>
		/// Rebuilds the cache in one pass with AddItem's rule: the first item's box replaces the
		/// cache and later boxes are unioned. An empty scene leaves Bounds Empty.
		/// </summary>
		public void RegenerateBoundary ()
		{
			myBoundary = Rect3D.Empty;
			for (int i = 0; i < mySceneItems.Count; i++) 
			{
				if (myBoundary.IsEmpty)
					myBoundary = mySceneItems[i].Boundary3D;
				else
					myBoundary.Union (mySceneItems[i].Boundary3D);
			}
		}

		/// <summary>
		/// Returns true as soon as any item reports a dependency; an empty scene gives false.
		/// </summary>
		internal bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
		{
			for(int i = 0; i < mySceneItems.Count; ++i)
			{
				if(mySceneItems[i].IsDependToOutput(context, flags))
					return true;
			}
			return false;
		}

		public void MoveFrom(Scene3D from)
		{
			// ClearItems runs first, so this scene's own items and owners are dropped before the
			// transfer.
			ClearItems();
			if(from!=null)
			{
                foreach (IScene3DItem item in from.mySceneItems)
                {
                    // Items are appended directly rather than through AddItem, so the boundary is
                    // copied from the source further down instead of being recomputed.
                    mySceneItems.Add(item);
                    item.Owner3D = this;

                    // Rewriting the block to null and then back to the same scene makes the insert
                    // redo its block assignment now that its owner has changed.
                    IBlock3DInsert blockInsert = item as IBlock3DInsert;
                    if (blockInsert != null)
                    {
                        Scene3D referBlock = blockInsert.Block3D;
                        blockInsert.RewriteBlock(null);
                        blockInsert.RewriteBlock(referBlock);
                    }
                }

				// Defaults are copied before from.ClearItems, which would reset them to null and
				// zero.
				DefaultPen = from.DefaultPen;
				DefaultBrush = from.DefaultBrush;
				DefaultFontPattern = from.DefaultFontPattern;
				DefaultDimPattern = from.DefaultDimPattern;
				DefaultTextHight = from.DefaultTextHight;
				Name = from.Name;
				myBoundary = from.myBoundary;
				// Empties the source, so the moved items stay listed only in this scene.
				from.ClearItems();
			}
		}

		/// <summary>
		/// Skips items whose projected rectangle is Empty and unions the rest; the result is Empty
		/// when no item contributes.
		/// </summary>
		public Rect2D MakeBoundaryProjection(Matrix3D projection)
		{
			Rect2D result = Rect2D.Empty;
			foreach (IScene3DItem item in mySceneItems)
			{
				Rect2D tempRect = item.MakeBoundaryProjection(projection);
				if (tempRect.IsEmpty)
					continue;
				if (result.IsEmpty)
					result = tempRect;
				else
					result.Union(tempRect);
			}
			return result;
		}

		/// <summary>
		/// Dimension item defined by Begin, End and a Direction vector; its value text is measured
		/// from the points only when PresentValue is set.
		/// </summary>
		class Dim3D : ItemBase3D
		{
			public double TextHeight { get; set; }
			public Point3D Begin { get; set; }
			public Point3D End { get; set; }
			public Vector3D Direction { get; set; }
			public Scene2D.Pen Pen { get; set; }
			public Scene2D.FontPattern Font { get; set; }
			public Scene2D.DimPattern DimPattern { get; set; }
			public bool PresentValue { get; set; }
			public string Prefix { get; set; }
			public string Suffix { get; set; }

			public Dim3D(Point3D begin, Point3D end, Vector3D direction,
				double textHeight, Scene2D.Pen pen = null, Scene2D.FontPattern font = null, Scene2D.DimPattern dimPattern = null,
				string prefix = "", string suffix = "", bool presentValue = true)
			{
				TextHeight = textHeight;
				Begin = begin;
				End = end;
				Direction = direction;
				Pen = pen;
				Font = font;
				DimPattern = dimPattern;
				Prefix = prefix;
				Suffix = suffix;
				PresentValue = presentValue;
			}

			public override Rect3D Boundary3D
			{
				get
				{
					// A zero-size box at Begin grows to cover End and Begin + Direction. For
					// example, Begin (0,0,0), End (5,0,0) and Direction (0,2,0) give X from 0 to 5
					// and Y from 0 to 2.
					Rect3D result = new Rect3D(Begin, new Size3D());
					result.Union(End);
					result.Union(Begin + Direction);
					return result;
				}
			}

			public override bool Draw(IScene3DC context)
			{
				// OpenSceneItemDC may return null; the item is then not drawn and Draw reports
				// false.
				IScene3DItemDC item = context.OpenSceneItemDC(this);
				if (item == null)
					return false;

				Scene2D.Pen pen = Pen;
				if (pen == null)
					pen = context.FindDefaultPen();

				Scene2D.FontPattern font = Font;
				if (font == null)
					font = context.FindDefaultFontPattern();

				Scene2D.DimPattern dimPattern = DimPattern;
				if (dimPattern == null)
					dimPattern = context.FindDefaultDimPattern();

				// NaN stays as the value when PresentValue is false, so MakeDimensionText gets no
				// measured number.
				double vr = double.NaN;
				if (PresentValue)
				{
					// The matrix is built from Begin, Begin + Direction and End, then inverted, so
					// transforming End maps it into that frame's 2D coordinates; its Y component
					// is taken as the dimension value.
					Matrix3D matrixToEnd = MatrixHelper.ThreePointsMatrix(Begin, Begin + Direction, End);
					matrixToEnd.Invert();
					vr = MatrixHelper.TransformTo2D(matrixToEnd, End).Y;
				}
				var valueString = Scene2D.DimLinear.MakeDimensionText(
					vr, dimPattern, Prefix, Suffix, false, false, false);
				// The text height passes through context.DependLength before drawing.
				var textHeight = context.DependLength(TextHeight);
				
				item.DrawDimension(valueString, textHeight,
					Begin, End, Direction,
					pen, font, dimPattern.TypeLeader, dimPattern.Symbol);

				context.CloseSceneItemDC(item);
				return true;
			}

			public override bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				// A non-positive text height alone makes the item output-dependent; otherwise the
				// effective pen decides.
				if (TextHeight <= 0.0)
					return true;

				Scene2D.Pen pen = Pen;
				if (pen == null)
					pen = context.FindDefaultPen();

				return pen.IsDependToOutput(flags);
			}

			/// <summary>
			/// Projects the same three points that Boundary3D uses.
			/// </summary>
			protected override Rect2D BoundaryProjection(Matrix3D projection)
			{
				Rect2D result = new Rect2D(projection.TransformTo2D(Begin));
				result.Union(projection.TransformTo2D(End));
				result.Union(projection.TransformTo2D(Begin+Direction));
				return result;
			}
		}

		/// <summary>
		/// A 2D scene placed in 3D by the Plane matrix; a null scene is replaced with an empty
		/// Scene2D, so Scene is never null after construction.
		/// </summary>
		public class Drawing2D : ItemBase3D
		{
			public Scene2D Scene { get; private set; }

			public bool Atomized { get; set; }

			public Matrix3D Plane { get; set; }

			public Drawing2D(Matrix3D plane, Scene2D scene = null)
			{
				Scene = scene;
				if (Scene == null)
					Scene = new Scene2D ();
				Atomized = false;
				Plane = plane;
			}

			public override Rect3D Boundary3D
			{
				get {
					// The 2D scene's bounds are mapped through Plane into 3D.
					Rect bounds = Scene.Bounds;
					return MatrixHelper.Transform (Plane, (Rect2D)bounds);
				}
			}

			public override bool Draw (IScene3DC context)
			{
				IScene3DItemDC item = context.OpenSceneItemDC (this);
				if (item == null)
					return false;

				item.DrawScene2D (Plane, Scene);
				context.CloseSceneItemDC (item);
				return true;
			}


			/// <summary>
			/// A context that is not a Context3D reports true; otherwise the 2D scene is asked
			/// through the context's Context2D.
			/// </summary>
			public override bool IsDependToOutput (IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				Context3D context3D = context as Context3D;
				return context3D == null || Scene.IsDependToOutput (context3D.Context2D, flags);
			}

			protected override Rect2D BoundaryProjection (Matrix3D projection)
			{
				// The bounds go through Plane into 2D first, then through the projection.
				Rect2D boundary2D = MatrixHelper.TransformTo2D (Plane, (Rect2D)Scene.Bounds);
				return MatrixHelper.TransformTo2D(projection, boundary2D);
			}
		}

		[PrimitiveEntity]
		public class Line3D : ItemBase3D
		{
			public Line3D()
			{
				Pen = null;
				Begin = new Point3D();
				End = new Point3D();
			}

			public Line3D(Point3D begin, Point3D end, Scene2D.Pen pen)
			{
				Begin = begin;
				End = end;
				Pen = pen;
			}

			public Point3D Begin { get; set; }

			public Point3D End { get; set; }

			public Scene2D.Pen Pen { get; set; }

			/// <summary>
			/// For example, Begin (1,1,1) and End (0,3,1) give a box at (0,1,1) of size (1,2,0).
			/// </summary>
			public override Rect3D Boundary3D
			{
				get
				{
					Rect3D result = new Rect3D(Begin, new Size3D(0.0, 0.0, 0.0));
					result.Union(End);
					return result;
				}
			}

			public override bool Draw(IScene3DC context)
			{
				IScene3DItemDC item = context.OpenSceneItemDC(this);
				if (item == null)
					return false;


				Scene2D.Pen pen = Pen;
				if (pen == null)
					pen = context.FindDefaultPen();

				item.DrawLine(Begin, End, pen);

				context.CloseSceneItemDC(item);
				return true;
			}

			/// <summary>
			/// The item's own pen decides when set, otherwise the context's default pen decides.
			/// </summary>
			public override bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				if (Pen != null)
					return Pen.IsDependToOutput (flags);
				return context.FindDefaultPen ().IsDependToOutput (flags);
			}

			protected override Rect2D BoundaryProjection(Matrix3D projection)
			{
				return new Rect2D (projection.TransformTo2D (Begin), projection.TransformTo2D (End));
			}
		}

		[PrimitiveEntity]
		public class PolyLine : ItemBase3D
		{
			public PolyLine()
			{
				Pen = null;
				Points = new List<Point3D>();
			}

			public PolyLine(IList<Point3D> points, Scene2D.Pen pen)
			{
				Points = points;
				Pen = pen;
			}

			public IList<Point3D> Points { get; set; }

			public Scene2D.Pen Pen { get; set; }

			/// <summary>
			/// An empty point list yields Rect3D.Empty; otherwise the box starts at the first point
			/// with zero size and grows over the rest.
			/// </summary>
			public override Rect3D Boundary3D
			{
				get
				{
					if (Points.Count == 0)
						return Rect3D.Empty;

					Rect3D result = new Rect3D(Points[0], new Size3D(0.0, 0.0, 0.0));
					for (int i = 1; i < Points.Count; ++i)
						result.Union(Points[i]);

					return result;
				}
			}

			public override bool Draw(IScene3DC context)
			{
				IScene3DItemDC item = context.OpenSceneItemDC(this);
				if (item == null)
					return false;


				Scene2D.Pen pen = Pen;
				if (pen == null)
					pen = context.FindDefaultPen();

				item.DrawPolyLine(Points, pen);

				context.CloseSceneItemDC(item);
				return true;
			}

			public override bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				if (Pen != null)
					return Pen.IsDependToOutput (flags);
				return context.FindDefaultPen ().IsDependToOutput (flags);
			}

			/// <summary>
			/// Each point is projected and unioned; an empty list returns Rect2D.Empty.
			/// </summary>
			protected override Rect2D BoundaryProjection(Matrix3D projection)
			{
				Rect2D result = Rect2D.Empty;
				for (int i = 0; i < Points.Count; ++i)
				{
					Point pt = (Point)projection.TransformTo2D(Points[i]);
					if (result.IsEmpty)
						result = new Rect2D(pt);
					else
						result.Union(pt);
				}
				return result;
			}
		}


		/// <summary>
		/// Area bounded by a 2D path that lies in the 3D plane given by Plane.
		/// </summary>
		public class Region : AreaBase
		{
			public Path2D Path2D { get; private set; }

			public bool Atomized { get; set; }

			public Matrix3D Plane { get; set; }

			public Region(Matrix3D plane)
			{
				Plane = plane;
				Path2D = new Path2D();
				Atomized = false;
			}

			public Region(Matrix3D plane, Path2D pt, Scene2D.Pen pen, Scene2D.Brush brush)
				: base(pen, brush)
			{
				Path2D = pt;
				Atomized = false;
				Plane = plane;
			}

			public Region(Matrix3D plane, Path2D pt, Scene2D.Pen pen)
				: base(pen)
			{
				Path2D = pt;
				Atomized = false;
				Plane = plane;
			}

			public Region(Matrix3D plane, Path2D pt, Scene2D.Brush brush)
				: base(brush)
			{
				Path2D = pt;
				Atomized = false;
				Plane = plane;
			}

			public override Rect3D Boundary3D
			{
				get
				{
					Rect2D boundary = Path2D.MakeBoundary();
					return MatrixHelper.Transform(Plane, boundary);
				}
			}

			public override bool Draw(IScene3DC context)
			{
				// An empty path is rejected before any item DC is opened, so nothing needs
				// closing.
				if (Path2D.IsEmpty)
					return false;

				IScene3DItemDC item = context.OpenSceneItemDC(this);
				if (item == null)
					return false;

				Scene2D.Pen pen; Scene2D.Brush br;
				UpdatePenAndBrush(context, out pen, out br);
				// When Atomized is set, the fill is dropped and only the outline can be drawn.
				if (Atomized)
					br = null;
				// Closes the opened item DC and returns when there is nothing to draw.
				if (pen == null && br == null)
				{
					context.CloseSceneItemDC(item);
					return false;
				}

				item.DrawRegion(Plane, Path2D, pen, br);


				context.CloseSceneItemDC(item);
				return true;
			}

			public override bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				return base.IsDependToOutput(context, flags);
			}

			protected override Rect2D BoundaryProjection(Matrix3D projection)
			{
				// Plane and projection are combined into one matrix, so each discretized path
				// point goes straight from path coordinates to projected 2D; the box of the
				// transformed points is returned.
				Matrix3D trans = Plane * projection;
				var path = Path2D.Discretization(-10.0, true, true);
				path.Transformation(pt => trans.TransformTo2D(pt));
				return path.MakeBoundary();
			}
		}

		/// <summary>
		/// Base for items with an outline and a fill; AreaDrawing selects which of the two are
		/// resolved for drawing.
		/// </summary>
		public abstract class AreaBase : ItemBase3D
		{
			public Scene2D.Pen Pen { get; set; }

			public Scene2D.Brush Brush { get; set; }

			public Scene2D.AreaDrawing AreaDrawing { get; set; }

			public AreaBase()
			{
				AreaDrawing = GALVENO.SceneDrw2D.Scene2D.AreaDrawing.All;
				Pen = null;
				Brush = null;
			}

			public AreaBase(Scene2D.Pen pen, Scene2D.Brush brush)
			{
				AreaDrawing = GALVENO.SceneDrw2D.Scene2D.AreaDrawing.All;
				Pen = pen;
				Brush = brush;
			}

			/// <summary>
			/// The chained constructor sets All first, and this constructor then narrows it to
			/// Line.
			/// </summary>
			public AreaBase(Scene2D.Pen pen)
				: this(pen, null)
			{
				AreaDrawing = GALVENO.SceneDrw2D.Scene2D.AreaDrawing.Line;
			}

			/// <summary>
			/// The chained constructor sets All first, and this constructor then narrows it to
			/// Fill.
			/// </summary>
			public AreaBase(Scene2D.Brush brush)
				: this(null, brush)
			{
				AreaDrawing = GALVENO.SceneDrw2D.Scene2D.AreaDrawing.Fill;
			}

			/// <summary>
			/// The pen is checked first and short-circuits the test; the brush check also receives
			/// the context.
			/// </summary>
			public override bool IsDependToOutput(IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				Scene2D.Pen pen = Pen;
				if (pen == null)
					pen = context.FindDefaultPen();
				if (pen.IsDependToOutput(flags))
					return true;

				Scene2D.Brush brush = Brush;
				if (brush == null)
					brush = context.FindDefaultBrush();

				return brush.IsDependToOutput(context, flags);
			}

			/// <summary>
			/// Fill mode leaves the pen null and Line mode leaves the brush null. Any other mode
			/// resolves both, each falling back to the context default when the item's own value is
			/// null.
			/// </summary>
			protected void UpdatePenAndBrush(IScene3DC context, out Scene2D.Pen pen, out Scene2D.Brush br)
			{
				pen = null;
				if (AreaDrawing != Scene2D.AreaDrawing.Fill)
				{
					pen = Pen;
					if (pen == null)
						pen = context.FindDefaultPen();
				}

				br = null;
				if (AreaDrawing != Scene2D.AreaDrawing.Line)
				{
					br = Brush;
					if (br == null)
						br = context.FindDefaultBrush();
				}
			}
		}

		/// <summary>
		/// Text anchored at a single 3D point.
		/// </summary>
		[PrimitiveEntity]
		class TextBilboard : ItemBase3D
		{
			public string Text { get; set; }
			public double Height { get; set; }
			public Point3D Position { get; set; }
			public Vector3D? Rotation { get; set; }
			public Scene2D.TextAlign Align { get; set; }
			public Scene2D.FontPattern Font { get; set; }
			private double Offset { get; set; }

			public TextBilboard(string text, double height, Point3D position, Vector3D? rotation = null, int offset = 0,
				Scene2D.TextAlign align = Scene2D.TextAlign.Center, Scene2D.FontPattern font = null)
			{
				Text = text;
				Height = height;
				Position = position;
				Rotation = rotation;
				Align = align;
				Font = font;
				// Offset is stored as a hundredth of the integer given; for example, 25 becomes
				// 0.25.
				Offset = offset / 100.0;
			}

			/// <summary>
			/// The box is zero-size at Position and does not include the text's extent.
			/// </summary>
			public override Rect3D Boundary3D { get { return new Rect3D (Position, new Size3D ()); } }

			public override bool Draw (IScene3DC context)
			{
				IScene3DItemDC item = context.OpenSceneItemDC (this);
				if (item == null)
					return false;

				Scene2D.FontPattern font = Font;
				if (font == null)
					font = context.FindDefaultFontPattern ();
				// Height passes through context.DependLength before drawing.
				double r = context.DependLength (Height);

				item.DrawBilboardText (Text, r, Position, Rotation, Offset, Align, font);
				context.CloseSceneItemDC (item);
				return true;
			}

			public override bool IsDependToOutput (IScene3DC context, Scene2D.DependtToOutputFlags flags)
			{
				// Only a non-positive Height marks the text as output-dependent.
				return Height <= 0.0;
			}

			protected override Rect2D BoundaryProjection(Matrix3D projection)
			{
				// Projects only Position, matching Boundary3D.
				Rect2D boundary = new Rect2D (projection.TransformTo2D (Position));
				return boundary;
			}
		}
	}
}
