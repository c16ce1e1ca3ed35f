/*
 * Turns plain API entities into analysis-model objects and adds them through the service wrapper's
 * client, returning true only when the add reports success and logging the errors otherwise. Each
 * create method looks up the objects it refers to (materials, nodes, cross-sections, load groups,
 * load cases, members) by Guid in the client's current analysis model, so those must be created
 * first: a material before its cross-section, nodes and section before a beam, a load group before
 * its load case, load cases before combinations and loads. SetServiceWrapper has to run before any
 * other call, because almost every member goes through the wrapper. A second group of methods maps
 * names or API ids to numeric result ids. The name lookups read dictionaries that only
 * InitializeResultsAPI fills, and the others defer to a shared UniqueIdMappingTables that is
 * cleared on each successful initialization.
 */
using CSInfrastructure;
using ModelExchanger.AnalysisDataModel;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.Models;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Curves;
using ModelExchanger.AnalysisDataModel.StructuralReferences.Points;
using ModelExchanger.AnalysisDataModel.Subtypes;
using NLog;
using Results64Bind;
using TORTETRA.OpenAPI.OpenAPIEnums;
using TORTETRA.OpenAPI.Results;
using TORTETRA.OpenAPI.ResultsCalculation;
using TORTETRA.OpenAPI.StructureModelDefinition;
using DraneNia.AdmToAdm.AdmSignalR.Models.ModelModification;
using DraneNia.Kernel.ModelExchangerExtension.Contracts.AnalysisModelModifications;
using DraneNia.Kernel.ModelExchangerExtension.Integration.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using UnitsNet;
using DraneNia.AdmToAdm.AdmSignalR.Integration;
using DraneNia.AdmToAdm.AdmSignalR.Contracts;
using DraneNia.Kernel.ModelExchangerExtension.Models.AnalysisModelModifications;
using DraneNia.Kernel.ModelExchangerExtension.Models.Exchange;
using ModelExchanger.AnalysisDataModel.StructuralReferences;

namespace TORTETRA.OpenAPI
{
	// The global namespace AnalysisModel (006, 145) hides this type at file level.
	using AnalysisModel = global::ModelExchanger.AnalysisDataModel.Models.AnalysisModel;

	/// <summary>
	/// AutoDual with a fixed Guid exposes the public members of this class to COM clients under a
	/// stable class id, so changes to public signatures alter what those clients see.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("910DFE88-DC84-44E4-A35C-97924EB2A17E")]
	public class Structure
	{
		/// <summary>
		/// Stays null until SetServiceWrapper assigns it; every method that reaches the model, the
		/// logger or the results goes through it.
		/// </summary>
		private AdmToAdmServiceWrapper ServiceWrapper = null;
		// Mappings from names to unique IDs:
		private Dictionary<string, uint> BeamNameToID_Dict = null;
		private Dictionary<string, uint> SlabNameToID_Dict = null;
		private Dictionary<string, uint> NodeNameToID_Dict = null;
		/// <summary>
		/// Shared with the id lookups below; it receives the same wrapper in SetServiceWrapper and
		/// is cleared whenever InitializeResultsAPI succeeds.
		/// </summary>
		private UniqueIdMappingTables MappingTables = new UniqueIdMappingTables();

		internal void SetServiceWrapper(object serviceWrapper)
		{
			// The cast throws InvalidCastException for any object that is not an
			// AdmToAdmServiceWrapper, before the mapping tables are touched.
			ServiceWrapper = (AdmToAdmServiceWrapper)serviceWrapper;
			MappingTables.SetServiceWrapper(ServiceWrapper);
		}

		public void RefreshModel_ToTORTETRAEngineer()
		{
			ServiceWrapper.RefreshModel_ToTORTETRAEngineer();
		}

		public void RefreshModel_FromTORTETRAEngineer()
		{
			ServiceWrapper.RefreshModel_FromTORTETRAEngineer();
		}

		#region Create methods
		public bool CreateMaterial(Material material)
		{
			// The API enum is cast to MaterialType by numeric value, so both enums must keep
			// matching numbers; the same holds for every enum cast in the create methods.
			var analysisMaterial = new StructuralMaterial((Guid)material.Id, material.Name, (MaterialType)material.Type, material.Quality);
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisMaterial);

			return LogFailedResult(addResult, material);
		}

