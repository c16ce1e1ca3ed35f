/*
 * Holds the defaults shared by every design-code factory and the abstract members each factory
 * must supply. Cost settings and GetDefaultCost are built from the five abstract cost properties,
 * so a subclass changes cost defaults only by overriding those. Code, solver, concrete, concrete
 * fire and load extremes defaults are the same for every subclass. Pre-design settings, the code
 * name and, through a virtual method, steel fire settings come from the subclass. Each Create
 * method returns a newly built object typed as ISettings.
 */
using System;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Units;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.ApplicationSettings.LoadExtremes;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.Concrete;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.Solver;
using GALVENO.ApplicationSettings.Code;

namespace PrideZa.SettingsStore.SharedSettingsFactory.CodeFactories
{
    /// <summary>
    /// Settings factory abstract class
    /// </summary>
    public abstract class SettingsFactoryBase
    {
        /// <summary>
        /// Gets default value of currency
        /// </summary>
        public abstract string DefaultCurrency { get; }

        /// <summary>
        /// Gets default values of steel part cost
        /// </summary>
        public abstract double DefaultSteelPartCost { get; }

        /// <summary>
        /// Gets default values of fillet welds cost
        /// </summary>
        public abstract double DefaultFilletWeldsCost { get; }

        /// <summary>
        /// Gets default values of butt welds cost
        /// </summary>
        public abstract double DefaultButtWeldsCost { get; }

        /// <summary>
        /// Gets default values of bolt grades cost
        /// </summary>
        public abstract double DefaultBoltGradesCost { get; }

