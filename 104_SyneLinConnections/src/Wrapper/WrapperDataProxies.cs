using System.Collections.Generic;
using GALVENO.Common;
using SyneLin.Connections.Data;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.Connections.Wrapper;

namespace Singletons
{
	/// <summary>
	/// Reads the BackingPlateOffsetBottom of the data.
	/// </summary>
	internal static partial class BackingPlateOffsetBottomReader
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BackingPlateOffsetBottom;
	}

	/// <summary>
	/// Writes the BackingPlateOffset of the data.
	/// </summary>
	internal static partial class BackingPlateOffsetWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BackingPlateOffset = value;
	}

	/// <summary>
	/// Gives the data a parameter wrapper wraps.
	/// </summary>
	internal static partial class BareBeacon
	{
		internal static T GetData<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Data;
	}

	/// <summary>
	/// Reads the BeamEndPlateOffsetTop of the data.
	/// </summary>
	internal static partial class BeamEndPlateOffsetTopReader
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BeamEndPlateOffsetTop;
	}

	/// <summary>
	/// Writes the BeamEndPlateOffsetTop of the data.
	/// </summary>
	internal static partial class BeamEndPlateOffsetTopWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BeamEndPlateOffsetTop = value;
	}

	/// <summary>
	/// Writes the BeamEndPlateThickness of the data.
	/// </summary>
	internal static partial class BeamEndPlateThicknessWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BeamEndPlateThickness = value;
	}

	/// <summary>
	/// Reads the BeamPlateHeightAutomatic of the data.
	/// </summary>
	internal static partial class BeamPlateHeightAutomaticReader
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.BeamPlateHeightAutomatic;
	}

	/// <summary>
	/// Writes the BeamPlateHeightAutomatic of the data.
	/// </summary>
	internal static partial class BeamPlateHeightAutomaticWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.BeamPlateHeightAutomatic = value;
	}

	/// <summary>
	/// Reads the BeamPlateSize of the data.
	/// </summary>
	internal static partial class BeamPlateSizeReader
	{
		internal static PlateSizeMethodTypes Invoke(EndPlateOnFlangesData data) => data.BeamPlateSize;
	}

	/// <summary>
	/// Writes the OperationId of the data.
	/// </summary>
	internal static partial class CalmGrove
	{
		internal static void Invoke(ConnectionCmdData data, int value) => data.OperationId = value;
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data, int value) => data.OperationId = value;
	}

	/// <summary>
	/// Writes the CreateNotch of the data.
	/// </summary>
	internal static partial class CreateNotchWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.CreateNotch = value;
	}

	/// <summary>
	/// Writes the HorizontalShift of the data.
	/// </summary>
	internal static partial class CursorTracker
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.HorizontalShift = value;
	}

	/// <summary>
	/// Reads the CutPartOnMem1 of the data.
	/// </summary>
	internal static partial class CutPartOnMem1Reader
	{
		internal static CutPart c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.CutPartOnMem1;
	}

	/// <summary>
	/// Reads the CuttingObject of the data.
	/// </summary>
	internal static partial class CuttingObjectEvaluator
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.CuttingObject;
	}

	/// <summary>
	/// Reads the HeightAutomatic of the data.
	/// </summary>
	internal static partial class EagerCradle
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.HeightAutomatic;
	}

	/// <summary>
	/// Reads the StiffenerChamferSize of the data.
	/// </summary>
	internal static partial class FernGrove
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.StiffenerChamferSize;
	}

	/// <summary>
	/// Writes the IsBackingPlate of the data.
	/// </summary>
	internal static partial class FormCompiler
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.IsBackingPlate = value;
	}

	/// <summary>
	/// Reads the IsActive of the data.
	/// </summary>
	internal static partial class Holder025
	{
		internal static bool Invoke(ConnectionCmdData data) => data.IsActive;
		internal static bool c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data) => data.IsActive;
	}

	/// <summary>
	/// Reads the FlangesWeld of the data.
	/// </summary>
	internal static partial class Holder057
	{
		internal static WeldData c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.FlangesWeld;
	}

	/// <summary>
	/// Writes the StiffenerChamferSize of the data.
	/// </summary>
	internal static partial class Holder061
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.StiffenerChamferSize = value;
	}

	/// <summary>
	/// Reads the HorizontalShift of the data.
	/// </summary>
	internal static partial class Holder082
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.HorizontalShift;
	}

	/// <summary>
	/// Reads the BeamEndPlateOffsetLeft of the data.
	/// </summary>
	internal static partial class Holder087
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BeamEndPlateOffsetLeft;
	}

	/// <summary>
	/// Reads the IsWeld of the data.
	/// </summary>
	internal static partial class Holder097
	{
		internal static bool c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.IsWeld;
	}

	/// <summary>
	/// Writes the WeldedEdgeInx of the data.
	/// </summary>
	internal static partial class Holder110
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data, int value) => data.WeldedEdgeInx = value;
	}

	/// <summary>
	/// Writes the SurfaceEdgeInx of the data.
	/// </summary>
	internal static partial class Holder1122
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data, int value) => data.SurfaceEdgeInx = value;
	}

	/// <summary>
	/// Reads the RelatedPlate of the data.
	/// </summary>
	internal static partial class Holder1132
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.RelatedPlate;
	}

	/// <summary>
	/// Makes a parameter wrapper, once built, known to its script engine.
	/// </summary>
	internal static partial class Holder1312
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Engine?.AddParamWrap(wrapper);
	}

	/// <summary>
	/// Reads the BackingPlateThickness of the data.
	/// </summary>
	internal static partial class Holder1342
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BackingPlateThickness;
	}

	/// <summary>
	/// Reads the StiffenerMaterialName of the data.
	/// </summary>
	internal static partial class Holder26
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.StiffenerMaterialName;
	}

	/// <summary>
	/// Writes the HeightOfWeldedEp of the data.
	/// </summary>
	internal static partial class Holder48
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.HeightOfWeldedEp = value;
	}

	/// <summary>
	/// Writes the KeptPartCode of the data.
	/// </summary>
	internal static partial class Holder56
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, int value) => data.KeptPartCode = value;
	}

	/// <summary>
	/// Reads the BackingPlateOffsetTop of the data.
	/// </summary>
	internal static partial class Holder91
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BackingPlateOffsetTop;
	}

	/// <summary>
	/// Writes the HeightAutomatic of the data.
	/// </summary>
	internal static partial class InstanceHolder0089
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.HeightAutomatic = value;
	}

	/// <summary>
	/// Reads the Weld of the data.
	/// </summary>
	internal static partial class InstanceHolder0136
	{
		internal static WeldData c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.Weld;
	}

	/// <summary>
	/// Reads the WeldedEdgeInx of the data.
	/// </summary>
	internal static partial class InstanceHolder0169
	{
		internal static int c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedEdgeInx;
	}

	/// <summary>
	/// Reads the Weld of the data.
	/// </summary>
	internal static partial class InstanceHolder0215
	{
		internal static WeldData c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.Weld;
	}

	/// <summary>
	/// Writes the ShapeData of the data.
	/// </summary>
	internal static partial class InstanceHolder0248
	{
		internal static void Invoke(EndPlateOnFlangesData data, IList<PlateEditorData> value) => data.ShapeData = value;
	}

	/// <summary>
	/// Writes the PlateSizeMethod of the data.
	/// </summary>
	internal static partial class InstanceHolder0294
	{
		internal static void Invoke(EndPlateOnFlangesData data, PlateSizeMethodTypes value) => data.PlateSizeMethod = value;
	}

	/// <summary>
	/// Reads the KeptPartCode of the data.
	/// </summary>
	internal static partial class InstanceHolder03110
	{
		internal static int c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.KeptPartCode;
	}

	/// <summary>
	/// Writes the Thickness of the data.
	/// </summary>
	internal static partial class InstanceHolder0334
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.Thickness = value;
	}

	/// <summary>
	/// Writes the OffsetLeft of the data.
	/// </summary>
	internal static partial class InstanceHolder0498
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.OffsetLeft = value;
	}

	/// <summary>
	/// Reads the Orientation of the data.
	/// </summary>
	internal static partial class InstanceHolder0505
	{
		internal static CutOrientation c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.Orientation;
	}

	/// <summary>
	/// Reads the WeldPlacement of the data.
	/// </summary>
	internal static partial class InstanceHolder05611
	{
		internal static GeneralWeldPlacement c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldPlacement;
	}

	/// <summary>
	/// Reads the CutPartOnMem2 of the data.
	/// </summary>
	internal static partial class InstanceHolder0609
	{
		internal static CutPart c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.CutPartOnMem2;
	}

	/// <summary>
	/// Writes the BeamEndPlateOffsetLeft of the data.
	/// </summary>
	internal static partial class InstanceHolder063
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BeamEndPlateOffsetLeft = value;
	}

	/// <summary>
	/// Reads the InnerRadius of the data.
	/// </summary>
	internal static partial class InstanceHolder0675
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.InnerRadius;
	}

	/// <summary>
	/// Reads the StiffenerType of the data.
	/// </summary>
	internal static partial class InstanceHolder0736
	{
		internal static EndPlateStiffener Invoke(EndPlateOnFlangesData data) => data.StiffenerType;
	}

	/// <summary>
	/// Reads the OffsetRight of the data.
	/// </summary>
	internal static partial class InstanceHolder07811
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.OffsetRight;
	}

	/// <summary>
	/// Writes the Method of the data.
	/// </summary>
	internal static partial class InstanceHolder1015
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, CutMethod value) => data.Method = value;
	}

	/// <summary>
	/// Reads the OffsetLeft of the data.
	/// </summary>
	internal static partial class InstanceHolder1035
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.OffsetLeft;
	}

	/// <summary>
	/// Reads the Thickness of the data.
	/// </summary>
	internal static partial class InstanceHolder1038
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.Thickness;
	}

	/// <summary>
	/// Reads the BeamEndPlateThickness of the data.
	/// </summary>
	internal static partial class InstanceHolder117
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BeamEndPlateThickness;
	}

	/// <summary>
	/// Writes the InnerRadius of the data.
	/// </summary>
	internal static partial class InstanceHolder1227
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.InnerRadius = value;
	}

	/// <summary>
	/// Writes the WeldedEdgeIndexes of the data.
	/// </summary>
	internal static partial class InstanceHolder12610
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data, Integers value) => data.WeldedEdgeIndexes = value;
	}

	/// <summary>
	/// Gives the data a parameter wrapper wraps.
	/// </summary>
	internal static partial class InstanceHolder1275
	{
		internal static T c949c1f9717b25ab294829b24496140f0<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Data;
	}

	/// <summary>
	/// Writes the PlaneOnCuttingObject of the data.
	/// </summary>
	internal static partial class InstanceHolder1298
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, DistanceComparison value) => data.PlaneOnCuttingObject = value;
	}

	/// <summary>
	/// Writes the BeamEndPlateOffsetBottom of the data.
	/// </summary>
	internal static partial class InstanceHolder13010
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BeamEndPlateOffsetBottom = value;
	}

	/// <summary>
	/// Reads the WeldedMemberSurface of the data.
	/// </summary>
	internal static partial class InstanceHolder134
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedMemberSurface;
	}

	/// <summary>
	/// Writes the ConnectionType of the data.
	/// </summary>
	internal static partial class InstanceHolder1355
	{
		internal static void Invoke(EndPlateOnFlangesData data, ConnectionType value) => data.ConnectionType = value;
	}

	/// <summary>
	/// Writes the BackingPlateOffsetTop of the data.
	/// </summary>
	internal static partial class InstanceHolder146
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BackingPlateOffsetTop = value;
	}

	/// <summary>
	/// Gives the data a parameter wrapper wraps.
	/// </summary>
	internal static partial class KeenEmber
	{
		internal static T c949c1f9717b25ab294829b24496140f0<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Data;
	}

	/// <summary>
	/// Reads the MemberFlangesWeld of the data.
	/// </summary>
	internal static partial class MemberFlangesWeldDataSelector
	{
		internal static WeldData Invoke(EndPlateOnFlangesData data) => data.MemberFlangesWeld;
	}

	/// <summary>
	/// Reads the ModifiedObject of the data.
	/// </summary>
	internal static partial class ModifiedObjectEvaluator
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.ModifiedObject;
	}

	/// <summary>
	/// Writes the Name of the data.
	/// </summary>
	internal static partial class NameSetter
	{
		internal static void Invoke(ConnectionCmdData data, string value) => data.Name = value;
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data, string value) => data.Name = value;
	}

	/// <summary>
	/// Reads the Offset of the data.
	/// </summary>
	internal static partial class OffsetReader
	{
		internal static double c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.Offset;
	}

	/// <summary>
	/// Reads the OffsetTop of the data.
	/// </summary>
	internal static partial class OffsetTopReader
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.OffsetTop;
	}

	/// <summary>
	/// Writes the Offset of the data.
	/// </summary>
	internal static partial class OffsetWriter
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, double value) => data.Offset = value;
	}

	/// <summary>
	/// Reads the StiffenerWeld of the data.
	/// </summary>
	internal static partial class OptionParser
	{
		internal static WeldData Invoke(EndPlateOnFlangesData data) => data.StiffenerWeld;
	}

	/// <summary>
	/// Writes the Orientation of the data.
	/// </summary>
	internal static partial class OrientationWriter
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, CutOrientation value) => data.Orientation = value;
	}

	/// <summary>
	/// Writes the PlateMaterialName of the data.
	/// </summary>
	internal static partial class PlateMaterialNameWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, string value) => data.PlateMaterialName = value;
	}

	/// <summary>
	/// Reads the PlateWeld of the data.
	/// </summary>
	internal static partial class PlateWeldDataSelector
	{
		internal static WeldData Invoke(EndPlateOnFlangesData data) => data.PlateWeld;
	}

	/// <summary>
	/// Reads the RemainingPart1 of the data.
	/// </summary>
	internal static partial class RemainingPart1Reader
	{
		internal static AddedMemberPartCode Invoke(EndPlateOnFlangesData data) => data.RemainingPart1;
	}

	/// <summary>
	/// Reads the OffsetBottom of the data.
	/// </summary>
	internal static partial class ScriptHost
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.OffsetBottom;
	}

	/// <summary>
	/// Makes a parameter wrapper, once built, known to its script engine.
	/// </summary>
	internal static partial class Sentinel030
	{
		internal static void Invoke<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Engine?.AddParamWrap(wrapper);
	}

	/// <summary>
	/// Writes the NotchOffset of the data.
	/// </summary>
	internal static partial class Sentinel072
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.NotchOffset = value;
	}

	/// <summary>
	/// Reads the PlateSizeMethod of the data.
	/// </summary>
	internal static partial class Sentinel096
	{
		internal static PlateSizeMethodTypes Invoke(EndPlateOnFlangesData data) => data.PlateSizeMethod;
	}

	/// <summary>
	/// Reads the ShapeData of the data.
	/// </summary>
	internal static partial class ShapeDataGetter
	{
		internal static IList<PlateEditorData> Invoke(EndPlateOnFlangesData data) => data.ShapeData;
	}

	/// <summary>
	/// Writes the OffsetTop of the data.
	/// </summary>
	internal static partial class SharedHolder064
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.OffsetTop = value;
	}

	/// <summary>
	/// Reads the PlateMaterialName of the data.
	/// </summary>
	internal static partial class SharedHolder105
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.PlateMaterialName;
	}

	/// <summary>
	/// Reads the SurfaceEdgeInx of the data.
	/// </summary>
	internal static partial class SingletonHolder0058
	{
		internal static int c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.SurfaceEdgeInx;
	}

	/// <summary>
	/// Writes the IsWeld of the data.
	/// </summary>
	internal static partial class SingletonHolder0148
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, bool value) => data.IsWeld = value;
	}

	/// <summary>
	/// Writes the BackingPlateThickness of the data.
	/// </summary>
	internal static partial class SingletonHolder0238
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BackingPlateThickness = value;
	}

	/// <summary>
	/// Reads the MemberWeld of the data.
	/// </summary>
	internal static partial class SingletonHolder025
	{
		internal static WeldData Invoke(EndPlateOnFlangesData data) => data.MemberWeld;
	}

	/// <summary>
	/// Writes the IsActive of the data.
	/// </summary>
	internal static partial class SingletonHolder0297
	{
		internal static void Invoke(ConnectionCmdData data, bool value) => data.IsActive = value;
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data, bool value) => data.IsActive = value;
	}

	/// <summary>
	/// Reads the Method of the data.
	/// </summary>
	internal static partial class SingletonHolder0312
	{
		internal static CutMethod c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.Method;
	}

	/// <summary>
	/// Reads the RelatedMember of the data.
	/// </summary>
	internal static partial class SingletonHolder0328
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.RelatedMember;
	}

	/// <summary>
	/// Reads the HeightOfWeldedEp of the data.
	/// </summary>
	internal static partial class SingletonHolder03810
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.HeightOfWeldedEp;
	}

	/// <summary>
	/// Reads the WeldedEdgeIndexes of the data.
	/// </summary>
	internal static partial class SingletonHolder0388
	{
		internal static Integers c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedEdgeIndexes;
	}

	/// <summary>
	/// Writes the RemainingPart1 of the data.
	/// </summary>
	internal static partial class SingletonHolder04610
	{
		internal static void Invoke(EndPlateOnFlangesData data, AddedMemberPartCode value) => data.RemainingPart1 = value;
	}

	/// <summary>
	/// Reads the WeldedMemberEdge of the data.
	/// </summary>
	internal static partial class SingletonHolder0472
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedMemberEdge;
	}

	/// <summary>
	/// Reads the CreateNotch of the data.
	/// </summary>
	internal static partial class SingletonHolder0498
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.CreateNotch;
	}

	/// <summary>
	/// Writes the OffsetRight of the data.
	/// </summary>
	internal static partial class SingletonHolder05510
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.OffsetRight = value;
	}

	/// <summary>
	/// Reads the NotchOffset of the data.
	/// </summary>
	internal static partial class SingletonHolder0579
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.NotchOffset;
	}

	/// <summary>
	/// Reads the IsBackingPlate of the data.
	/// </summary>
	internal static partial class SingletonHolder0618
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.IsBackingPlate;
	}

	/// <summary>
	/// Reads the Anchoring of the data.
	/// </summary>
	internal static partial class SingletonHolder0633
	{
		internal static AnchoringData Invoke(EndPlateOnFlangesData data) => data.Anchoring;
	}

	/// <summary>
	/// Reads the Member2 of the data.
	/// </summary>
	internal static partial class SingletonHolder0653
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.Member2;
	}

	/// <summary>
	/// Writes the StiffenerThickness of the data.
	/// </summary>
	internal static partial class SingletonHolder0685
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.StiffenerThickness = value;
	}

	/// <summary>
	/// Writes the CutPartOnMem2 of the data.
	/// </summary>
	internal static partial class SingletonHolder0787
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, CutPart value) => data.CutPartOnMem2 = value;
	}

	/// <summary>
	/// Reads the WeldedPlateEdge of the data.
	/// </summary>
	internal static partial class SingletonHolder0818
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedPlateEdge;
	}

	/// <summary>
	/// Writes the ExtendToPlane of the data.
	/// </summary>
	internal static partial class SingletonHolder0913
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, bool value) => data.ExtendToPlane = value;
	}

	/// <summary>
	/// Writes the BeamPlateSize of the data.
	/// </summary>
	internal static partial class SingletonHolder0932
	{
		internal static void Invoke(EndPlateOnFlangesData data, PlateSizeMethodTypes value) => data.BeamPlateSize = value;
	}

	/// <summary>
	/// Reads the ConnectionType of the data.
	/// </summary>
	internal static partial class SingletonHolder0937
	{
		internal static ConnectionType Invoke(EndPlateOnFlangesData data) => data.ConnectionType;
	}

	/// <summary>
	/// Reads the ExtendToPlane of the data.
	/// </summary>
	internal static partial class SingletonHolder0979
	{
		internal static bool c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.ExtendToPlane;
	}

	/// <summary>
	/// Reads the BeamEndPlateOffsetRight of the data.
	/// </summary>
	internal static partial class SingletonHolder1069
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BeamEndPlateOffsetRight;
	}

	/// <summary>
	/// Reads the BackingPlateOffset of the data.
	/// </summary>
	internal static partial class SingletonHolder1152
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BackingPlateOffset;
	}

	/// <summary>
	/// Makes a parameter wrapper, once built, known to its script engine.
	/// </summary>
	internal static partial class SingletonHolder1184
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Engine?.AddParamWrap(wrapper);
	}

	/// <summary>
	/// Makes a parameter wrapper, once built, known to its script engine.
	/// </summary>
	internal static partial class SingletonHolder1323
	{
		internal static void SetParenthood<T>(ConnectionParamWrapper<T> wrapper) where T : ConnectionCmdData => wrapper.Engine?.AddParamWrap(wrapper);
	}

	/// <summary>
	/// Writes the CutPartOnMem1 of the data.
	/// </summary>
	internal static partial class SingletonHolder1355
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data, CutPart value) => data.CutPartOnMem1 = value;
	}

	/// <summary>
	/// Writes the OffsetBottom of the data.
	/// </summary>
	internal static partial class SingletonHolder1366
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.OffsetBottom = value;
	}

	/// <summary>
	/// Writes the IsWeld of the data.
	/// </summary>
	internal static partial class SingletonHolder1382
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.IsWeld = value;
	}

	/// <summary>
	/// Reads the IsWeld of the data.
	/// </summary>
	internal static partial class SingletonHolder75
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.IsWeld;
	}

	/// <summary>
	/// Reads the PlaneOnCuttingObject of the data.
	/// </summary>
	internal static partial class Slot064
	{
		internal static DistanceComparison c4b4a9b57e2cf43911d0d352e2916ab93(MemberCutBeamData data) => data.PlaneOnCuttingObject;
	}

	/// <summary>
	/// Writes the StiffenerChamferCorners of the data.
	/// </summary>
	internal static partial class Slot123
	{
		internal static void Invoke(EndPlateOnFlangesData data, bool value) => data.StiffenerChamferCorners = value;
	}

	/// <summary>
	/// Reads the OperationId of the data.
	/// </summary>
	internal static partial class Slot124
	{
		internal static int Invoke(ConnectionCmdData data) => data.OperationId;
		internal static int c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data) => data.OperationId;
	}

	/// <summary>
	/// Writes the BackingPlateOffsetBottom of the data.
	/// </summary>
	internal static partial class Slot133
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BackingPlateOffsetBottom = value;
	}

	/// <summary>
	/// Writes the BeamEndPlateOffsetRight of the data.
	/// </summary>
	internal static partial class StaticHolder064
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.BeamEndPlateOffsetRight = value;
	}

	/// <summary>
	/// Reads the Fastening of the data.
	/// </summary>
	internal static partial class StaticHolder107
	{
		internal static FasteningData Invoke(EndPlateOnFlangesData data) => data.Fastening;
	}

	/// <summary>
	/// Writes the StiffenerType of the data.
	/// </summary>
	internal static partial class StaticHolder112
	{
		internal static void Invoke(EndPlateOnFlangesData data, EndPlateStiffener value) => data.StiffenerType = value;
	}

	/// <summary>
	/// Reads the Name of the data.
	/// </summary>
	internal static partial class StaticHolder132
	{
		internal static string Invoke(ConnectionCmdData data) => data.Name;
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(ConnectionCmdData data) => data.Name;
	}

	/// <summary>
	/// Writes the OuterRadius of the data.
	/// </summary>
	internal static partial class StaticSelfHolder031
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.OuterRadius = value;
	}

	/// <summary>
	/// Reads the WidthOfWeldedEp of the data.
	/// </summary>
	internal static partial class StaticSelfHolder052
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.WidthOfWeldedEp;
	}

	/// <summary>
	/// Reads the Member1 of the data.
	/// </summary>
	internal static partial class StaticSelfHolder068
	{
		internal static string Invoke(EndPlateOnFlangesData data) => data.Member1;
	}

	/// <summary>
	/// Reads the OuterRadius of the data.
	/// </summary>
	internal static partial class StaticSelfHolder121
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.OuterRadius;
	}

	/// <summary>
	/// Reads the StiffenerChamferCorners of the data.
	/// </summary>
	internal static partial class StiffenerChamferCornersReader
	{
		internal static bool Invoke(EndPlateOnFlangesData data) => data.StiffenerChamferCorners;
	}

	/// <summary>
	/// Writes the StiffenerMaterialName of the data.
	/// </summary>
	internal static partial class StiffenerMaterialNameWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, string value) => data.StiffenerMaterialName = value;
	}

	/// <summary>
	/// Reads the StiffenerThickness of the data.
	/// </summary>
	internal static partial class StiffenerThicknessReader
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.StiffenerThickness;
	}

	/// <summary>
	/// Writes the WeldPlacement of the data.
	/// </summary>
	internal static partial class WeldPlacementSetter
	{
		internal static void c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data, GeneralWeldPlacement value) => data.WeldPlacement = value;
	}

	/// <summary>
	/// Reads the WeldedPlateSurface of the data.
	/// </summary>
	internal static partial class WeldedPlateSurfaceGetter
	{
		internal static string c4b4a9b57e2cf43911d0d352e2916ab93(MemberGeneralWeldData data) => data.WeldedPlateSurface;
	}

	/// <summary>
	/// Reads the BeamEndPlateOffsetBottom of the data.
	/// </summary>
	internal static partial class WidgetPainter
	{
		internal static double Invoke(EndPlateOnFlangesData data) => data.BeamEndPlateOffsetBottom;
	}

	/// <summary>
	/// Writes the WidthOfWeldedEp of the data.
	/// </summary>
	internal static partial class WidthOfWeldedEpWriter
	{
		internal static void Invoke(EndPlateOnFlangesData data, double value) => data.WidthOfWeldedEp = value;
	}
}
