/*
 * Builds the serializable records that describe one broken detailing rule each. A record holds the
 * check type, the element it concerns, the limit value, optional numeric message values and a
 * severity category that defaults to Error. Each DetailingCheckHelper factory creates a new record
 * with one fixed check type and, for some types, a lower category. The target is taken from a
 * connector's UniqueId, a plate's Name or a plain name string, and some checks have no target at
 * all. Callers receive the IDetailingCheck interface, and the records are usually appended to a
 * DetailingChecks container.
 */
namespace GALVENO.Connections.Data.Detailing;

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using PrideZa.ConnectionBasicTypes.Data;

using static PrideZa.ConnectionBasicTypes.Data.DetailingCheckType;


/// <summary>
/// Single detailing check.
/// </summary>
[DataContract]
public class DetailingCheck : IDetailingCheck
{
    #region Properties

    /// <summary>
    /// Target element's unique id
    /// </summary>
    [DataMember]
    public int TargetElementId { get; set; }

    /// <summary>
    /// Target element's name
    /// </summary>
    [DataMember]
    public string TargetElementName { get; set; }
    
    /// <summary>
    /// Type of detailing check according to <see cref="DetailingCheckType"/>
    /// </summary>
    [DataMember]
    public DetailingCheckType DetailingCheckType { get; set; }

    /// <summary>
    /// Value that should not exceed or be exceeded respectively.
    /// </summary>
    [DataMember]
    public double ConstraintValue { get; set; }

    /// <summary>
    /// Starts as an empty list, so checks made without message values still have a usable
    /// collection. The factories that take values replace it with their own list.
    /// </summary>
    [DataMember]
    public IList<double> MessageParams { get; set; } = new List<double>();

    /// <summary>
    /// A factory that does not set the category leaves the check as Error, which makes
    /// DetailingChecks report an Error as decisive and let detailing control the overall status.
    /// Factories that set Warning or Information lower this.
    /// </summary>
    [DataMember]
    public DetailingCheckCategory DetailingCheckCategory { get; set; } = DetailingCheckCategory.Error;

	#endregion
}

