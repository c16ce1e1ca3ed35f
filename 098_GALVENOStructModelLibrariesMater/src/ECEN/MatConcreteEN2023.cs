/*
 * Models a concrete material whose strength and stiffness values are either stored or derived on
 * demand from the characteristic strength fck. While calculateDependentValues is true, the getters
 * of Fcm, Ecm/E, Fctm and the two Fctk values recompute along the chains fck → fcm → Ecm and fck →
 * fctm → fctk. While it is false, they return the stored fields instead.
 * SetDefaultPropertiesFromCode picks a strength class by index and then fills those stored fields,
 * so both modes agree. The class also builds temperature-dependent curves as polygons, and it
 * checks concrete age against a three-day limit, reporting non-conformities.
 */
using System;
using System.Windows;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Mathematics;
using GALVENO.Services.NonConformity;

namespace GALVENO.StructModel.Libraries.Material.ECEN
{
    /// <summary>
    /// Implementation of concrete material according to EN 1992-1-1:2023
    /// </summary>
    public class MatConcreteEN2023 : MaterialConcrete, IMatConcreteEN2023
    {

        #region Private Fields

        private double fck_cube;
        private ConcAggregateTypeEN2023 aggregateType;
        /// <summary>
        /// Switches the dependent getters between computed and stored values. It is true after
        /// construction and after SetDefaultPropertiesFromCode, except for position -1, which
        /// clears it.
        /// </summary>
        private bool calculateDependentValues;

        /// <summary>
        /// Source value for every derivation in this class, held in system stress units.
        /// </summary>
        private double fck;
        /// <summary>
        /// The Ecm property reads and writes E, not this field. CalculateDefaultCharacteristics
        /// fills this field and then copies it into E.
        /// </summary>
        private double ecm;
        private double epsc2;
        private double epscu2;
		/// <summary>
		/// Returned by Fctm only while CalculateDependentValues is false; the same holds for the
		/// other stored dependent fields below.
		/// </summary>
		private double fctm;
        private double fctk_0_05;
        private double fctk_0_95;
		private double fcm;

        private double stoneDiameter;

        private StrengthDevelopmentClass strengthDevelopmentClass;

        #endregion

        /// <summary>
        /// Standard constructor	
        /// </summary>
        public MatConcreteEN2023()
        {
            // Writes the fields directly, so no property logic runs during construction.
            SetDefaultMatConcreteEN2023Properties();
        }

        #region Specific Properties

        /// <summary>
        /// Fck_cube
        /// </summary>
        public double Fck_cube
        {
            get { return fck_cube; }
            set
            {
                fck_cube = value;
            }
        }
        
        /// <summary>
        /// Aggregate type
        /// </summary>
        public ConcAggregateTypeEN2023 AggregateType
        {
            get { return aggregateType; }
            set { aggregateType = value; }
        }

        /// <summary>
        /// Calculate dependent values
        /// </summary>
        public bool CalculateDependentValues
        {
            get { return calculateDependentValues; }
            set { calculateDependentValues = value; }
        }

        /// <summary>
        /// A characteristic cylinder compressive strength of the concrete
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Fck
        {
            get { return fck; }
            set
            {             
                fck = value;
            }
        }
        
        /// <summary>
        /// Secant modulus of elasticity
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Ecm
        {
            // Ecm and E are two views of one value: the derived modulus while the flag is set,
            // otherwise the stored base E.
            get { if (CalculateDependentValues)
                    return CalcEcm();
                return E;
            }

            // Writes through the E override to base.E. While CalculateDependentValues is true, the
            // getters ignore the stored value and keep returning CalcEcm().
            set { E = value; }
        }
        
