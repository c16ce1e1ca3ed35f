/*
 * Holds plain settings objects that each pair a filter or type enum with a point and a direction
 * vector. Each parameterless constructor defaults to the origin and the +X direction. PointCreator
 * has only an empty constructor. None of the classes check their inputs, so zero-length vectors
 * pass through unchanged.
 */
using System;
using System.Windows;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.ServiceTypes.Concrete.PointCalculations;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations
{
    public class PointCreator
    {
        #region Constructors and destructor

        public PointCreator()
        {
        }

        #endregion
    }

    public class PolygonSettings
    {
        #region Constructors and destructor

        public PolygonSettings()
        {
            Filter = PolygonFilter.All;
            CutLinePt = new Point(0, 0);
            CutLineDir = new Vector(1, 0);
        }

        /// <summary>
        /// The direction is stored unnormalised, so its length is whatever the caller passes.
        /// </summary>
        public PolygonSettings(PolygonFilter filter, Point cutLinePt, Vector cutLineDir)
        {
            Filter = filter;
            CutLinePt = cutLinePt;
            CutLineDir = cutLineDir;
        }

        #endregion

        #region Properties

        public PolygonFilter Filter { get; set; }

        public Point CutLinePt { get; set; }

        public Vector CutLineDir { get; set; }

        #endregion
    }

    public class StirrupSettings
    {
        #region Constructors and destructor

        public StirrupSettings()
        {
            Type = StirrupType.NotSpecified;
            Point = new Point(0, 0);
            Direction = new Vector(1, 0);
        }

        public StirrupSettings(StirrupType type, Point point, Vector loadDirection)
        {
            Type = type;
            Point = point;
            // Stores the load direction turned 90 degrees clockwise, mapping (x, y) to (y, -x): a
            // load along (0, 1) gives Direction (1, 0). Only this constructor rotates; the
            // Direction setter and the default constructor keep the value as given.
            Direction = new Vector(loadDirection.Y, -loadDirection.X);
        }

        #endregion

        #region Properties

        public StirrupType Type { get; set; }

        public Point Point { get; set; }

        public Vector Direction { get; set; }

        #endregion
    }

    public class TransBarSettings
    {
        #region Constructors and destructor

        public TransBarSettings()
        {
            Type = TransBarFilter.All;
            Point = new Point(0, 0);
            Vector = new Vector(1, 0);
        }

        /// <summary>
        /// Unlike StirrupSettings, the vector is kept exactly as passed and is not rotated.
        /// </summary>
        public TransBarSettings(TransBarFilter type, Point point, Vector vector)
        {
            Type = type;
            Point = point;
            Vector = vector;
        }

        #endregion

        #region Properties

        public TransBarFilter Type { get; set; }

        public Point Point { get; set; }

        public Vector Vector { get; set; }

        #endregion
    }
}
