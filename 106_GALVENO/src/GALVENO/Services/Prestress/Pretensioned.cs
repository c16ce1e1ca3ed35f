/*
 * Computes stress changes and lengths for pretensioned tendons in a stressing bed. The abstract
 * PretensionedLoss keeps the tendon, the cross-section and the calculation data, and exposes the
 * bed settings with zero or NoReduction defaults when the data or bed is missing. Create chooses
 * the Eurocode or SIA subclass from the tendon material's type. PretensionedLossEc2 returns a zero
 * change whenever the bed is not an IStressingBedEc2 or its switch is off. It fills a
 * transmission-length calculator with Eurocode coefficients chosen from the steel type, release
 * mode, cross-section height and tendon position.
 */
using GALVENO.Analysis;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Structure;
using System;
using System.Linq;
using System.Windows;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// The three constructor arguments are stored as given and never replaced, so all derived
    /// values are read from them on each property access.
    /// </summary>
    abstract class PretensionedLoss : IPretensionedLoss
    {
        private IPretensionedCalculationData pretensionedCalculationData;
        private ICrossSection crossSection;
        private ITendon tendon;

        public PretensionedLoss(ITendon tendon
                    , ICrossSection crossSection
                    , IPretensionedCalculationData pretensionedCalculationData)
        {
            this.tendon = tendon;
            this.pretensionedCalculationData = pretensionedCalculationData;
            this.crossSection = crossSection;
        }

        internal double AnchorageSet => GetAnchorageSet();

        protected ITendon Tendon => tendon;

        protected IPretensionedCalculationData PretensionedCalculationData => pretensionedCalculationData;

        /// <summary>
        /// Both the modulus and the expansion coefficient are read through an IMaterial cast of the
        /// tendon material on every access.
        /// </summary>
        protected double E => ((IMaterial)tendon.Material).E;

        protected double ThermalExpansion => ((IMaterial)tendon.Material).ThermalExpansion;

        protected IMatPrestressSteel PrestressingMaterial => tendon.Material;

        /// <summary>
        /// Returns the material of the first cross-section component whose material is
        /// IMatConcrete. It returns null when there is no cross-section or no concrete component,
        /// and the Ec2 methods then fall back to defaults or return zero.
        /// </summary>
        protected IMatConcrete MemberMaterial
        {
            get
            {
                if (crossSection != null)
                {
                    ICssComponent comp = (crossSection.Components.Items).FirstOrDefault(c => (c.Material is IMatConcrete));
                    if (comp != null)
                    {
                        return comp.Material as IMatConcrete;
                    }
                }
                return null;
            }
        }

        protected ICrossSection CrossSection => crossSection;

        /// <summary>
        /// Counts strands: a group adds the number of its members and any other entry adds one. For
        /// example, a group of 3 plus one single tendon gives 4.
        /// </summary>
        protected int GetAllStrands()
        {
            int number = 0;
            foreach (IPretensionedTendon item in pretensionedCalculationData.AllTendons)
            {
                if (item is IPretensionedTendonGroup)
                {
                    number += (item as IPretensionedTendonGroup).Tendons.Count();
                }
                else
                {
                    number++;
                }
            }
            return number;
        }

        /// <summary>
        /// Counts top-level entries without expanding groups, so the same example, a group of 3
        /// plus one single tendon, gives 2.
        /// </summary>
        protected int GetAllGroup()
        {
            return pretensionedCalculationData.AllTendons.Count();
        }

        /// <summary>
        /// Get Stress bed StressingProcedure
        /// </summary>
        internal IStressingProcedureType StressingProcedure
        {
            get
            {
                if (this.PretensionedCalculationData !=null
                    && this.PretensionedCalculationData.StressingBed!=null)
                {
                    return this.PretensionedCalculationData.StressingBed.StressingProcedure;
                }

                return null;
            }
        }

        /// <summary>
        /// Get stress bed duration of keeping stress in bed
        /// </summary>
        internal double DurationOfKeepingStress
        {
            get
            {
                if (this.PretensionedCalculationData != null
                    && this.PretensionedCalculationData.StressingBed != null)
                {
                    return this.PretensionedCalculationData.StressingBed.DurationOfKeepingStress;
                }

                return 0;
            }
        }

        /// <summary>
        /// Get stress bed duration of short-term relaxation in bed
        /// </summary>
        internal double DurationOfShortTermRelaxation
        {
            get
            {
                if (this.PretensionedCalculationData != null
                    && this.PretensionedCalculationData.StressingBed != null)
                {
                    return this.PretensionedCalculationData.StressingBed.DurationOfShortTermRelaxation;
                }

                return 0;
            }
        }

        /// <summary>
        /// Get Stress bed percentage of relaxation
        /// </summary>
        internal double PercentageOfRelaxation
        {
            get
            {
                if (this.PretensionedCalculationData != null
                    && this.PretensionedCalculationData.StressingBed != null)
                {
                    return this.PretensionedCalculationData.StressingBed.PercentageOfRelaxation;
                }

                return 0;
            }
        }

        /// <summary>
        /// Get Stress-Bed duration of short-term relaxation
        /// </summary>
        internal TypeOfRelaxationCalculation RelaxationCalulation
        {
            get
            {
                if (this.PretensionedCalculationData != null
                    && this.PretensionedCalculationData.StressingBed != null)
                {
                    return this.PretensionedCalculationData.StressingBed.RelaxationCalculation;
                }

                return TypeOfRelaxationCalculation.NoReduction;
            }
        }

        /// <summary>
        /// Material type decides the subclass: ECEN steel gives the Eurocode calculator and SIA
        /// steel gives PretensionedLossSIA. Any other material throws ArgumentException instead of
        /// returning null.
        /// </summary>
        internal static PretensionedLoss Create(ITendon tendon
                            , ICrossSection crossSection
                            , IPretensionedCalculationData pretensionedCalculationData)
        {
            PretensionedLoss calc = null;
            if (tendon.Material is IMatPrestressSteelECEN)
            {
                calc = new PretensionedLossEc2(tendon, crossSection, pretensionedCalculationData);
            }
            else if (tendon.Material is IMatPrestressSteelSIA)
            {
                calc = new PretensionedLossSIA(tendon, crossSection, pretensionedCalculationData);
            }
            else
            {
                throw new ArgumentException("tendon.Material is not IMatPrestressSteelECEN or IMatPrestressSteelSIA", "material");
            }
            return calc;
        }

        /// <summary>
        /// Every subclass must supply these six calculations; the Ec2 versions return stress
        /// changes as signed values where negative means loss.
        /// </summary>
        internal abstract double CalculateDeformationStressingBedLoss();
        internal abstract double CalculateChangeTemperatureLoss();
        internal abstract double CalculateTransmissionLength(double stress, out ITransmissionLength transmissionLength);
        internal abstract double CalculateAnchorageSetLoss();
        internal abstract double CalculateElongation();
        internal abstract double GetAnchorageSet();
    }

    /// <summary>
    /// Calculation of stress loss according to EC2
    /// </summary>
    class PretensionedLossEc2 : PretensionedLoss
    {
        /// <summary>
        /// The Eurocode calculator adds no state of its own; every method reads the bed, the setup
        /// and the tendon through the base properties.
        /// </summary>
        public PretensionedLossEc2(ITendon tendon
                            , ICrossSection crossSection
                            , IPretensionedCalculationData pretensionedCalculationData)
                                    : base(tendon, crossSection, pretensionedCalculationData)
        {

        }

        /// <summary>
        /// Calculate deformation stressing bed loss change stress
        /// </summary>
        /// <returns>Change of stress in tendon [MPa]</returns>
        internal override double CalculateDeformationStressingBedLoss()
        {
            // Zero is returned, not an error, when there is no data, the bed is not
            // IStressingBedEc2 or deformation calculation is switched off.
            if (this.PretensionedCalculationData == null)
            {
                return 0;
            }

            var pretensionedStressingBedEc2 = this.PretensionedCalculationData.StressingBed as IStressingBedEc2;
            if (pretensionedStressingBedEc2 == null)
            {
                return 0;
            }

            if (!pretensionedStressingBedEc2.DeformationCalculation)
            {
                return 0;
            }
            double deltaL = pretensionedStressingBedEc2.ShorteningStressingBedDueStressingAllPrestressingUnits;
            int n = pretensionedStressingBedEc2.NumberOfPrestressingUnits;
            double lengthPrestressingUnit = pretensionedStressingBedEc2.LengthPrestressingUnits;

            // The bed can override its stored unit count with the number of tendon groups or of
            // strands in the calculation data; any other setting keeps NumberOfPrestressingUnits.
            switch (pretensionedStressingBedEc2.DefiningNumberOfUnits)
            {
                case TypeOfDefiningNumberOfUnits.NumberOfGroups:
                    n = GetAllGroup();
                    break;
                case TypeOfDefiningNumberOfUnits.NumberOfStrands:
                    n = GetAllStrands();
                    break;
            }
            // Both guards prevent division by zero in the formula below, and n below 1 also avoids
            // a meaningless count.
            if (n < 1)
            {
                return 0;
            }
            if (lengthPrestressingUnit.IsLesserOrEqual(0, 1e-6))
            {
                return 0;
            }
            // This is the average shortening loss over n sequentially stressed units. For example,
            // E = 195000, deltaL = 0.002, n = 4 and L = 100 give -195000·0.002·3/(100·4·2) =
            // -1.4625. A single unit gives zero because (n - 1) is zero.
            return -1 * this.E * deltaL * (n - 1) / (lengthPrestressingUnit * n * 2);
        }

        /// <summary>
        /// Calculate stress change due to change in temperature
        /// </summary>
        /// <returns>Change of stress in tendon [MPa]</returns>
        internal override double CalculateChangeTemperatureLoss()
        {
            if (this.PretensionedCalculationData == null)
            {
                return 0;
            }

            // This default expansion coefficient is used when the cross-section has no concrete
            // component; otherwise the concrete material's value replaces it.
            double alphaConc = 12e-6;
            IMatConcrete comp = MemberMaterial;

            if (comp != null)
            {
                alphaConc = ((IMaterial)comp).ThermalExpansion;
            }

            var pretensionedStressingBedEc2 = this.PretensionedCalculationData.StressingBed as IStressingBedEc2;
            if (pretensionedStressingBedEc2 == null)
            {
                return 0;
            }

            if (!pretensionedStressingBedEc2.TemperatureCalculation)
            {
                return 0;
            }
            double k = pretensionedStressingBedEc2.TemperatureCoeff;
            double tMax = pretensionedStressingBedEc2.TemperatureTmax;
            double tMin = pretensionedStressingBedEc2.TemperatureT0;
            // A temperature rise gives a negative change. For example, k = 0.5, E = 195000, alpha
            // = 1e-5 and Tmax - T0 = 40 give -0.5·195000·1e-5·40 = -39.
            double deltaSigPTemp = -1 * k * E * alphaConc * (tMax - tMin);
            return deltaSigPTemp;

        }

        /// <summary>
        /// Calculate transmission lenght
        /// </summary>
        /// <returns>Transmission lenght [m]</returns>
        internal override double CalculateTransmissionLength(double stress, out ITransmissionLength transmissionLength)
        {
            // The out value is assigned on every path. When there is no data or no ECEN concrete
            // setup, a default calculator comes back with a zero length.
            transmissionLength = null;
            if (this.PretensionedCalculationData == null)
            {
                transmissionLength = GetTransmitionLengthCalculator(null);
                return 0;
            }

            var conc = this.PretensionedCalculationData.ConcreteSetup as GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN;
            if (conc == null)
            {
                transmissionLength = GetTransmitionLengthCalculator(null);
                return 0;
            }

            transmissionLength = GetTransmitionLengthCalculator(conc);

            TransmissionLengthEc2 calc = transmissionLength as TransmissionLengthEc2;

            // Without a concrete component the calculator is still returned through the out
            // parameter, but it is not filled with any coefficient and the length is zero.
            if (MemberMaterial == null)
            {
                return 0;
            }

            // new2013 stays false unless the project concrete data is the Ec2 type; it then
            // follows CodeEN1992_2 when the national-annex factor alpha_ct is looked up.
            bool new2013 = false;
            var projectDataConcreteEc2 = this.PretensionedCalculationData.ProjectDataConcrete as Concrete.Ec2.IProjectDataConcreteEc2;
            if (projectDataConcreteEc2 != null)
            {
                new2013 = projectDataConcreteEc2.CodeEN1992_2;
            }

            double Alphacc = conc.NA_Alphact(new2013);
            double GammaC = conc.NA_2_4_2_4_1_gammac(CombinationType.ULSFundamentalSets);

            // The tensile strength at release uses AgeOfMember, or 72 * 3600 when the age is zero,
            // together with the high-strength-concrete flag from the annex setup. fctd, computed
            // next, is the same strength without age.
            double fctdt = ((MemberMaterial as IMatConcreteECEN).Fctd_t(Alphacc, GammaC, (this.PretensionedCalculationData.AgeOfMember.IsZero() ? 72 * 3600 : this.PretensionedCalculationData.AgeOfMember), 
                conc.NA_3_1_2_6_NCI_HighStrengthConcrete()));
            double fctd = ((MemberMaterial as IMatConcreteECEN).Fctd(Alphacc, GammaC));

            calc.Etap1 = EC2_Etap1;
            calc.Etap2 = EC2_Etap2;
            calc.Eta1 = EC2_Eta1(Tendon);
            calc.Fctdt = fctdt;
            calc.Fctd = fctd;
            // For a group, the flag is raised at the first member whose eta1 differs from the
            // first member's value by more than 0.001. The -1 start marks "no value yet", because
            // EC2_Eta1 only returns 0.7 or 1.
            calc.Eta1DiffInGroup = false;
            if (Tendon is IPretensionedTendonGroup)
            {
                IPretensionedTendonGroup pstg = Tendon as IPretensionedTendonGroup;
                double eta1 = -1;

                foreach (ITendon tendon in pstg.Tendons)
                {
                    double cetaTemp = EC2_Eta1(tendon);
                    if (eta1 < 0)
                    {
                        eta1 = cetaTemp;
                    }
                    else
                    {
                        if (!eta1.IsEqual(cetaTemp, 0.001))
                        {
                            calc.Eta1DiffInGroup = true;
                            break;
                        }
                    }
                }
            }

            // Diameter comes from the group's own material, and the stress passed in becomes
            // sigma_pm0 before Lpt is read from the filled calculator.
            calc.Diameter = PrestressingMaterial.Diameter;
            calc.Alpha1 = EC2_Alpha1;
            calc.Alpha2 = EC2_Alpha2;
            calc.Sigmapm0 = stress;
            return calc.Lpt;
        }

        private ITransmissionLength GetTransmitionLengthCalculator(GALVENO.Services.Setup.Concrete.Ec2.IConcSetupECEN setup)
        {
            // The DIN calculator is used only when the annex is DIN EN 1992 (2011) and the tendon
            // area is greater than 1e-4 within 1e-10. It takes Fbpt and Fbpd from the tendon's
            // IPretensionedTendonGroupDataEN attribute when that attribute is present. Every other
            // case gets the plain EC2 calculator.
            if (setup != null
                && setup.AnnexCode == Services.Setup.NationalAnnexCode.DIN_EN_1992_2011)
            {
                if (Tendon.Area.IsGreater(1e-4, 1e-10))
                {
                    TransmissionLengthEc2_DIN ret = new TransmissionLengthEc2_DIN();
                    IPretensionedTendonGroupDataEN af = (Tendon as IMemberAttributes).GetAttribute<IPretensionedTendonGroupDataEN>();
                    if (af != null)
                    {
                        ret.Fbpt = af.Fbpt;
                        ret.Fbpd = af.Fbpd;
                    }
                    return ret;
                }
            }
            return new TransmissionLengthEc2();
        }

        /// <summary>
        /// Calculate stress loss due to leading on anchorge
        /// </summary>
        /// <returns>Change of stress in tendon [MPa]</returns>
        internal override double CalculateAnchorageSetLoss()
        {

            double deltaSigmaPAnchSteel = 0;

            var pretensionedStressingBedEc2 = this.PretensionedCalculationData.StressingBed as IStressingBedEc2;
            if (pretensionedStressingBedEc2 == null)
            {
                return deltaSigmaPAnchSteel;
            }

            if (pretensionedStressingBedEc2.LengthPrestressingUnits.IsZero())
            {
                return deltaSigmaPAnchSteel;
            }

            // The anchorage set is spread as strain over the whole unit length. For example, a set
            // of 0.005 with E = 195000 and L = 100 gives -(0.005·195000/100) = -9.75.
            deltaSigmaPAnchSteel = -1 * (pretensionedStressingBedEc2.AnchorageSet * this.E / pretensionedStressingBedEc2.LengthPrestressingUnits);

            return deltaSigmaPAnchSteel;
        }

        /// <summary>
        /// Returns the elastic elongation sigma/E·L, where L is the bed's unit length or, when the
        /// bed is not IStressingBedEc2, the summed length of the tendon's final geometry. For
        /// example, 1400/195000·100 ≈ 0.718.
        /// </summary>
        internal override double CalculateElongation()
        {
            double lengthPrestressingUnits = 0;
            var pretensionedStressingBed = this.PretensionedCalculationData.StressingBed as IStressingBedEc2;
            if (pretensionedStressingBed != null)
            {
                lengthPrestressingUnits = pretensionedStressingBed.LengthPrestressingUnits;
            }
            else
            {
                foreach (var geom in this.Tendon.Geometry.FinalGeometry)
                {
                    lengthPrestressingUnits += GeomOperation.GetLength(geom);
                }
            }
            double deltaLP = (this.Tendon as ITendonCalculationData).InitialStressBegin / this.E * lengthPrestressingUnits;
            return deltaLP;
        }

        /// <summary>
        /// This backs the base AnchorageSet property, so every read of that property calls here and
        /// gives 0 when the bed is not IStressingBedEc2.
        /// </summary>
        internal override double GetAnchorageSet()
        {
            var pretensionedStressingBedEc2 = this.PretensionedCalculationData.StressingBed as IStressingBedEc2;
            if (pretensionedStressingBedEc2 == null)
            {
                return 0;
            }
            return pretensionedStressingBedEc2.AnchorageSet;
        }

        /// <summary>
        /// Gives 3.2 for FinalThickLine, StrandStressRelief or a non-ECEN material, and 2.7 for
        /// every other ECEN steel type, PsPlusStrand included.
        /// </summary>
        private double EC2_Etap1
        {
            get
            {
                double etap1 = 3.2; // class final thick line

                IMatPrestressSteelECEN mpe = PrestressingMaterial as IMatPrestressSteelECEN;
                if (mpe != null)
                {
                    if (mpe.Type == PrestressSteelType.FinalThickLine
                        || mpe.Type == PrestressSteelType.StrandStressRelief)
                    {
                        etap1 = 3.2;
                    }
                    else if (mpe.Type == PrestressSteelType.PsPlusStrand)
                    {
                        etap1 = 2.7;
                    }
                    else
                    {
                        etap1 = 2.7; // oceleno, dráty
                    }
                }
                return etap1;
            }
        }

        /// <summary>
        /// Gives 1.4 only for PsPlusStrand and 1.2 in every other case, including non-ECEN
        /// materials.
        /// </summary>
        private double EC2_Etap2
        {
            get
            {
                double etap2 = 1.2; // class final thick line

                IMatPrestressSteelECEN mpe = PrestressingMaterial as IMatPrestressSteelECEN;
                if (mpe != null)
                {
                    if (mpe.Type == PrestressSteelType.FinalThickLine
                        || mpe.Type == PrestressSteelType.StrandStressRelief)
                    {
                        etap2 = 1.2;
                    }
                    else if (mpe.Type == PrestressSteelType.PsPlusStrand)
                    {
                        etap2 = 1.4;
                    }
                    else
                    {
                        etap2 = 1.2; //oceleno, dráty
                    }
                }

                return etap2;
            }
        }

        /// <summary>
        /// The default 0.7 is kept when there is no cross-section. A section 0.25 or less high
        /// always gives 1. Above 0.6, a tendon lower than height - 0.3 gives 1; for example, with
        /// height 1.0 a tendon at 0.5 gives 1 and one at 0.8 gives 0.7. Between these heights, a
        /// tendon below 0.25 gives 1.
        /// </summary>
        private double EC2_Eta1(ITendon tendon)
        {
            double eta1 = 0.7;
            if (CrossSection != null)
            {
                Rect bounds = CrossSection.Bounds;
                double height = bounds.Height;
                if (height.IsLesserOrEqual(0.25))
                {
                    eta1 = 1;
                }
                else
                {
                    Point pos = TendonPosition(tendon);
                    // The height is measured from the bottom of the section bounds; when
                    // TendonPosition falls back to the origin, this becomes -bounds.Bottom.
                    double tendonY = pos.Y - bounds.Bottom;
                    if (height.IsGreater(0.6))
                    {
                        if (tendonY.IsLesser(height - 0.3))
                        {
                            eta1 = 1;
                        }
                    }
                    else if (height.IsGreater(0.25) && tendonY.IsLesser(0.25))
                    {
                        eta1 = 1;
                    }
                }
            }
            return eta1;
        }

        /// <summary>
        /// Gradual release gives 1.0. Sudden release, a null bed and any other value all give 1.25,
        /// because a null nullable enum falls to the default case.
        /// </summary>
        private double EC2_Alpha1
        {
            get
            {
                double alpha1 = 1.25;
                if (PretensionedCalculationData != null)
                {
                    IStressingBedEc2 psb = PretensionedCalculationData.StressingBed as IStressingBedEc2;
                    // When the bed is missing or not IStressingBedEc2, the default value is kept.
                    switch (psb?.TendonReleasing)
                    {
                        case TendonReleasing.Gradual:
                            alpha1 = 1.0;
                            break;
                        default: //TendonReleasing.Sudden - standardni hodnota
                            alpha1 = 1.25;
                            break;
                    }
                }
                return alpha1;
            }
        }

        /// <summary>
        /// Gives 0.19 for FinalThickLine, StrandStressRelief or a non-ECEN material, and 0.25 for
        /// every other ECEN steel type.
        /// </summary>
        private double EC2_Alpha2
        {
            get
            {
                double alpha2 = 0.19;
                IMatPrestressSteelECEN mpe = PrestressingMaterial as IMatPrestressSteelECEN;
                if (mpe != null)
                {
                    if (mpe.Type == PrestressSteelType.FinalThickLine
                       || mpe.Type == PrestressSteelType.StrandStressRelief)
                    {
                        alpha2 = 0.19;
                    }
                    else
                    {
                        alpha2 = 0.25; // oceleno, dráty
                    }
                }

                return alpha2;
            }
        }

        /// <summary>
        /// Intersects the tendon's final geometry with a plane built from the first allocated
        /// member's start point and its tangent at parameter 0. The hit is transformed into that
        /// member's local system with eccentricities, and its local Y and Z are returned as the 2D
        /// position. When the tendon is not solver data, has no allocation or no intersection is
        /// found, the origin is returned.
        /// </summary>
        private Point TendonPosition(ITendon tendon)
        {
            Vector3D tan = new Vector3D();
            if (tendon is ITendonSolverData tsd)
            {
                if (tsd.Allocation == null)
                {
                    return new Point();
                }

                var con = tsd.Allocation.FirstOrDefault();
                if (con == null)
                {
                    return new Point();
                }

                GeomOperation.GetTangent((con as IMember1D).Geometry, 0, ref tan);
                IPoint3D ip1 = (con as IMember1D).Geometry[0].StartPoint;
                PlaneIntersectionOperation.PlaneIntersection pi = null;
                if (PlaneIntersectionOperation.GetNearestPlaneIntersection(tendon.Geometry.FinalGeometry, tan, ip1, out pi, GeometryCheckUtils.EPS))
                {
                    IPoint3D intersection = ((con as IMember1D).GetLcsOnPositionWithEccentricities(0) as Matrix44).TransformToLCS(pi.Intersection);
                    return new Point(intersection.Y, intersection.Z);
                }
            }
            return new Point();
        }
    }
}
