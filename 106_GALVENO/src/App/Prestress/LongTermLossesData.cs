/*
 * Holds the inputs for a long-term losses calculation as plain settable properties that implement
 * ILongTermLossesCalculationData, with no logic of its own. It groups time points, humidity,
 * section models, creep and shrinkage data, tendon properties and concrete stresses.
 */
using System;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Prestress;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace App.Prestress
{
    /// <summary>
    /// Marked Obsolete, so every use produces a compiler warning.
    /// </summary>
    [Obsolete]
    internal class LongTermLossesData : ILongTermLossesCalculationData
    {
        /// <summary>
        /// T, T0, Tg1 and Ts are all in days, so they can be compared or subtracted directly.
        /// </summary>
        public double T { get; set; } // [days]
        public double T0 { get; set; } // [days]
        public double Tg1 { get; set; } // [days]
        public double Ts { get; set; } // [days]
        public double RH { get; set; } // [%] relativní vlhkost
        public IReinforcedSection ReinforcedSection { get; set; }
        public IReinforcedSectModel ReinforcedSectModel { get; set; }
        public ISectModelCalcChar CssCharacteristics { get; set; }
        public ICreepAndShrinkageCoeffCalculator CreepAndShrinkageCoeffCalculator { get; set; }
        public double TendonArea { get; set; } // [mm2]
        public IMatPrestressSteel TendonMaterial { get; set; }
        public IShortTermLosses TendonSTL { get; set; }
        public double TendonRelaxationPassed { get; set; }
        public bool UseGammalt { get; set; }
        public IdaComPoint2D TendonPosition { get; set; }

        /// <summary>
        /// The three concrete stresses are in MPa, while TendonArea is in mm2.
        /// </summary>
        public double Sigma_cQPt0 { get; set; } // [MPa]
        public double Sigma_cQPg1 { get; set; } // [MPa]
        public double Sigma_cETg1 { get; set; } // [MPa]
    }
}
