using GALVENO;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using System.Collections.Generic;
using System.Linq;
using System;
using AnalysisModel;
using PrideZa.Diagnostics;
using SyneLin.Services.Concrete.ServiceOne;

namespace AnalysisModelCreator
{
   public partial class StructuralAnalysisDispatch
   {
      #region Protected Methods
      /// <summary>
      /// Creates <see cref="Cord2R"/> system based on GCS supp coordinates
      /// </summary>
      /// <param name="lcsSupp"> LCS</param>
      /// <returns><see cref="ICord2R"/></returns>
      protected AnalysisModel.Cord2R CreateCoordSystem(IMatrix44 lcsSupp)
      {
         // Unit Z and X points in the support LCS become the Z point and ZX point of the system in
         // global coordinates.
         IPoint3D pointZ = new Point3D(0, 0, 1);
         IPoint3D pointZX = new Point3D(1, 0, 0);

         // GCS of 3 points to create SystemCord2R
         pointZ = lcsSupp.TransformToGCS(pointZ);
         pointZX = lcsSupp.TransformToGCS(pointZX);

         // Each call takes the next lastCord2RId.
         return new AnalysisModel.Cord2R { PointOrigin = lcsSupp.Origin, PointZ = pointZ, PointZX = pointZX, ID = lastCord2RId++ };
      }
      #endregion

      #region Public Methods
      public void GetElem1DStiffEcc(int femId, out double ey, out double ez)
      {
         // Both eccentricities are 0 when no stiffness eccentricities are stored or the element ID
         // is absent. Only the begin-end values are returned.
         ey = ez = 0;
         FemElem1DEcc eccs;
         if (femElem1DStiffEcc != null && femElem1DStiffEcc.TryGetValue(femId, out eccs))
         {
            ey = eccs.EccBegY;
            ez = eccs.EccBegZ;
         }
      }

      public IDictionary<int, FemElem1DEcc> GetElem1DStiffEcc()
      {
         // This may return null if no eccentricities were stored.
         return femElem1DStiffEcc;
      }
      #endregion

      #region Private method

      /// <summary>
      /// Add materials to AnalysisModelK2 (used for TDA only)
      /// </summary>
      /// <param name="analysisModel">Analysis model</param>
      /// <param name="structuralModel">Structural model</param>
      private void AddMaterialsTda(AnalysisModel.AnalysisModelK2 analysisModel, GALVENO.DataModel.IContainerStorage structuralModel)
      {
         // add material
         IMaterial materialEntity = new MaterialGeneral() { E = 1.0, G = 0.4166666666666667, Poisson = 0.2d, Id = 0, UnitMass = 2500d };
         // Material Id 0 is a unit-stiffness general material (E=1, G=E/(2(1+0.2))) registered
         // before the structural materials.
         AddMaterialsContainer(analysisModel, new List<IMaterial> { materialEntity });

         AddMaterials(analysisModel, structuralModel);
      }

