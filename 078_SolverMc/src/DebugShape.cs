namespace SolverMc {
	/// <summary>
	/// Shapes of a debug picture that the solver manager sends to its window (the window turns
	/// them into its own controls); colour as RGB.
	/// </summary>
	public abstract class DebugShape {
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }
	}

	/// <summary>Ellipse given by its centre and size.</summary>
	public class DebugEllipse : DebugShape {
		public double CenterX { get; set; }
		public double CenterY { get; set; }
		public double Width { get; set; }
		public double Height { get; set; }
	}

	/// <summary>Line from (X1, Y1) to (X2, Y2).</summary>
	public class DebugLine : DebugShape {
		public double X1 { get; set; }
		public double Y1 { get; set; }
		public double X2 { get; set; }
		public double Y2 { get; set; }
		public double Thickness { get; set; } = 1;
		public double Opacity { get; set; } = 1;
	}
}