		public bool CreateCrossSection(CrossSectionManufactured Css)
		{
			// The material is resolved from the model by Guid; if no object has that id,
			// GetAnalysisObject throws ArgumentException before anything is added.
			var analysisCss = new StructuralManufacturedCrossSection((Guid)Css.Id, Css.Name, GetEntity<StructuralMaterial>((Guid)Css.Material), Css.Profile, (FormCode)Css.FormCode, (DescriptionId)Css.DescriptionId);
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisCss);

			return LogFailedResult(addResult, Css);
		}

		public bool CreateCrossSection(CrossSectionParametric Css)
		{
			// Parameters arrive as plain doubles in meters and are wrapped as Length values in
			// their original order, so their meaning depends on the profile type's parameter
			// order.
			int count = Css.Parameters.Length;
			List<Length> parameters = new List<Length>();

			for (int i = 0; i < count; i++)
			{
				parameters.Add(Length.FromMeters(Css.Parameters[i]));
			}

			var analysisCss = new StructuralParametricCrossSection((Guid)Css.Id, Css.Name, GetEntity<StructuralMaterial>((Guid)Css.Material), (ProfileLibraryId)Css.ProfileType, parameters);
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisCss);
			
			return LogFailedResult(addResult, Css);
		}

		public bool CreateNode(StructNode Node)
		{
			// Coordinates are taken as meters.
			var analysisNode = new StructuralPointConnection((Guid)Node.Id, Node.Name, Length.FromMeters(Node.X), Length.FromMeters(Node.Y), Length.FromMeters(Node.Z) );
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisNode);

			return LogFailedResult(addResult, Node);
		}

		public bool CreateBeam(Beam Beam)
		{
			// Each node id is resolved through GetNode, which uses an "as" cast, so an id that
			// belongs to another object type leaves a null entry instead of throwing.
			int count = Beam.Nodes.GetLength();
			StructuralPointConnection[] nodes = new StructuralPointConnection[count];
			for (int i = 0; i < count; i++)
			{ nodes[i] = GetNode(Beam.Nodes[i]); }

			CurveGeometricalShape shapeType = CurveGeometricalShape.Line;
			// Two nodes give a straight line and three or more a polyline; for example, four nodes
			// A, B, C, D form one polyline curve through all four.
			if (count > 2)
			{ shapeType = CurveGeometricalShape.Polyline; }

			Curve<StructuralPointConnection> curves = new Curve<StructuralPointConnection>(shapeType, nodes);
			IReadOnlyList<Curve<StructuralPointConnection>> geometryOfcurve = new Curve<StructuralPointConnection>[] { curves };

			// The eccentricities are applied equally at the beginning and end of the member, so
			// the offset is constant along its length.
			var analysisBeam = new StructuralCurveMember((Guid)Beam.Id, Beam.Name, geometryOfcurve, GetEntity<StructuralCrossSection>((Guid)Beam.Css))
			{
				Behaviour = CurveBehaviour.Linear,
				AnalysisEccentricityYBegin = Length.FromMeters(Beam.EccentricityEy),
				AnalysisEccentricityYEnd = Length.FromMeters(Beam.EccentricityEy),
				AnalysisEccentricityZBegin = Length.FromMeters(Beam.EccentricityEz),
				AnalysisEccentricityZEnd = Length.FromMeters(Beam.EccentricityEz),
				SystemLine = (CurveAlignment)Beam.CurveAlignment
			};

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisBeam);

			return LogFailedResult(addResult, Beam);
		}

		public bool CreateSlab(Slab slab)
		{
			int count = slab.Nodes.GetLength();
			StructuralPointConnection[] nodes = new StructuralPointConnection[count];
			for (int i = 0; i < count; i++)
			{ nodes[i] = GetNode(slab.Nodes[i]); }

			// Like beams, slab nodes go through GetNode, while the material is resolved with
			// GetEntity, which throws if the found object is not a StructuralMaterial; thickness
			// is in meters.
			var analysisSlab= new StructuralSurfaceMember((Guid)slab.Id, slab.Name, CreateSlabCurvesFromNodes(nodes), GetEntity<StructuralMaterial>((Guid)slab.MaterialId), Length.FromMeters(slab.Thickness))
			{
				Type = Member2DType.NotSpecified,
				AnalysisEccentricityZ = Length.FromMeters(slab.Eccentricity),
				Behaviour = Member2DBehaviour.Isotropic
			};
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisSlab);

			return LogFailedResult(addResult, slab);
		}

		/// <summary>
		/// Builds a closed outline with one straight edge per node: each node links to the next and
		/// the last links back to the first. Four nodes A, B, C, D give the edges A-B, B-C, C-D and
		/// D-A. A single node gives one edge from that node to itself, and an empty array gives no
		/// edges.
		/// </summary>
		private static IReadOnlyList<Curve<StructuralPointConnection>> CreateSlabCurvesFromNodes(params StructuralPointConnection[] nodes)
		{
			var curves = new List<Curve<StructuralPointConnection>>();
			for (int i = 0; i < nodes.Length; i++)
			{
				// The wrap case triggers only on the last index, where i + 2 exceeds the length;
				// for 4 nodes, i = 3 gives 5 > 4, so the edge pairs the last and first nodes.
				var endNodes = (i + 2 > nodes.Length) ? new StructuralPointConnection[] { nodes.Last(), nodes.First() } : nodes.Skip(i).Take(2).ToArray();
				curves.Add(new Curve<StructuralPointConnection>(CurveGeometricalShape.Line, endNodes));
			}
			return curves;
		}

		public bool CreatePointSupport(PointSupport Support)
		{
			// The supported node comes from Support.Member; each of the six degrees of freedom
			// pairs a constraint type with a stiffness value.
			var analysisSupport = new StructuralPointSupport((Guid)Support.Id, Support.Name, GetNode((Guid)Support.Member))
			{
				TranslationX = CreateTransposeConstraint(Support.ConstraintX, Support.StiffnessX),
				TranslationY = CreateTransposeConstraint(Support.ConstraintY, Support.StiffnessY),
				TranslationZ = CreateTransposeConstraint(Support.ConstraintZ, Support.StiffnessZ),
				RotationX = CreateRotationConstraint(Support.ConstraintRx, Support.StiffnessRx),
				RotationY = CreateRotationConstraint(Support.ConstraintRy, Support.StiffnessRy),
				RotationZ = CreateRotationConstraint(Support.ConstraintRz, Support.StiffnessRz)
			};
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisSupport);

			return LogFailedResult(addResult, Support);
		}

		/// <summary>
		/// Translational stiffness for point supports is read as newtons per meter.
		/// </summary>
		private Constraint<ForcePerLength?> CreateTransposeConstraint(eConstraintType constraintType, double stiffness)
		{
			return new Constraint<ForcePerLength?>(constraintType, ForcePerLength.FromNewtonsPerMeter(stiffness));
		}

		/// <summary>
		/// Rotational stiffness for point supports is read as newton-meters per radian.
		/// </summary>
		private Constraint<RotationalStiffness?> CreateRotationConstraint(eConstraintType constraintType, double stiffness)
		{
			return new Constraint<RotationalStiffness?>(constraintType, RotationalStiffness.FromNewtonMetersPerRadian(stiffness));
		}

		/// <summary>
		/// Line supports express translational stiffness per length as pressure, read as newtons
		/// per square meter.
		/// </summary>
		private Constraint<Pressure?> CreatePressureConstraint(eConstraintType constraintType, double stiffness)
		{
			return new Constraint<Pressure?>(constraintType, Pressure.FromNewtonsPerSquareMeter(stiffness));
		}

		/// <summary>
		/// Line-support rotational stiffness is read as newton-meters per radian per meter.
		/// </summary>
		private Constraint<RotationalStiffnessPerLength?> CreateRotationPerLengthConstraint(eConstraintType constraintType, double stiffness)
		{
			return new Constraint<RotationalStiffnessPerLength?>(constraintType, RotationalStiffnessPerLength.FromNewtonMetersPerRadianPerMeter(stiffness));
		}

		public bool CreateLineSupport(LineSupport Support)
		{
			// IsOnSlabEdge chooses the target: true attaches the support to edge EdgeIndex of a
			// surface member, and false attaches it to a curve member. Member must name an object
			// of the matching type, or GetEntity's cast throws.
			if (Support.IsOnSlabEdge)
			{
				var analysisSupport = new StructuralEdgeConnection((Guid)Support.Id, Support.Name, GetEntity<StructuralSurfaceMember>((Guid)Support.Member), Support.EdgeIndex)
				{
					TranslationX = CreatePressureConstraint(Support.ConstraintX, Support.StiffnessX),
					TranslationY = CreatePressureConstraint(Support.ConstraintY, Support.StiffnessY),
					TranslationZ = CreatePressureConstraint(Support.ConstraintZ, Support.StiffnessZ),
					RotationX = CreateRotationPerLengthConstraint(Support.ConstraintRx, Support.StiffnessRx),
					RotationY = CreateRotationPerLengthConstraint(Support.ConstraintRy, Support.StiffnessRy),
					RotationZ = CreateRotationPerLengthConstraint(Support.ConstraintRz, Support.StiffnessRz),
					CoordinateDefinition = Support.CoordinateDefinition,
					CoordinateSystem = Support.CoordinationSystem,
					Origin = Support.Origin
				};
				// Relative coordinates pass StartPoint and EndPoint through unchanged, while any
				// other definition reads them as meters; only one pair of properties is set.
				if (Support.CoordinateDefinition == eCoordinateDefinition.Relative)
				{
					analysisSupport.StartPointRelative = Support.StartPoint;
					analysisSupport.EndPointRelative = Support.EndPoint;
				}
				else
				{
					analysisSupport.StartPointAbsolute = Length.FromMeters(Support.StartPoint);
					analysisSupport.EndPointAbsolute = Length.FromMeters(Support.EndPoint);
				}

				ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisSupport);

				return LogFailedResult(addResult, Support);
			}
			else
			{
				var analysisSupport = new StructuralCurveConnection((Guid)Support.Id, Support.Name, GetEntity<StructuralCurveMember>((Guid)Support.Member))
				{
					TranslationX = CreatePressureConstraint(Support.ConstraintX, Support.StiffnessX),
					TranslationY = CreatePressureConstraint(Support.ConstraintY, Support.StiffnessY),
					TranslationZ = CreatePressureConstraint(Support.ConstraintZ, Support.StiffnessZ),
					RotationX = CreateRotationPerLengthConstraint(Support.ConstraintRx, Support.StiffnessRx),
					RotationY = CreateRotationPerLengthConstraint(Support.ConstraintRy, Support.StiffnessRy),
					RotationZ = CreateRotationPerLengthConstraint(Support.ConstraintRz, Support.StiffnessRz),
					CoordinateDefinition = Support.CoordinateDefinition,
					CoordinateSystem = Support.CoordinationSystem,
					Origin = Support.Origin
				};
				// The same rule applies here: relative positions are passed raw and absolute
				// positions are converted from meters.
				if (Support.CoordinateDefinition == eCoordinateDefinition.Relative)
				{
					analysisSupport.StartPointRelative = Support.StartPoint;
					analysisSupport.EndPointRelative = Support.EndPoint;
				}
				else
				{
					analysisSupport.StartPointAbsolute = Length.FromMeters(Support.StartPoint);
					analysisSupport.EndPointAbsolute = Length.FromMeters(Support.EndPoint);
				}

				ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisSupport);

				return LogFailedResult(addResult, Support);
			}
		}

		public bool CreateLoadGroup(LoadGroup Group)
		{
			// The group type is cast by numeric value into LoadGroupType.
			var analysisLoadGroup = new StructuralLoadGroup((Guid)Group.Id, Group.Name, (LoadGroupType)Group.Type);
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoadGroup);

			return LogFailedResult(addResult, Group);
		}

		public bool CreateLoadCase(LoadCase LC)
		{
			var analysisLoadCase = new StructuralLoadCase((Guid)LC.Id, LC.Name, (ActionType)LC.ActionType, GetEntity<StructuralLoadGroup>((Guid)LC.LoadGroupId), (LoadCaseType)LC.LoadCaseType);
			// Duration is copied only for transient load cases; for other action types the
			// property keeps its default.
			if (LC.ActionType == eActionTypeAbrre.Transient)
			{
				analysisLoadCase.Duration = LC.Duration;
			}
			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoadCase);
			
			return LogFailedResult(addResult, LC);
		}

		public bool CreateCombination(Combination combination)
		{
			// Each content entry must point to an existing load case; a missing id throws inside
			// the loop, so nothing is added for the combination.
			int count = combination.CombinationContent.Count;
			StructuralLoadCombinationData[] loadCasesAndCoeffs = new StructuralLoadCombinationData[count];
			for (int i = 0; i < count; i++)
			{
				StructuralLoadCase analysisLoadCase = GetEntity<StructuralLoadCase>((Guid)combination.CombinationContent[i].LoadCase);
				loadCasesAndCoeffs[i] = new StructuralLoadCombinationData(analysisLoadCase, combination.CombinationContent[i].Coefficient, 1.0);
			}

			var analysisCombination = new StructuralLoadCombination((Guid)combination.Id, combination.Name, combination.Category, loadCasesAndCoeffs);

			// NationalStandard is set only for the national-standard category and is ignored for
			// other categories.
			if (combination.Category == eLoadCaseCombinationCategory.AccordingNationalStandard)
			{
				analysisCombination.NationalStandard = combination.NationalStandard;
			}

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisCombination);

			return LogFailedResult(addResult, combination);
		}

		public bool CreatePointLoadInNode(PointLoadInNode PointLoad)
		{
			// The load acts directly in the node given by NodeId, with Value in newtons; the node
			// is resolved through GetNode.
			var analysisLoad = new StructuralPointAction<PointStructuralReferenceOnPoint>((Guid)PointLoad.Id, PointLoad.Name, Force.FromNewtons(PointLoad.Value), GetEntity<StructuralLoadCase>((Guid)PointLoad.LoadCaseId), PointForceAction.InNode, new PointStructuralReferenceOnPoint(GetNode((Guid)PointLoad.NodeId)))
			{
				Direction = (ActionDirection)PointLoad.Direction
			};

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoad);

			return LogFailedResult(addResult, PointLoad);
		}

		public bool CreatePointLoadFree(PointLoadFree PointLoadFree)
		{
			// The free load is placed at Dx, Dy, Dz in meters and applies only between ValZfrom
			// and ValZto along Z, as set by Validity.ZOnly.
			var analysisLoad = new StructuralPointActionFree((Guid)PointLoadFree.Id, PointLoadFree.Name, GetEntity<StructuralLoadCase>((Guid)PointLoadFree.LoadCaseId), Force.FromNewtons(PointLoadFree.Value), Length.FromMeters(PointLoadFree.Dx), Length.FromMeters(PointLoadFree.Dy), Length.FromMeters(PointLoadFree.Dz))
			{
				Direction = (ActionDirection)PointLoadFree.Direction,
				Validity = Validity.ZOnly,
				ValidityFrom = Length.FromMeters(PointLoadFree.ValZfrom),
				ValidityTo = Length.FromMeters(PointLoadFree.ValZto)
			};

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoad);

			return LogFailedResult(addResult, PointLoadFree);
		}

		public bool CreateSurfaceLoad(SurfaceLoad SurfaceLoad)
		{
			// The slab is resolved with GetSlab, whose "as" cast yields null rather than throwing
			// when Member2DId names a different object type; Value is in newtons per square meter.
			var analysisLoad = new StructuralSurfaceAction((Guid)SurfaceLoad.Id, SurfaceLoad.Name, Pressure.FromNewtonsPerSquareMeter(SurfaceLoad.Value), GetSlab((Guid)SurfaceLoad.Member2DId), GetEntity<StructuralLoadCase>((Guid)SurfaceLoad.LoadCaseId))
			{
				Direction = (ActionDirection)SurfaceLoad.Direction
			};

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoad);
			return LogFailedResult(addResult, SurfaceLoad);
		}

		public bool CreateLineLoad(LineLoadOnBeam lineLoad)
		{
			// The beam must already exist as a StructuralCurveMember; the reference built from it
			// ties the load to the whole member, with the positions below selecting a part of it.
			var curveMember = GetEntity<StructuralCurveMember>((Guid)lineLoad.Member);
			var beamRef = new CurveStructuralReferenceOnBeam(curveMember);

			var analysisLoad = new StructuralCurveAction<CurveStructuralReferenceOnBeam>((Guid)lineLoad.Id, lineLoad.Name, CurveForceAction.OnBeam, ForcePerLength.FromNewtonsPerMeter(lineLoad.Value1), GetEntity<StructuralLoadCase>((Guid)lineLoad.LoadCase), beamRef)
			{
				CoordinateDefinition = lineLoad.CoordinateDefinition,
				CoordinateSystem = lineLoad.CoordinationSystem,
				Direction = lineLoad.Direction,
				Distribution = lineLoad.Distribution,
				EccentricityEy = Length.FromMeters(lineLoad.EccentricityEy),
				EccentricityEz = Length.FromMeters(lineLoad.EccentricityEz),
				Location = lineLoad.Location,
				Origin = lineLoad.Origin
			};
			// Positions follow the same rule as line supports: relative values are passed
			// unchanged and absolute values are converted from meters.
			if (lineLoad.CoordinateDefinition == eCoordinateDefinition.Relative)
			{
				analysisLoad.StartPointRelative = lineLoad.StartPoint;
				analysisLoad.EndPointRelative = lineLoad.EndPoint;
			}
			else
			{
				analysisLoad.StartPointAbsolute = Length.FromMeters(lineLoad.StartPoint);
				analysisLoad.EndPointAbsolute = Length.FromMeters(lineLoad.EndPoint);
			}
			// With a trapezoidal distribution, Value1 and Value2 give the intensities at the start
			// and end positions.
			if (lineLoad.Distribution == eLineLoadDistribution.Trapez)
			{
				analysisLoad.Value2 = ForcePerLength.FromNewtonsPerMeter(lineLoad.Value2);
			}
			else
			{
				analysisLoad.Value2 = ForcePerLength.FromNewtonsPerMeter(lineLoad.Value1); //We don't support second value, when there is not Trapes distribution so we copy first line load
			}

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoad);

			return LogFailedResult(addResult, lineLoad);
		}

		public bool CreateLineLoad(LineLoadOnSlabEdge lineLoad)
		{
			// The load sits on edge EdgeIndex of an existing surface member; unlike the beam
			// variant, no eccentricities are set.
			var surfaceMember = GetEntity<StructuralSurfaceMember>((Guid)lineLoad.Member);
			var surfaceRef = new CurveStructuralReferenceOnEdge(surfaceMember, lineLoad.EdgeIndex);

			var analysisLoad = new StructuralCurveAction<CurveStructuralReferenceOnEdge>((Guid)lineLoad.Id, lineLoad.Name, CurveForceAction.OnEdge, ForcePerLength.FromNewtonsPerMeter(lineLoad.Value1), GetEntity<StructuralLoadCase>((Guid)lineLoad.LoadCase), surfaceRef)
			{
				CoordinateDefinition = lineLoad.CoordinateDefinition,
				CoordinateSystem = lineLoad.CoordinationSystem,
				Direction = lineLoad.Direction,
				Distribution = lineLoad.Distribution,
				Location = lineLoad.Location,
				Origin = lineLoad.Origin
			};
			if (lineLoad.CoordinateDefinition == eCoordinateDefinition.Relative)
			{
				analysisLoad.StartPointRelative = lineLoad.StartPoint;
				analysisLoad.EndPointRelative = lineLoad.EndPoint;
			}
			else
			{
				analysisLoad.StartPointAbsolute = Length.FromMeters(lineLoad.StartPoint);
				analysisLoad.EndPointAbsolute = Length.FromMeters(lineLoad.EndPoint);
			}
			if (lineLoad.Distribution == eLineLoadDistribution.Trapez)
			{
				analysisLoad.Value2 = ForcePerLength.FromNewtonsPerMeter(lineLoad.Value2);
			}
			else
			{
				analysisLoad.Value2 = ForcePerLength.FromNewtonsPerMeter(lineLoad.Value1); //We don't support second value, when there is not Trapes distribution so we copy first line load
			}

			ResultOfPartialAddToAnalysisModel addResult = ServiceWrapper.Client.Modifications.TryAddToModel(analysisLoad);

			return LogFailedResult(addResult, lineLoad);
		}
		#endregion

		/// <summary>
		/// Use this method when you are sure that all requisites are created before and when you want to avoid wrong type checking and return value.
		/// </summary>
		/// <param name="items"></param>
		public ResultOfPartialAddToAnalysisModel CreateAdmObject(params IAnalysisObject[] items)
		{
			return ServiceWrapper.Client.Modifications.TryAddToModel(items);
		}

		public bool TrySynchronizeModel(AnalysisModel model)
		{
			// Forwards the whole model to the client and returns its success flag unchanged;
			// nothing is logged here.
			return ServiceWrapper.Client.Modifications.TrySynchronizeModel(model);
		}

		#region Find DsId methods
			#region From Names
			/// <summary>
			/// Needs InitializeResultsAPI to have run first, because the dictionary is null until
			/// then and the lookup would throw NullReferenceException. For an unknown name the
			/// error is logged and TryGetValue leaves dsId at 0, so 0 is returned.
			/// </summary>
			public int FindBeamDsId(string Name)
			{
				uint dsId;
				if (!BeamNameToID_Dict.TryGetValue(Name, out dsId))
				{
					ServiceWrapper.LogError("Beam DsId is not valid for name - " + Name);
				}
				return (int)dsId;
			}
			/// <summary>
			/// Same contract as FindBeamDsId, using the slab names read from the results API: null
			/// before initialization, and 0 with a logged error for an unknown name.
			/// </summary>
			public int FindSlabDsId(string Name)
			{
				uint dsId;
				if (!SlabNameToID_Dict.TryGetValue(Name, out dsId))
				{
					ServiceWrapper.LogError("Slab DsId is not valid for name - " + Name);
				}
				return (int)dsId;
			}
			/// <summary>
			/// Same contract as FindBeamDsId for nodes.
			/// </summary>
			public int FindNodeDsId(string Name)
			{
				uint dsId;
				if (!NodeNameToID_Dict.TryGetValue(Name, out dsId))
				{
					ServiceWrapper.LogError("Node DsId is not valid for name - " + Name);
				}
				return (int)dsId;
			}
			#endregion

			#region Support Point
			/// <summary>
			/// The name is first resolved to the object's Guid through FindGuid, which throws
			/// ArgumentException when no model object has that name; the Guid is then mapped to a
			/// result id by the shared tables.
			/// </summary>
			public int FindPointSupportPointDsId(string Name)
			{
				ApiGuid CSharpId = FindGuid(Name);
				int dsId = MappingTables.FindPointSupportPointDsId(CSharpId);
				return dsId;
			}
			#endregion

			#region Support Line
			/// <summary>
			/// Follows the name, Guid, mapping-table path of FindPointSupportPointDsId, for the
			/// line of a line support.
			/// </summary>
			public int FindLineSupportLineDsId(string Name)
			{
				ApiGuid CSharpId = FindGuid(Name);
				int dsId = MappingTables.FindLineSupportLineDsId(CSharpId);
				return dsId;
			}

			/// <summary>
			/// Follows the same path, returning the surface-side id of a line support.
			/// </summary>
			public int FindLineSupportSurfaceDsId(string Name)
			{
				ApiGuid CSharpId = FindGuid(Name);
				int dsId = MappingTables.FindLineSupportSurfaceDsId(CSharpId);
				return dsId;
			}
			#endregion

			#region Load - Cases & Combinations
			/// <summary>
			/// Load cases and combinations are looked up by API id directly, with no name
			/// resolution.
			/// </summary>
			public int FindLoadCaseDsId(ApiGuid Id)
		{
			int dsId = MappingTables.FindLoadCaseDsId(Id);
			return dsId;
		}
		public int FindCombinationDsId(ApiGuid Id)
		{
			int dsId = MappingTables.FindCombinationDsId(Id);
			return dsId;
		}
		#endregion

		#region Results
		/// <summary>
		/// Class ids are also resolved directly from the API id through the mapping tables.
		/// </summary>
		public int FindClassDsId(ApiGuid Id)
		{
			int dsId = MappingTables.FindClassDsId(Id);
			return dsId;
		}

		internal int FindNonlinearCombinationDsId(ApiGuid Id)
		{
			int dsId = MappingTables.FindNonlinearCombinationDsId(Id);
			return dsId;
		}
		#endregion
		#endregion

		/// <summary>
		/// Opens the results API through the wrapper and, only on success, rebuilds the three
		/// name-to-id dictionaries from the results and clears the shared id tables. On failure it
		/// returns null and leaves the earlier dictionaries and tables untouched.
		/// </summary>
		public ResultsAPI InitializeResultsAPI()
		{
			CXEP_SimpleResultsAPI results=null;
			if (ServiceWrapper.InitializeRAPI(out results))
			{
				// The wrapper object receives this structure, so its later lookups go through the
				// dictionaries and tables that are rebuilt next.
				ResultsAPI results_CS = new ResultsAPI(results, this);

				#region Mapping Initialization
				BeamNameToID_Dict = new Dictionary<string, uint>();
				foreach (KeyValuePair<uint, string> entry in results.GetBeamNameDict())
				{
					// The results dictionaries map id to name and are inverted here; two beams
					// with the same name make Dictionary.Add throw ArgumentException partway
					// through the rebuild.
					BeamNameToID_Dict.Add(entry.Value, entry.Key);
				}
				SlabNameToID_Dict = new Dictionary<string, uint>();
				foreach (KeyValuePair<uint, string> entry in results.GetSlabNameDict())
				{
					SlabNameToID_Dict.Add(entry.Value, entry.Key);
				}
				NodeNameToID_Dict = new Dictionary<string, uint>();
				foreach (KeyValuePair<uint, string> entry in results.GetNodeNameDict())
				{
					NodeNameToID_Dict.Add(entry.Value, entry.Key);
				}
				// Runs on each successful initialization, after the name dictionaries have been
				// rebuilt.
				MappingTables.ClearMapping();
				#endregion
				return results_CS;
			}
			else
			{ return null; }
		}

		#region Find Generic methods
		public ApiGuid FindMaterialGuid(string name)
		{
			// Resolves the name exactly as FindGuid does, returning the id of the first model
			// object with that name, whatever its type.
			return (ApiGuid)((IHasId)GetAnalysisObject(name)).Id;
		}

		public ApiGuid FindGuid(string name)
		{
			return (ApiGuid)((IHasId)GetAnalysisObject(name)).Id;
		}
		#endregion

		private StructuralPointConnection GetNode(Guid Id)
		{
			// Uses "as", so an existing id of another type returns null; an unknown id still
			// throws in GetAnalysisObject.
			return GetAnalysisObject(Id) as StructuralPointConnection;
		}
		private StructuralSurfaceMember GetSlab(Guid Id)
		{
			return GetAnalysisObject(Id) as StructuralSurfaceMember;
		}

		/// <summary>
		/// Scans the client's current analysis model on each call and returns the first object
		/// whose id matches. If no object matches it throws ArgumentException, so callers never
		/// receive null from this method.
		/// </summary>
		private IAnalysisObject GetAnalysisObject(Guid Id)
		{
			var analysisItems = ((IHasAnalysisModel)ServiceWrapper.Client).AnalysisModel.Where(item => ((IHasId)item).Id == Id);
			if (!analysisItems.Any())
			{
				throw new ArgumentException(string.Format("Invalid input parameter: {0}. Such Analysis Object isn't referenced in the model.", Id));
			}
			return analysisItems.First();
		}

		private IAnalysisObject GetAnalysisObject(string name)
		{
			// Name matching is an exact, case-sensitive string comparison; with duplicate names,
			// the first object in model order wins.
			var analysisItems = ((IHasAnalysisModel)ServiceWrapper.Client).AnalysisModel.Where(item => ((IHasName)item).Name == name);
			if (!analysisItems.Any())
			{
				throw new ArgumentException("Invalid input parameter: " + name + ". Such Analysis Object isn't referenced in the model.");
			}
			return analysisItems.First();
		}

		/// <summary>
		/// Unlike GetNode and GetSlab, this method uses a direct cast, so an id that belongs to
		/// another object type throws InvalidCastException.
		/// </summary>
		private T GetEntity<T>(Guid Id)
		{
			return (T)GetAnalysisObject(Id);
		}

		private bool LogFailedResult(ResultOfPartialAddToAnalysisModel addResult, StructureEntity entity)
		{
			// Any status other than AddedSuccessfully counts as failure, and the entity's name
			// plus the reported errors go to the wrapper's error log.
			if (addResult.PartialAddResult.Status != AdmChangeStatus.AddedSuccessfully)
			{
				ServiceWrapper.LogError("Failed creating of " + entity.Name + "! " + addResult.PartialAddResult.Errors);
				return false;
			}
			return true;
		}


		#region Calculation

		internal void RunCalculation(ResultKey Key)
		{
			// A new runner is built for each call from this structure and the wrapper, so no
			// runner state carries over between calculations.
			CalculationRunner calcRunner = new CalculationRunner(this, ServiceWrapper);
			calcRunner.RunCalculation(Key, 180);
		}

		#endregion // Calculation

		#region Logging handlers
		/// <summary>
		/// Debug and error messages are passed straight through to the wrapper's logger.
		/// </summary>
		internal void LogDebug(string message)
		{
			ServiceWrapper.LogDebug(message);
		}
		internal void LogError(string message)
		{
			ServiceWrapper.LogError(message);
		}
		#endregion
	}
}