      /// <summary>
      /// Add points, which define where members analysis splits into finite elements
      /// These points are defined in admesh.materia
      /// </summary>
      /// <param name="analysisModel">Analysis model</param>
      /// <param name="contStorage">storage</param>
      private void AddMeshPointsMember1DTda(IAnalysisModel analysisModel, GALVENO.DataModel.IContainerStorage contStorage, IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses, IEnumerable<ILoadCase> loadCases)
      {
         // fill structures in
         int numFe1d = analysisModel.MeshSetupData.NumFemElem1D;
         int numFe1dVariable = analysisModel.MeshSetupData.NumFemElem1DVariable;
         IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions = new Dictionary<ISegment3D, IList<BindedPointPosition>>(); //dictionary of lists for each ISegment3D with its points position

         // Merge Tapered Elements
         IEnumerable<IElement1D> elementsTapered = stiffnesses.Keys.SelectMany(m => m.Elements1D);
         // Tapered elements use the variable element count, while all other mesh sources use the
         // constant count.
         MergeTaperedElementsToMembers1DMesh(elementsTapered, numFe1dVariable, relPositions);

         // Merge Stiffness zones
         MergeStiffnessZonesToMembers1DMesh(stiffnesses, numFe1d, relPositions);

         // Merge Load on Line
         MergeLoadOnLineToMembers1DMesh(loadCases, numFe1d, relPositions);

         IEnumerable<IPointLoadOnLine> pointLoadsOnLine = loadCases.SelectMany(lc => lc.PointLoadsOnLine);
         MergePointLoadOnLineToMembers1DMesh(pointLoadsOnLine, numFe1d, relPositions);
         MergeLoadsInPointToMembers1DMesh(loadCases, numFe1d, relPositions);

         GALVENO.DataModel.IContainer<IPointOnLine> ponsCon = contStorage.GetContainer<IPointOnLine>();
         // Points on lines and line support segments add mesh points only in the TDA mesh, not in
         // the deflection mesh.
         MergePointLoadOnLineToMembers1DMesh(ponsCon, numFe1d, relPositions);

         GALVENO.DataModel.IContainer<ILineSupportSegment> contSupportSegment = contStorage.GetContainer<ILineSupportSegment> ();
         MergePointSuppLineToMembers1DMesh (contSupportSegment, numFe1d, relPositions);

         CreatePointsFromRelativePositions(relPositions, analysisModel.MapLineNodes);

         // add lineNodes to analysis model
         AddNodesToAnalysisModel(analysisModel.MapLineNodes, analysisModel.Nodes);
      }

      #endregion
   }

   /// <summary>
   /// Extends <see cref="StructuralAnalysisDispatch"/> by Deflections analysis
   /// </summary>
   public partial class StructuralAnalysisDispatch
   {

      /// <summary>
      /// Gets the principal stiffnesses in concrete section.
      /// </summary>
      /// <param name="s">the 1D stiffness</param>
      /// <param name="EI1">the stiffness in principal axis 1</param>
      /// <param name="EI2">the stiffness in principal axis 2</param>
      /// <param name="angle">the rotation of principal axis y with respect to local bar axis y (in degree)</param>
      /// <param name="setPrinciple">if set to <c>true</c> get principal stiffnesses, otherwise return EIy and EIz</param>
      private static void GetPrincipalStiffnesses(GALVENO.Analysis.ISectStiffnesses s, out double EI1, out double EI2, out double angle,
         bool setPrinciple)
      {
         if (setPrinciple == true)
         {
            // https://en.wikipedia.org/wiki/Second_moment_of_area#Principal_axes_and_moments_of_area
            double kTorq = s.EIy - s.EIz;
            // EI1 and EI2 are the larger and smaller roots of the mixed stiffness tensor. For
            // example, EIy=10, EIz=4, EDyz=4 gives kTorq=6, root sqrt(36+64)=10, EI1=7+5=12,
            // EI2=7-5=2.
            EI1 = (s.EIy + s.EIz) / 2.0 + 0.5 * System.Math.Sqrt(kTorq * kTorq + 4.0 * s.EDyz * s.EDyz);
            EI2 = (s.EIy + s.EIz) / 2.0 - 0.5 * System.Math.Sqrt(kTorq * kTorq + 4.0 * s.EDyz * s.EDyz);
            // With no mixed term and equal stiffnesses, every axis is principal, so the angle is
            // set to 0 rather than taken from Atan2(0,0).
            if (s.EDyz.IsZero() && s.EIy.IsEqual(s.EIz))
               angle = 0;
            else
               angle = System.Math.Atan2(-2.0 * s.EDyz, kTorq) * 0.5;
         }
         else
         {
            EI1 = s.EIy;
            EI2 = s.EIz;
            angle = 0.0;
         }
      }

