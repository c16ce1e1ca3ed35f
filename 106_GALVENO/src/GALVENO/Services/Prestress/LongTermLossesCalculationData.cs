using System;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Class containing data required for calculation of long-term prestress losses
    /// </summary>
    [Obsolete]
    internal class LongTermLossesCalculationData : ILongTermLossesCalculationData
    {
        /// <summary>
        /// Gets or sets a time
        /// </summary>
        public double T { get; set; }

        /// <summary>
        /// Gets or sets a time t0
        /// </summary>
        public double T0 { get; set; }

        /// <summary>
        /// Gets or sets a time tg1
        /// </summary>
        public double Tg1 { get; set; }

        /// <summary>
        /// Gets or sets a time ts
        /// </summary>
        public double Ts { get; set; }

        /// <summary>
        /// Gets or sets a relative humidity
        /// </summary>
        public double RH { get; set; }

        /// <summary>
        /// Gets or sets a IReinforcedSection object
        /// </summary>
        public GALVENO.Services.Concrete.ReinforcedSection.IReinforcedSection ReinforcedSection { get; set; }

        /// <summary>
        /// Gets or sets a a model of member as IReinforcedSectModel
        /// </summary>
        public GALVENO.Services.Concrete.SectionModel.IReinforcedSectModel ReinforcedSectModel { get; set; }

        /// <summary>
        /// Gets or sets a section characteristics calculated from section model and config as ISectModelCalcChar
        /// </summary>
        public ISectModelCalcChar CssCharacteristics { get; set; }

        /// <summary>
        /// Gets or sets a CreepAndShrinkageCoeffCalculator for given element
        /// </summary>
        public Services.Concrete.ServicePoint.Calculations.ICreepAndShrinkageCoeffCalculator CreepAndShrinkageCoeffCalculator { get; set; }

        /// <summary>
        /// Gets or sets a area of tendon
        /// </summary>
        public double TendonArea { get; set; }

        /// <summary>
        /// Gets or sets a tendon material
        /// </summary>
        public IMatPrestressSteel TendonMaterial { get; set; }

        /// <summary>
        /// Gets or sets a ShortTermLosses
        /// </summary>
        public IShortTermLosses TendonSTL { get; set; }

        /// <summary>
        /// Gets or sets a passed tendon relaxation
        /// </summary>
        public double TendonRelaxationPassed { get; set; }

        /// <summary>
        /// Gets or sets whether gamma lt is used
        /// </summary>
        public bool UseGammalt { get; set; }

        /// <summary>
        /// Gets or sets a position of tendon
        /// </summary>
        public IdaComPoint2D TendonPosition { get; set; }

        /// <summary>
        /// Gets or sets a Sigma cQP0
        /// </summary>
        public double Sigma_cQPt0 { get; set; }

        /// <summary>
        /// Gets or sets a Sigma cQPg1
        /// </summary>
        public double Sigma_cQPg1 { get; set; }

        /// <summary>
        /// Gets or sets a Sigma cETg1
        /// </summary>
        public double Sigma_cETg1 { get; set; }
    }
}
