/*
 * Stores a rows-by-columns matrix of doubles as an array of row arrays, which Initialize allocates
 * and zero-fills. Both constructors set the sizes first and then call Initialize, so the sizes
 * must be in place before it runs. The copy constructor then copies each value, giving the copy
 * its own row arrays. Matrix hands out the internal array itself, so edits made through it change
 * this object, and Multiply scales every entry in place.
 */
namespace AnalysisModelCreator
{
    using GALVENO.BasicTypes;
    using GALVENO.Geometry3D;

    /// <summary>
    /// General matrix of doubles with the given number of rows and columns.
    /// </summary>
    public class GenMatrix
    {
        /// <summary>
        /// matrix[i][j] is row i, column j; the field stays null until Initialize runs.
        /// </summary>
        private double[][] matrix;
        private int numRows;
        private int numCols;

        public GenMatrix(int numRows, int numCols)
        {
            this.numRows = numRows;
            this.numCols = numCols;
            this.Initialize();
        }

        public GenMatrix(GenMatrix src)
        {
            this.numRows = src.NumRows;
            this.numCols = src.NumColumns;
            this.Initialize();

            for (int i = 0; i < this.numRows; ++i)
                for (int j = 0; j < this.numCols; ++j)
                {
                    this.matrix[i][j] = src.Matrix[i][j];
                }
        }

        /// <summary>
        /// Number of rows.
        /// </summary>
        public int NumRows
        {
            get { return this.numRows; }
        }

        /// <summary>
        /// Number of columns.
        /// </summary>
        public int NumColumns
        {
            get { return this.numCols; }
        }

        public double[][] Matrix
        {
            get { return this.matrix; }
        }

        /// <summary>
        /// Scales every element by m in place; for example, m = 2 turns a row [1, -3] into [2, -6].
        /// </summary>
        public void Multiply(double m)
        {
            for (int i = 0; i < this.numRows; ++i)
                for (int j = 0; j < this.numCols; ++j)
                {
                    this.matrix[i][j] *= m;
                }
        }

        public void WriteLine()
        {
            for (int i = 0; i < this.numRows; ++i)
                for (int j = 0; j < this.numCols; ++j)
                {
                    string.Format("{0,8:0.000} ", this.matrix[i][j]);
                }
        }

        protected void Initialize()
        {
            // Replaces any earlier array, so calling this again discards the values already
            // stored.
            this.matrix = new double[this.numRows][];

            for (int i = 0; i < this.numRows; ++i)
            {
                this.matrix[i] = new double[this.numCols];
            }

            for (int i = 0; i < this.numRows; ++i)
            {
                for (int j = 0; j < this.numCols; ++j)
                {
                    this.matrix[i][j] = 0.0;
                }
            }
        }
    }
}
