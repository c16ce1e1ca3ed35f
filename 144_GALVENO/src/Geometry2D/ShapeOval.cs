using System.Reflection;
using System.Windows;

namespace GALVENO.Geometry2D
{
    /// <summary>
    /// Oval shape class
    /// </summary>
    [Obfuscation(Feature = "renaming")]
    public class ShapeOval : Rectangle2D
    {
        /// <summary>
        /// Creates a new oval
        /// </summary>
        public ShapeOval()
        {
            // Starts in deserialization mode so the outline is not rebuilt while dimensions are
            // restored one by one; it is built once deserialization ends.
            this.StartDeserialization();
        }

        /// <summary>
        /// Creates a new oval
        /// </summary>
        /// <param name="initialize">Flag if the oval must be initialized, otherwise it won't have any dimensions, etc.</param>
        public ShapeOval(bool initialize)
            : base(initialize)
        {
            if (initialize)
                CreateGeometry();
        }

        /// <summary>
        /// Creates a new oval
        /// </summary>
        /// <param name="width">Width</param>
        /// <param name="height">Height</param>
        /// <param name="initialize">Flag if the oval must be initialized, otherwise it won't have any dimensions, etc.</param>
        public ShapeOval(double width, double height, bool initialize = true)
            : base(width, height, initialize)
        {
            // Builds the outline even when initialize is false, so this constructor always yields
            // an outline for the given width and height.
            CreateGeometry();
        }

        protected override FormType GetFormType()
        {
            return FormType.MassiveOval;
        }

        /// <summary>
        /// Rebuilds the outline from scratch as two straight edges and two semicircular ends;
        /// skipped while editing so that a batch of changes triggers one rebuild.
        /// </summary>
        protected override void GeometryChanged()
        {
            if (IsEditing) return;

            Outline = new PolyLine2D(4);
			var segments = Outline.Segments;
            segments.Add(new LineSegment2D());
            segments.Add(new CircularArcSegment2D());
            segments.Add(new LineSegment2D());
            segments.Add(new CircularArcSegment2D());
            
            // The outline is centred on (OffsetY, OffsetZ), and Width is the length of the
            // straight part only. For example, width 2 and height 1 give a bottom edge from
            // (-1,-0.5) to (1,-0.5).
            Outline.StartPoint = new Point(-Width / 2 + OffsetY, -Height / 2 + OffsetZ);
            segments[0].EndPoint = new Point(Width / 2 + OffsetY, -Height / 2 + OffsetZ);
            // The arc's middle point lies Height/2 beyond the straight edge, so each end is a half
            // circle of radius Height/2. With width 2 and height 1 it passes through (1.5,0).
            segments[1].EndPoint = new Point(Width / 2 + OffsetY, Height / 2 + OffsetZ);
            ((CircularArcSegment2D)segments[1]).Point = new Point(Width / 2 + OffsetY + Height/2, OffsetZ);
            segments[2].EndPoint = new Point(-Width / 2 + OffsetY, Height / 2 + OffsetZ);
            segments[3].EndPoint = new Point(-Width / 2 + OffsetY, -Height / 2 + OffsetZ);
            ((CircularArcSegment2D)segments[3]).Point = new Point(-Width / 2 + OffsetY - Height/2, OffsetZ);
        }

        protected override void CreateGeometry()
        {
            GeometryChanged();
        }
    }
}
