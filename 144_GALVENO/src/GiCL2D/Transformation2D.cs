/*
 * Represents a 2D coordinate frame as a 3x3 matrix. Rows 0 and 1 hold the frame's X and Y axis
 * directions, and row 2 holds the negated origin. TransTo maps a point into the frame: it
 * subtracts the origin, then projects onto each axis row. TransFrom maps back by summing the axis
 * rows weighted by the frame coordinates and adding the origin, which undoes TransTo only when the
 * axis rows are orthonormal. The Vector and Direction overloads do the same without the origin.
 * The subclasses, SetAxisAndOrigin, SetAxisX and SetAxisY fill this layout, and And composes two
 * frames.
 */
using System.Windows;

namespace GALVENO.GiCL2D
{
    public class Transformation2D : ITransEngine2D
    {
        /// <summary>
        /// Every method reads this array. The base constructor starts it as identity, and
        /// subclasses overwrite entries after calling SetUnit.
        /// </summary>
        protected double[,] myMat = new double[3, 3];

        public Transformation2D()
        {
            this.SetUnit();
        }

        /// <summary>
        /// Raw element access. Indexes outside 0..2 throw IndexOutOfRangeException from the array
        /// itself.
        /// </summary>
        public double this[int i, int j]
        {
            set
            {
                this.myMat[i, j] = value;
            }
            get
            {
                return this.myMat[i, j];
            }
        }

        /// <summary>
        /// The getter hands out the internal array itself, so edits made by the caller change this
        /// transform.
        /// </summary>
        public double[,] Matrix
        {
            set
            {
                // A null value throws here. A 3x3 array is stored by reference, not copied; any
                // other shape is clamped to at most 3x3 and copied element by element into the
                // existing array.
                int rows = value.GetLength(0);
                int columns = value.GetLength(1);
                if ((rows == 3) && (columns == 3))
                {
                    this.myMat = value;
                }
                else
                {
                    if (rows > 3)
                    {
                        rows = 3;
                    }

                    if (columns > 3)
                    {
                        columns = 3;
                    }

                    // A dimension under 3 leaves some entries uncovered, so they are first reset
                    // to identity. For example, a 2x2 input keeps [2,2]=1 and a zero origin row.
                    // Larger inputs copy only the top-left 3x3 block, with no reset.
                    if ((rows < 3) || (columns < 3))
                    {
                        this.SetUnit();
                    }

                    for (int i = 0; i < rows; i++)
                    {
                        for (int j = 0; j < columns; j++)
                        {
                            this.myMat[i, j] = value[i, j];
                        }
                    }
                }
            }
            get
            {
                return this.myMat;
            }
        }