        /// <summary>
        /// Strain at the peak stres
        /// </summary>
        [Unit(UnitConverterType.Unitless)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Epsc2
        {
            get { return epsc2; }

            set { epsc2 = value; }
        }
        
        /// <summary>
        /// Ultimate strain of the parabolic rectangular stress strain diagram
        /// </summary>
        [Unit(UnitConverterType.Unitless)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Epscu2
        {
            get { return epscu2; }

            set { epscu2 = value; }
        }
        
        /// <summary>
        /// Mean value of tensile strength
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Fctm
        {
            get
            {
                if (CalculateDependentValues)
                    return CalcFctm();
                return fctm;
            }

            set { fctm = value; }
        }
        
        /// <summary>
        /// Lower limit of characteristic value of tensile strength
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Fctk_0_05
        {
            get
            {
                // CalcFctk_0_05 reads the Fctm property, so it follows the flag too: both derived
                // or both stored.
                if (CalculateDependentValues)
                    return CalcFctk_0_05();
                return fctk_0_05;
            }

            set { fctk_0_05 = value; }
        }
        
        /// <summary>
        /// Upper limit of characteristic value of tensile strength
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double Fctk_0_95
        {
            get
            {
                if (CalculateDependentValues)
                    return CalcFctk_0_95();
                return fctk_0_95;
            }

            set { fctk_0_95 = value; }
        }
        
        /// <summary>
        /// Mean value of concrete compressive strength
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 0.0)]
        public double Fcm
        {
            // While the flag is set, the stored fcm is bypassed and fck + 8 MPa is returned.
            get { if (CalculateDependentValues)
                    return CalcFcm();
                return fcm;
            }

            set { fcm = value; }
        }
        
