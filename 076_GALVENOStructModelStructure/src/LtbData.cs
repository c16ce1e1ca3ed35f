using System.Collections.Generic;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// A beam checked for lateral-torsional buckling (LTB) in its temporary and final states: the
	/// members it is made of.
	/// </summary>
	public interface ILTBBeam
	{
		/// <summary>
		/// Ids of the 1D members of the beam.
		/// </summary>
		IEnumerable<int> MemberIds { get; }
	}

	/// <summary>
	/// The design situations of an LTB beam.
	/// </summary>
	public interface ILTBBeamData
	{
		IEnumerable<ILTBDesignSituation> DesignSituations { get; }
	}

	/// <summary>
	/// One design situation of an LTB beam (lifting, transport, final supports ...) with its data.
	/// </summary>
	public interface ILTBDesignSituation
	{
		int Id { get; }

		DesignSituationType Type { get; }

		/// <summary>
		/// Age of the concrete in the situation (days).
		/// </summary>
		double Age { get; }

		/// <summary>
		/// The data of the situation: an ILTBDataLifting, ILTBDataTransport or ILTBDataFinalSupports.
		/// </summary>
		ILTBData DesignData { get; }
	}

	/// <summary>
	/// Data common to the LTB design situations: the initial lateral imperfection and the concrete
	/// values the user gives in place of the material's.
	/// </summary>
	public interface ILTBData
	{
		LateralImperfectionType InitialLateralImperfectionType { get; }

		GeometricLateralImperfectionType InitialGeometricLateralImperfectionType { get; }

		/// <summary>
		/// The imperfection given by the user (a lateral offset or a torsion angle).
		/// </summary>
		double InitialLateralImperfectionValue { get; }

		bool UseUsersConcreteStrength { get; }

		double ConcreteStrengthUserValue { get; }

		bool UseUsersConcreteModulus { get; }

		double ConcreteModulusUserValue { get; }
	}

	/// <summary>
	/// The beam hangs on a crane by its two lifting points.
	/// </summary>
	public interface ILTBDataLifting : ILTBData
	{
		SlingType SlingType { get; }

		/// <summary>
		/// Height of the crane hook above the beam (a sling to one hook point).
		/// </summary>
		double HeightOfCraneHook { get; }

		/// <summary>
		/// Position of the left lifting point from the beginning of the beam.
		/// </summary>
		double DistanceFromBeginning { get; }

		/// <summary>
		/// Position of the right lifting point from the end of the beam.
		/// </summary>
		double DistanceFromEnd { get; }

		double LeftLateralEccentricity { get; }

		double RightLateralEccentricity { get; }

		double LeftLengthOfLiftingEye { get; }

		double RightLengthOfLiftingEye { get; }
	}

	/// <summary>
	/// The beam lies on a truck and a trailer.
	/// </summary>
	public interface ILTBDataTransport : ILTBData
	{
		/// <summary>
		/// From which end the positions of the truck and the trailer are measured, or the truck
		/// under the cantilever.
		/// </summary>
		PositionOfTruckType PositionOfTruckType { get; }

		double PositionOfTruck { get; }

		double PositionOfTrailer { get; }

		double TruckBearingHeight { get; }

		double TrailerBearingHeight { get; }

		/// <summary>
		/// Initial tilt of the beam about its axis (radians).
		/// </summary>
		double InitialLateralTiltAngle { get; }

		/// <summary>
		/// Rotational stiffness of one axle of the vehicle.
		/// </summary>
		double RotationStiffness { get; }

		int NumberOfAxis { get; }
	}

	/// <summary>
	/// The beam on its final bearings, with intermediate supports.
	/// </summary>
	public interface ILTBDataFinalSupports : ILTBData
	{
		LTBSupportType SupportType { get; }

		double LeftDistanceFromBeginning { get; }

		double RightDistanceFromEnd { get; }

		double LeftLateralEccentricity { get; }

		double RightLateralEccentricity { get; }

		/// <summary>
		/// The right bearing is as the left one.
		/// </summary>
		bool RightSameAsLeft { get; }

		double LeftLengthOfTheBearing { get; }

		double LeftWidthOfTheBearing { get; }

		double LeftThicknessOfTheBearing { get; }

		/// <summary>
		/// Modulus of the left (elastomeric) bearing.
		/// </summary>
		double LeftBearingStiffness { get; }

		double RightLengthOfTheBearing { get; }

		double RightWidthOfTheBearing { get; }

		double RightThicknessOfTheBearing { get; }

		double RightBearingStiffness { get; }

		StiffnessType RotationalStiffness { get; }

		double RotationalStiffnessValue { get; }

		StiffnessType IntermediateSupportsType { get; }

		double AxialStiffness { get; }

		int NumberOfIntermediateSupports { get; }

		VerticalPositionType VerticalPositionType { get; }
	}

	/// <summary>
	/// Kind of an LTB design situation.
	/// </summary>
	public enum DesignSituationType
	{
		Lifting,
		Transportation,
		Ultimate,
		ServiceLoading
	}

	public enum LateralImperfectionType
	{
		InitialGeometricImperfection,
		InitialTorsionImperfection
	}

	/// <summary>
	/// Ltb: length / 300; otherwise the value given.
	/// </summary>
	public enum GeometricLateralImperfectionType
	{
		Ltb,
		UserDefined
	}

	public enum SlingType
	{
		POINT_CRANE_HOOK
	}

	/// <summary>
	/// Where the truck stands: positions measured from the beginning or from the end of the beam
	/// (the helper's names), at the back or under the cantilever (the dispatch's names).
	/// </summary>
	public enum PositionOfTruckType
	{
		FROM_BEGINNING,
		FROM_END,
		Back,
		OnCantilever
	}

	public enum LTBSupportType
	{
		FREE,
		Elastomeric,
		Fixed,
		BONDED,
		UNBONDED
	}

	/// <summary>
	/// A restraint that is free, elastic (with its stiffness value) or rigid.
	/// </summary>
	public enum StiffnessType
	{
		Free,
		Elastic,
		Rigid
	}

	public enum VerticalPositionType
	{
		FIRST,
		LAST
	}
}
