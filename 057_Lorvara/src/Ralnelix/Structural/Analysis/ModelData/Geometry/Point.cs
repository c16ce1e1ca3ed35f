/*
 * Plain three-coordinate value type whose properties only read and write their backing fields.
 * Being a struct, it is copied on assignment, so setting X on a copy leaves the original
 * unchanged.
 */
namespace Ralnelix.Structural.Analysis.ModelData.Geometry
{
    public struct Point
    {
        #region Member Variables

        private double x;
        private double y;
        private double z;
        #endregion

        #region Properties

        public double X
        {
            get { return x; }
            set { x = value; }
        }

        public double Y
        {
            get { return y; }
            set { y = value; }
        }

        public double Z
        {
            get { return z; }
            set { z = value; }
        }
        #endregion
    }
}