      /// <summary>
      /// Generate the ideal section analysis model
      /// </summary>
      /// <param name="ianalysisModel">the analysis model</param>
      /// <param name="structuralModel">the structural model</param>
      /// <param name="modelCreationParam">additional setting for creation of model</param>
      /// <param name="stiffnesses">stiffnesses defined by members</param>
      /// <param name="loadCases">all load cases</param>
      public void GenerateAnalysisModelDeflections(
          IAnalysisModel ianalysisModel,
          IStructuralModel structuralModel,
          IAnalysisModelSetup modelCreationParam,
          IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses,
          IEnumerable<ILoadCase> loadCases, IEnumerable<IPointSupportNode> supports)
      {
         ideaLogger.LogDebug("Generating analysis model (Deflections).");

         // store id of basic coordinate system LCS -> GCS
         InitializeIds();

         // The model must be an AnalysisModelK2; any other type gives null and Clear throws.
         AnalysisModel.AnalysisModelK2 analysisModel = ianalysisModel as AnalysisModel.AnalysisModelK2;
         analysisModel.Clear();

         // set 3D structure
         analysisModel.PrincipleAxisActive = Structure3D(structuralModel);

         ICollection<IMember1D> members1D = stiffnesses.Keys;

         // get all containers to fill in
         GALVENO.DataModel.IContainerStorage contStorage = structuralModel.ContainerStorage;

         SetMeshSetup(analysisModel.MeshSetupData, modelCreationParam, contStorage);

         // BarDiv is forced to 2 after SetMeshSetup, overriding whatever the setup supplied.
         analysisModel.MeshSetupData.BarDiv = 2;

         IEnumerable<IInitialImperfectionOfPoint> initImperfK2  = default;
         // Initial imperfections are read only for geometrically nonlinear analysis, and only when
         // the container exists. Otherwise null is passed on.
         if (analysisModel.NlnGeom && structuralModel.ContainerStorage.IsContainer<IInitialImperfectionOfPoint>())
         {
            initImperfK2 = structuralModel.ContainerStorage.GetContainer<IInitialImperfectionOfPoint>().GetElements().Values;
         }
         // get all Ipoint3D used in the model and add them to Analysismodel.Nodes
         AddNodes(analysisModel, GetNodes(members1D), initImperfK2);

         // Rigid links are limited to the node IDs present after the member nodes are added, so
         // this snapshot must be taken before mesh points add more nodes.
         int[] nodesID = analysisModel.Nodes.Select(n => (n as IModelItem).Id).ToArray();
            // process all rigid links and add them to AnalysisModel
         AddRigidLinks(analysisModel, contStorage.GetContainer<IRigidLink>(), nodesID);

         // add the material entity for line members
         AddMaterialsDeflections(analysisModel, contStorage);

         // add supports 
         AddNodeSupports(analysisModel, loadCases, supports, contStorage.GetContainer<IRigidLink>());

         // add each member1D as a group of mesh points
         AddMeshPointsMember1DDeflections(analysisModel, stiffnesses, loadCases);

         // add each group of mesh points as FemElement1Ds
         AddFemElements1DDeflections(analysisModel, stiffnesses, initImperfK2);
  
         // add load cases to analysis model and merge point loads
         AddLoad(analysisModel, contStorage, loadCases, System.Linq.Enumerable.Empty<IElement2D>(), members1D);

         // add flexible supports
         AddFlexibleSupports(analysisModel, supports);

         // Support and RBE coordinate systems are set only after FEM elements, supports and RBEs
         // all exist, because they look up those collections. RBEs are removed last, after they
         // have passed their LCS to slaves and supports.
         UpdateSupportsToLCS(analysisModel);
         UpdateRbeLCS(analysisModel);

         RemoveUncorrectRbe(analysisModel);

         analysisModel.Commit();
      }

