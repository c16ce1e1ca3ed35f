/*
 * Holds ultimate-limit-state diagram capacity results: an empty abstract base over ResListChecks,
 * and a class whose SetResults stores four forces and derives UltimateForce. Each ultimate moment
 * vector (Mx, My) is turned onto the x-axis, so its X part becomes a single signed value.
 */
using System;
using GALVENO.Results.Checks;
using GALVENO.ServiceTypes;
using System.Diagnostics;
using System.Windows;
using GALVENO.Common;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>
    /// Results base class for ULS diagram Coniital check
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ULS Diagram EC2  Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public abstract class ResULSDiagramCapacity : ResListChecks
    {
        public ResULSDiagramCapacity()
        {
        }

    }


    [Serializable]
    [DebuggerDisplay("ULS Diagram Check={CheckValue}, Limit={LimitCheckValue}, Result={Result}")]
    public class ResultDiagramCapacityUltimaLimitMoments
    {
        public ResultDiagramCapacityUltimaLimitMoments()
        {
        }

        /// <param name="fd">The fd.</param>
        /// <param name="fini">The fini.</param>
        /// <param name="fu1">The fu1.</param>
        /// <param name="fu2">The fu2.</param>
        public void SetResults(InternalForce fd, InternalForce fini, InternalForce fu1, InternalForce fu2)
        {
            this.DesignForce = fd;
            this.Fini = fini;
            this.UltimateForce1 = fu1;
            this.UltimateForce2 = fu2;
                        
            System.Windows.Media.Matrix m=new System.Windows.Media.Matrix();



            // Vector.AngleBetween returns degrees, and rotating by its negative lays the vector on
            // the positive x-axis. For Mx 3 and My 4 the angle is about 53.13, and newv1 becomes
            // (5, 0).
            Vector v = new Vector(this.UltimateForce1.Mx, this.UltimateForce1.My);

            double ang = Vector.AngleBetween(new Vector(1, 0), v);

            // When CIMath.EQ matches 0 or 180, the angle shifts by 180. Mx 3 with My 0 gives 0,
            // then -180, and the rotation yields X -3. Mx -3 gives 180, then 0, which also yields
            // X -3.
            if (CIMath.EQ(ang, 180d) || CIMath.EQ(ang,0))
            {
                ang = ang - 180d;
            }
            m.Rotate(-ang);
            Vector newv1 = m.Transform(v);

            // Matrix.Rotate appends to the existing transform, so a fresh matrix keeps the first
            // rotation out of the second one.
            m = new System.Windows.Media.Matrix();

            v = new Vector(this.UltimateForce2.Mx, this.UltimateForce2.My);
            ang = Vector.AngleBetween(new Vector(1, 0), v);

            if (CIMath.EQ(ang, 180d) || CIMath.EQ(ang,0))
            {
                ang = ang - 180d;
            }
            m.Rotate(-ang);

            Vector newv2 = m.Transform(v);

            this.UltimateForce = new InternalForce(fd.N, newv1.X, newv2.X);
        }

        public InternalForce DesignForce { get; set; }
        public InternalForce Fini { get; set; }
        public InternalForce UltimateForce { get; set; }
        public InternalForce UltimateForce1 { get; set; }
        public InternalForce UltimateForce2 { get; set; }
    }
}