        /// <summary>
        /// The maximum size of the aggregate
        /// </summary>
        [Unit(UnitConverterType.Dimension)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public double StoneDiameter
        {
            get { return stoneDiameter; }

            set { stoneDiameter = value; }
        }

        /// <summary>
        /// Development class for the strength of the concrete
        /// </summary>
        public StrengthDevelopmentClass StrengthDevelopmentClass
        {
			get { return strengthDevelopmentClass; }

            set { strengthDevelopmentClass = value; }
        }

        #endregion

        #region Concrete_Moduls

        /// <summary>
        /// Elastic modulus
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public override double E
        {
            // Overrides the base modulus so that any code reading E gets the derived value while
            // CalculateDependentValues is true.
            get { if (CalculateDependentValues)
                    return CalcEcm();
                return base.E; }
            set { base.E = value; }
        }

        /// <summary>
        /// Shear modulus
        /// </summary>
        [Unit(UnitConverterType.Stress)]
        [LimitingValues(ValueLimiting.Minimum, 1e-06)]
        public override double G
        {
            // Always recomputed from E and Poisson with the isotropic relation, so a value
            // assigned to G is never returned here. Example: E = 30000 MPa and Poisson = 0.2 give
            // 30000 / 2.4 = 12500 MPa.
            get { return E / (2 * (1 + Poisson)); }
        }

        #endregion

        #region Other Functions

        /// <summary>
        ///  Validate material properties
        /// </summary>
        public override void OnLoad()
        {
            // Only delegates to the base validation; this class adds no checks of its own.
            base.OnLoad();
        }

        #endregion

        /// <summary>
        /// Calculates Fck in time
        /// </summary>
        /// <param name="time">Concrete age</param>
        /// <param name="test3days">Control if age FS concrete is greater than the 3 days</param>
        /// <param name="highStrength">Control of high strength concrete</param>
        /// <returns></returns>
        public double Fck_t(double time, bool test3days, bool highStrength)
        {
            // Returns the stored fck unchanged; none of the three arguments is used.
            return fck;
        }

        /// <summary>
        /// Compares the age with three days converted to system time, using a tolerance of 1e-10.
        /// With test3days false, an age of three days or less adds the first non-conformity and
        /// fails (for example, 2 days → false). With test3days true, the same age adds the second
        /// non-conformity but still passes. Older ages pass with nothing added.
        /// </summary>
        protected override bool TestItselfImpl(double age, bool test3days, INonConformityInSection nonConformityInSection, INonConformity nonConformity_1st, INonConformity nonConformity_2nd)
        {
            if (!test3days)
            {
                if (Extension.IsLesserOrEqual(age, Conversions.DaysToSystem(3),1e-10))
                {
                    nonConformityInSection.AddNonConformity(nonConformity_1st);
                    return false;
                }
            }
            else
            {
                if (Extension.IsLesserOrEqual(age, Conversions.DaysToSystem(3),1e-10))
                {
                    nonConformityInSection.AddNonConformity(nonConformity_2nd);
                }
            }
            return true;
        }

        #region Clone

        /// <summary>
        /// Creates an amount of data properties attached to an object
        /// </summary>
        /// <returns>Cloned object</returns>
        public override object Clone()
		{
			// The cast assumes base.Clone returns an instance of this runtime type. Otherwise
			// matConcrete would be null and the next line would throw.
			MatConcreteEN2023 matConcrete = base.Clone() as MatConcreteEN2023;

			// Every private field is copied, including the flag, so the clone derives or stores
			// values the same way as the source.
			matConcrete.fck_cube = fck_cube;
			matConcrete.aggregateType = aggregateType;
			matConcrete.calculateDependentValues = calculateDependentValues;
			matConcrete.fck = fck;
			matConcrete.ecm = ecm;
			matConcrete.epsc2 = epsc2;
			matConcrete.epscu2 = epscu2;
			matConcrete.fctm = fctm;
			matConcrete.fctk_0_05 = fctk_0_05;
			matConcrete.fctk_0_95 = fctk_0_95;
			matConcrete.fcm = fcm;
			matConcrete.stoneDiameter = stoneDiameter;
            matConcrete.strengthDevelopmentClass = strengthDevelopmentClass;
            
			return matConcrete;
		}
        #endregion

        #region Default Implementation
        /// <summary>
        /// Set properties of materials to default
        /// </summary>
        /// 
        protected override void SetDefaultPropertiesFromCode(int position)
        {
            // Set before the switch so every named class derives its values; only the
            // empty-material case clears it again.
            CalculateDependentValues = true;
            switch (position)
            {
                // Returns before CalculateDefaultCharacteristics, so the empty material keeps its
                // constructor fields and reports stored rather than derived values.
                case -1:
                    //default empty material
                    CalculateDependentValues = false;
                    return;
                // Positions 0 to 6 map to C12/15 through C40/50. Each case sets fck to the first
                // number of the class name in MPa, for example position 3 → 25 MPa.
                case 0:
                    Name =  "C12/15";
                    fck = Conversions.MPaToSystem(12);

                    break;
                case 1:
                    Name =  "C16/20";
                    fck = Conversions.MPaToSystem(16);
                    break;                                                
                case 2:
                    Name =  "C20/25";
                    fck = Conversions.MPaToSystem(20);
                    break;                                                 
                case 3:
                    Name =  "C25/30";
                    fck = Conversions.MPaToSystem(25);
                    break;                
                case 4:
                    Name =  "C30/37";
                    fck = Conversions.MPaToSystem(30);
                    break;                
                case 5:
                    Name =  "C35/45";
                    fck = Conversions.MPaToSystem(35);
                    break;                
                case 6:
                    Name =  "C40/50";
                    fck = Conversions.MPaToSystem(40);
                    break;
                // Any position other than -1 to 6 throws, so the table is the complete set of
                // accepted indices.
                default:
                    throw new ArgumentOutOfRangeException(nameof(position), position, @"position is out of range");
            }

            // Must run after fck is set, because every stored dependent value is computed from it.
            CalculateDefaultCharacteristics();

        }

        //Set variables of concrete to default
        private void SetDefaultMatConcreteEN2023Properties()
        {
            
            // Assigned as a raw system-unit number, unlike the MPaToSystem conversions used for
            // the strength classes.
            fck =  3.0E7;

			stoneDiameter =  0.016;

			// Quartzite selects the factor 9500 in GetAggregateTypeFactor and the siliceous
			// thermal-strain curve.
			aggregateType = ConcAggregateTypeEN2023.Quartzite;
			calculateDependentValues =  true;
            
			strengthDevelopmentClass = StrengthDevelopmentClass.Normal;
		}

        /// <summary>
        /// Calculation of the Fcm in mean value of concrete compressive strength
        /// </summary>
        /// <returns>Fcm</returns>
        private double CalcFcm()
        {
            // Converts to MPa and back so the offset of 8 stays in MPa whatever the system unit
            // is. Example: fck = 30 MPa gives fcm = 38 MPa.
            return Conversions.MPaToSystem(Conversions.SystemToMPa(Fck) + 8);
        }

        /// <summary>
        /// Calculation of the Ecm in secant modulus of elasticity
        /// </summary>
        /// <returns>Ecm</returns>
        private double CalcEcm()
        {
            // Throws for any aggregate type other than Limestone and Quartzite, so with the flag
            // set, reading E or Ecm throws for those types too.
            double aggrTypeFactor = this.GetAggregateTypeFactor();

            // Ecm = factor × fcm^(1/3), computed in MPa. Example: fcm = 38 MPa gives 38^(1/3) ≈
            // 3.362, so about 31940 MPa for quartzite (×9500) or about 20170 MPa for limestone
            // (×6000).
            return Conversions.MPaToSystem(Math.Pow(Conversions.SystemToMPa(Fcm), 1.0 / 3.0) * aggrTypeFactor);
        }

        /// <summary>
        /// Calculation of the Fctm in mean value of axial tensile strength
        /// </summary>
        /// <returns>Fctm</returns>
        private double CalcFctm()
        {
            // Chooses the formula by fck ≤ 50 MPa with a 0.001 tolerance. Example: fck = 30 gives
            // 0.30 × 30^(2/3) ≈ 2.90 MPa, and fck = 60 gives 1.10 × 60^(1/3) ≈ 4.31 MPa. At 50 MPa
            // the two formulas give about 4.07 and 4.05 MPa, so the switch is nearly continuous.
            // The default classes stop at 40 MPa, so only a user-set Fck reaches the second
            // branch.
            if (Extension.IsLesserOrEqual(Conversions.SystemToMPa(fck), 50,0.001))
            {
                return Conversions.MPaToSystem(0.30 * Math.Pow(Conversions.SystemToMPa(Fck), 2.0 / 3.0));
            }

            return Conversions.MPaToSystem(1.10 * Math.Pow(Conversions.SystemToMPa(Fck), 1.0 / 3.0));
        }

        /// <summary>
        /// Lower limit of characteristic value of tensile strength
        /// </summary>
        /// <returns>Fctk_0_05</returns>
        private double CalcFctk_0_05()
        {
            // Example: Fctm = 2.90 MPa gives 0.7 × 2.90 ≈ 2.03 MPa.
            return 0.7 * Fctm;
        }

        /// <summary>
        /// Upper limit of characteristic value of tensile strength
        /// </summary>
        /// <returns>Fctk_0_95</returns>
        private double CalcFctk_0_95()
        {
            // Example: Fctm = 2.90 MPa gives 1.3 × 2.90 ≈ 3.77 MPa.
            return 1.3 * Fctm;
        }

        /// <summary>
        /// Calculate dependent default properties 
        /// </summary>
        public void CalculateDefaultCharacteristics()
        {
            // Order matters when the flag is false. CalcEcm reads the Fcm property and the Fctk
            // calculations read the Fctm property, which then return the stored fields. So fcm and
            // fctm must be stored before the values that depend on them.
            fcm = CalcFcm();
            ecm = CalcEcm();
            fctm = CalcFctm();
            fctk_0_05 = CalcFctk_0_05();
            fctk_0_95 = CalcFctk_0_95();
            // The assignment goes through the E override setter into base.E, so the stored modulus
            // matches the derived one when the flag is later cleared.
            E = ecm;
            G = E / (2 * (1 + Poisson));
        }

        /// <summary>
        /// Only Limestone and Quartzite have factors; any other enum value throws
        /// NotSupportedException.
        /// </summary>
        private double GetAggregateTypeFactor()
        {
            switch (AggregateType)
            {
                case ConcAggregateTypeEN2023.Limestone:
                    return 6000;
                case ConcAggregateTypeEN2023.Quartzite:
                    return 9500;
                default:
                    throw new NotSupportedException("Unexpected concrete aggregate type");
            }
        }

        /// <summary>
        /// Returns three days whatever highStrength is, matching the limit used in TestItselfImpl.
        /// </summary>
        protected override double GetMinTimeFromConcreteStrengthImpl(bool highStrength)
        {
            return Conversions.DaysToSystem(3);
        }

        /// <summary>
        /// Supplies the characteristic strength as the base class's strength value.
        /// </summary>
        protected override double GetFcImpl()
        {
            return Fck;
        }

        /// <summary>
        /// None returns null, so callers must handle a missing curve. Eurocode builds the curve for
        /// the given humidity, User returns the stored user curve, and any other state throws.
        /// </summary>
        public override IPolygon2D GetThermalSpecificHeatCurvature(double humidity)
        {
            switch (StateOfThermalSpecificHeat)
            {
                case ThermalSpecificHeatState.None:
                    return null;
                case ThermalSpecificHeatState.Eurocode:
                    return CurvatureOfSpecificHeat(humidity);
                case ThermalSpecificHeatState.User:
                    return UserThermalSpecificHeatCurvature;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// upperLimit selects the upper or the lower conductivity formula in
        /// GetThermalConductivityPoint.
        /// </summary>
        public override IPolygon2D GetThermalConductivityCurvature(bool upperLimit)
        {
            switch (StateOfThermalConductivity)
            {
                case ThermalConductivityState.None:
                    return null;
                case ThermalConductivityState.Eurocode:
                    return CurvatureOfThermalConductivity(upperLimit);
                case ThermalConductivityState.User:
                    return UserThermalConductivityCurvature;
                default:
                    throw new NotImplementedException();
            }
        }

        public override IPolygon2D GetThermalExpansionCurvature()
        {
            switch (StateOfThermalExpansion)
            {
                case ThermalExpansionState.None:
                    return null;
                case ThermalExpansionState.Eurocode:
                    return null;
                case ThermalExpansionState.User:
                    return UserThermalExpansionCurvature;
                default:
                    throw new NotImplementedException();
            }
        }

        public override IPolygon2D GetThermalStrainCurvature()
        {
            switch (StateOfThermalStrain)
            {
                case ThermalStrainState.None:
                    return null;
                case ThermalStrainState.Eurocode:
                    // Quartzite gets the siliceous curve; every other aggregate type, Limestone
                    // included, gets the calcareous curve.
                    if (AggregateType == ConcAggregateTypeEN2023.Quartzite)
                    {
                        return CurvatureOfThermalStrainSiliceousAggregates();
                    }
                    else
                    {
                        return CurvatureOfThermalStrainCalcareousAggregates();
                    }
                case ThermalStrainState.User:
                    return UserThermalStrainCurvature;
                default:
                    throw new NotImplementedException();
            }
        }

        private static IPolygon2D CurvatureOfThermalConductivity(bool max)
        {
            // Thirteen points from 0 to 1200 °C in steps of 100. The temperature is converted to
            // system units, while the conductivity values are used as computed.
            var points = new Polygon2D(13);

            for (int i = 0; i <= 1200; i = i + 100)
            {
                points.Add(new Point(Conversions.CentigradeToSystem(i), GetThermalConductivityPoint(i, max)));
            }
            
            return points;
        }

        private static double GetThermalConductivityPoint(double temperature, bool max)
        {
            if (max)
            {
                // Quadratic in temperature/100. The upper curve falls from 2 at 0 °C to about
                // 0.600 at 1200 °C, and the lower one from 1.36 to about 0.549.
                return 2 - 0.2451 * temperature / 100 + 0.0107 * Math.Pow(temperature / 100, 2);
            }
            else
            {
                return (1.36 - 0.136 * temperature / 100 + 0.0057 * Math.Pow(temperature / 100, 2));
            }
        }

        /// <summary>
        /// The points at 100 and 100.01 °C make a near-vertical step from 900 up to the
        /// humidity-dependent peak. That plateau lasts to 115 °C, drops to 1000 at 200 °C, rises to
        /// 1100 at 400 °C and stays flat to 1200 °C.
        /// </summary>
        private static IPolygon2D CurvatureOfSpecificHeat(double humidity)
        {
            var points = new Polygon2D(7)
            {
                new Point(Conversions.CentigradeToSystem(20), GetSpecificHeatPoint(20, humidity)),
                new Point(Conversions.CentigradeToSystem(100), GetSpecificHeatPoint(100, humidity)),
                new Point(Conversions.CentigradeToSystem(100.01), GetSpecificHeatPoint(100.01, humidity)),
                new Point(Conversions.CentigradeToSystem(115), GetSpecificHeatPoint(115, humidity)),
                new Point(Conversions.CentigradeToSystem(200), GetSpecificHeatPoint(200, humidity)),
                new Point(Conversions.CentigradeToSystem(400), GetSpecificHeatPoint(400, humidity)),
                new Point(Conversions.CentigradeToSystem(1200), GetSpecificHeatPoint(1200, humidity))
            };

            return points;
        }

        private static double GetSpecificHeatPoint(double temperature, double humidity)
        {
            //Calculate c_p,peak
            double c_p_peak;
            // The peak is 900 at zero humidity, 1470 at 0.015 and 2020 at 0.03, interpolated
            // linearly between them. Any other value, including a negative humidity or one above
            // 0.03, ends in the last branch and gives 2020. Example: humidity 0.0075 gives 1185.
            if (Extension.IsEqual(humidity, 0))
            {
                c_p_peak = 900;
            }
            else if (Extension.IsGreater(humidity, 0) && Extension.IsLesser(humidity, 0.015))
            {
                c_p_peak = Tools.Interpolate(new Point(0, 900), new Point(0.015, 1470), humidity);
            }
            else if (Extension.IsEqual(humidity, 0.015))
            {
                c_p_peak = 1470;
            }
            else if (Extension.IsGreater(humidity, 0.015) && Extension.IsLesser(humidity, 0.03))
            {

                c_p_peak = Tools.Interpolate(new Point(0.015, 1470), new Point(0.03, 2020), humidity);
            }
            else
            {
                c_p_peak = 2020;
            }

            // Piecewise in temperature and continuous from 115 °C onward. Example: 300 °C gives
            // 1000 + 100/2 = 1050, and 400 °C gives 1100. Temperatures below 0 or above 1200
            // return 0.
            if (Extension.IsGreaterOrEqual(temperature, 0) && Extension.IsLesserOrEqual(temperature, 100))
            {
                return 900;
            }
            else if (Extension.IsGreater(temperature, 100) && Extension.IsLesserOrEqual(temperature, 115))
            {
                return c_p_peak;
            }
            else if (Extension.IsGreater(temperature, 115) && Extension.IsLesserOrEqual(temperature, 200))
            {
                return Tools.Interpolate(new Point(115, c_p_peak), new Point(200, 1000), temperature);
            }
            else if (Extension.IsGreater(temperature, 200) && Extension.IsLesserOrEqual(temperature, 400))
            {
                return 1000 + (temperature - 200) / 2;
            }
            else if (Extension.IsGreater(temperature, 400) && Extension.IsLesserOrEqual(temperature, 1200))
            {
                return 1100;
            }
            else
            {
                return 0;
            }
        }

        private static IPolygon2D CurvatureOfThermalStrainSiliceousAggregates()
        {
            // Nine points: 20 °C, 100 to 700 °C in steps of 100, and 1200 °C.
            var points = new Polygon2D(9) { new Point(Conversions.CentigradeToSystem(20), GetThermalStrainSiliceous(20)) };
            
            for (int i = 100; i <= 700; i += 100)
            {
                points.Add(new Point(Conversions.CentigradeToSystem(i), GetThermalStrainSiliceous(i)));
            }

            points.Add(new Point(Conversions.CentigradeToSystem(1200), GetThermalStrainSiliceous(1200)));

            return points;
        }

        private static double GetThermalStrainSiliceous(double temperature)
        {
            // The cubic gives about 1.8e-7 at 20 °C and about 0.0140 at 700 °C, so it meets the
            // constant 14e-3 used beyond. Of the curve's points, only 1200 °C reaches the constant
            // branch.
            if (Extension.IsGreaterOrEqual(temperature, 20) && Extension.IsLesserOrEqual(temperature, 700))
            {
                return (-1.8e-4 + 9e-6 * temperature + 2.3e-11 * Math.Pow(temperature, 3));
            }
            else
            {
                return 14e-3;
            }
        }

        private static IPolygon2D CurvatureOfThermalStrainCalcareousAggregates()
        {
            // Points at 20 °C, 100 to 800 °C in steps of 100, 805 °C and 1200 °C. The 805 point
            // ends the cubic range exactly where it meets the constant.
            var points = new Polygon2D(10) { new Point(Conversions.CentigradeToSystem(20), GetThermalStrainCalcareous(20)) };

            for (int i = 100; i <= 800; i += 100)
            {
                points.Add(new Point(Conversions.CentigradeToSystem(i), GetThermalStrainCalcareous(i)));
            }

            points.Add(new Point(Conversions.CentigradeToSystem(805), GetThermalStrainCalcareous(805)));
            points.Add(new Point(Conversions.CentigradeToSystem(1200), GetThermalStrainCalcareous(1200)));

            return points;
        }

        private static double GetThermalStrainCalcareous(double temperature)
        {
            if (Extension.IsGreaterOrEqual(temperature, 20) && Extension.IsLesserOrEqual(temperature, 805))
            {
                // The cubic gives about 0.0120 at 805 °C, matching the constant 12e-3 returned
                // above that temperature.
                return (-1.2e-4 + 6e-6 * temperature + 1.4e-11 * Math.Pow(temperature, 3));
            }
            else
            {
                return 12e-3;
            }
        }
        #endregion
    }
}
