using System.Windows;
using System.Windows.Media;

namespace GALVENO.GiCL2D
{
	/// <summary>
	/// An axis-aligned rectangle (bounding box) of the 2D scene: X, Y is its corner with the
	/// smaller coordinates (Left, Top), Right and Bottom the larger ones. Empty until a point or
	/// rectangle is put in it.
	/// </summary>
	public struct Rect2D
	{
		private Rect rect;

		public Rect2D(Point point)
		{
			rect = new Rect(point, point);
		}

		public Rect2D(Point point1, Point point2)
		{
			rect = new Rect(point1, point2);
		}

		public Rect2D(Point location, Size size)
		{
			rect = new Rect(location, size);
		}

		public Rect2D(double x, double y, double width, double height)
		{
			rect = new Rect(x, y, width, height);
		}

		private Rect2D(Rect rect)
		{
			this.rect = rect;
		}

		public static Rect2D Empty
		{
			get { return new Rect2D(Rect.Empty); }
		}

		public bool IsEmpty
		{
			get { return rect.IsEmpty; }
		}

		public double X
		{
			get { return rect.X; }
			set { rect.X = value; }
		}

		public double Y
		{
			get { return rect.Y; }
			set { rect.Y = value; }
		}

		public double Width
		{
			get { return rect.Width; }
			set { rect.Width = value; }
		}

		public double Height
		{
			get { return rect.Height; }
			set { rect.Height = value; }
		}

		public double Left
		{
			get { return rect.Left; }
		}

		public double Right
		{
			get { return rect.Right; }
		}

		public double Top
		{
			get { return rect.Top; }
		}

		public double Bottom
		{
			get { return rect.Bottom; }
		}

		public static explicit operator Rect2D(Rect rect)
		{
			return new Rect2D(rect);
		}

		public static explicit operator Rect(Rect2D rect)
		{
			return rect.rect;
		}

		/// <summary>The bounding box of the rectangle's corners transformed by the matrix.</summary>
		public static Rect2D Transform(Rect2D rect, Matrix matrix)
		{
			rect.Transform(matrix);
			return rect;
		}

		public void Union(Point point)
		{
			rect.Union(point);
		}

		public void Union(Rect2D other)
		{
			rect.Union(other.rect);
		}

		public void Inflate(double width, double height)
		{
			rect.Inflate(width, height);
		}

		public void Inflate(Size size)
		{
			rect.Inflate(size);
		}

		public void Move(double dx, double dy)
		{
			rect.Offset(dx, dy);
		}

		public void Transform(Matrix matrix)
		{
			rect.Transform(matrix);
		}

		public override string ToString()
		{
			return rect.ToString();
		}
	}
}
