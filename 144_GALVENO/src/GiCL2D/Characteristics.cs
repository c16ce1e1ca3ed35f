using System;
using GALVENO.GiCL2D;

namespace GALVENO.GiCL2D
{
    /// <summary>
    /// Holds six section values: area, first moments, second moments and product of inertia; Tx and
    /// Ty give the centroid.
    /// </summary>
    public class Characteristics : ArrayWraper
    {
        public Characteristics()
            : base(6)
        {
        }
        public double A
        {
            get{ return myArr[0];}
            set{ myArr[0]=value;}
        }
        public double Sx
        {
            get{ return myArr[1];}
            set{ myArr[1]=value;}
        }
        public double Sy
        {
            get{ return myArr[2];}
            set{ myArr[2]=value;}
        }
        public double Ix
        {
            get { return myArr[3]; }
            set { myArr[3] = value; }
        }
        public double Iy
        {
            get { return myArr[4]; }
            set { myArr[4] = value; }
        }
        public double Dxy
        {
            get { return myArr[5]; }
            set { myArr[5] = value; }
        }
        public double Tx
        {
            get
            {
                // Centroid x is Sy/A; a zero area gives 0 instead of dividing by zero.
                return (A==0.0)? 0.0:Sy/A;
            }
        }
        public double Ty
        {
            get
            {
                return (A == 0.0) ? 0.0 : Sx / A;
            }
        }
    
        // protoze to jsou scitaci funkce, je lepsi data nenasitat najednou, ale po blokach, protoze
        // pokud budou stejnoe znamenka, neda se spolehnout na presnost vypocetu
        // private funkce jsou z duvodu ze kontrolu argumentu a chybovych hlaseni jsou delane ve verejnych funkcich
        // tj. verejne funkce volaji private !
        private void f_AddA(double a)
        {
            myArr[0]+=a;
        }
        private void f_AddSx(double a)
        {
            myArr[1]+=a;
        }
        private void f_AddSy(double a)
        {
            myArr[2]+=a;
        }

        private void f_AddIx(double a)
        {
            myArr[3] += a;
        }

        private void f_AddIy(double a)
        {
            myArr[4] += a;
        }

        private void f_AddDxy(double a)
        {
            myArr[5] += a;
        }
    
        /// <summary>
        /// Adds the line-integral contribution of the edge from point b to point e; summed over a
        /// closed loop it gives the enclosed values. Example for the unit square: the four edges
        /// give A = 1, Sx = Sy = 0.5, Ix = Iy = 1/3.
        /// </summary>
        private void f_AddForPolygonLine(double[,] p, int b,int e)
        {
            double 
                x1=p[b,0],
                y1=p[b,1],
                dx=p[e,0]-x1,
                dy=p[e,1]-y1;
            // Half the cross product of the start point and the edge vector, which is the signed
            // triangle area against the origin.
            f_AddA((x1*dy-y1*dx)/2);
            f_AddIx(-dx*(4*
                y1*(y1*y1+dy*dy)+dy*(y1*y1*6+dy*dy))/12);
            f_AddIy(dy*(4*x1*(x1*x1+dx*dx)+dx*(x1*x1*6+dx*dx))/12);
            f_AddSx(-dx*(3*y1*y1+3*y1*dy+dy*dy)/6); 
            f_AddSy(dy*(3*x1*x1+3*x1*dx+dx*dx)/6);
            f_AddDxy(dy*(
                x1*x1*y1*12+x1*y1*dx*12+
                x1*x1*dy*6+
                y1*dx*dx*4+x1*dx*dy*8+
                dx*dx*dy*3)/24);
        }
        public void MakeFromPolygon(IPolygonReader outline)
        {
            if (outline == null)
                throw new ArgumentNullException("Characteristics.MakeFromPolygon(outline)");
            int b, e;
            // Reset first so an empty or one-point outline yields all zeros.
            for (int i = 0; i < myArr.Length; i++)
                myArr[i] = 0.0;
            if (outline.Length<=1)
                return;
            double[,] p = outline.CopyTo();

            // Starting e at the last point makes the first edge close the polygon from the last
            // point back to the first.
            e = p.GetLength(0)-1;
            for (int bIndex = 0; bIndex < p.GetLength(0); bIndex++)
            {
                b = e;
                e = bIndex;
                f_AddForPolygonLine(p, b, e);
            }
            // Taking absolute values lets clockwise and counterclockwise outlines give the same
            // result, so openings can be subtracted whatever their winding.
            Abs();
        }
        /// <summary>
        /// Calc cross sectional characteristics for a polygon with an opening
        /// </summary>
        /// <param name="outline"></param>
        /// <param name="opening"></param>
        /// <remarks>The opening can be null</remarks>
        public void MakeFromPolygon(IPolygonReader outline, IPolygonReader opening)
        {
            if(opening == null){
                MakeFromPolygon(outline);
                return;
            } 
            var openings = new[] { opening };
            MakeFromPolygon(outline, openings);

        }
        /// <summary>
        /// Make from polygon with multiple openings
        /// </summary>
        /// <param name="outline"></param>
        /// <param name="openings"></param>
        /// <remarks>Openings can be null</remarks>
        public void MakeFromPolygon(IPolygonReader outline, IPolygonReader[] openings)
        {
            // The outline result is made in place first; each opening is then computed separately
            // and subtracted.
            MakeFromPolygon(outline);
            if (openings == null)
            {
                return;
            }
            Characteristics tmp = new Characteristics();
            foreach (IPolygonReader p in openings)
            {
                tmp.MakeFromPolygon(p);
                Sub(tmp);
            }
        }

        /// <summary>
        /// The first outline initializes this object and later ones are summed in, so stale values
        /// are never carried over.
        /// </summary>
        public void MakeFromPolygons(IPolygonReader[] outlines, IPolygonReader[] openings)
        {
            Characteristics tmp = new Characteristics();
            bool init = true;
            foreach (IPolygonReader p in outlines)
            {
                //Add methods don`t make copy of outline_tmp polygon and can damage input polygons
                //so, they are used first time to initialize this class 
                //next time they are used to add subsequent outlines
                if (init)
                {
                    MakeFromPolygon(p);
                    init = false;
                }
                else
                {
                    tmp.MakeFromPolygon(p);
                    Add(tmp);
                }
            }
            // Outlines are all summed before any opening is subtracted.
            if (openings == null)
            {
                return;
            }
            foreach (IPolygonReader p in openings)
            {
                tmp.MakeFromPolygon(p);
                Sub(tmp);
            }
        }

        /// <summary>
        /// Each strip is split into triangles by stepping Index, and every triangle's values are
        /// added to the totals.
        /// </summary>
        public void MakeFromTristrips(IPolygonReader[] tristrips)
        {
            for (int i = 0; i < myArr.Length; i++)
                myArr[i] = 0.0;
            Characteristics tmp = new Characteristics();
            foreach (IPolygonReader ts in tristrips)
            {
                BoxTristrips poly = new BoxTristrips(ts);
                // Index picks which triangle of the strip the reader exposes to MakeFromPolygon.
                poly.Index = 0;
                while (poly.Index < poly.NumTristrips)
                {
                    tmp.MakeFromPolygon(poly);
                    Add(tmp);
                    poly.Index++;
                }
            }
        }
    }
}