      /// <summary>
      /// RBE with one master and slave should be removed if the master node isn't on bar or support
      /// </summary>
      private void RemoveUncorrectRbe(AnalysisModelK2 analysisModel)
      {
         // Removal is done in a second loop because removing from Rbes while enumerating it would
         // invalidate the foreach.
         var removedRbes = new List<Rbe2>();
         foreach (var rbe in analysisModel.Rbes)
         {
            int idMaster = rbe.GridNode;

            // An RBE is kept when its master node is the begin or end node of any FEM element or
            // carries a single point constraint. Otherwise it is dropped.
            if (IsOnBar(analysisModel, idMaster) == false && IsOnSpc(analysisModel, idMaster) == false)
            {
               removedRbes.Add(rbe);
            }
         }
         foreach (var uncorrectRbe in removedRbes)
         {
            analysisModel.Rbes.Remove(uncorrectRbe);
         }
      }

      private bool IsOnSpc(AnalysisModelK2 analysisModel, int ideMaster)
      {
         foreach (var item in analysisModel.SinglePointsConstraint)
         {
            if (item.IdNode == ideMaster)
            {
               return true;
            }
         }
         return false;
      }
      private bool IsOnBar(AnalysisModelK2 analysisModel, int ideMaster)
      {
         foreach (var fem in analysisModel.FemElements1D)
         {
            if (fem.IdBeginNode == ideMaster)
            {
               return true;
            }
            if (fem.IdEndNode == ideMaster)
            {
               return true;
            }
         }

         return false;
      }
      private void UpdateRbeLCS(AnalysisModelK2 analysisModel)
      {
         foreach (var rbe in analysisModel.Rbes)
         {
            int ideMaster = rbe.GridNode;
            if (analysisModel.MapedNodes.TryGetValue(ideMaster, out IPoint3D iPoint))
            {
               // Slaves inherit the master's coordinate system only when the master has one (McID
               // != -1), and only slaves still without one (McID == -1) are changed.
               if ((iPoint as Node).McID != -1)
               {
                  // to slaves nodes
                  foreach (var ideSlave in rbe.GridNodes)
                  {
                     if (analysisModel.MapedNodes.TryGetValue(ideSlave, out IPoint3D iSlavePos))
                     {
                        if ((iSlavePos as Node).McID == -1)
                        {
                           (iSlavePos as Node).McID = (iPoint as Node).McID;
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Append a special coord system to support node which has 
      /// no 1D element assigned
      /// </summary>
      /// <param name="analysisModel"></param>
      private void UpdateSupportsToLCS(AnalysisModelK2 analysisModel)
      {
         // create cord for supports
         void setCord2Rs(ISinglePointConstraint support1, IFemElement1D femElement1)
         {
            // Builds a local system for a support node from the bar's end nodes: origin at the
            // support, ZX point along the bar direction from begin to end node. Nothing is added
            // when either bar node is missing from Nodes or the support node is not in MapedNodes.
            var firstNode = analysisModel.Nodes.FirstOrDefault(n => (n as Node).Id == femElement1.IdBeginNode) as Node;
            if (firstNode != null)
            {
               var secondNode = analysisModel.Nodes.FirstOrDefault(n => (n as Node).Id == femElement1.IdEndNode) as Node;
               if (secondNode != null)
               {
                  if (analysisModel.MapedNodes.TryGetValue(support1.IdNode, out IPoint3D p) == true)
                  {
                     Node node0 = p as Node;
                     // Only a support node without a coordinate system (McID == -1) gets one, so
                     // an LCS set earlier is never overwritten.
                     if (node0.McID == -1)
                     {
                        // node1,2 are from bar
                        // node0 is from the support
                        Vector3D vect01 = GeomOperation.Subtract(secondNode, firstNode);
                        Vector3D vectorX = new Vector3D(femElement1.DirectionX, femElement1.DirectionY, femElement1.DirectionZ);
                        // Each new system takes the next lastCord2RId, and the node refers to it
                        // by that ID through McID.
                        var cord = new AnalysisModel.Cord2R
                        {
                           ID = lastCord2RId++,
                           PointOrigin = p,
                           PointZX = GeomOperation.Add(p, vect01),
                           PointZ = GeomOperation.Add(p, vect01 * vectorX)
                        };

                        node0.McID = cord.ID;
                        analysisModel.Cord2Rs.Add(cord);
                     }
                  }
               }
            }
         }

         var femElements1D = analysisModel.MapStructuralElem1D.Values.SelectMany(e => e);

         // A support gets the LCS of the first element touching its node. Without one, it takes
         // the element on the first slave of an RBE whose master is the support node. Otherwise it
         // keeps no LCS.
         foreach (var support in analysisModel.SinglePointsConstraint)
         {
            var femElement1D = femElements1D.FirstOrDefault(e => e.IdBeginNode == support.IdNode || e.IdEndNode == support.IdNode);
            if (femElement1D != null)
            {
               setCord2Rs(support, femElement1D);
            }
            else
            {
               var rbe = analysisModel.Rbes.FirstOrDefault(r => r.GridNode == support.IdNode);
               if (rbe != null)
               {
                  // Only the first slave is checked, so an RBE with no slave nodes would fail
                  // here.
                  int rbeSlaveNode = rbe.GridNodes[0];
                  femElement1D = femElements1D.FirstOrDefault(e => e.IdBeginNode == rbeSlaveNode || e.IdEndNode == rbeSlaveNode);
                  if (femElement1D != null)
                  {
                     setCord2Rs(support, femElement1D);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Get nodes from the structural model.
      /// </summary>
      /// <param name="members">the members</param>
      /// <returns>IEnumerable</returns>
      internal IEnumerable<IPoint3D> GetNodes(IEnumerable<IMember1D> members)
      {
         IEnumerable<ISegment3D> segments = members.SelectMany(m => m.Elements1D.Select(e => e.LineSegment));
         IEnumerable<IPoint3D> pointsA = segments.Select(s => s.StartPoint);
         IEnumerable<IPoint3D> pointsB = segments.Select(s => s.EndPoint);

         // Union drops points repeated at shared segment ends, and the result is ordered by model
         // item Id. Each point must be an IModelItem, or the cast gives null and the Id access
         // throws.
         return pointsA.Union(pointsB).OrderBy(c => (c as IModelItem).Id);
      }

      /// <summary>
      /// Add materials to AnalysisModelK2 (used for deflections)
      /// </summary>
      /// <param name="analysisModel">Analysis model</param>
      /// <param name="structuralModel">Structural model</param>
      internal void AddMaterialsDeflections(AnalysisModelK2 analysisModel, GALVENO.DataModel.IContainerStorage structuralModel)
      {
         // add material
         IMaterial materialEntity = new MaterialGeneral() { E = 1.0, G = 0.4166666666666667, Poisson = 0.2d, Id = 0, UnitMass = 2500d };
         // Material Id 0 is a unit-stiffness general material (E=1, G=E/(2(1+0.2))) registered
         // before the structural materials.
         AddMaterialsContainer(analysisModel, new List<IMaterial> { materialEntity });

         // Fill in materials
         GALVENO.DataModel.IContainer<IMaterial> mats = structuralModel.GetContainer<IMaterial>();
         AddMaterialsContainer(analysisModel, mats);
      }

      /// <summary>
      /// Add points, which define where members analysis splits into finite elements
      /// These points are defined in admesh.materia
      /// </summary>
      /// <param name="analysisModel">Analysis model</param>
      private void AddMeshPointsMember1DDeflections(IAnalysisModel analysisModel, IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses, IEnumerable<ILoadCase> loadCases)
      {
         // fill structures in
         int numFe1d = analysisModel.MeshSetupData.NumFemElem1D;
         int numFe1dVariable = analysisModel.MeshSetupData.NumFemElem1DVariable;
         IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions = new Dictionary<ISegment3D, IList<BindedPointPosition>>(); //dictionary of lists for each ISegment3D with its points position

         // Merge Tapered Elements
         IEnumerable<IElement1D> elementsTapered = stiffnesses.Keys.SelectMany(m => m.Elements1D);
         // Tapered elements use the variable element count, while all other mesh sources use the
         // constant count.
         MergeTaperedElementsToMembers1DMesh(elementsTapered, numFe1dVariable, relPositions);

         // Merge Stiffness zones
         MergeStiffnessZonesToMembers1DMesh(stiffnesses, numFe1d, relPositions);

         // Merge Load on Line
         MergeLoadOnLineToMembers1DMesh(loadCases, numFe1d, relPositions);

         IEnumerable<IPointLoadOnLine> pointLoadsOnLine = loadCases.SelectMany(lc => lc.PointLoadsOnLine);
         MergePointLoadOnLineToMembers1DMesh(pointLoadsOnLine, numFe1d, relPositions);
         MergeLoadsInPointToMembers1DMesh(loadCases, numFe1d, relPositions);

         // All relative positions are collected per segment first, then turned into line nodes
         // once.
         CreatePointsFromRelativePositions(relPositions, analysisModel.MapLineNodes);

         // add lineNodes to analysis model
         AddNodesToAnalysisModel(analysisModel.MapLineNodes, analysisModel.Nodes);
      }

      /// <summary>
      /// Add the ends of constant stiffness zones as mesh points of members
      /// </summary>
      /// <param name="stiffnesses">stiffness zones defined by members</param>
      /// <param name="numFemElement1D">number of finite elements</param>
      /// <param name="relPositions">relative positions of points for each segment</param>
      private void MergeStiffnessZonesToMembers1DMesh(IDictionary<IMember1D, IConstantStiffnessZones> stiffnesses, int numFemElement1D, IDictionary<ISegment3D, IList<BindedPointPosition>> relPositions)
      {
         // The segment position and index carry over between zones and members by ref, so
         // GetSegmentAtPosition continues from the last found segment.
         double relPositionOnSegment = 0;
         int segmentIndex = 0;
         foreach (KeyValuePair<IMember1D, IConstantStiffnessZones> memberZones in stiffnesses)
         {
            IEnumerable<IConstantStiffnessZone> zones = memberZones.Value;
            if (zones.Any())
            {
               // Zone ends are made relative to the largest zone end. For example, zones ending at
               // 2 and 5 give relative positions 0.4 and 1.0 on the member geometry.
               double memberEnd = zones.OrderBy(s => s.End).Last().End;
               foreach (IConstantStiffnessZone zone in zones)
               {
                  double relEnd = zone.End / memberEnd;
                  ISegment3D segment = GeomOperation.GetSegmentAtPosition(memberZones.Key.Geometry, relEnd, ref relPositionOnSegment, ref segmentIndex);
                  // A position that maps to no segment adds no mesh point.
                  if (segment != null)
                  {
                     AddRelPosition(numFemElement1D, segment, relPositionOnSegment, null, relPositions);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Find eccentricities of Line entities (hence FemElement1Ds).
      /// Eccentricities are set from the ideal section (in element1D.ElementSection).
      /// </summary>
      private void StoreFemElem1DEccentricities(AnalysisModel.AnalysisModelK2 analysisModel)
      {
         IList<AnalysisModel.IFemElement1D> elems = analysisModel.FemElements1D;
         int elemsCount = elems.Count;
         femElem1DIdealEcc = new Dictionary<int, FemElem1DEcc>(elemsCount);
         // Entries are keyed by element ID. If an ID occurs twice, the entry from the lower index
         // wins because the loop runs backwards.
         for (int i = elemsCount - 1; i >= 0; i--)
         {
            AnalysisModel.IFemElement1D elem = elems[i];
            FemElem1DEcc ecc = new FemElem1DEcc
            {
               EccBegX = elem.EccentricityBeginX,
               EccBegY = elem.EccentricityBeginY,
               EccBegZ = elem.EccentricityBeginZ,
               EccEndX = elem.EccentricityEndX,
               EccEndY = elem.EccentricityEndY,
               EccEndZ = elem.EccentricityEndZ
            };
            femElem1DIdealEcc[elem.ID] = ecc;
         }
      }
   }
}
