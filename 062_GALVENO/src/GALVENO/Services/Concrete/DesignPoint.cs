/*
 * Holds one design point of a section: layer type and id, position, diameter and material, plus
 * strain, stress, area As, distance and an additional force, which calculations set after
 * construction. The copy constructors carry over geometry and material; one takes new strain and
 * stress, the other also copies As, Distance and AdditionalForce. Number turns the area into a bar
 * count.
 */
using GALVENO.Geometry2D;
using CI.Mathematics;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.StructModel.Libraries.Material;
using System.Diagnostics;
using GALVENO.ServiceTypes.Concrete;

namespace GALVENO.Services.Concrete
{
    [DebuggerDisplay("As = {As}")]
    public class DesignPoint : IDesignPoint
    {
        #region Constructors
        public DesignPoint(DesignLayerType type, int layerId, IdaComPoint2D position, double diameter, IMaterial material)
        {
          
            Type = type;
            LayerId = layerId;
            Position = position;
            Diameter = diameter;
            Material = material;
        }
       
        /// <summary>
        /// Eps and Sigma come from the arguments instead of the source; As, Distance and
        /// AdditionalForce keep their default of zero.
        /// </summary>
        public DesignPoint(DesignPoint designPoint, double eps, double sigma)
        {
            Type = designPoint.Type;
            LayerId = designPoint.LayerId;
            Position = designPoint.Position;
            Diameter = designPoint.Diameter;
            Material = designPoint.Material;

            Eps = eps;
            Sigma = sigma;
        }

        public DesignPoint(DesignPoint designPoint)
        {
            Type = designPoint.Type;
            LayerId = designPoint.LayerId;
            Position = designPoint.Position;
            Diameter = designPoint.Diameter;
            Material = designPoint.Material;

            Eps = designPoint.Eps;
            Sigma = designPoint.Sigma;
            As = designPoint.As;
            Distance = designPoint.Distance;
            AdditionalForce = designPoint.AdditionalForce;
        }
        #endregion

        #region Properties
        public DesignLayerType Type { get; set; }

        public int LayerId { get; set; }

        public IdaComPoint2D Position { get; set; }

        public double Diameter { get; set; }

        public IMaterial Material { get; set; }

        public double As { get; set; }

        public double Distance { get; set; }

        public double Eps { get; set; }

        public double Sigma { get; set; }
        
        public double AdditionalForce { get; set; }

        public bool AsDesignedByShear { get; set; }

        public int Number
        {
            get
            {
                // Divides As by the area of one bar, pi times Diameter squared over four, passes
                // the quotient to Rounding.RoundUp with zero places and casts the result to int;
                // for As = 7 and Diameter = 2, one bar is about 3.1416, so the quotient is about
                // 2.23.
                return (int)Rounding.RoundUp(As / (Diameter * Diameter * System.Math.PI / 4), 0);
            }
        }
        #endregion
    }
}