        /// <summary>
        /// Zeros every entry, including [2,2]. The axes then have zero length, so every TransTo
        /// result is (0,0).
        /// </summary>
        public void SetNull()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    this.myMat[i, j] = 0.0;
                }
            }
        }

        public void SetUnit()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    if (i == j)
                    {
                        this.myMat[i, j] = 1.0;
                    }
                    else
                    {
                        this.myMat[i, j] = 0.0;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces this matrix by mt times the old one: new[i,j] is the sum over k of
        /// mt[i,k]*old[k,j]. All three rows take part, so the origin row is composed as well.
        /// </summary>
        public void And(Transformation2D mt)
        {
            // The copy keeps the old values readable while myMat is overwritten entry by entry.
            // Without it, later sums would use entries that have already been updated.
            double[,] matrix = (double[,])this.myMat.Clone();
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    int k = 0;
                    this.myMat[i, j] = 0.0;
                    while (k < 3)
                    {
                        this.myMat[i, j] += mt.myMat[i, k] * matrix[k, j];
                        k++;
                    }
                }
            }
        }

        /// <summary>
        /// The origin is stored negated, so origin (3,4) becomes (-3,-4). TransTo adds row 2 to the
        /// input, which subtracts the origin, and GetOrigin negates it back.
        /// </summary>
        protected void SetOrigin(double x, double y)
        {
            this.myMat[2, 0] = -x;
            this.myMat[2, 1] = -y;
        }

        public Point GetOrigin()
        {
            return new Point(-this.myMat[2, 0], -this.myMat[2, 1]);
        }

        /// <summary>
        /// Maps from the frame out: output[i] is the sum over k of M[k,i]*input[k] (the transpose),
        /// and subtracting row 2 then adds the origin. With identity axes and origin (3,4), (1,1)
        /// gives (4,5).
        /// </summary>
        public void TransFrom(Point src, ref Point r)
        {
            double[] input = new double[] { src.X, src.Y };
            double[] output = new double[2];
            for (int i = 0; i < 2; i++)
            {
                int k = 0;
                output[i] = 0.0;
                while (k < 2)
                {
                    output[i] += this.myMat[k, i] * input[k];
                    k++;
                }

                output[i] -= this.myMat[2, i];
            }

            r.X = output[0];
            r.Y = output[1];
        }

        public Point TransFrom(Point pt)
        {
            Point r = new Point();
            this.TransFrom(pt, ref r);
            return r;
        }

        /// <summary>
        /// The enum's integer value picks a diagonal entry, and the distance is divided by it. With
        /// Scale2D(2), 10 becomes 5; a zero entry gives infinity or NaN.
        /// </summary>
        public double TransDistanceTo(double dist, Axis2D axis)
        {
            return (dist / this.myMat[(int)axis, (int)axis]);
        }

        /// <summary>
        /// Multiplies by the same single diagonal entry, so any off-diagonal terms, such as those
        /// of a rotation, are ignored.
        /// </summary>
        public double TransDistanceFrom(double dist, Axis2D axis)
        {
            return (dist * this.myMat[(int)axis, (int)axis]);
        }

        /// <summary>
        /// Maps into the frame: row 2 is added first to subtract the origin, so output[i] is the
        /// dot product of axis row i with the offset from the origin. With identity axes and origin
        /// (3,4), (4,5) gives (1,1).
        /// </summary>
        public void TransTo(Point src, ref Point r)
        {
            double[] input = new double[] { src.X, src.Y };
            double[] output = new double[2];
            for (int i = 0; i < 2; i++)
            {
                int k = 0;
                output[i] = 0.0;
                while (k < 2)
                {
                    output[i] += this.myMat[i, k] * (input[k] + this.myMat[2, k]);
                    k++;
                }
            }

            r.X = output[0];
            r.Y = output[1];
        }

        public Point TransTo(Point pt)
        {
            Point r = new Point();
            this.TransTo(pt, ref r);
            return r;
        }

        /// <summary>
        /// Works like the point version but without the origin, since a vector carries no position.
        /// </summary>
        public void TransTo(Vector src, ref Vector d)
        {
            double[] input = new double[] { src.X, src.Y };
            double[] output = new double[2];
            for (int i = 0; i < 2; i++)
            {
                int k = 0;
                output[i] = 0.0;
                while (k < 2)
                {
                    output[i] += this.myMat[i, k] * input[k];
                    k++;
                }
            }

            d.X = output[0];
            d.Y = output[1];
        }

        /// <summary>
        /// Transpose product without the origin; it inverts the vector TransTo only for orthonormal
        /// axis rows.
        /// </summary>
        public void TransFrom(Vector src, ref Vector d)
        {
            double[] input = new double[] { src.X, src.Y };
            double[] output = new double[2];
            for (int i = 0; i < 2; i++)
            {
                int k = 0;
                output[i] = 0.0;
                while (k < 2)
                {
                    output[i] += this.myMat[k, i] * input[k];
                    k++;
                }
            }

            d.X = output[0];
            d.Y = output[1];
        }

        /// <summary>
        /// Routes through the Vector overload using the casts that Direction provides.
        /// </summary>
        public void TransFrom(Direction src, ref Direction dest)
        {
            Vector d = new Vector();
            this.TransFrom((Vector)src, ref d);
            dest = (Direction)d;
        }

        public void TransTo(Direction src, ref Direction dest)
        {
            Vector d = new Vector();
            this.TransTo((Vector)src, ref d);
            dest = (Direction)d;
        }

        /// <summary>
        /// Returns the stored row selected by the enum's integer value.
        /// </summary>
        public Direction GetAxis(Axis2D axis)
        {
            return new Direction(this.myMat[(int)axis, 0], this.myMat[(int)axis, 1]);
        }

        /// <summary>
        /// Writes only columns 0 and 1 of the row, leaving column 2 and the origin row untouched.
        /// </summary>
        protected void SetAxis(Axis2D axis, Direction pt)
        {
            for (int i = 0; i < 2; i++)
            {
                this.myMat[(int)axis, i] = pt[i];
            }
        }

        /// <summary>
        /// Resets to identity first, so no earlier entries survive; then it writes both axis rows
        /// and the origin.
        /// </summary>
        public void SetAxisAndOrigin(Direction ax, Direction ay, Point or)
        {
            this.SetUnit();
            this.SetAxis(Axis2D.X, ax);
            this.SetAxis(Axis2D.Y, ay);
            this.SetOrigin(or.X, or.Y);
        }

        protected void SetScale(double scale)
        {
            this.SetUnit();
            this.myMat[0, 0] = scale;
            this.myMat[1, 1] = scale;
        }

        /// <summary>
        /// Converts src into the frame, negates the chosen frame coordinate and converts back,
        /// which reflects the point across the frame's other axis. Any other axis value just gives
        /// the round trip.
        /// </summary>
        public void Mirror(Axis2D axis, Point src, ref Point d)
        {
            this.TransTo(src, ref d);
            switch (axis)
            {
                case Axis2D.X:
                    d.X = -d.X;
                    break;

                case Axis2D.Y:
                    d.Y = -d.Y;
                    break;

                default:
                    break;
            }

            // src is a by-value copy, so writing d does not change the input being read.
            this.TransFrom(d, ref d);
        }

        /// <summary>
        /// The X axis points from origin toward ptx, and the Y axis is X turned 90°
        /// counterclockwise: ax=(1,0) gives ay=(0,1).
        /// </summary>
        public void SetAxisX(Point origin, Point ptx)
        {
            Direction ax = new Direction(origin, ptx);
            Direction ay = new Direction(-ax.Y, ax.X);
            this.SetAxisAndOrigin(ax, ay, origin);
        }

        /// <summary>
        /// The Y axis points from origin toward pty, and the X axis is Y turned 90° clockwise:
        /// ay=(0,1) gives ax=(1,0), the same handedness as SetAxisX.
        /// </summary>
        public void SetAxisY(Point origin, Point pty)
        {
            Direction ay = new Direction(origin, pty);
            Direction ax = new Direction(ay.Y, -ay.X);
            this.SetAxisAndOrigin(ax, ay, origin);
        }
    }
}
