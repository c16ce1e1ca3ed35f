/*
 * Holds one serializable result for a single direction: surface, direction type, angle, total
 * axial force, its shear and bending parts, and a moment.
 */
using System;
using GALVENO.DataModel;

namespace GALVENO.Services.Concrete.ServicePoint.Results {
    [Serializable]
    public class   OneDirectionResult 
     {
        public  OneDirectionResult ()
         {
            // The parameterless constructor starts every field at NoSet or zero.
            Surface = LayerResultType.NoSet;
            Angle = 0;
            Nd = 0;
            NdShear = 0;
            NdBending = 0;
            Md = 0;
            TypeDir = TypeDirection.NoSet;
         }


        public  OneDirectionResult(LayerResultType surf, TypeDirection typeDir, double angle,  double n, double nShear, double m)
        {
            Surface = surf;
            TypeDir = typeDir;
            Angle = angle;
            Nd = n;
            NdShear = nShear;
            // The bending part is whatever the shear part leaves of the total, e.g. n = 100 and
            // nShear = 30 give 70; setting Nd or NdShear later does not recompute it.
            NdBending = n - nShear;
            Md = m;
        }

        public LayerResultType Surface{ get; set;}
        public TypeDirection TypeDir { get; set; }
        public double Angle { get; set; }    
        public double Nd { get; set; }

        public double NdBending { get; set; }

        public double NdShear { get; set; }
        public double Md { get; set; }        
     }
}
