/*
 * Builds a geometrically nonlinear analysis model of one beam for lateral-torsional buckling under
 * one design situation, then loads it into each target model. A base model is assembled in a
 * temporary folder: the beam's members are ordered, axis and support points placed, tendon points
 * mapped, the lateral imperfection derived and elements created through GenerateMechanicalModel.
 * The committed base is copied into each AnalysisModelInfo's model, which gets up to two load
 * cases, the imperfection and, for ultimate or service situations, a support-based rotation. The
 * base model and its folder are removed at the end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModelCreator.Ltb;
using AnalysisModel;
using GALVENO.Common.CheckMember;
using GALVENO.Common.Tools;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math;
using GALVENO.Services;
using GALVENO.Services.Common;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.Prestress;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using System.IO;
using GALVENO.Services.Concrete;
using GALVENO.Services.Setup;
using GALVENO.Services;

namespace AnalysisModelCreator
{
	public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Needs a non-empty analysisModelInfos, because First() reads the imperfection coefficient
        /// from it. designSituationId must match an entry in ltbData.DesignSituations, because the
        /// situation found is dereferenced without a null check.
        /// </summary>
        public void GenerateAnalysisModelLTB(IList<AnalysisModelInfo> analysisModelInfos, IStructuralModel structuralModel, IAnalysisModelSetup modelCreationParam, ILTBBeamData ltbData, ILTBBeam ltbBeam, int designSituationId)
		{
			ideaLogger.LogDebug("Generating analysis model (LTB).");
			InitializeIds();

			//create working directory + guid
			string userAppSharedFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Contoso_Shared");
			string workingFolder = userAppSharedFolder;
			Guid folderGuid = Guid.NewGuid();
			// A GUID string in the default format has 36 characters, and its last hyphen-separated
			// group starts at index 24. The folder name is therefore those last 12 hex characters.
			workingFolder = Path.Combine(workingFolder, folderGuid.ToString().Substring(24));
			Directory.CreateDirectory(workingFolder);

			// The base model lives in this folder. The folder is deleted together with the model
			// once every target has been filled.
			AnalysisModel.AnalysisModelK2 analysisModel = AnalysisModel.AnalysisModelK2.GetInstance(workingFolder);
			analysisModel.Clear();

			analysisModel.PrincipleAxisActive = true;
			analysisModel.AnalysisType = SolverAnalysisType.NLA;
			analysisModel.NlnGeom = true;

			IContainerStorage cStorage = structuralModel.ContainerStorage;

			SetMeshSetup(analysisModel.MeshSetupData, modelCreationParam, cStorage);

			// Set after SetMeshSetup, so this bar division overrides whatever value that call
			// wrote.
			analysisModel.MeshSetupData.BarDiv = 2;

			// Writes to the caller's structural model, so the change outlives this call.
			structuralModel.AnalysisModelSetupData.SetupNLA.TypeOfMesh = MeshType.None;

			// Both point-keyed maps compare points within a tolerance, 1e-5 here and 1e-4 for node
			// ids. Points closer than that count as the same key.
			IDictionary<IPoint3D, AxisPosition> axisPositions = new Dictionary<IPoint3D, AxisPosition>(new EqualityComparerPoint3D(1e-05));
			IDictionary<ITendon, IList<Tuple<TendonPoint, TendonPoint>>> tendonPoints = new Dictionary<ITendon, IList<Tuple<TendonPoint, TendonPoint>>>();
			IDictionary<IPoint3D, int> nodeIdByPoints = new Dictionary<IPoint3D, int>(new EqualityComparerPoint3D(0.0001));
			IDictionary<int, IList<int>> rigidLinks = new Dictionary<int, IList<int>>();
            List<IMember1D> ltbMembers = new List<IMember1D>();
            var members = cStorage.GetContainer<IMember1D>();
            // Members are fetched in the order of ltbBeam.MemberIds. SortBeam below then puts them
            // into beam order.
            foreach (var memberId in ltbBeam.MemberIds)
            {
                ltbMembers.Add(members.GetElements()[memberId]);
            }
            IList<IMember1D> decompositedMembers;
			// decompositedMembers is the ordered member chain used for every later step. Its first
			// entry selects the design member and design group.
			BeamDecomposition.SortBeam(ltbMembers, true, false,
				out decompositedMembers,
				cStorage.GetContainer<IRigidLink>());
			DesignMember dm = new DesignMember();
            GALVENO.Extension.AddRange(dm.Members, decompositedMembers);
            DesignMemberWrapper designMember = new DesignMemberWrapper(dm);
            ILTBDesignSituation ds = ltbData.DesignSituations.FirstOrDefault((it) => it.Id == designSituationId);
            ILTBData data = ds.DesignData;

			// Clamps half the beam length into the range 0.05 to 0.2. For example, a 0.3 length
			// gives 0.15, a 10 length gives 0.2 and a 0.06 length gives 0.05.
			var offset = Math.Max(0.05, Math.Min(0.2, designMember.Length/2));

            SupportPosition startSupport = LtbCalculationHelper.GetSupportPosition(true, data, designMember);
            SupportPosition endSupport = LtbCalculationHelper.GetSupportPosition(false, data, designMember);
            // A truck positioned at the back reverses the beam's orientation relative to the
            // supports, so the two end supports trade places.
            if (ds.Type == DesignSituationType.Transportation && data is ILTBDataTransport transport)
            {
                if (transport.PositionOfTruckType == PositionOfTruckType.Back)
                {
                    (startSupport, endSupport) = (endSupport, startSupport);
                }
            }

            IList<SupportPosition> intermediateSupports = LtbCalculationHelper.GetIntermediateSupportPosition(data, designMember);

			ICompoundCheckMember1D mainMember;
			IDesignMember designGroup;
            BeamDecomposition.GetDesignMeberAndDesignGroup(
				structuralModel, decompositedMembers[0], out mainMember, out designGroup);
            ICalculationSetup setup = structuralModel.ContainerStorage.GetContainer<ICalculationSetup>().FirstOrDefault();
            var projectData = structuralModel.ContainerStorage.GetContainer<IProjectDataConcrete>().FirstOrDefault();
            // Two calls with opposite flag pairs are combined. The results of the second call come
            // first in the list.
            var tendons1 = LtbCalculationHelper.GetTendons(structuralModel, designMember, setup, projectData, true, false);
            var tendons = LtbCalculationHelper.GetTendons(structuralModel, designMember, setup, projectData, false, true)
                    .Concat(tendons1).ToList();

			// Fills axisPositions. Tendon points, elements, weights and load distribution all key
			// on these points afterwards.
			CreateModelPoints(offset,
                designMember, axisPositions,
				startSupport,
				endSupport,
				intermediateSupports);
			// Each tendon gets one pair per axis position, in the order axisPositions enumerates.
			// Add throws if the same tendon appears twice in the list.
			tendonPoints = new Dictionary<ITendon, IList<Tuple<TendonPoint, TendonPoint>>>();
			foreach (var tendon in tendons)
			{
				var tPoints = new List<Tuple<TendonPoint, TendonPoint>>();
				tendonPoints.Add(tendon.Item1, tPoints);
				foreach (var axisPosition in axisPositions)
				{
					Tuple<TendonPoint, TendonPoint> points = LtbCalculationHelper.GetTendonPoint(axisPosition.Value, tendon.Item1);
					tPoints.Add(points);
				}
			}

			double imperfection = 0;
			bool horizontalImperfectionSwitch = false;
			// A geometric imperfection also turns on the horizontal imperfection switch passed to
			// GenerateMechanicalModel. A torsional one only sets the value. Any other type leaves
			// the imperfection at 0.
			if (data.InitialLateralImperfectionType == LateralImperfectionType.InitialGeometricImperfection)
			{
				imperfection = 0;
				if (data.InitialGeometricLateralImperfectionType == GeometricLateralImperfectionType.Ltb)
				{
					// Length over 300. For example, a 12 length gives 0.04.
					imperfection = designMember.Length / 300;
				}
				else
				{
					imperfection = data.InitialLateralImperfectionValue;
				}
				horizontalImperfectionSwitch = true;
			}
			else if (data.InitialLateralImperfectionType == LateralImperfectionType.InitialTorsionImperfection)
			{
				imperfection = data.InitialLateralImperfectionValue;

			}

            // Only the first model info's coefficient scales the imperfection, and that one value
            // is used for every target model.
            imperfection *= analysisModelInfos.First().ImperfectionCoefficient;

			//creating elements
            var nonConformities = GenerateMechanicalModel(ds,structuralModel, analysisModel, modelCreationParam, decompositedMembers, axisPositions,
				tendonPoints,
				startSupport,
				endSupport,
				intermediateSupports,
				rigidLinks,
				nodeIdByPoints,
                horizontalImperfectionSwitch);

			double lateralTiltAngle = 0.0;
			// The tilt rotation turns loads about the first axis point's right-hand local x axis.
			var sectionDir = axisPositions.First().Value.RightLcs.AxisX;
			if (ds.Type == DesignSituationType.Transportation)
			{
				lateralTiltAngle = (data as ILTBDataTransport).InitialLateralTiltAngle;
			}

			// Only transportation situations supply a tilt angle, so load rotation is active only
			// for them and only when the angle is nonzero.
			bool rotation = !GALVENO.Extension.IsZero(lateralTiltAngle);

			// The base model is committed before it is copied into the targets.
			analysisModel.Commit();

			//load cases 
			foreach (var modelInfo in analysisModelInfos)
			{
                AnalysisModelK2 copyAnalysisModel = modelInfo.AnalysisModel as AnalysisModelK2;
                // A target whose model is the base instance itself is filled in place rather than
                // copied.
                if (modelInfo.AnalysisModel != analysisModel)
				{
                    CopyAnalysisModel(copyAnalysisModel, analysisModel);
				}

                // The node map and rigid links are copied for each target. Nodes that
                // GetLoadNodeIdRbe or the imperfection and rotation steps record for one target
                // then do not leak into the next.
                IDictionary<IPoint3D, int> nodeIdByPointsCopy = new Dictionary<IPoint3D, int>(nodeIdByPoints, new EqualityComparerPoint3D(0.0001));
				IDictionary<int, IList<int>> rigidLinksCopy = rigidLinks.ToDictionary(it => it.Key, it => (IList<int>)it.Value.ToList());
				// This is the model info's own dictionary, not a new one, so anything written
				// through it lands in modelInfo.InitialDeformation.
				IDictionary<int, Tuple<Vector3D, double>> initDeformationCopy = modelInfo.InitialDeformation;


                IDictionary<RbeKey, int> nodeIdByRbeCopy = new Dictionary<RbeKey, int>(new RbeKey.Comparer(0.0001));
				GALVENO.Extension.AddRange(modelInfo.Nonconformities, nonConformities);

				double dynamicFactor = modelInfo.DynamicFactor;

				// Load case 1 holds the base loads without self weight. Load case 2 holds what
				// must be added on top of them. Both use constraint set 1.
				var loadCaseLtb = new SolverLoadCase();
				loadCaseLtb.ID = 1;
				loadCaseLtb.SpcID = 1;
				copyAnalysisModel.LoadCases.Add(loadCaseLtb);

				var loadCaseLtbReal = new SolverLoadCase();
				loadCaseLtbReal.ID = 2;
				loadCaseLtbReal.SpcID = 1;
				copyAnalysisModel.LoadCases.Add(loadCaseLtbReal);

				foreach (var lc in new[] { loadCaseLtb, loadCaseLtbReal}){
					foreach (var combiDesc in modelInfo.CombiDescription.CombiRule)
					{
						ILoadCase loadCase = combiDesc.Lc;
						var coeff = combiDesc.LcCoeff;
						// A combination entry with a zero coefficient adds nothing to either case.
						if (GALVENO.Extension.IsZero(coeff))
						{
							continue;
						}

                        double gCoefficient = 1.0;
                        double qCoefficient = 1.0;
                        // In case 1 every non-self-weight load has coefficient 1. In case 2 the
                        // remainder is added: coeff 1.35 with dynamic factor 1.1 gives g = 1.485 -
                        // 1 = 0.485 and q = 0.35, so both cases together apply 1.485 and 1.35.
                        // Self weight is skipped in case 1 and gets the full coeff × dynamic
                        // factor in case 2.
                        if (lc == loadCaseLtb)
						{
							if (loadCase.Type == LoadCaseSubType.SelfWeight)
							{
								continue;
							}
						}
						else
						{
							if (loadCase.Type == LoadCaseSubType.SelfWeight)
							{
								gCoefficient = coeff * dynamicFactor;
							}
							else
							{
								gCoefficient = coeff * dynamicFactor - 1.0;
								qCoefficient = coeff - 1.0;
							}
						}
                        IList<Tuple<int, LoadImpulse>> forces = new List<Tuple<int, LoadImpulse>>();
                        IList<Tuple<int, LoadImpulse>> moments = new List<Tuple<int, LoadImpulse>>();

						// For standard and footfall cases the beam's own weight is lumped onto
						// axis nodes. Item1 and Item2 are the shares from the element ending and
						// the element beginning at that node. Their sum times g times 9.81 becomes
						// a downward Z force.
						if ((loadCase.Type == LoadCaseSubType.CaseStandard || loadCase.Type == LoadCaseSubType.Footfall) && !GALVENO.Extension.IsZero(gCoefficient))
						{
							var beingWeight = CalculateAxisPointWeight(decompositedMembers, axisPositions, nodeIdByPoints, 1.0);
							foreach(var weight in beingWeight){
								var load = new LoadImpulse(){Z = -(weight.Value.Item1 + weight.Value.Item2)*gCoefficient*9.81};
								if (rotation)
								{
									// The frame sits at the node's mapped position with global
									// axes. It is rotated by the tilt angle about sectionDir, so
									// TransformToGCS turns the load with the tilted beam.
									var rotationMatrix = new Matrix44(copyAnalysisModel.MapedNodes[weight.Key],
										new Vector3D(1, 0, 0),
										new Vector3D(0, 1, 0),
										new Vector3D(0, 0, 1));
									rotationMatrix.Rotate(lateralTiltAngle, sectionDir);
									Vector3D loadVec = new Vector3D(load.X, load.Y, load.Z);
									loadVec = rotationMatrix.TransformToGCS(loadVec);
									load.X = loadVec.DirectionX;
									load.Y = loadVec.DirectionY;
									load.Z = loadVec.DirectionZ;
								}
								if (!GALVENO.Extension.IsZero(load.Magnitude))
								{
									forces.Add(Tuple.Create(weight.Key, load));
								}
								var eccBeginValue = new Vector3D();
								var eccEndValue = new Vector3D();
								// The element ending at this node carries Item1, so its end
								// eccentricity with that weight gives a moment. The element
								// starting here pairs its begin eccentricity with Item2.
								var feBegin = analysisModel.FemElements1D.FirstOrDefault((it) => it.IdEndNode == weight.Key);
								if (feBegin != null && !GALVENO.Extension.IsZero(weight.Value.Item1))
								{
									Vector3D weightVec = new Vector3D(0, 0, -weight.Value.Item1);
									eccBeginValue = feBegin.EccentricityEnd * weightVec;
								}
								var feEnd = analysisModel.FemElements1D.FirstOrDefault((it) => it.IdBeginNode == weight.Key);
								if (feEnd != null && !GALVENO.Extension.IsZero(weight.Value.Item2))
								{
									Vector3D weightVec = new Vector3D(0, 0, -weight.Value.Item2);
									eccEndValue = feEnd.EccentricityBegin * weightVec;
								}
								var momentValue = eccBeginValue + eccEndValue;
                                if (!GALVENO.Extension.IsZero(momentValue.Magnitude))
								{
									// This moment is scaled by gCoefficient, like the weight
									// force, so the two cases together apply it once.
									momentValue = momentValue * gCoefficient * 9.81;
									var moment = new LoadImpulse(){X = momentValue.DirectionX, Y = momentValue.DirectionY, Z = momentValue.DirectionZ};
                                    moments.Add(Tuple.Create(weight.Key, moment));
								}
							}
						}
						else if (loadCase.Type == LoadCaseSubType.Variable || loadCase.Type == LoadCaseSubType.SelfWeight)
						{
							if (!GALVENO.Extension.IsZero(gCoefficient))
							{
								foreach (var load in loadCase.PointLoadsOnLine)
								{
                                    // Each point load on a line is located on its polyline. It is
                                    // converted from local to global axes at that position when
                                    // given in LCS, and it is scaled by g before being spread to
                                    // nodes.
                                    var point = GeomOperation.GetPointOnPolyLine(load.GeometryPolyLine, load.RelativePosition);
									var force = new Vector3D(load.Fx, load.Fy, load.Fz);
									var moment = new Vector3D(load.Mx, load.My, load.Mz);
									if (load.Direction == LoadDirection.LD_LCS)
									{
										var matrix = GeomOperation.GetLCSMatrix(load.GeometryPolyLine, load.RelativePosition);
										force = matrix.TransformToGCS(force);
										moment = matrix.TransformToGCS(moment);
									}
									force *= gCoefficient;
									moment *= gCoefficient;
                                    // Spreads the load over nearby axis nodes. Each entry gives a
                                    // weight fraction (Item1) and an eccentricity (Item2) built
                                    // from the load's Ey, Ez offset.
                                    foreach (var d in CalculatePointLoadWeight(point, new System.Windows.Vector(load.Ey, load.Ez), axisPositions, nodeIdByPoints))
									{
										var key = new RbeKey() { NodeId = d.Key, Ecc = d.Value.Item2 };
										// Resolves the node to load for this axis node and
										// eccentricity. It receives the per-target copies, so
										// whatever it records stays with this target model.
										var nodeLoadId = GetLoadNodeIdRbe(copyAnalysisModel, key, rigidLinksCopy, nodeIdByPointsCopy, nodeIdByRbeCopy);

										var nodalForce = force * d.Value.Item1;
										var nodalMoment = moment * d.Value.Item1;

										if (rotation)
										{
											var rotationMatrix = new Matrix44(copyAnalysisModel.MapedNodes[d.Key],
												new Vector3D(1, 0, 0),
												new Vector3D(0, 1, 0),
												new Vector3D(0, 0, 1));
											rotationMatrix.Rotate(lateralTiltAngle, sectionDir);
											nodalForce = rotationMatrix.TransformToGCS(nodalForce);
											nodalMoment = rotationMatrix.TransformToGCS(nodalMoment);
										}
										if (!GALVENO.Extension.IsZero(nodalForce.Magnitude))
										{
											LoadImpulse loadForce = new LoadImpulse(nodalForce.DirectionX, nodalForce.DirectionY, nodalForce.DirectionZ);
                                            forces.Add(Tuple.Create(nodeLoadId, loadForce));
										}
										if (!GALVENO.Extension.IsZero(nodalMoment.Magnitude))
										{
											LoadImpulse loadMoment = new LoadImpulse(nodalMoment.DirectionX, nodalMoment.DirectionY, nodalMoment.DirectionZ);
                                            moments.Add(Tuple.Create(nodeLoadId, loadMoment));
										}
									}
								}

                                foreach (var pointLoad in loadCase.LoadsInPoint)
								{
                                    var point = pointLoad.Geometry as IPointOnLine;
                                    var mm = GetElementsOnSegment(point.PolyLine, decompositedMembers);
                                    var p = GetPointOnPolyLine(point.PolyLine, point.RelativePositionFromStart, null);
                                    var force = new Vector3D(pointLoad.Fx, pointLoad.Fy, pointLoad.Fz);
                                    var moment = new Vector3D(pointLoad.Mx, pointLoad.My, pointLoad.Mz);
                                    // A local-axis load is converted only when a member is found
                                    // at the point. Otherwise its components are used as given.
                                    if (pointLoad.Direction == LoadDirection.LD_LCS && mm != null)
                                    {
                                        var matrix = mm.GetLcsOnPosition(point.RelativePositionFromStart);
                                        force = matrix.TransformToGCS(force);
                                        moment = matrix.TransformToGCS(moment);
                                    }
                                    force *= gCoefficient;
                                    moment *= gCoefficient;
                                    // Point loads carry no eccentricity of their own, so the
                                    // default offset is passed.
                                    foreach (var d in CalculatePointLoadWeight(p, default, axisPositions, nodeIdByPoints))
                                    {
                                        var key = new RbeKey() { NodeId = d.Key, Ecc = d.Value.Item2 };
                                        var nodeLoadId = GetLoadNodeIdRbe(copyAnalysisModel, key, rigidLinksCopy, nodeIdByPointsCopy, nodeIdByRbeCopy);

                                        var nodalForce = force * d.Value.Item1;
                                        var nodalMoment = moment * d.Value.Item1;

                                        if (rotation)
                                        {
                                            var rotationMatrix = new Matrix44(copyAnalysisModel.MapedNodes[d.Key],
                                                new Vector3D(1, 0, 0),
                                                new Vector3D(0, 1, 0),
                                                new Vector3D(0, 0, 1));
                                            rotationMatrix.Rotate(lateralTiltAngle, sectionDir);
                                            nodalForce = rotationMatrix.TransformToGCS(nodalForce);
                                            nodalMoment = rotationMatrix.TransformToGCS(nodalMoment);
                                        }
                                        if (!GALVENO.Extension.IsZero(nodalForce.Magnitude))
                                        {
                                            LoadImpulse loadForce = new LoadImpulse(nodalForce.DirectionX, nodalForce.DirectionY, nodalForce.DirectionZ);
                                            forces.Add(Tuple.Create(nodeLoadId, loadForce));
                                        }
                                        if (!GALVENO.Extension.IsZero(nodalMoment.Magnitude))
                                        {
                                            LoadImpulse loadMoment = new LoadImpulse(nodalMoment.DirectionX, nodalMoment.DirectionY, nodalMoment.DirectionZ);
                                            moments.Add(Tuple.Create(nodeLoadId, loadMoment));
                                        }
                                    }

                                }

                                foreach (var load in loadCase.LoadsOnLine)
                                {
                                    // For each axis node, yields impulse and eccentricity pairs
                                    // already integrated from the line load. They are scaled here
                                    // and then sorted into forces or moments.
                                    IDictionary<int, IList<Tuple<LoadImpulse, Vector3D>>> weights = CalculateLineLoadWeight(load, decompositedMembers, axisPositions, nodeIdByPoints);
                                    foreach (var d in weights)
                                    {
                                        foreach (var value in d.Value)
                                        {
                                            var key = new RbeKey() { NodeId = d.Key, Ecc = value.Item2 };
                                            var nodeLoadId = GetLoadNodeIdRbe(copyAnalysisModel, key, rigidLinksCopy, nodeIdByPointsCopy, nodeIdByRbeCopy);
                                            // Line-load impulses are scaled by gCoefficient, like
                                            // the other loads of this case.
                                            var imp = value.Item1 * gCoefficient;

                                            if (rotation)
                                            {
                                                var rotationMatrix = new Matrix44(copyAnalysisModel.MapedNodes[d.Key],
                                                    new Vector3D(1, 0, 0),
                                                    new Vector3D(0, 1, 0),
                                                    new Vector3D(0, 0, 1));
                                                rotationMatrix.Rotate(lateralTiltAngle, sectionDir);
                                                Vector3D forceVec = new Vector3D(imp.X, imp.Y, imp.Z);
                                                forceVec = rotationMatrix.TransformToGCS(forceVec);
                                                imp = new LoadImpulse(forceVec.DirectionX, forceVec.DirectionY, forceVec.DirectionZ);
                                            }
                                            if (!imp.IsZero())
                                            {
                                                // Only force and moment line loads are kept. An
                                                // impulse of any other load type is not added.
                                                if (load.Type == LoadType.Force)
                                                {
                                                    forces.Add(Tuple.Create(nodeLoadId, imp));
                                                }
                                                else if (load.Type == LoadType.Moment)
                                                {
                                                    moments.Add(Tuple.Create(nodeLoadId, imp));
                                                }
                                            }
                                        }
                                    }
                                }
							}
						} 

						// Each collected impulse becomes a nodal force or moment tagged with the
						// current case id. Entries accumulate across all combination entries of
						// this case.
						foreach(var force in forces)
						{
							ForceInNode force1 = new ForceInNode();
                            force1.ForceX = force.Item2.X;
							force1.ForceY = force.Item2.Y;
							force1.ForceZ = force.Item2.Z;
							force1.IdNode = force.Item1;
							force1.ID = lc.ID;
							lc.ForcesInNode.Add(force1);
						}
						foreach (var moment in moments)
						{
							MomentInNode moment1 = new MomentInNode();
                            moment1.MomentX = moment.Item2.X;
							moment1.MomentY = moment.Item2.Y;
							moment1.MomentZ = moment.Item2.Z;
							moment1.IdNode = moment.Item1;
							moment1.ID = lc.ID;
							lc.MomentsInNode.Add(moment1);
						}
						// Prestress strains follow the tendons whose load case is this entry's
						// load case. They are skipped when q is zero, as happens in case 2 for a
						// coefficient of exactly 1.
						if (!GALVENO.Extension.IsZero(qCoefficient))
						{
							var tendon = tendons.Where(t => t.Item1.LoadCase == loadCase).ToList();
							foreach (var ten in tendon)
							{
								var tendonPointList = tendonPoints[ten.Item1];

								bool isUnbonded = !(ten is IBondedTendon);

								foreach (var tendonPoint in tendonPointList)
								{
									int node1 = -1;
                                    int node2 = -1;

									if (tendonPoint.Item1 != null)
									{
										// Uses the base node map, so the tendon point must
										// coincide, within 1e-4, with a node created by
										// GenerateMechanicalModel, or the lookup throws.
										node1 = nodeIdByPoints[tendonPoint.Item1.TenPoint.Point];
										var losses1 = ten.Item2.GetLossesByTendonPosition(tendonPoint.Item1.TenPoint.Position, 0.001);
										// At this point node2 is still -1, so the check only
										// excludes node1 = -1. Transfer strains are negated and
										// scaled by q.
										if (losses1 != null && losses1.Length != 0 && node1 != node2)
										{
											InitialStrainNode strainNode = new InitialStrainNode();
											strainNode.ID = lc.ID;
											strainNode.NodeId = node1;
											// Several losses at one position are averaged. For
											// example, 0.0006, 0.0005 and 0.0004 with q = 1 give
											// -0.0005.
											if (losses1.Length > 1)
											{
												strainNode.Value = 0.0;
												foreach (var loss in losses1)
												{
													if (isUnbonded)
													{
														strainNode.Value -= loss.EpsilonTransfer * qCoefficient;
													}
													else
													{
														strainNode.Value -= loss.EpsilonTransfer * qCoefficient;
													}
												}
												strainNode.Value /= losses1.Length;
											}
											else if (isUnbonded)
											{
												strainNode.Value = -losses1[0].EpsilonTransfer * qCoefficient;
											}
											else
											{
												strainNode.Value = -losses1[0].EpsilonTransfer * qCoefficient;
											}
											if (!GALVENO.Extension.IsZero(strainNode.Value))
											{
												lc.InitialStrain.Add(strainNode);
											}
										}
									}
                                    if (tendonPoint.Item2 != null)
									{
										// Comparing with node1 skips the second point when both
										// points of the pair map to the same node, so that node
										// receives its strain only once.
										node2 = nodeIdByPoints[tendonPoint.Item2.TenPoint.Point];
										var losses2 = ten.Item2.GetLossesByTendonPosition(tendonPoint.Item2.TenPoint.Position, 0.001);
										if (losses2 != null && losses2.Length != 0 && node1 != node2)
										{
											InitialStrainNode strainNode = new InitialStrainNode();
											strainNode.ID = lc.ID;
											strainNode.NodeId = node2;
											if (losses2.Length > 1)
											{
												strainNode.Value = 0.0;
												foreach (var loss in losses2)
												{
													if (isUnbonded)
													{
														strainNode.Value -= loss.EpsilonTransfer * qCoefficient;
													}
													else
													{
														strainNode.Value -= loss.EpsilonTransfer * qCoefficient;
													}
												}
												strainNode.Value /= losses2.Length;
											}
											else if (isUnbonded)
											{
												strainNode.Value = -losses2[0].EpsilonTransfer * qCoefficient;
											}
											else
											{
												strainNode.Value = -losses2[0].EpsilonTransfer * qCoefficient;
											}
											if (!GALVENO.Extension.IsZero(strainNode.Value))
											{
												lc.InitialStrain.Add(strainNode);
											}
										}
									}

								}

							}

						}
					}


					// A case that ends with no loads or strains is dropped, so a target can end up
					// with fewer than two load cases.
					if (IsEmptySolverLoadCase(lc))
                        copyAnalysisModel.LoadCases.Remove(lc);
				}
				// Shifts the target's points by the lateral imperfection, working on the
				// per-target copies and the model info's initial-deformation dictionary.
				AddImperfectionYToPoints(copyAnalysisModel, axisPositions, imperfection, rigidLinksCopy, nodeIdByPointsCopy, initDeformationCopy);
				// Ultimate and service models are first aligned to the end supports. They are then
				// turned back by the structure's rotation angle, which GetRotationStructure
				// derives from the design data.
				if (ds.Type == DesignSituationType.Ultimate || ds.Type == DesignSituationType.ServiceLoading)
                {
                    var rotationMatrix = this.TransformPointsBySupports(copyAnalysisModel, 
                        axisPositions, 
                        startSupport, 
                        endSupport,
                        rigidLinksCopy,
                        nodeIdByPointsCopy);
                    var rotationAngle = this.GetRotationStructure(copyAnalysisModel, data, decompositedMembers, 
                        axisPositions, 
                        rotationMatrix,
                        nodeIdByPointsCopy);
                    this.RotateMembers(copyAnalysisModel, axisPositions, -rotationAngle, rotationMatrix, rigidLinksCopy, nodeIdByPointsCopy, initDeformationCopy);
                    // The updated axis stays in sectionDir for the model infos processed after
                    // this one.
                    sectionDir = rotationMatrix.AxisX;
                }
				copyAnalysisModel.Commit();
			}
			// Runs only after every target has been committed, since targets copy from this base
			// model.
			analysisModel.Dispose();
			DiskOperations.DeleteDirectory(workingFolder);
		}
	}
}
