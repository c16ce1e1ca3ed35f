/*
 * Estimates the area covered by a set of rectangles by sampling on a square grid. FramePLine turns
 * a polyline's vertices into an axis-aligned box grown by an offset on every side. Each clipper
 * collects such boxes and lays pixel centres over the part of the base vertices' box that the
 * frames' combined box reaches. It then marks each centre lying in any frame and multiplies the
 * marked count by one pixel's area. GetClippedArea fixes the order: Discretisation builds the
 * pixel list first, then FrameClipping marks it.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PrideZa.ConnectionCheck
{
    /// <summary>
    /// Bounding box of a vertex list, widened by offsetValue on all four sides; the bounds are
    /// computed once in the constructor, so later edits to the passed list do not move them.
    /// </summary>
    public class FramePLine
    {
        private IList<IPoint3D> Vertices { get; set; }
        private double offsetValue { get; set; }
        public double minX { get; set; }
        public double maxX { get; set; }
        public double minY { get; set; }
        public double maxY { get; set; }

        public FramePLine(IList<IPoint3D> points, double offsetValue)
        {
            this.Vertices = points;
            this.offsetValue = offsetValue;
            Initialize();
        }

        private void Initialize()
        {
            // Example: vertex X values 0 and 10 with offset 2 give minX -2 and maxX 12. An empty
            // vertex list makes Min throw InvalidOperationException.
            minX = Vertices.Select(v => v.X).Min() - offsetValue;
            maxX = Vertices.Select(v => v.X).Max() + offsetValue;
            minY = Vertices.Select(v => v.Y).Min() - offsetValue;
            maxY = Vertices.Select(v => v.Y).Max() + offsetValue;
        }

        public bool IsPointInside(IPoint point)
        {
            // Edges count as inside, so a point exactly on minX or maxY returns true; Z is
            // ignored.
            if (point.X < minX || point.X > maxX || point.Y < minY || point.Y > maxY)
                return false;
            return true;
        }
    }


    public class Pixel : IPoint
    {
        private bool isChecked { get; set; }

        public double X { get; set; }
        public double Y { get; set; }

        /// <summary>
        /// Set by the clippers when the pixel lies in some frame and not cleared by them, so a
        /// pixel covered by several frames is counted once.
        /// </summary>
        public bool IsChecked { get => isChecked; set => isChecked = value; }

        public Pixel(double x, double y)
        {
            this.X = x;
            this.Y = y;
        }
    }

    [Obsolete]
    public class PixelClipper
    {
        private IList<IPoint3D> baseVertices { get; set; }
        private double pixelSize { get; set; }
        private double correctionFactor { get; set; }
        private IList<Pixel> pixelList { get; set; }
        private List<FramePLine> framePLineList { get; set; }

        public PixelClipper(IList<IPoint3D> vertices, double pixelSize)
        {
            this.pixelList = new List<Pixel>();
            this.framePLineList = new List<FramePLine>();
            this.baseVertices = vertices;
            this.pixelSize = pixelSize;
            this.correctionFactor = pixelSize / 2;
        }

        public void AddFramePLine(FramePLine framePLine)
        {
            this.framePLineList.Add(framePLine);
        }

        private void Discretisation()
        {
            // The sampled region is the base vertices' box intersected with the box enclosing all
            // frames. Min and Max throw on an empty sequence, so at least one frame must be added
            // before GetClippedArea. If the intersection is empty, maxX is not above minX and no
            // pixels are made.
            var minX = Math.Max(this.baseVertices.Select(v => v.X).Min(), this.framePLineList.Select(p => p.minX).Min());
            var maxX = Math.Min(this.baseVertices.Select(v => v.X).Max(), this.framePLineList.Select(p => p.maxX).Max());
            var minY = Math.Max(this.baseVertices.Select(v => v.Y).Min(), this.framePLineList.Select(p => p.minY).Min());
            var maxY = Math.Min(this.baseVertices.Select(v => v.Y).Max(), this.framePLineList.Select(p => p.maxY).Max());

            // Centres sit half a pixel in from each cell corner: minX 0, maxX 3, pixelSize 1 give
            // x = 0, 1, 2 and centres 0.5, 1.5, 2.5. With maxX 2.5 the loop still runs for x = 2,
            // so the last cell can reach past the region. pixelSize must be positive for the loops
            // to end.
            for (double x = minX; x < maxX; x += this.pixelSize)
            {
                for (double y = minY; y < maxY; y += this.pixelSize)
                {
                    this.pixelList.Add(new Pixel(x + this.correctionFactor, y + this.correctionFactor));
                }
            }
        }

        private void FrameClipping()
        {
            List<Task> tasks = new List<Task>();

            // One task per frame, each scanning the whole shared pixel list; WaitAll makes every
            // frame finish marking before the count is taken.
            foreach (var frame in this.framePLineList)
            {
                Task task = new Task(() =>
                {
                    foreach (var pixel in this.pixelList.AsParallel())
                    {
                        if (!pixel.IsChecked)
                        {
                            this.Clip(frame, pixel);
                        }
                    }
                });

                task.Start();
                tasks.Add(task);
            }

            Task.WaitAll(tasks.ToArray());
        }

        private void Clip(FramePLine frame, Pixel el)
        {
            if (frame.IsPointInside(el))
                el.IsChecked = true;
        }

        public double GetClippedArea()
        {
            this.Discretisation();
            this.FrameClipping();
            // Example: 12 marked pixels of size 0.5 give 12 × 0.25 = 3.
            return this.pixelList.Count(p => p.IsChecked) * this.pixelSize * this.pixelSize;
        }
    }

    /// <summary>
    /// Same steps as PixelClipper, but frames are handled one after another with no Task objects.
    /// </summary>
    public class PixelClipperNonThread
    {
        private IList<IPoint3D> baseVertices { get; set; }
        private double pixelSize { get; set; }
        private double correctionFactor { get; set; }
        private IList<Pixel> pixelList { get; set; }
        private List<FramePLine> framePLineList { get; set; }

        public PixelClipperNonThread(IList<IPoint3D> vertices, double pixelSize)
        {
            this.pixelList = new List<Pixel>();
            this.framePLineList = new List<FramePLine>();
            this.baseVertices = vertices;
            this.pixelSize = pixelSize;
            this.correctionFactor = pixelSize / 2;
        }

        public void AddFramePLine(FramePLine framePLine)
        {
            this.framePLineList.Add(framePLine);
        }

        private void Discretisation()
        {
            var minX = Math.Max(this.baseVertices.Select(v => v.X).Min(), this.framePLineList.Select(p => p.minX).Min());
            var maxX = Math.Min(this.baseVertices.Select(v => v.X).Max(), this.framePLineList.Select(p => p.maxX).Max());
            var minY = Math.Max(this.baseVertices.Select(v => v.Y).Min(), this.framePLineList.Select(p => p.minY).Min());
            var maxY = Math.Min(this.baseVertices.Select(v => v.Y).Max(), this.framePLineList.Select(p => p.maxY).Max());

            for (double x = minX; x < maxX; x += this.pixelSize)
            {
                for (double y = minY; y < maxY; y += this.pixelSize)
                {
                    this.pixelList.Add(new Pixel(x + this.correctionFactor, y + this.correctionFactor));
                }
            }
        }

        private void FrameClipping()
        {
            // A later frame skips pixels an earlier one already marked; since Clip only sets the
            // flag to true, frame order does not change the count.
            foreach (var frame in this.framePLineList)
            {
                foreach (var pixel in this.pixelList.AsParallel())
                {
                    if (!pixel.IsChecked)
                    {
                        this.Clip(frame, pixel);
                    }
                }
            }
        }

        private void Clip(FramePLine frame, Pixel el)
        {
            if (frame.IsPointInside(el))
                el.IsChecked = true;
        }

        public double GetClippedArea()
        {
            this.Discretisation();
            this.FrameClipping();
            return this.pixelList.Count(p => p.IsChecked) * this.pixelSize * this.pixelSize;
        }
    }

    /// <summary>
    /// The parameterless constructor leaves all three coordinates at 0.
    /// </summary>
    public class Point3D : IPoint3D
    {
        private double x;
        private double y;
        private double z;

        public Point3D() { }

        public Point3D(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public double X { get => x; set => x = value; }
        public double Y { get => y; set => y = value; }
        public double Z { get => z; set => z = value; }
    }

    /// <summary>
    /// One-dimensional counterpart of Pixel: a position on a line with a checked flag.
    /// </summary>
    public class Dash
    {
        private bool isChecked { get; set; }

        public double X { get; set; }
        public bool IsChecked { get => isChecked; set => isChecked = value; }

        public Dash(double x)
        {
            this.X = x;
        }
    }
}
