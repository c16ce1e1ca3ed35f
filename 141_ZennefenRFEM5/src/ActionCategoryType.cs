using System;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// Action category
    /// </summary>
    public enum ActionCategoryType
    {
        /// <summary>
        /// Values are positional from 0, so the application sees each category by its index; new
        /// members go at the end, never between existing ones.
        /// </summary>
        UnknownActionCategory = 0,
        /// <summary>
        /// Value 1; each following member counts up by one from here.
        /// </summary>
        Permanent,
        Prestress,
        Imposed,
        /// <summary>
        /// category H
        /// </summary>
        TrafficLoads,
        /// <summary>
        /// Counted on from TrafficLoads.
        /// </summary>
        SnowIce,
        Wind,
        TemperatureNonFire,
        SettlementsOfFoundationSoil,
        /// <summary>
        /// Counted on from Permanent.
        /// </summary>
        OtherCategory,
        /// <summary>
        /// Counted on from OtherCategory.
        /// </summary>
        Accidental,
        Earthquake,
        /// <summary>
        /// Counted on from Earthquake.
        /// </summary>
        UserDefined,
        ImperfectionCategory,
        PermanentSmallFluctuations,
        /// <summary>
        /// Last of the general categories; the code-specific groups are numbered on from here.
        /// </summary>
        WeightOfIce,

        // EC
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        DeadLoad,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        DeadLoadDL,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        DeadLoadGK,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        PermanentFromCranes,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        PermanentImposed,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SelfStrainingForce,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Variable,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Live,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        RoofLive,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryA,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryB,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryC,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryD,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryE,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedLive,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedLoad,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryF,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryG,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryH,   // Category H included both Roofs H and Others H here
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryI,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedCategoryJ,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
		ImposedLoadsCategoryH,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedLoadsCategoryK,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedLoadsCategoryKOther,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowIce2,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowFinland,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowHGreaterThan1000,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ShowHLowerThan1000,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSKLowerThan275,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSKGreaterThan275,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowOutdoorSKLowerThan275,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowOutdoorSKGreaterThan275,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Snow,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSweden1,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSweden2,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSweden3,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowSaintPierreEtMiquelon,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        SnowIceRain,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindLoad,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindOnIce,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindLiveLoad,   // sub-item of Wind
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindWL,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindWK,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        UniformTemperatures,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        TemperatureShrinkageCreep,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        PermanentFromSoilEarthLoad,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        PermanentFromSoilEarthPressure,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        PermanentFromSoilWaterPressure,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        VariableFromSoilEarthPressure,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        VariableFromSoilWaterPressure, 
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        LateralEarthWaterPressure,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        LateralEarthPressure,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Fluids,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Flood,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Rain,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        CraneLoad,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ErectionLoad,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        NotionalHorizontalForces,  
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ActionsDuringExecution,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        AccidentalLoad,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        EarthquakeLoadE,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        EarthquakeLiveLoad, //EF
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        EarthquakeLoadEL, // EL is arose from E

        // GB
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbPermanent,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings211, // Dead
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings212, 
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings22,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings231, // Floor
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings232,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings241, // Roof
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings242,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings251, // Corridor
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings252,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings261, // Stairs
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings262,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings27, // Balcony
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings281, // Single
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings282,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings291, // Other
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings292,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2101, // By machines
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2102,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2111, // Remove
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2112,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2113,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2121, // Offices and hotels
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCivilBuildings2122,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding31, // Storage Areas, stockrooms
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding321, // Factories Light products
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding322,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding323,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding33, // Garages
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding34, // Traffic areas
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding35, // Service rooms
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbIndustrialBuilding36, // Special industrial processes
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbLiveLoadsOnRoofs41, // Roofs which are used to carry dead and live loads
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbLiveLoadsOnRoofs42,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbLiveLoadsOnRoofs43,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbLiveLoadsOnRoofs44,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbAshLoadOnRoofings51, // Loads from ash
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbAshLoadOnRoofings52,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCraneLoads61, // Vertical
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCraneLoads62, // Horizontal Lateral
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCraneLoads63, // Horizontal Long
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbCraneLoads64, // Compressed air static
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbSnowLoadZone1,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbSnowLoadZone2,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbSnowLoadZone3,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbWindLoadSccordingTo714,   // According to 7.14
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbAccidentalActions,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        GbSeismic,

        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        UnevenSettlements,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr1A,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr1B,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr2,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr3,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr4,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Gr5,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindLoadsFwkPersistentDesignSituations,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindLoadsFwkExecution,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        WindLoadsFw,

		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		ConstructionLoadsDueToWorkingPersonnel,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		OtherConstructionLoads,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		ImposedFromCranesCategoryA,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		ImposedFromCranesCategoryB,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		ImposedFromCranesCategoryC,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		ImposedFromCranesCategoryD,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        ImposedFromCranesGeneral,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingSelfWeight,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingFluid,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingFluidPressureTest,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingTemperature,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingPressure,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingTestPressure,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingDisplacement,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingHangerCategory,
		/// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
		/// </summary>
		PipingColdSpring,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        FormFindingResults,

		// NBR
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1A,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1B,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1C,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1D,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1E,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        Nbr1F,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        NbrSettlements,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        NbrActionsMaxValues,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        NbrGeneralVariableActions,
        /// <summary>
        /// From itemName="API Object Model" subitemName="Action categories" file="api_conaction_categories";
        /// </summary>
        NbrExceptional,
		// EN
        LoadArisingFromExtraordinaryEvent
    };
}