        /// <summary>
        /// Gets the default cost for current settings by item type
        /// </summary>
        public double GetDefaultCost(SettingsFactory.CostItemType costItemType)
        {
            // Maps a cost item type to the matching abstract cost property, so the result follows
            // the concrete factory: for the AUS factory, Plate gives 3.0 and FilletWeld gives
            // 65.0.
            switch(costItemType)
            {
                case SettingsFactory.CostItemType.Plate:
                    return this.DefaultSteelPartCost;
                case SettingsFactory.CostItemType.Bolt:
                    return this.DefaultBoltGradesCost;
                case SettingsFactory.CostItemType.FilletWeld:
                    return this.DefaultFilletWeldsCost;
                case SettingsFactory.CostItemType.ButtWeld:
                    return this.DefaultButtWeldsCost;
                // Any other CostItemType value gets 0 rather than an exception.
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Creates default DesignPreSettings
        /// </summary>
        public abstract ISettings CreateDefaultPDSettings(EUnitSystem unitSystem);

        /// <summary>
        /// Gets the code name
        /// </summary>
        public abstract string GetDesignCodeName();

        /// <summary>
        /// Reset CodeSettings to default values
        /// </summary>
        public ISettings CreateDefaultCodeSettings()
        {
            // Code settings do not depend on the factory, so every design code starts from the
            // same values, including the Euro cone breakout check and a slip-resistance friction
            // coefficient of 0.3.
            return new CodeSettings
            {
                StopsAtLimitStrain = false,
                IsGeomNonlinearity = true,
                Detailing = true,
                ConeBreakoutCheckType = SyneLin.OpenModel.ConeBreakoutCheckType.Euro,
                LocalDeformationCheck = true,
                FrictionCoeffSlipRes =  0.3,
                BaseMetalCapacity = false
            };
        }

        /// <summary>
        /// Reset CostSettings to default values
        /// </summary>
        public ISettings CreateDefaultCostSettings()
        {
            // Each cost list starts with one entry titled DefaultValueHeader that carries the
            // subclass cost, and the currency comes from DefaultCurrency. For the AISC factory
            // this gives US$ with 2.5, 45.0, 60.0 and 6.0.
            return new CostSettings
            {
                Currency = this.DefaultCurrency,
                CalculateCost = true,
                SteelPartsCost = new(){ new (){Title = "DefaultValueHeader", Value = this.DefaultSteelPartCost } },
                FilletWeldsCost = new(){ new (){Title = "DefaultValueHeader", Value = this.DefaultFilletWeldsCost } },
                ButtWeldsCost = new(){ new (){Title = "DefaultValueHeader", Value = this.DefaultButtWeldsCost } },
                BoltGradesCost = new()
                {
                    new()
                    {
                        // Bolt grade costs are grouped one level deeper than the others: a header
                        // group named DefaultValueHeader holds its own item list containing the
                        // single default entry.
                        HeaderItem = "DefaultValueHeader",
                        CostItems = new ()
                        {
                           new(){ Title = "DefaultValueHeader", Value = this.DefaultBoltGradesCost }
                        }
                    }
                },
                AssumeDoubleBevelWeldsForThickPlates = true,
                HoleDrillCostEstimationPercentage = 0.3,
                ButtWeldPlateThicknessLowerLimit = 0.04
            };
        }

        /// <summary>
        /// Reset SolverSettings to default values
        /// </summary>
        public ISettings CreateDefaultSolverSettings()
        {
            // Shared by all factories. The FR-suffixed fields carry their own mesh limits, e.g.
            // 0.05 for CrtSectMeshMaxElemSizeFR against 0.1 for CrtSectMeshMaxElemSize.
            return new SolverSettings()
            {
                CrtSectMeshMaxElemSize = 0.1,
                CrtSectMeshMinElemNum = 10,
                SteelSectMeshMaxElemSize = 0.01,
                SteelSectMeshMinElemNum = 3,
                LongDirMaxSectDist = 0.125,
                LongDirMinSectNum = 20,
                LoadIncremNum = 1,
                CrtSectMeshMaxElemSizeFR = 0.05,
                CrtSectMeshMinElemNumFR = 20,
                SteelSectMeshMaxElemSizeFR = 0.02,
                SteelSectMeshMinElemNumFR = 3,
            };
        }

        /// <summary>
        /// Reset ConcreteSettings to default values
        /// </summary>
        public ISettings CreateDefaultConcreteSettings()
        {
            // Shared concrete defaults. StrutAngle is in radians: 45.0 / 180.0 * Math.PI ≈ 0.785
            // for a 45 degree strut.
            return new ConcreteSettings()
            {
                GammaCPersistentTransient = 1.5,
                GammaCAccidental = 1.2,
                GammaSPersistentTransient = 1.15,
                GammaSPPersistentTransient = 1.15,
                GammaSAccidental = 1.0,
                AlphaCc = 1.0,
                AlphaCt = 1.0,
                StrutAngle = 45.0 / 180.0 * Math.PI,
                K1 = 0.6,
                K2 = 0.45,
                K3 = 0.8,
            };
        }

        /// <summary>
        /// Reset ConcreteFireDesignSettings to default values
        /// </summary>
        public ISettings CreateDefaultConcreteFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            // The caller's fire resistance class is stored as given, while the curve and both
            // EC2_2023 degradation tables are fixed for every factory.
            return new ConcreteFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                FireCurve = FireCurveType.ISO_834,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                MaterialDegradationConcrete = new ConcreteDegradation { DegradationTableType = MaterialDegradationType.EC2_2023 },
                MaterialDegradationReinforcement = new ReinforcementDegradation { DegradationTableType = MaterialDegradationType.EC2_2023 }
            };

        }

        /// <summary>
        /// Virtual so each design-code factory can supply its own steel fire settings. The AISC,
        /// AUS, CHN and CISC factories all override it, so this body runs only for a subclass that
        /// does not.
        /// </summary>
        public virtual ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
        {
            return new ConcreteFireDesignSettings
            {
                FireResistanceClass = fireResistanceClass,
                FireCurve = FireCurveType.ISO_834,
                AlphaC = 25,
                EpsF = 1.0,
                EpsM = 0.8,
                MaterialDegradationConcrete = new ConcreteDegradation { DegradationTableType = MaterialDegradationType.EC2_2023 },
                MaterialDegradationReinforcement = new ReinforcementDegradation { DegradationTableType = MaterialDegradationType.EC2_2023 }
            };
        }

        /// <summary>
        /// Reset LoadExtremeSettings to default values
        /// </summary>
        public ISettings CreateDefaultLoadExtremesSettings()
        {
            // Creates a fresh LoadExtremesSettings only to call GetDefaultLoadExtremeSettings, and
            // returns that call's result.
            return new LoadExtremesSettings().GetDefaultLoadExtremeSettings();
        }
    }
}
