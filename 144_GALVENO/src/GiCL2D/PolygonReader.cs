/*
 * Base polygon reader: subclasses supply Length and GetRow, and CopyTo builds from them an n-by-2
 * array of x and y columns.
 */
using System;

namespace GALVENO.GiCL2D
{
  public class PolygonReader : IPolygonReader
  {
        public double[,] CopyTo()
        {
            double [,] outline=new double[Length,2];
            // Length is read again on every loop pass.
            for(int row=0;row<Length;row++)
            {
                GetRow(row,out outline[row,0],out outline[row,1]);
            }
            return outline;
        }
        /// <summary>
        /// The base GetRow and Length throw, so CopyTo works only on a subclass that overrides
        /// both.
        /// </summary>
        public virtual void GetRow(int row,out double x, out double y)
        {
            throw new NotImplementedException("PolygonReader.GetRow");
        }
        public virtual int Length
        {
            get
            {
                throw new NotImplementedException("PolygonReader.Length");
            }
        }
  }
}
