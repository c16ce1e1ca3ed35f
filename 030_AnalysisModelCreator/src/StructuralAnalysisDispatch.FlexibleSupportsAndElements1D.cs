/*
 * Builds the support, spring, rigid-link and 1D beam parts of an analysis model from a structural
 * model. Point supports and line supports become single-point constraints for each load case or
 * grounded springs. Line-support stiffness is spread over the nodes already stored in MapLineNodes
 * for each segment. Spring IDs come from the same lastElemen1DId counter that AddFemElements1D
 * resets to originElemen1DId and then advances per beam, so the numbering depends on call order.
 * Beam generation also inserts duplicate nodes at hinged or spring-released member ends and
 * couples them back through hinge elements or RBE2 links.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel;
using AnalysisModel;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using CI.Math;

namespace AnalysisModelCreator
{
   public partial class StructuralAnalysisDispatch
   {
      /// <summary>
      /// Adds grounded springs for each flexible direction of every point support and records which
      /// springs belong to which support. A support on a line that is not a rigid-link master is
      /// attached to the analysis node found by GetAnalysisNode rather than to the geometric point
      /// id. That mapping is stored in MapPointOnLine unless the point id already has one.
      /// </summary>
      private void AddFlexibleSupports(AnalysisModelK2 analysisModel, IEnumerable<IPointSupportNode> supports, IContainer<IRigidLink> rigidLinks)
      {
         foreach (var ps in supports)
         {
            var spg = ps as ISupportGeneral;
            // Slot order is X, Y, Z, RX, RY, RZ; -1 means no spring was created for that
            // direction. AddSpring also returns -1 for a non-positive stiffness, so a flexible
            // direction with zero stiffness stays -1.
            var pointsForSpringIds = new[] { -1, -1, -1, -1, -1, -1 }; //SPRING
            var pointsStiffness = new double[6];
            // The default node id is the geometric point's own id; it is replaced below only when
            // a matching analysis node exists.
            var node = (ps.GeoPoint as IModelItem).Id;

            // Masters of rigid links skip the on-line lookup below and keep the geometric point
            // id.
            var isMasterNode = IsMasterNode(ps.GeoPoint, rigidLinks);

            if (ps.GeoPoint is IPointOnLine && !isMasterNode)
            {
               Node node0 = null;
               node0 = GetAnalysisNode(ps.GeoPoint, analysisModel);
               if (node0 is not null)
               {
                  int geoPntId = (ps.GeoPoint as IModelItem).Id;
                  if (!analysisModel.MapPointOnLine.ContainsKey(geoPntId))
                  {
                     // The first mapping wins: a point reached again from another support or a
                     // rigid link keeps the node stored earlier.
                     analysisModel.MapPointOnLine.Add(geoPntId, node0);
                  }
                  node = node0.Id;
               }
            }

            if (spg.SupportTypeX == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[0] = AddSpring(analysisModel, node, spg.FlexibleStiffnessX, (int)SinglePointConstraintComponent.Ux); //x
               pointsStiffness[0] = spg.FlexibleStiffnessX;
            }
            if (spg.SupportTypeY == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[1] = AddSpring(analysisModel, node, spg.FlexibleStiffnessY, (int)SinglePointConstraintComponent.Uy); //y
               pointsStiffness[1] = spg.FlexibleStiffnessY;
            }
            if (spg.SupportTypeZ == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[2] = AddSpring(analysisModel, node, spg.FlexibleStiffnessZ, (int)SinglePointConstraintComponent.Uz); //z
               pointsStiffness[2] = spg.FlexibleStiffnessZ;
            }
            if (spg.SupportTypeRX == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[3] = AddSpring(analysisModel, node, spg.FlexibleStiffnessRX, (int)SinglePointConstraintComponent.Rx); //x
               pointsStiffness[3] = spg.FlexibleStiffnessRX;
            }
            if (spg.SupportTypeRY == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[4] = AddSpring(analysisModel, node, spg.FlexibleStiffnessRY, (int)SinglePointConstraintComponent.Ry); //y
               pointsStiffness[4] = spg.FlexibleStiffnessRY;
            }
            if (spg.SupportTypeRZ == SupportTypeInDirrection.Flexible)
            {
               pointsForSpringIds[5] = AddSpring(analysisModel, node, spg.FlexibleStiffnessRZ, (int)SinglePointConstraintComponent.Rz); //z
               pointsStiffness[5] = spg.FlexibleStiffnessRZ;
            }


            //Save support stiffness for SPCs
            if (mapSpringStiff != null)
            {
               // Only supports that produced at least one spring get an entry, keyed by the
               // support id, listing (spring id, stiffness) pairs for the created springs only.
               // Example: X flexible with 500 and RZ flexible with 0 gives ids like [12, -1, -1,
               // -1, -1, -1] and stores just (12, 500).
               if (pointsForSpringIds.Any(id => id != -1))
               {
                  var stiffData = new List<Tuple<int, double>>();

                  for (int i = 0; i < 6; i++)
                  {
                     if (pointsForSpringIds[i] > -1)
                        stiffData.Add(new Tuple<int, double>(pointsForSpringIds[i], pointsStiffness[i]));

                  }

                  mapSpringStiff.Add(ps.Id, stiffData);
               }
            }


            Tuple<int, int> geomPt = null;
            // Each created spring is tagged with Item2 of the support's coordinate tuple, so all
            // springs of one support share the same MapSpringLCS value. Supports without an entry
            // in mapSupportCoord leave MapSpringLCS untouched.
            if (pointsForSpringIds.Any(id => id != -1) && mapSupportCoord != null
               && mapSupportCoord.TryGetValue(ps.Id, out geomPt))
            {
               for (int i = 0; i < 6; i++)
               {
                  if (pointsForSpringIds[i] > -1)
                     analysisModel.MapSpringLCS.Add(pointsForSpringIds[i], geomPt.Item2);
               }
            }
         }
      }

      /// <summary>
      /// Creates a spring from one node to ground in a single component and returns its ID. When
      /// stiffness is zero or negative it adds nothing and returns -1. The ID is taken from
      /// lastElemen1DId, which is advanced only when a spring is actually added, so springs and 1D
      /// elements share one numbering sequence.
      /// </summary>
      public int AddSpring(IAnalysisModel analysisModel, int node, double stiffness, int component)
      {
         if (stiffness > 0)
         {
            var spring = new Spring();
            spring.ID = lastElemen1DId++;
            spring.Node0 = node;
            spring.Stiffness = stiffness;
            spring.Component0 = component;
            analysisModel.Springs.Add(spring);
            return spring.ID;
         }
         return -1;
      }
      /// <summary>
      /// This two-node variant connects node0 and node1 in the same component at both ends, with
      /// the same -1 result and ID rule as the grounded overload.
      /// </summary>
      protected int AddSpring(IAnalysisModel analysisModel, int node0, int node1, double stiffness, int component)
      {
         if (stiffness > 0)
         {
            var spring = new Spring();
            spring.ID = lastElemen1DId++;
            spring.Node0 = node0;
            spring.Node1 = node1;
            spring.Stiffness = stiffness;
            spring.Component0 = component;
            spring.Component1 = component;
            analysisModel.Springs.Add(spring);
            return spring.ID;
         }
         return -1;
      }





      /// <summary>
      /// Looks for the first settlement in the load case whose Support is the same object as
      /// supportNode (== on interface types compares references). On a match it stores the
      /// settlement in refSetl and returns true; otherwise refSetl is left as passed in and false
      /// is returned.
      /// </summary>
      private bool GetHasSettlement(ILoadCase lc, IPointSupportNode supportNode, ref ISettlement refSetl)
      {
         foreach (var setl in lc.Settlements)
         {
            if (setl.Support == supportNode)
            {
               refSetl = setl;
               return true;
            }
         }

         return false;
      }



      /// <summary>
      /// Turns flexible line supports into grounded springs, one per node for each direction. The
      /// stiffness per length is multiplied by the tributary length, segment length divided by node
      /// count. For example, a segment of length 6 with 3 mapped nodes and an X stiffness of 1000
      /// gets a spring of 2000 at each node. Segments with no entry in MapLineNodes or no nodes are
      /// skipped, and UpdateSPC runs at the end over all springs.
      /// </summary>
      private void AddFlexibleLineSupports(IAnalysisModel analysisModel, IContainerStorage structuralModel)
      {
         var mapCoords = GetMapCoords(analysisModel.Cord2Rs);

         var segSupports = structuralModel.GetContainer<ILineSupportSegment>();
         var mapNodes = analysisModel.MapLineNodes;
         if (segSupports != null && mapNodes != null)
         {
            foreach (var item in segSupports.GetElements())
            {
               var lineSup = item.Value;
               var segment = lineSup.GeoSegment;
               if (mapNodes.ContainsKey(segment))
               {
                  var pts = mapNodes[segment];
                  var spg = lineSup as ISupportGeneral;
                  if (IsFlexible(spg) && pts.Count > 0)
                  {
                     var plen = segment.GetLength() / pts.Count;
                     foreach (var pt in pts)
                     {
                        // Recomputed for each node because the rotated branch below overwrites res
                        // in place; reusing one array would rotate values that were already
                        // rotated.
                        var res = GetStiffnessData(spg, plen);
                        // Nodes whose McID has no Cord2R get the identity matrix, that is, the
                        // global axes.
                        var nodeLCS = GetNodeLCS(mapCoords, (pt as AnalysisModel.Node).McID);
                        var lineLCS = segment.GetTransformation();
                        // When the node's X axis differs from the segment's, the translational and
                        // rotational stiffness triples are each moved from the segment's system
                        // through global into the node's system, and magnitudes are kept by Abs.
                        // Example: if the segment's local X points along global Y and the node
                        // uses the identity, (2000, 0, 0) becomes (0, 2000, 0), so the spring
                        // lands on Uy.
                        if (!nodeLCS.AxisX.Equals(lineLCS.AxisX))
                        {
                           var recalcV = RecalcVectors(res[0], res[1], res[2], nodeLCS, lineLCS);
                           var recalcR = RecalcVectors(res[3], res[4], res[5], nodeLCS, lineLCS);

                           res[0] = System.Math.Abs(recalcV.DirectionX);
                           res[1] = System.Math.Abs(recalcV.DirectionY);
                           res[2] = System.Math.Abs(recalcV.DirectionZ);

                           res[3] = System.Math.Abs(recalcR.DirectionX);
                           res[4] = System.Math.Abs(recalcR.DirectionY);
                           res[5] = System.Math.Abs(recalcR.DirectionZ);
                           //support is on the line with another LCS but is created on the node with orien = OrientationType.Face!!,note LCS node will be set to default
                           AddSpring(analysisModel, (pt as IModelItem).Id, res[0], (int)SinglePointConstraintComponent.Ux);
                           AddSpring(analysisModel, (pt as IModelItem).Id, res[1], (int)SinglePointConstraintComponent.Uy);
                           // Uz is the only direction still gated by the support type in this
                           // branch. The others rely on AddSpring skipping values that end up
                           // zero.
                           if (spg.SupportTypeZ == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[2], (int)SinglePointConstraintComponent.Uz);
                           AddSpring(analysisModel, (pt as IModelItem).Id, res[3], (int)SinglePointConstraintComponent.Rx);
                           AddSpring(analysisModel, (pt as IModelItem).Id, res[4], (int)SinglePointConstraintComponent.Ry);
                           AddSpring(analysisModel, (pt as IModelItem).Id, res[5], (int)SinglePointConstraintComponent.Rz);


                        }
                        else
                        {
                           // The systems agree, so each flexible direction maps straight onto its
                           // own component without rotation.
                           if (spg.SupportTypeX == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[0], (int)SinglePointConstraintComponent.Ux);
                           if (spg.SupportTypeY == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[1], (int)SinglePointConstraintComponent.Uy);
                           if (spg.SupportTypeZ == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[2], (int)SinglePointConstraintComponent.Uz);
                           if (spg.SupportTypeRX == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[3], (int)SinglePointConstraintComponent.Rx);
                           if (spg.SupportTypeRY == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[4], (int)SinglePointConstraintComponent.Ry);
                           if (spg.SupportTypeRZ == SupportTypeInDirrection.Flexible)
                              AddSpring(analysisModel, (pt as IModelItem).Id, res[5], (int)SinglePointConstraintComponent.Rz);
                        }
                     }
                  }
               }
            }
         }
         UpdateSPC(analysisModel);
      }

      /// <summary>
      /// For every spring in the model, not only those from line supports, RemoveSPC marks the
      /// spring's direction with the value 1 on each SPC at the same Node0. Only SPCs already in
      /// SinglePointsConstraint when this runs are changed, so constraints must be added before
      /// AddFlexibleLineSupports is called for them to be affected.
      /// </summary>
      private void UpdateSPC(IAnalysisModel analysisModel)
      {
         foreach (var item in analysisModel.Springs)
         {
            RemoveSPC(analysisModel, item);
         }
      }
      /// <summary>
      /// Component0 - 1 is used as the index into the same six direction slots that
      /// SetPropertySupport fills for X through RZ. Every SPC on Node0 is changed, which means one
      /// per load case when constraints were created for each load case.
      /// </summary>
      private void RemoveSPC(IAnalysisModel analysisModel, ISpring item)
      {
         foreach (var pcn in analysisModel.SinglePointsConstraint)
         {
            if (item.Node0 == pcn.IdNode)
            {
               (pcn as SinglePointConstraint).SetConstraintInDirrection(item.Component0 - 1, 1);
            }
         }
      }
      /// <summary>
      /// Returns the stiffness for each flexible direction scaled by plen. Other directions stay 0,
      /// which AddSpring later treats as no spring.
      /// </summary>
      private double[] GetStiffnessData(ISupportGeneral supportGeneral, double plen)
      {
         var res = new double[6];
         if (supportGeneral.SupportTypeX == SupportTypeInDirrection.Flexible)
         {
            res[0] = supportGeneral.FlexibleStiffnessX * plen;
         }
         if (supportGeneral.SupportTypeY == SupportTypeInDirrection.Flexible)
         {
            res[1] = supportGeneral.FlexibleStiffnessY * plen;
         }
         if (supportGeneral.SupportTypeZ == SupportTypeInDirrection.Flexible)
         {
            res[2] = supportGeneral.FlexibleStiffnessZ * plen;
         }
         if (supportGeneral.SupportTypeRX == SupportTypeInDirrection.Flexible)
         {
            res[3] = supportGeneral.FlexibleStiffnessRX * plen;
         }
         if (supportGeneral.SupportTypeRY == SupportTypeInDirrection.Flexible)
         {
            res[4] = supportGeneral.FlexibleStiffnessRY * plen;
         }
         if (supportGeneral.SupportTypeRZ == SupportTypeInDirrection.Flexible)
         {
            res[5] = supportGeneral.FlexibleStiffnessRZ * plen;
         }
         return res;
      }
      /// <summary>
      /// Returns true as soon as any of the six directions is flexible. It is checked before
      /// stiffness is spread, so segments with only fixed or free directions create no springs.
      /// </summary>
      private bool IsFlexible(ISupportGeneral supportGeneral)
      {
         if (supportGeneral.SupportTypeX == SupportTypeInDirrection.Flexible) { return true; }
         if (supportGeneral.SupportTypeY == SupportTypeInDirrection.Flexible) { return true; }
         if (supportGeneral.SupportTypeZ == SupportTypeInDirrection.Flexible) { return true; }
         if (supportGeneral.SupportTypeRX == SupportTypeInDirrection.Flexible) { return true; }
         if (supportGeneral.SupportTypeRY == SupportTypeInDirrection.Flexible) { return true; }
         if (supportGeneral.SupportTypeRZ == SupportTypeInDirrection.Flexible) { return true; }
         return false;
      }
      /// <summary>
      /// Takes a vector whose components are in the line's system, moves it to global coordinates
      /// and then into the node's system. The result keeps its signs; the caller takes absolute
      /// values.
      /// </summary>
      private Vector3D RecalcVectors(double frx, double fry, double frz, GALVENO.Geometry3D.IMatrix44 nodeLcs, GALVENO.Geometry3D.IMatrix44 lineLcs)
      {
         var localVector = new GALVENO.Geometry3D.Vector3D(frx, fry, frz);
         var globalVector = lineLcs.TransformToGCS(localVector);
         var localVectorNew = nodeLcs.TransformToLCS(globalVector);
         return localVectorNew;
      }
      /// <summary>
      /// Builds the node's LCS from the Cord2R origin and two points using the XZ plane. An unknown
      /// id falls back to the identity matrix, so such nodes are treated as using global axes.
      /// </summary>
      private GALVENO.Geometry3D.IMatrix44 GetNodeLCS(IDictionary<int, ICord2R> coords, int id)
      {
         ICord2R cord = null;
         if (coords.TryGetValue(id, out cord))
         {
            return GeomOperation.GetLCSMatrix(cord.PointOrigin, cord.PointZX, cord.PointZ, GALVENO.Geometry3D.Plane.XZ);
         }
         else
         {
            var matrix = new GALVENO.Geometry3D.Matrix44();
            matrix.SetToIdentity();
            return matrix;
         }
      }

      /// <summary>
      /// Indexes coordinate systems by ID; Dictionary.Add throws on a repeated ID, so listCoords
      /// must hold unique IDs.
      /// </summary>
      private IDictionary<int, ICord2R> GetMapCoords(IList<ICord2R> listCoords)
      {
         var mapCoords = new Dictionary<int, ICord2R>();
         foreach (var item in listCoords)
         {
            mapCoords.Add(item.ID, item);
         }
         return mapCoords;
      }

      /// <summary>
      /// Creates one SinglePointConstraint per load case for every mapped node of every line
      /// support. The load case id becomes the constraint ID, and the node id comes from
      /// MapLineNodes. Example: 2 load cases and a support on a segment with 4 nodes give up to 8
      /// constraints. Constraints whose six directions are all free are dropped, and a null
      /// supports argument adds nothing.
      /// </summary>
      private static void AddLineSupports(IAnalysisModel analysisModel, IEnumerable<ILoadCase> loadCases,
                                          IEnumerable<ILineSupportSegment> supports)
      {
         if (supports == null) return;

         var mapNodes = analysisModel.MapLineNodes;
         foreach (var lc in loadCases)
         {
            foreach (var ps in supports)
            {
               var segment = ps.GeoSegment;
               // Segments that were never meshed into MapLineNodes produce no constraints for that
               // support.
               var hasSupport = mapNodes.ContainsKey(segment);
               if (hasSupport)
               {
                  var allNodes = mapNodes[segment];

                  foreach (var node in allNodes)
                  {
                     var pointConstr = new SinglePointConstraint();
                     pointConstr.ID = lc.Id;
                     pointConstr.IdNode = (node as IModelItem).Id;
                     SetPropertySupport(ps as ISupportGeneral, pointConstr);
                     if (!pointConstr.IsAllFree())
                     {
                        analysisModel.SinglePointsConstraint.Add(pointConstr);
                     }
                  }

               }
            }
         }
      }

      private void AddLineSupports(IAnalysisModel analysisModel, IContainerStorage structuralModel)
      {
         var loadCases = structuralModel.GetContainer<ILoadCase>();

         var supports = structuralModel.GetContainer<ILineSupportSegment>();

         AddLineSupports(analysisModel, loadCases, supports);
      }

      /// <summary>
      /// Copies the six support types as integers into direction slots 0 to 5 in the order X, Y, Z,
      /// RX, RY, RZ. The integer for each type is whatever SupportTypeInDirrection defines.
      /// </summary>
      private static void SetPropertySupport(ISupportGeneral supportGeneral, SinglePointConstraint pointConstr)
      {
         pointConstr.SetConstraintInDirrection(0, (int)supportGeneral.SupportTypeX);
         pointConstr.SetConstraintInDirrection(1, (int)supportGeneral.SupportTypeY);
         pointConstr.SetConstraintInDirrection(2, (int)supportGeneral.SupportTypeZ);
         pointConstr.SetConstraintInDirrection(3, (int)supportGeneral.SupportTypeRX);
         pointConstr.SetConstraintInDirrection(4, (int)supportGeneral.SupportTypeRY);
         pointConstr.SetConstraintInDirrection(5, (int)supportGeneral.SupportTypeRZ);
      }

      /// <summary>
      /// Returns the ID of an equal physical type already in the model. Otherwise it gives the
      /// physical type the next lastPropertyId, adds it and returns that ID. Equality uses Equals,
      /// so two elements with matching section data share one ID. If PhysicalTypes1D is not a
      /// List&lt;PhysicalType1DGeneral&gt;, no search happens and every call adds a new entry. The
      /// model argument must be an AnalysisModelK2.
      /// </summary>
      protected int AddPhysicalTypes1D(PhysicalType1DGeneral physicalType1D, IAnalysisModel ianalysisModel)
      {
         var analysisModel = ianalysisModel as AnalysisModelK2;
         var IdForPhysical1d = originElemen1DId;
         var listPhysics  = analysisModel.PhysicalTypes1D as List<PhysicalType1DGeneral> ;
         PhysicalType1DGeneral ptqFound = null;
         if (listPhysics != null)
         {
             ptqFound = listPhysics.Find(item => item.Equals(physicalType1D));
         }

         if (ptqFound == null)
         {
            physicalType1D.ID = lastPropertyId++;
            analysisModel.PhysicalTypes1D.Add(physicalType1D);
            IdForPhysical1d = physicalType1D.ID;
         }
         else
         {
            IdForPhysical1d = ptqFound.ID;
         }
         return IdForPhysical1d;
      }

      private void AddRigidLinks(AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
      {
         var rigidLinks = structuralModel.GetContainer<IRigidLink>();
         AddRigidLinks(analysisModel, rigidLinks);
      }

      /// <summary>
      /// With nodesIds given, only rigid links whose master and slaves lie within that set are
      /// added; null adds every link.
      /// </summary>
      private void AddRigidLinks(AnalysisModelK2 analysisModel, IEnumerable<IRigidLink> rigidLinks, IEnumerable<int> nodesIds = null)
      {
         if (rigidLinks == null) return;

         foreach (var item in rigidLinks)
         {
            AddRigidLink(item, analysisModel, nodesIds);
         }
      }

      /// <summary>
      /// When the model has no 2D elements, 1D numbering restarts at 1; otherwise originElemen1DId
      /// keeps the value it already had. Initial imperfections are passed on only for geometrically
      /// nonlinear models that contain an imperfection container.
      /// </summary>
      private void AddFemElements1D(AnalysisModelK2 analysisModel, IContainerStorage structuralModel)
      {
         if(analysisModel.FemElements2D.Count == 0)
            originElemen1DId = 1;

         var members = structuralModel.GetContainer<IMember1D>();
         IEnumerable<IInitialImperfectionOfPoint> initialImperfections = null;
         if (analysisModel.NlnGeom && structuralModel.IsContainer<IInitialImperfectionOfPoint>())
         {
            initialImperfections = structuralModel.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
         }

         AddFemElements1D(analysisModel, members, initialImperfections);
      }

      /// <summary>
      /// Meshes every element of every member into beams between consecutive line nodes, so n nodes
      /// give n - 1 beams, and records them for each element in MapStructuralElem1D. lastElemen1DId
      /// restarts at originElemen1DId here and is advanced once per beam and once per spring added
      /// along the way.
      /// </summary>
      private void AddFemElements1D(AnalysisModelK2 analysisModel, IEnumerable<IMember1D> members,
                                    IEnumerable<IInitialImperfectionOfPoint> initialImperfections)
      {
         lastElemen1DId = originElemen1DId;
         IList<IPoint3D> lineNodes = new List<IPoint3D>();
         foreach (var member in members)
         {
            foreach (var elem1D in member.Elements1D)
            {
               var el = elem1D as IElement1D;
               // Elements without a line segment get no beams and no MapStructuralElem1D entry.
               if (el.LineSegment is null) continue;

               IList<IFemElement1D> aModelFemElements1D = new List<IFemElement1D>();
               // Reuses the segment's existing nodes; otherwise AddNodesGenerated fills lineNodes
               // with new ones.
               if (analysisModel.MapLineNodes.ContainsKey(el.LineSegment))
               {
                  lineNodes = analysisModel.MapLineNodes[el.LineSegment];
               }
               else
               {
                  AddNodesGenerated(el.LineSegment, analysisModel, lineNodes, initialImperfections);
               }

               for (int i = 0; i < lineNodes.Count - 1; i++)
               {
                  var femElem1D = new FemElement1D(FemElement1DType.Beam);
                  var p1 = lineNodes[i];
                  var p2 = lineNodes[i + 1];

                  double begPnt = 0.0, endPoint = 0.0;
                  // Both nodes must lie on the element's segment within the given tolerances.
                  // begPnt and endPoint receive their positions along it, which are later used to
                  // interpolate sections and eccentricities. A pair that fails either test
                  // produces no beam and uses no ID.
                  bool isBegin = el.LineSegment.IsPointOnSegment(p1, ref begPnt, 1e-5, 1e-4);
                  bool isEnd = el.LineSegment.IsPointOnSegment(p2, ref endPoint, 1e-5, 1e-4);


                  if (isBegin && isEnd)
                  {
                     femElem1D.IdBeginNode = (p1 as IModelItem).Id;
                     femElem1D.IdEndNode = (p2 as IModelItem).Id;

                     {
                        var isHingeBeg = GetHingeBeg(femElem1D.IdBeginNode, el, member,out int posSpring);
                        var isHingeEnd = GetHingeEnd(femElem1D.IdEndNode, el, member,out posSpring);

                        var begLinSpring = GetSpringBeg(femElem1D.IdBeginNode, el, member, out posSpring);
                        var endLinSpring = GetSpringEnd(femElem1D.IdEndNode, el, member, out posSpring);

                        // A hinged or spring-released start gets a new node at the point's
                        // coordinates, and the beam is attached to it. The old and new nodes are
                        // then joined either by a hinge element or by an RBE2 plus an optional Ry
                        // spring. A hinge takes precedence over a spring at the same end.
                        if (isHingeBeg || begLinSpring is not null)
                        {
                           IList<IPoint3D> lineNodesGeneratedBeg = new List<IPoint3D>();
                           AddNodeGenerated(new Point3D(p1), analysisModel.Nodes, lineNodesGeneratedBeg, initialImperfections);
                           var node = (lineNodesGeneratedBeg[0] as Node);
                           femElem1D.IdBeginNode = node.Id;
                           // MapedNodes is cleared after each duplicate node and again after the
                           // whole pass.
                           analysisModel.MapedNodes.Clear();
                           if (isHingeBeg)
                           {

                              var rbe0 = AddHinge1D((p1 as IModelItem).Id, femElem1D.IdBeginNode, member.HingeBegin, analysisModel);
                              AddHingeSystem(rbe0, el.GetPrincipalLcsOnPosition(0), analysisModel);
                           }
                           else if (begLinSpring is not null)
                           {
                              // The Ry spring is added only when InitialStiffnessRY exceeds 100;
                              // at 100 or below the two nodes are linked by the RBE2 alone.
                              if (begLinSpring.InitialStiffnessRY > 100)
                                 AddSpring(analysisModel, (p1 as IModelItem).Id, node.Id, begLinSpring.InitialStiffnessRY, (int)SinglePointConstraintComponent.Ry);
                              AddRbe2(analysisModel, (p1 as IModelItem).Id, node.Id, "12346");
                           }
                        }
                        // The end node gets the same treatment, with the hinge system also taken
                        // from the element's principal LCS at position 0.
                        if (isHingeEnd || endLinSpring is not null)
                        {
                           IList<IPoint3D> lineNodesGeneratedEnd = new List<IPoint3D>();
                           AddNodeGenerated(new Point3D(p2), analysisModel.Nodes, lineNodesGeneratedEnd, initialImperfections);
                           var node = (lineNodesGeneratedEnd[0] as Node);
                           femElem1D.IdEndNode = node.Id;
                           analysisModel.MapedNodes.Clear();
                           if (isHingeEnd)
                           {

                              var rbe0 = AddHinge1D((p2 as IModelItem).Id, femElem1D.IdEndNode, member.HingeEnd, analysisModel);
                              AddHingeSystem(rbe0, el.GetPrincipalLcsOnPosition(0), analysisModel);
                           }
                           else if (endLinSpring is not null)
                           {
                              if (endLinSpring.InitialStiffnessRY > 100)
                                 AddSpring(analysisModel, (p2 as IModelItem).Id, node.Id, endLinSpring.InitialStiffnessRY, (int)SinglePointConstraintComponent.Ry);
                              AddRbe2(analysisModel, (p2 as IModelItem).Id, node.Id, "12346");
                           }
                        }
                     }

                     // Tapered elements take the section interpolated at the midpoint of the
                     // beam's two positions: begPnt 0.2 and endPoint 0.4 give 0.3. If the begin
                     // section is null, the beam gets no physical type and no local eccentricity.
                     if (elem1D is ITaperedElement)
                     {
                        if (el.CrossSectionBegin is not null)
                        {
                           var pnt = (begPnt + endPoint) * 0.5;
                           var crossSection = CrossSectionInterpolation.InterpolateCrossSection(el.CrossSectionBegin, el.CrossSectionEnd, false, pnt);
                           var fet1D = FillPhysicalType1D(crossSection, analysisModel.MapMaterials, analysisModel);
                           femElem1D.IdPhysicalType1D = AddPhysicalTypes1D(fet1D, analysisModel);
                           CalcInterpolatedLocalEccentricity(begPnt, endPoint, el, femElem1D);
                        }
                     }
                     else
                     {
                        // Elements that are not tapered use the begin section for every beam.
                        var fet1D = FillPhysicalType1D(el.CrossSectionBegin, analysisModel.MapMaterials, analysisModel);
                        femElem1D.IdPhysicalType1D = AddPhysicalTypes1D(fet1D, analysisModel);
                        CalcInterpolatedLocalEccentricity(begPnt, endPoint, el, femElem1D);
                     }

                     // The beam's reference direction is the Y axis of the LCS built without
                     // eccentricity. SetPrincipleDirrection may then adjust it using the begin
                     // section and PrincipleAxisActive.
                     var lcsFemElines = LcsFemElementNoEcc(el, lineNodes[i], lineNodes[i + 1]);
                     CalcGlobalEccentricity(lcsFemElines, femElem1D, lineNodes[i], lineNodes[i + 1]);


                     femElem1D.DirectionX = lcsFemElines.AxisY.DirectionX;
                     femElem1D.DirectionY = lcsFemElines.AxisY.DirectionY;
                     femElem1D.DirectionZ = lcsFemElines.AxisY.DirectionZ;
                     AnalysisModelOperation.SetPrincipleDirrection(femElem1D, lcsFemElines, el.CrossSectionBegin , analysisModel.PrincipleAxisActive);

                     //for backward converter K2 to K3 (geometry)
                     (femElem1D as FemElement1D).SegmentId = el.Id;

                     // The ID is assigned last, and the counter advances only after the beam is
                     // stored. Length is measured between the original points p1 and p2.
                     femElem1D.ID = lastElemen1DId;
                     analysisModel.FemElements1D.Add(femElem1D);
                     femElem1D.Length =  GeomOperation.Distance(p1, p2);
                     aModelFemElements1D.Add(femElem1D);
                     lastElemen1DId++;
                  }

               }
               // Every element that passed the segment check gets an entry, possibly an empty
               // list; Add throws if two elements share an id.
               var key = el.Id;
               analysisModel.MapStructuralElem1D.Add(key, aModelFemElements1D);
               // A fresh list is needed because lineNodes may point at the list stored in
               // MapLineNodes; without it, the next AddNodesGenerated call would append into that
               // list.
               lineNodes = new List<IPoint3D>();

            }
         }

         analysisModel.MapedNodes.Clear();
      }


      /// <summary>
      /// Builds one RBE2 from a rigid link, resolving master and slave points on lines to analysis
      /// nodes and recording them in MapPointOnLine. With nodesIds given, the link is skipped
      /// unless the master id is in the set and the slave ids pass IsSubsetOf against it.
      /// </summary>
      private void AddRigidLink(IRigidLink rigidLink, AnalysisModelK2 analysisModel, IEnumerable<int> nodesIds)
      {
         if (nodesIds != null)
         {
            var isMasterIn = nodesIds.Contains((rigidLink.MasterNode as IModelItem).Id);
            var allSlavesIn = rigidLink.SlaveNodes.Select(n => (n as IModelItem).Id).IsSubsetOf(nodesIds);

            var addRbe = isMasterIn && allSlavesIn;
            if (!addRbe)
               return;
         }

         var rbe = new Rbe2();
         rbe.ID = rbeID;
         // A master on a line with no analysis node leaves GridNode at its default value.
         if (rigidLink.MasterNode is IPointOnLine)
         {
            var node = GetAnalysisNode(rigidLink.MasterNode, analysisModel);
            if (node is not null)
            {
               rbe.GridNode = node.Id;
               var geoPntId = (rigidLink.MasterNode as IModelItem).Id;
               if (!analysisModel.MapPointOnLine.ContainsKey(geoPntId))
               {
                  analysisModel.MapPointOnLine.Add(geoPntId, node);
               }
            }
         }
         else
         {
            rbe.GridNode = (rigidLink.MasterNode as IModelItem).Id;
         }
         // Slaves on a line without an analysis node are left out of GridNodes.
         foreach (var pt in rigidLink.SlaveNodes)
         {
            if (pt is IPointOnLine)
            {
               var node = GetAnalysisNode(pt, analysisModel);
               if (node is not null)
               {
                  rbe.GridNodes.Add(node.Id);
                  var geoPt0Id = (pt as IModelItem).Id;
                  if (!analysisModel.MapPointOnLine.ContainsKey(geoPt0Id))
                  {
                     analysisModel.MapPointOnLine.Add(geoPt0Id, node);
                  }

               }
            }
            else
            {
               var gridId = (pt as IModelItem).Id;
               rbe.GridNodes.Add(gridId);
            }
         }
         rbe.ComponentNumbers = rigidLink.ComponentNumbers();
         // Links left with no slaves are dropped without consuming an rbeID, so the IDs of added
         // RBEs stay consecutive.
         if (rbe.GridNodes.Any())
         {
            rbeID++;
            analysisModel.Rbes.Add(rbe);
         }
      }

      /// <summary>
      /// Returns false as soon as any node in the RBE's GridNodes carries a single-point
      /// constraint. It returns true otherwise, including when GridNodes is empty.
      /// </summary>
      private bool CheckSlaveNodes(Rbe2 rbe, IList<Rbe2> rbs, IList<ISinglePointConstraint> spcs)
      {
         foreach (var item in rbe.GridNodes)//central nodes
         {
            foreach (var sp in spcs)
            {
               if (item == sp.IdNode)
               {
                  return false ;
               }
            }
         }
         return true;
      }
   }
}