/// <summary>
/// Every factory returns a new instance and shares no state. Fields a factory does not set keep
/// their defaults: TargetElementId stays 0, TargetElementName stays null, ConstraintValue stays 0
/// and MessageParams stays empty.
/// </summary>
public static class DetailingCheckHelper
{
	/// <summary>
	/// Identifies the target only by connector2compare.UniqueId and leaves the name null. The
	/// category stays Error.
	/// </summary>
	public static IDetailingCheck CreateCheckConnector2ConnectorTooSmall(SyneLin.Connections.Model.IConnector connector2compare, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = Connector2ConnectorTooSmall,
			TargetElementId = connector2compare.UniqueId,
			ConstraintValue = constraintValue, 
		};
	}

	/// <summary>
	/// Identifies the target by plate.Name only, so TargetElementId stays 0.
	/// </summary>
	public static IDetailingCheck CreateCheckConnector2EdgeTooSmall(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = Connector2EdgeTooSmall,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue,
		};
	}

	/// <summary>
	/// Targets the plate by name and keeps the default Error category.
	/// </summary>
	public static IDetailingCheck CreateCheckMinimumPlateThicknessForBolts(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = MinimumPlateThicknessForBolts,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Uses Information, so a container holding only this kind of check still passes
	/// IsDetailingStatusForReportOK, but it does not make the decisive category Error.
	/// </summary>
	public static IDetailingCheck CreateCheckMaximumPlateThicknessForBoltsConsideringDuctility(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Information,
			DetailingCheckType = MaximumPlateThicknessForBoltsConsideringDuctility,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Has no target element; only the limit value is recorded.
	/// </summary>
	public static IDetailingCheck CreateCheckBoltGripLengthTooBig(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = BoltGripLengthTooBig,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Takes no arguments, so ConstraintValue stays 0. The category is Warning.
	/// </summary>
	public static IDetailingCheck CreateCheckPreloadedBoltsAndBearingBoltsUsedTogether()
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = PreloadedBoltsAndBearingBoltsUsedTogether,
		};
	}

	/// <summary>
	/// Like the preloaded/bearing mix check, this sets only the type and the Warning category.
	/// </summary>
	public static IDetailingCheck CreateCheckBearingBoltsAndWeldsUsedTogether()
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = BearingBoltsAndWeldsUsedTogether,
		};
	}

	/// <summary>
	/// Warning category, with the plate identified by name.
	/// </summary>
	public static IDetailingCheck CreateCheckSlottedHoleWidthNotNormalRound(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = SlottedHoleWidthNotNormalRound,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Warning category, with the target taken from the connector's UniqueId rather than from a
	/// plate name.
	/// </summary>
	public static IDetailingCheck CreateCheckRoundHoleTooBig(SyneLin.Connections.Model.IConnector connector, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = RoundHoleTooBig,
			TargetElementId = connector.UniqueId,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Warning category, with the plate identified by name.
	/// </summary>
	public static IDetailingCheck CreateCheckLongSlottedHoleClearanceTooBig(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = LongSlottedHoleClearanceTooBig,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// The spread [..messageParams] copies the values into a new list, so later changes to the
	/// caller's array do not reach the check. A call with no extra arguments gives an empty list.
	/// </summary>
	public static IDetailingCheck CreateCheckSingleBoltEdgeDistanceSpacingRatioTooSmall(double constraintValue, params double[] messageParams)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = SingleBoltEdgeDistanceSpacingRatioTooSmall,
			ConstraintValue = constraintValue,
			MessageParams = [..messageParams]
		};
	}

	/// <summary>
	/// Differs from the single-bolt variant only in the check type; the message values are copied
	/// the same way.
	/// </summary>
	public static IDetailingCheck CreateCheckMultipleBoltsEdgeDistanceSpacingRatioTooSmall(double constraintValue, params double[] messageParams)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = MultipleBoltsEdgeDistanceSpacingRatioTooSmall,
			ConstraintValue = constraintValue,
			MessageParams = [.. messageParams]
		};
	}

	/// <summary>
	/// Same pattern as the two edge-distance variants, with the spacing check type.
	/// </summary>
	public static IDetailingCheck CreateCheckMultipleBoltsSpacingDistanceSpacingRatioTooSmall(double constraintValue, params double[] messageParams)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = MultipleBoltsSpacingDistanceSpacingRatioTooSmall,
			ConstraintValue = constraintValue,
			MessageParams = [.. messageParams]
		};
	}

	/// <summary>
	/// Error category with no target; only the limit value is recorded.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldTooSmall(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = WeldTooSmall,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Error category with no target, the counterpart of the too-small weld check.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldTooBig(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = WeldTooBig,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Keeps the default Error category.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldIsTooBigForLapJoint(double constraintValue)
	{
		return new DetailingCheck()
        {
            DetailingCheckType = WeldIsTooBigForLapJoint,
            ConstraintValue = constraintValue
        };
	}

	/// <summary>
	/// Information category, so on its own it leaves the report status OK.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldIsTooBigDeepPenetrationNecessary(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Information,
			DetailingCheckType = WeldIsTooBigDeepPenetrationNecessary,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Error category; only the limit value is recorded.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldTooShort(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = WeldTooShort,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Warning version of the weld-too-small check.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldTooSmallRecommended(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = WeldTooSmallRecommended,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Information category, unlike the Error of CreateCheckWeldTooSmall.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldTooSmallConsideringDuctility(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Information,
            DetailingCheckType = WeldTooSmallConsideringDuctility,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Takes the plate name as a string instead of an IOpenPlate, so the caller chooses the name
	/// text.
	/// </summary>
	public static IDetailingCheck CreateCheckMinimumPlateThicknessForWelds(string plateName, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = MinimumPlateThicknessForWelds,
			TargetElementName = plateName,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Sets Error explicitly, which matches the default.
	/// </summary>
	public static IDetailingCheck CreateCheckWeldMaximumUltimateStrength(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Error,
			DetailingCheckType = WeldMaximumUltimateStrength,
			ConstraintValue = constraintValue
		};
	}

    /// <summary>
    /// Sets Error explicitly, which matches the default.
    /// </summary>
    public static IDetailingCheck CreateCheckFillerMaterialMinimumUltimateStrength(double constraintValue)
    {
        return new DetailingCheck()
        {
            DetailingCheckCategory = DetailingCheckCategory.Error,
            DetailingCheckType = FillerMaterialMinimumUltimateStrength,
            ConstraintValue = constraintValue
        };
    }

	/// <summary>
	/// Information category with no limit value.
	/// </summary>
	public static IDetailingCheck CreateCheckFillerMaterialDisregarded()
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Information,
			DetailingCheckType = FillerMaterialDisregarded
		};
	}

	/// <summary>
	/// Warning category with no target and no limit value.
	/// </summary>
	public static IDetailingCheck CreateButtWeldMayFailForEdgePlateHigherSteelGrade()
	{
		return new DetailingCheck()
		{
			DetailingCheckCategory = DetailingCheckCategory.Warning,
			DetailingCheckType = ButtWeldMayFailForEdgePlateHigherSteelGrade,
		};
	}

	/// <summary>
	/// Error category, with the plate identified by name.
	/// </summary>
	public static IDetailingCheck CreateCheckPinMinimumClearEdgeDistance(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = PinMinimumClearEdgeDistance,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

	/// <summary>
	/// Same shape as the clear edge distance check, with the end distance type.
	/// </summary>
	public static IDetailingCheck CreateCheckPinMinimumClearEndDistance(SyneLin.Connections.Model.IOpenPlate plate, double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = PinMinimumClearEndDistance,
			TargetElementName = plate.Name,
			ConstraintValue = constraintValue
		};
	}

    /// <summary>
    /// Error category with no target; only the ratio limit is recorded.
    /// </summary>
    public static IDetailingCheck CreateCheckMinimumLengthToDiameterRatioForHeadedStudAnchor(double constraintValue)
    {
        return new DetailingCheck()
        {
            DetailingCheckType = MinimumLengthToDiameterRatioForHeadedStudAnchor,
            ConstraintValue = constraintValue
        };
    }

    /// <summary>
    /// Error category with no target; only the diameter limit is recorded.
    /// </summary>
    public static IDetailingCheck CreateCheckMaximumDiameterForHeadedStudAnchor(double constraintValue)
    {
        return new DetailingCheck()
        {
            DetailingCheckType = MaximumDiameterForHeadedStudAnchor,
            ConstraintValue = constraintValue
        };
    }

	/// <summary>
	/// Error category with no target; only the length limit is recorded.
	/// </summary>
	public static IDetailingCheck CreateCheckMinimumStraightExtensionLengthForReinforcementAnchor(double constraintValue)
	{
		return new DetailingCheck()
		{
			DetailingCheckType = MinimumStraightExtensionLengthForReinforcementAnchor,
			ConstraintValue = constraintValue
		};
	}
}
