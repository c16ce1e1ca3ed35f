/*
 * Holds the shared state and accessors for pretensioned tendon loss calculations, and a factory
 * that picks the code-specific subclass from the tendon's prestress steel type. The tendon,
 * cross-section and calculation data are fixed at construction. Subclasses implement the abstract
 * loss methods and read materials, the tendon count and stressing bed values through the protected
 * and internal properties. Each property looks up the stressing bed again on every read, and falls
 * back to a default when the data or the bed is null.
 */
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Prestress
{
    /// <summary>
    /// A subclass must supply each abstract loss calculation. TotalLoss only forwards to
    /// CalculateTotalLoss.
    /// </summary>
    internal abstract class PretensionedLossBase : IPretensionedLoss
    {
        /// <summary>
        /// Set only by the constructor. There are no setters, so one instance always works on the
        /// same tendon, section and data.
        /// </summary>
        private IPretensionedCalculationData data;
        private ICrossSection crossSection;
        private ITendon tendon;

        internal abstract double CalculateElasticShortening();
        internal abstract double CalculateThermalLoss();
        internal abstract double CalculateTransmissionLength(double SSE0, out ITransmissionLength transmissionLength);
        internal abstract double CalculateShrinkageLoss();
        internal abstract double CalculateFrictionLength();
        internal abstract double CalculateTotalLoss();

        public PretensionedLossBase(ITendon tendon, ICrossSection crossSection, IPretensionedCalculationData data)
        {
            this.tendon = tendon;
            this.data = data;
            this.crossSection = crossSection;
        }

        protected ITendon Tendon
        {
            get { return tendon; }
        }

        protected IPretensionedCalculationData CalculationData
        {
            get { return data; }
        }

        protected double SteelElasticModulus
        {
            get
            {
                // Read from the tendon material on every access, so the tendon and its material
                // must not be null.
                return tendon.Material.E;
            }
        }

        protected double SteelThermalExpansion
        {
            get
            {
                return tendon.Material.ThermalExpansion;
            }
        }

        protected IMatPrestressSteel PrestressSteel
        {
            get { return tendon.Material; }
        }

        protected IMatConcrete ConcreteMaterial
        {
            get
            {
                if (crossSection != null)
                {
                    // Takes the first component whose material is concrete. A section with several
                    // concrete components uses only that first one.
                    ICssComponent comp = ((IEnumerable<ICssComponent>)crossSection.CrossSectionComponent.Components).FirstOrDefault((c) => c.Material is IMatConcrete);
                    if (comp != null)
                        return comp.Material as IMatConcrete;
                }

                return null;
            }
        }

        protected ICrossSection CrossSection
        {
            get { return crossSection; }
        }

        protected int CountPretensionedTendons()
        {
            // Counts all tendons the data supplies for calculation. It needs non-null data,
            // because there is no null check here.
            return data.GetAllTendonForCalculation().Count();
        }

        internal double TotalLoss
        {
            get
            {
                // Not cached: each read recomputes through the subclass.
                return CalculateTotalLoss();
            }
        }

        internal IStressingProcedureType StressingProcedure
        {
            get
            {
                if (CalculationData != null)
                {
                    if (CalculationData.GetStressingBed() != null)
                    {
                        return CalculationData.GetStressingBed().TypeOfStressingProcedure;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The three BedFactor properties each return one raw value from the stressing bed, or 0
        /// when the data or the bed is missing.
        /// </summary>
        internal double BedFactorOne
        {
            get
            {
                if (CalculationData != null)
                {
                    if (CalculationData.GetStressingBed() != null)
                    {
                        return CalculationData.GetStressingBed().ElasticDeformationAtStressingPerBed;
                    }
                }
                return 0;
            }
        }

        internal double BedFactorTwo
        {
            get
            {
                if (CalculationData != null)
                {
                    if (CalculationData.GetStressingBed() != null)
                    {
                        return CalculationData.GetStressingBed().TendonStrainDueToInitialStress;
                    }
                }
                return 0;
            }
        }

        internal double BedFactorThree
        {
            get
            {
                if (CalculationData != null)
                {
                    if (CalculationData.GetStressingBed() != null)
                    {
                        return CalculationData.GetStressingBed().TendonStrainFromStart;
                    }
                }
                return 0;
            }
        }

        internal TypeOfRelaxationCalculation RelaxationCalculationType
        {
            get
            {
                if (CalculationData != null)
                {
                    if (CalculationData.GetStressingBed() != null)
                    {
                        return CalculationData.GetStressingBed().TypeOfRelaxationCalculation;
                    }
                }
                // Falls back to RelaxationClass when there is no data or no stressing bed.
                return TypeOfRelaxationCalculation.RelaxationClass;
            }
        }

        /// <summary>
        /// ECEN steel gives the Ec2 implementation and SIA steel the SIA one. The check order
        /// matters only if a material implements both interfaces, in which case ECEN wins.
        /// </summary>
        internal static PretensionedLossBase CreateLoss(ITendon tendon, ICrossSection crossSection, IPretensionedCalculationData data)
        {
            if (tendon.Material is IMatPrestressSteelECEN)
                return new Ec2PretensionedLoss(tendon, crossSection, data);
            else if (tendon.Material is IMatPrestressSteelSIA)
                return new PretensionedLossSIA(tendon, crossSection, data);
            else
            {
                // Any other material type, including a null material, ends here with an
                // ArgumentException.
                throw new ArgumentException("Unknown type of prestress steel in Tendon", nameof(tendon));
            }
        }
    }
}
