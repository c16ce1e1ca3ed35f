/*
 * Supplies the default settings for the HK design code: cost defaults paired with "HK$",
 * pre-design settings for SI or imperial units, steel fire design settings and the code name "HK".
 * Each create call returns a newly built object, so changes a caller makes never leak into later
 * calls.
 */
using System;
using GALVENO.ApplicationSettings;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using PrideZa.SettingsStore.SharedSettingsFactory.CodeFactories;

namespace PrideZa.SettingsStore.SettingsFactory
{
	public class SettingsFactoryHKG : SettingsFactoryBase, ISettingsFactory
	{
		/// <summary>
		/// These overrides replace the base class cost defaults; the costs are larger numbers than
		/// the EN factory's because they pair with a different currency symbol.
		/// </summary>
		public override string DefaultCurrency { get; } = "HK$";
		public override double DefaultSteelPartCost { get; } = 15;
		public override double DefaultFilletWeldsCost { get; } = 350;
		public override double DefaultButtWeldsCost { get; } = 450;
		public override double DefaultBoltGradesCost { get; } = 45;

		/// <summary>
		/// The SI and imperial branches differ only in UnitSystem, PreferredRounding and the four
		/// rounding precisions. Bolt, weld and utilization values match, and so does the web cleat
		/// library id, which is the same GUID in both branches but differs from the other
		/// factories' ids.
		/// </summary>
		public override ISettings CreateDefaultPDSettings(EUnitSystem unitSystem)
		{
			switch(unitSystem)
			{
				// default(EUnitSystem) falls into the SI branch, so a value that was never set
				// gives SI settings. SI must be non-zero, since duplicate case constants do not
				// compile.
				case default(EUnitSystem):
				case EUnitSystem.SI:
					return new PDSettings()
					{
						UnitSystem = EUnitSystem.SI,
						ResistancePercentage = 0.4,
						PreferredRounding = PreferredRounding.Metric,
						PrecisionRoundingPlate = 0.005,
						PrecisionRoundingPltThickness = 0.002,
						PrecisionRoundingBoltGrid = 0.005,
						PrecisionRoundingWeld =	0.001,
						BoltsEndDistanceMultiplier = 2,
						BoltsEdgeDistanceMultiplier = 2,
						BoltsSpacingMultiplier = 3,
						BoltsWallMultiplier = 2.3,		
						ManufacturingPreference = ManufacturingPreference.PreferWelded, 
						MaxNumberOfFinPlateBoltRows = 2,
						WebCleatLibraryId = new Guid("bf594584-cace-4f24-bf20-a6afcf8f40f1"),
						OverstrengthFactor = 1.4,
						TargetUtilizationWeld = 0.9,
						TargetUtilizationBolt = 0.9,
						WeldSizeType = WeldSizeType.AWS_D_1_1__DEPTH
					};
				// The imperial precisions come from 0.0254: 0.003175 equals 0.0254 / 8 and
				// 0.0015875 equals 0.0254 / 16.
				case EUnitSystem.Imperial:
					return new PDSettings()
					{
						UnitSystem = EUnitSystem.Imperial,
						ResistancePercentage = 0.4,
						PreferredRounding = PreferredRounding.ImperialInch,
						PrecisionRoundingPlate = 0.003175,
						PrecisionRoundingPltThickness = 0.0015875,
						PrecisionRoundingBoltGrid = 0.003175,
						PrecisionRoundingWeld =	0.0015875,
						BoltsEndDistanceMultiplier = 2,
						BoltsEdgeDistanceMultiplier = 2,
						BoltsSpacingMultiplier = 3,
						BoltsWallMultiplier = 2.3,		
						ManufacturingPreference = ManufacturingPreference.PreferWelded, 
						MaxNumberOfFinPlateBoltRows = 2,
						WebCleatLibraryId = new Guid("bf594584-cace-4f24-bf20-a6afcf8f40f1"),
						OverstrengthFactor = 1.4,
						TargetUtilizationWeld = 0.9,
						TargetUtilizationBolt = 0.9,
						WeldSizeType = WeldSizeType.AWS_D_1_1__DEPTH
					};
				// Unlisted unit system values return null, so callers must handle a null result.
				default:
					return null;
			}
		}

		/// <summary>
		/// The fire design defaults copy the caller's FireResistanceClass and fix all remaining
		/// fields.
		/// </summary>
		public override ISettings CreateDefaultSteelFireDesignSettings(FireResistanceClassType fireResistanceClass)
		{
			return new SteelFireDesignSettings()
			{
				FireResistanceClass = fireResistanceClass,
				MaterialDegradationSteelPlates = SteelMaterialDegradationType.SimplifiedMethod,
				MaterialDegradationBolts = SteelMaterialDegradationType.SimplifiedMethod,
				MaterialDegradationWelds = SteelMaterialDegradationType.SimplifiedMethod,
				FireCurve = FireCurveType.Standard,
				AlphaC = 25,
				EpsF = 1,
				EpsM = 0.8,
				IsFireProtection = true,
				FireProtectionEncasement = FireProtectionEncasementType.NotApplicable,
				Cp = 1700,
				Dp = 0.03,
				LambdaP = 0.2,
				RhoP = 800
			};
		}

		public override string GetDesignCodeName()
		{
			return "HK";
		}
	}
}
