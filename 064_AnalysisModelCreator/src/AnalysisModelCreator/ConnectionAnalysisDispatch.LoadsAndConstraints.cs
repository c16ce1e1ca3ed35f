using System;
using System.Collections.Generic;
using System.Linq;
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using PrideZa.Diagnostics;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator
{
  public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
  {
		/// <summary>
		/// Adds the shear friction in the framework of the FE analysis of the connection.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="connectionModel">The connection model.</param>
    private void AddShearFrictionn(IAnalysisModel analysisModel, IConnectionModel connectionModel)
    {
      // Change shear method to Shear Friction, if avaialble
      IList<IAnchorGrid> connectionAnchorings = AnalysisModelCreatorOperations.GetBasePlateAnchorings(connectionModel);

      foreach (IAnchorGrid anchorGrid in connectionAnchorings)
      {
        //Shear force transfer: Friction
        if (anchorGrid.ShearForceTransfer == ShearForceTransferMethods.Auto || anchorGrid.ShearForceTransfer == ShearForceTransferMethods.Friction)
        {
          IPlate plate = anchorGrid.BasePlate;
          IList<int> shearSprings = new List<int>();
          IList<IFemElement2D> basePlateShells = null;

          // Runs once per plate. A plate already in MapShearSprings, or one with no shell
          // elements, gets no springs. This keeps a plate shared by several anchor grids from
          // getting a second set.
          if (plate != null && !analysisModel.MapShearSprings.ContainsKey(plate.UniqueId) && analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out basePlateShells))
          {
            //get IDs of nodes from the plate elemets
            foreach (IFemElement2D el in basePlateShells)
            {
              // Nodes are collected once each; nodes shared by adjacent elements would otherwise
              // get more than one RBE3 weight.
              if (!shearSprings.Contains(el.IdNode0))
                shearSprings.Add(el.IdNode0);
              if (!shearSprings.Contains(el.IdNode1))
                shearSprings.Add(el.IdNode1);
              if (!shearSprings.Contains(el.IdNode2))
                shearSprings.Add(el.IdNode2);
              // The fourth node exists only for quad elements; triangles use three.
              if (el.IsQuad4 && !shearSprings.Contains(el.IdNode3))
                shearSprings.Add(el.IdNode3);
            }

            // get nodes from model
            IList<Node> basePlateNodes = new List<Node>(shearSprings.Count);
            foreach (int id in shearSprings)
            {
              IPoint3D node = null;
              if (analysisModel.MapedNodes.TryGetValue(id, out node))
              {
                // Node IDs with no entry in MapedNodes are dropped. An entry that is not a Node
                // gives a null from the cast.
                basePlateNodes.Add(node as Node);
              }
            }

            //add spring with Rx character in global node
            IList<IPoint3D> gradNodes = new List<IPoint3D>();
            // The spring node sits at the base plate origin, and its coordinate system follows the
            // plate LCS, so springs act in plate axes.
            IPoint3D shearPoint = new Point3D(plate.LCS.Origin);
            int gradNodeID = AddNodeGenerated(shearPoint, analysisModel.Nodes, gradNodes, null);
            ((gradNodes[0] as Node)).McID = BasePlateCoord(plate.LCS, gradNodes[0], analysisModel);

            //calculation of shear stiffness
            double k = 1e10;

            if (anchorGrid.ShearForceTransfer == ShearForceTransferMethods.Friction)
            {
              k = 1000;
            }

            int springShearX = AddSpring(analysisModel, gradNodeID, k, 1);
            int springShearY = AddSpring(analysisModel, gradNodeID, k, 2);
            // DOF 6 is rotation about the local Z axis, so the springs are X, Y and Rz in the
            // plane of the plate.
            int springShearZ = AddSpring(analysisModel, gradNodeID, k, 6);

            // The single spring node is tied to every base plate node, which spreads spring forces
            // over the plate.
            CreatedRbes(gradNodeID, basePlateNodes, analysisModel);

            IList<int> shearSpringsIds = new List<int>{ springShearX, springShearY, springShearZ }; // X,Y,Rz spring
            // The list order X, Y, Rz must match the order the spring IDs were created.
            analysisModel.MapShearSprings.Add(plate.UniqueId, shearSpringsIds);
          }
        }
      }
    }

    private int BasePlateCoord(IMatrix44 matrix44, IPoint3D geoPoint, IAnalysisModel analysisModel)
    {
      IPoint3D newX = new Point3D(1, 0, 0);
      IPoint3D newZ = new Point3D(0, 0, 1);
      newZ = matrix44.TransformToGCS(newZ);
      newX = matrix44.TransformToGCS(newX);
      Cord2R cord = new Cord2R();
      cord.PointOrigin = geoPoint;
      cord.PointZ = newZ;
      cord.PointZX = newX;
      cord.ID = lastCord2RId++;
      analysisModel.Cord2Rs.Add(cord);
      return cord.ID;
    }

    private void AddRigidBeamElements(int createdSpcNodeId, int createdShiNodeId, Matrix44 lcs, IAnalysisModel analysisModel)
    {
      // Rigid link from the support node to the shear node along the LCS Y axis, with unit length
      // and large section values.
      IFemElement1D rigidBeam = new FemElement1D(FemElement1DType.LineNonLinearRigid);
      rigidBeam.IdBeginNode = createdSpcNodeId;
      rigidBeam.IdEndNode = createdShiNodeId;
      rigidBeam.Length = 1;
      rigidBeam.DirectionX = lcs.AxisY.DirectionX;
      rigidBeam.DirectionY = lcs.AxisY.DirectionY;
      rigidBeam.DirectionZ = lcs.AxisY.DirectionZ;

      PhysicalType1D pType1DGeneral = new PhysicalType1D();
      rigidBeam.ID = lastElemen1DId++;
      pType1DGeneral.AreaCrosssection = 1000;
      pType1DGeneral.Ixx = 1000;
      pType1DGeneral.Iyy = 1000;
      pType1DGeneral.Izz = 1000;

      // The first isotropic material is used, so the model must already hold at least one.
      MaterialIso material = (analysisModel as AnalysisModelK2).MaterialsIso.FirstOrDefault();
      pType1DGeneral.IdMaterial = material.ID;
      rigidBeam.IdPhysicalType1D = AddPhysicalTypes1D(pType1DGeneral, analysisModel);

      analysisModel.FemElements1D.Add(rigidBeam);
    }

    private void CreatedRbes(int createdNodeId, IList<Node> basePlateNodes, IAnalysisModel analysisModel)
    {
      if (basePlateNodes.Any())
      {
				Rbe3 bolt3 = new Rbe3();
				bolt3.ID = lastElemen1DId++;
				bolt3.GridNode = createdNodeId;
				// All six components are tied, so the grid node carries plate translations and
				// rotations alike.
				bolt3.ComponentNumbers = "123456";
				bolt3.ShearContact = true;

				(analysisModel as AnalysisModelK2).Rbes3.Add(bolt3);

        // At most 3000 plate nodes get a weight; any nodes past the first 3000 in the list are
        // left out of the RBE3.
        int count = Math.Min(basePlateNodes.Count, 3000);
        for (int i = 0; i < count; i++)
          bolt3.AddWeight(basePlateNodes[i].Id, 1.0);
      }
    }

		/// <summary>
		/// Determines whether there is any gap between the baseplate and the concrete block.
		/// </summary>
		/// <param name="anchorGrid">The anchor grid.</param>
		/// <returns></returns>
		private bool GapAvailable(IAnchorGrid anchorGrid)
    {
      if (anchorGrid.BasePlateContact != null && anchorGrid.BasePlateContact.Type == BasePlateContactType.Gap)
      {
        return true;
      }

      return false;
    }

		/// <summary>
		/// Retrieves the shell elemnt corespoding to the base plate.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="uidPlate">The uid plate.</param>
		/// <param name="basePlateShell">The base plate shell.</param>
		/// <returns></returns>
		private bool GetPlateShell(IAnalysisModel analysisModel, int uidPlate, out IPshell basePlateShell)
    {
      basePlateShell = (analysisModel as AnalysisModelK2).Pshells.FirstOrDefault(s => s.ID == uidPlate);
      return basePlateShell != null;
    }

		/// <summary>
		///  Depicts the transformation from the local to the the global coordinate system. Adds the load corresponding to the material capacity.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="connectionCaseModel">The connection case model.</param>
		private void AddLoadCapacity(IAnalysisModel analysisModel, IConnectionCalcCase connectionCaseModel)
    {
      IConnectionModel model = connectionCaseModel.Model;
      IDictionary<int, IMatrix44> mapLCS = GetMapLCS(model);

      SolverLoadCase loadCase = new SolverLoadCase();
      loadCase.ID = 1;
      analysisModel.LoadCases.Add(loadCase);
      IConnectedBeam analysedBeam = AnalysisModelCreatorOperations.GetAnalysedBeam(model);

      foreach (InternalForceOnSegmentData ifosd in connectionCaseModel.ForcesOnSegments)
      {
        IConnectedBeam beam;
        // Only the analysed beam is loaded. Segments with no beam in the model are not skipped,
        // but then beam is null when passed on below.
        if (model.Beams.TryGetValue(ifosd.BeamSegmentId, out beam) && analysedBeam != beam)
        {
          continue;
        }

        // Retrieving the input of forces from ForcesOnSegments
        InternalForceOnSegmentData ifosd_help = new InternalForceOnSegmentData
        {
          Position = ifosd.Position,
          N = ifosd.N,
          Qy = ifosd.Qy,
          Qz = ifosd.Qz,
          Mx = ifosd.Mx,
          My = ifosd.My,
          Mz = ifosd.Mz
        };

        IDictionary<int, Node> dicRP = null;
        if ((analysisModel as AnalysisModelK2).MapReferencePoints.TryGetValue(ifosd.BeamSegmentId, out dicRP))
        {
          Node refNode = null;

          // When no reference point matches the position, the only reference point is used if
          // there is exactly one; otherwise the segment gets no load.
          if (!dicRP.TryGetValue(ifosd_help.Position, out refNode))
          {
            if (dicRP.Count == 1)
            {
              refNode = dicRP.FirstOrDefault().Value;
            }
          }

          if (refNode != null)
          {
            IMatrix44 matrix = null;

            if (mapLCS.TryGetValue(ifosd.BeamSegmentId, out matrix))
            {
              // transformation for correct positioning of added forces
              InternalForceOnSegmentData ifDataHelp = AnalysisModelCreatorOperations.AdaptLoadImpulsToOrigin(beam, ifosd_help);

              double Qy = ifDataHelp.Qy;
              double Qz = ifDataHelp.Qz;

              double Mx = ifDataHelp.Mx;
              double My = ifDataHelp.My;
              double Mz = ifDataHelp.Mz;

              // rewrite of the acting forces to the new variable
              double N = ifDataHelp.N;

              IConnectedBeam connectedBeam;
              if (model.Beams.TryGetValue(ifosd.BeamSegmentId, out connectedBeam))
              {
                // Calculate the material capacity of the hollow-section
                double isPlHS = 0.5 * AnalysisModelCreatorOperations.Mpl(connectedBeam, (int)IntersectionType.IYY);
                double isMiHS = 0.5 * AnalysisModelCreatorOperations.Mpl(connectedBeam, (int)IntersectionType.IZZ);
                //Use uniform tension force so no effect of section shape on resistance
                double Niult = AnalysisModelCreatorOperations.Npl(connectedBeam);

                // the utilization of the beam cross-section
                double inter = AnalysisModelCreatorOperations.LoadInteaction(N, My, Mz, Niult, isPlHS, isMiHS);

                // rewrite of acting forces with loading interaction coefficient
                Mx *= inter; My *= inter; N *= inter;
                Qy *= inter; Qz *= inter; Mz *= inter;
              }
              // Components within 1e-10 of zero count as zero, so a node gets no force entry when
              // all three are below that.
              if (!Extension.IsEqual(N, 0.0, 1e-10) ||
                   !Extension.IsEqual(Qy, 0.0, 1e-10) ||
                   !Extension.IsEqual(Qz, 0.0, 1e-10))
              {
                Vector3D vectorForce = new Vector3D(N, Qy, Qz);
                Vector3D vectorGCSForce = (matrix as Matrix44).TransformToGCS(vectorForce);

                ForceInNode force = new ForceInNode();
                force.ForceX = vectorGCSForce.DirectionX;
                force.ForceY = vectorGCSForce.DirectionY;
                force.ForceZ = vectorGCSForce.DirectionZ;
                force.ID = loadCase.ID;
                force.IdNode = refNode.Id;
                loadCase.ForcesInNode.Add(force);
              }
              if (!Extension.IsEqual(Mx, 0.0, 1e-10) ||
                   !Extension.IsEqual(My, 0.0, 1e-10) ||
                    !Extension.IsEqual(Mz, 0.0, 1e-10))
              {
                Vector3D vectorMoment = new Vector3D(Mx, My, Mz);
                Vector3D vectorGCSMoment = (matrix as Matrix44).TransformToGCS(vectorMoment);

                MomentInNode moment = new MomentInNode();
                moment.MomentX = vectorGCSMoment.DirectionX;
                moment.MomentY = vectorGCSMoment.DirectionY;
                moment.MomentZ = vectorGCSMoment.DirectionZ;
                moment.ID = loadCase.ID;
                moment.IdNode = refNode.Id;
                loadCase.MomentsInNode.Add(moment);
              }
            }
          }
        }
      }
    }

		/// <summary>
		/// Depicts the transformation from the local to the the global coordinate system. Adds the load to the model.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="connectionCaseModel">The connection case model.</param>
		/// <param name="factor">The factor.</param>
		private void AddLoad(IAnalysisModel analysisModel, IConnectionCalcCase connectionCaseModel, double factor)
    {
      IConnectionModel model = connectionCaseModel.Model;
      IDictionary<int, IMatrix44> mapLCS = GetMapLCS(model);

      SolverLoadCase loadCase = new SolverLoadCase();
      loadCase.ID = 1;
      analysisModel.LoadCases.Add(loadCase);
      foreach (InternalForceOnSegmentData ifosd in connectionCaseModel.ForcesOnSegments)
      {
        // Retrieving the input of forces from ForcesOnSegments
        if (ifosd == null)
        {
          continue;
        }

        // This keeps a reference to the input object, not a copy; any later change through
        // ifosd_help affects the input object itself.
        InternalForceOnSegmentData ifosd_help = ifosd;

        // If calccase is percentage, then calculate percentage of ultimate load
        if (connectionCaseModel.CalcCaseType == CalcCaseLoadType.Percentage)
        {
          IConnectedBeam modelBeam = null;
          if (model.Beams.TryGetValue(ifosd.BeamSegmentId, out modelBeam))
          {
            ifosd_help = AnalysisModelCreatorOperations.CalculatePercentage(ifosd, modelBeam, codeBridge);
          }
        }

        IDictionary<int, Node> dicRP = null;
        if ((analysisModel as AnalysisModelK2).MapReferencePoints.TryGetValue(ifosd_help.BeamSegmentId, out dicRP))
        {
          Node refNode = null;
          if (!dicRP.TryGetValue(ifosd_help.Position, out refNode))
          {
            if (dicRP.Count == 1)
            {
              refNode = dicRP.FirstOrDefault().Value;
            }
          }

          if (refNode != null)
          {
            IMatrix44 matrix = null;
            IConnectedBeam beam = null;

            // Loads are applied only when the segment has both an LCS and a beam in the model.
            if (mapLCS.TryGetValue(ifosd_help.BeamSegmentId, out matrix) && model.Beams.TryGetValue(ifosd_help.BeamSegmentId, out beam))
            {
              if (!Extension.IsEqual(ifosd_help.N, 0.0, 1e-10) ||
                  !Extension.IsEqual(ifosd_help.Qy, 0.0, 1e-10) ||
                  !Extension.IsEqual(ifosd_help.Qz, 0.0, 1e-10))
              {
                Vector3D vectorForce = new Vector3D(ifosd_help.N, ifosd_help.Qy, ifosd_help.Qz);
                Vector3D vectorGCSForce = (matrix as Matrix44).TransformToGCS(vectorForce);

                ForceInNode force = new ForceInNode();
                force.ForceX = vectorGCSForce.DirectionX;
                force.ForceY = vectorGCSForce.DirectionY;
                force.ForceZ = vectorGCSForce.DirectionZ;
                // The factor is applied after the transformation to GCS; since the transformation
                // is linear, the result is the same as scaling first.
                force.ForceX *= factor;
                force.ForceY *= factor;
                force.ForceZ *= factor;
                force.ID = loadCase.ID;
                force.IdNode = refNode.Id;
                loadCase.ForcesInNode.Add(force);
              }

              // Moments are shifted to the beam origin, which adds the lever arm of the forces.
              // Forces are applied unchanged.
              InternalForceOnSegmentData ifDataHelp = AnalysisModelCreatorOperations.AdaptLoadImpulsToOrigin(beam, ifosd_help);
              double Mx = ifDataHelp.Mx;
              double My = ifDataHelp.My;
              double Mz = ifDataHelp.Mz;

              if (!Extension.IsEqual(Mx, 0.0, 1e-10) ||
                   !Extension.IsEqual(My, 0.0, 1e-10) ||
                    !Extension.IsEqual(Mz, 0.0, 1e-10))
              {
                Vector3D veectorMoment = new Vector3D(Mx, My, Mz);
                Vector3D vectorGCSMoment = (matrix as Matrix44).TransformToGCS(veectorMoment);

                MomentInNode moment = new MomentInNode();
                moment.MomentX = vectorGCSMoment.DirectionX;
                moment.MomentY = vectorGCSMoment.DirectionY;
                moment.MomentZ = vectorGCSMoment.DirectionZ;
                moment.MomentX *= factor;
                moment.MomentY *= factor;
                moment.MomentZ *= factor;
                moment.ID = loadCase.ID;
                moment.IdNode = refNode.Id;
                loadCase.MomentsInNode.Add(moment);
              }
            }
          }
        }
      }
    }

		/// <summary>
		/// Get a map of local coordinates of the beam segments.
		/// </summary>
		/// <param name="connectionModel">The connection model.</param>
		/// <returns></returns>
		private IDictionary<int, IMatrix44> GetMapLCS(IConnectionModel connectionModel)
    {
      IDictionary<int, IMatrix44> mapLCS = new Dictionary<int, IMatrix44>();
      foreach (KeyValuePair<int, IConnectedBeam> keyvalueConnectedBeamModel in connectionModel.Beams)
      {
        // Keys are beam IDs taken from the values. A repeated beam ID throws from Dictionary.Add.
        mapLCS.Add(keyvalueConnectedBeamModel.Value.Id, keyvalueConnectedBeamModel.Value.LCS);
      }

      return mapLCS;
    }

		/// <summary>
		/// Sets the ids of the analysis nodes.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		public void SetNodesId(IAnalysisModel analysisModel)
    {
      maxNodeId = GetMaxNodeId(analysisModel.Nodes);

      // increase by one because the last one exists in model
      maxNodeId++;
    }

		/// <summary>
		/// Initializes the data.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		private void InitializeData(IAnalysisModel analysisModel)
    {
        maxNodeId = GetMaxNodeId(analysisModel.Nodes);

        // increase by one because the last one exists in model
        maxNodeId++;
        // Property IDs continue after the last one in the model, for the same reason.
        lastPropertyId = GetLastProperty(analysisModel);
        lastPropertyId++;
    }

		/// <summary>
		/// Sets the constrain points.
		/// </summary>
		/// <param name="beam">The beam.</param>
		/// <param name="masterNode">The master node.</param>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="isMaxCapacity">if set to <c>true</c> [is maximum capacity].</param>
		/// <param name="areBothBeamEndsSupported">if set to <c>true</c> [are both beam ends supported].</param>
		/// <param name="isEndOfBeam">if set to <c>true</c> [is end of beam].</param>
		private void SetConstrainPoints(IConnectedBeam beam, Node masterNode, IAnalysisModel analysisModel, bool isMaxCapacity, bool areBothBeamEndsSupported, bool isEndOfBeam)
    {
      AddSupportsGeneral addSupport = new AddSupportsGeneral()
      {
        IsAnalysisModel = true,
        MasterNode = masterNode,
        IsMaxCapacity = isMaxCapacity,
        AreBothBeamEndsSupported = areBothBeamEndsSupported,
        IsEndOfBeam = isEndOfBeam,
        SupportedPointsFullFix = supportedPointsFullFix,
        SupportedPointsFixRxRyRz = supportedPointsFixRxRyRz,
        SupportedPointsFreeX = supportedPointsFreeX,
        SupportedPointsFixZRxRy = supportedPointsFixZRxRy,
        SupportedPointsFixYRxRz = supportedPointsFixYRxRz,
        RefPointBeams = refPointBeams
      };

      addSupport.SetSupports(beam);

      // A changed master node needs its own coordinate system aligned with the beam LCS.
      if (addSupport.IsMasterNodeChanged)
        masterNode.McID = AddNodeCoordSystem(analysisModel, beam.LCS);
    }

		/// <summary>
		/// Adds the RBE2.
		/// </summary>
		/// <param name="gridNode">The grid node.</param>
		/// <param name="gridNodes">The grid nodes.</param>
		/// <param name="componentNumbers">The component numbers.</param>
		/// <param name="analysisModel">The analysis model.</param>
		private void AddRbe2(int gridNode, int gridNodes, string componentNumbers, IAnalysisModel analysisModel)
    {
      Rbe2 rbe = new Rbe2();
      rbe.ID = lastElemen1DId++;
      rbe.GridNode = gridNode;
      rbe.ComponentNumbers = componentNumbers;
      rbe.GridNodes.Add(gridNodes);
      (analysisModel as AnalysisModelK2).Rbes.Add(rbe);
    }

		/// <summary>
		///  Adds the bush property to the analysis model.
		/// </summary>
		/// <param name="beam">The beam.</param>
		/// <param name="analysisModel">The analysis model.</param>
		/// <returns></returns>
		private IPBush AddBushProperty(IConnectedBeam beam, IAnalysisModel analysisModel)
    {
      ICssCharacteristics crossGeomentEffective = beam.CrossSection.CssCharact;
      //get material
      double eMod = beam.CrossSection.Components.Items.FirstOrDefault().Material.G;
      double aSec = crossGeomentEffective.It;
      double I = crossGeomentEffective.A;

      // The link length is 1% of the larger side of the section bounds. For a 0.3 by 0.2 section,
      // l = 0.003.
      double l = 0.01 * Math.Max(beam.CrossSection.Bounds.Height, beam.CrossSection.Bounds.Width); //typical increase of surface in cross-section
      IPBush property = new PBush();
      property.ID = lastPropertyId++;
      property[(int)TypeBushComp.Kx1a] = eMod * I / l;
      property[(int)TypeBushComp.Kx2a] = eMod * I / l;
      property[(int)TypeBushComp.Ktx] = eMod * aSec / l;
      (analysisModel as AnalysisModelK2).PBushs.Add(property);
      return property;
    }

		/// <summary>
		/// Sets the node representing the origin of the beam.
		/// </summary>
		/// <param name="beam">The beam.</param>
		/// <param name="connectionModel">The connection model.</param>
		/// <returns></returns>
		private IPoint3D SetOriginPossition(IConnectedBeam beam, IConnectionModel connectionModel)
    {
      // The origin is moved only when tension is cancelled; otherwise it is always the beam
      // connection point.
      if (tensionCancelled)
      {

				//Getting the base plates of the connection. Returns the Dictionary of base plates and concrete block that it connects to.
				var basePlates = AnalysisModelCreatorOperations.GetBasePlates(connectionModel);
				
				//if any base plates are found
				if (basePlates.Any())
        {
				  //Go through the plates of the beam
				  foreach (var plate in beam.Plates.Values)
				  {
				    //Go through the welds that the beam is connected to the plate by
            foreach (KeyValuePair<int, IWeld> keyValuePair in connectionModel.Welds)
            {
              IPlate fPlate = keyValuePair.Value.ConnectedParts[0] as IPlate;
              IPlate sPlate = keyValuePair.Value.ConnectedParts[1] as IPlate;

              // Only welds where the second part is this beam's plate and the first part is a base
              // plate are used. The first such weld decides the result.
              if (sPlate != null && sPlate.Equals(plate) && fPlate != null && basePlates.ContainsKey(fPlate))
              {
                System.Windows.Media.Media3D.Point3D newPoint3DLCS = Plane3DExtensions.GetIntersection(new Plane3D(fPlate.LCS.Origin.ToMediaPoint(), fPlate.LCS.AxisZ.ToMediaVector()),
                  beam.LCS.Origin.ToMediaPoint(), beam.LCS.AxisX.ToMediaVector());

                // the intersection between the plane of the baseplate and the axis of the beam could not be determined
                if (newPoint3DLCS.IsNaN())
                {
                  return new Point3D(beam.ConnectionPoint);
                }
                else
                {
                  // this returns a point which is projected into LCS of the base plate (dosen't put it on the baseplate surface)
                  System.Windows.Media.Media3D.Point3D lcs = fPlate.LCS.TransformToLCS(newPoint3DLCS);
                  // The point is put 1 mm below the base plate plane along its local Z, measured
                  // in plate LCS units.
                  lcs.Z = -0.001;
                  System.Windows.Media.Media3D.Point3D gcs = fPlate.LCS.TransformToGCS(lcs);
                  return new Point3D(gcs.X, gcs.Y, gcs.Z);
                }
              }
            }
          }
        }
      }
      return new Point3D(beam.ConnectionPoint);
    }

		/// <summary>
		/// Creates the analysis node CS.
		/// </summary>
		/// <param name="analysisModel">The analysis model.</param>
		/// <param name="matrix44">The 4x4 matrix in  local coordinate system.</param>
		/// <returns></returns>
		public int AddNodeCoordSystem(IAnalysisModel analysisModel, IMatrix44 matrix44)
    {
      IPoint3D newZ = new Point3D(0, 0, 1);
      IPoint3D newX = new Point3D(1, 0, 0);
      newZ = matrix44.TransformToGCS(newZ);
      newX = matrix44.TransformToGCS(newX);

      Cord2R cord = new Cord2R();
      cord.PointOrigin = matrix44.Origin;
      cord.PointZ = newZ;
      cord.PointZX = newX;
      cord.ID = lastCord2RId++;
      analysisModel.Cord2Rs.Add(cord);
      return cord.ID;
    }

		/// <summary>
		/// Returns the list of element ends.
		/// </summary>
		/// <param name="edges">The edges.</param>
		/// <returns></returns>
		private IList<int> GetNumEnds(IList<SupportedEdge> edges)
    {
      IList<int> edgesNumber = new List<int>();

      if (edges != null)
      {
        foreach (SupportedEdge edge in edges)
        {
          // Position is converted to an integer end number, and each end is listed once.
          int endNumber = Convert.ToInt32(edge.Position);
          if (!edgesNumber.Contains(endNumber))
          {
            edgesNumber.Add(endNumber);
          }
        }
      }

      return edgesNumber;
    }

		/// <summary>
		/// Adds nodes to the analysis model.
		/// </summary>
		/// <param name="node">The node.</param>
		/// <param name="analysisModel">The analysis model.</param>
		/// <returns></returns>
		public Node AddAnalysisNode(IPoint3D node, IAnalysisModel analysisModel)
    {
      (node as IModelItem).Id = maxNodeId++;
      Node analysisNode = CreateAnalysisNode(node, null);
      analysisModel.Nodes.Add(analysisNode);
      return analysisNode;
    }

		/// <summary>
		/// Creates the RBEs connection point to nearest mesh elements
		/// </summary>
		/// <param name="nodes">The nodes.</param>
		/// <param name="plate">The plate.</param>
		/// <param name="addLink">if set to <c>true</c> [add link].</param>
		/// <param name="shearTranferType">Type of the shear tranfer.</param>
		/// <param name="analysisModel">The analysis model.</param>
		private void CoonectPointToMeshRBE3(IDictionary<Node, double> nodes, IPlate plate, bool addLink, BoltShearType shearTranferType, IAnalysisModel analysisModel)
    {
      double boltThickness = plate.Thickness * meshSetup.PlateThicknessBoltCoeff;
      double totalWeight = 1.0; // The weight is normalized for plates
      IList<IFemElement2D> femElements = null;
      if (analysisModel.MapStructuralElem2D.TryGetValue(plate.UniqueId, out femElements))
      {
        IList<IPoint3D> regionNodes = GetRegionNodes(analysisModel, femElements);

        WelmeVan.AnalysisFreeLoad analysisFreeLoad = new WelmeVan.AnalysisFreeLoad(CreateTransformedNodesForRegion(regionNodes, plate.Geometry), femElements, (int)MeshForceType.TensionCompression);
        // Weights are built only when the free-load analysis of the region reports no error;
        // otherwise no RBE3 is added for any node of this plate.
        if (analysisFreeLoad.GetErrNum() == 0)
        {
          Matrix44 matrix = GeomOperation.MatrixRegion(plate.Geometry);
          foreach (KeyValuePair<Node, double> basePlateNodeKeyValuePair in nodes)
          {
            Node node = basePlateNodeKeyValuePair.Key;
            // A node already driven by an RBE3 is skipped so it never gets a second RBE3. The mesh
            // load is still reset so no state carries over to the next node.
            if (drivedPointsRbe3.Contains(node.Id))
            {
              analysisFreeLoad.ResetAll((int)MeshForceType.TensionCompression);
              continue;
            }

            // The created triangle IDs start from 1 again for every node, since the triangles are
            // only used to spread the point load.
            int maxElemID = 1; // last added triangle ID
            double layerWeight = basePlateNodeKeyValuePair.Value;

            IPoint3D tNode = matrix.TransformToLCS(node);
            IDictionary<int, Node> createdNodes = new Dictionary<int, Node>();

            IList<IFemElement2D> triangles = new List<IFemElement2D>();
            CreateTriangels(tNode, triangles, createdNodes, layerWeight, 12, ref maxElemID);

            // A second ring is placed one bolt thickness further out only when that thickness is
            // not about zero, so zero-thickness plates get a single ring.
            if (boltThickness > 0.0001)
            {
              CreateTriangels(tNode, triangles, createdNodes, layerWeight + boltThickness, 12, ref maxElemID);
            }

            // Each created node gets an equal share of the unit load. With one layer of 12 nodes
            // each gets 1/12, and with two layers each gets 1/24 if the layers share no node.
            double weight = totalWeight / createdNodes.Count;

            foreach (KeyValuePair<int, Node> keyValue in createdNodes)
            {
              analysisFreeLoad.AddPointLoad(keyValue.Value, weight, (int)MeshForceType.TensionCompression);
            }

            IList<ForceInNode> stiffWeights = analysisFreeLoad.GetAnalysedLoad((int)MeshForceType.TensionCompression, 0.00001);
            if (stiffWeights.Count > 0)
            {
              // We want to allow 5 percent of initial forces to be removed 
              FixWeights(stiffWeights);

              IRbe3 bolt3 = new Rbe3();

              analysisModel.Rbes3.Add(bolt3);
              bolt3.ID = lastElemen1DId++;
              bolt3.GridNode = node.Id;

              SetBoltLinksComponent(bolt3, addLink, shearTranferType, analysisModel.MeshSetupData);

              // The grid node is recorded so later calls for other plates skip it.
              drivedPointsRbe3.Add(bolt3.GridNode);

              foreach (ForceInNode force in stiffWeights)
              {
                // The ForceZ of each analysed load is used as the RBE3 weight on its mesh node.
                bolt3.AddWeight(force.IdNode, force.ForceZ);
              }
            }

            // Always call ResetAll after all calculations
            analysisFreeLoad.ResetAll((int)MeshForceType.TensionCompression);
          }
        }

        // Memory held by the free-load analysis is released whether or not the analysis succeeded.
        analysisFreeLoad.ReleaseMem();
      }
    }

		/// <summary>
		/// Sets the bolt links component.
		/// </summary>
		/// <param name="rbe3">The RBE3.</param>
		/// <param name="addLink">if set to <c>true</c> [add link].</param>
		/// <param name="shearTranferType">Type of the shear tranfer.</param>
		/// <param name="meshSetup">The mesh setup.</param>
		private void SetBoltLinksComponent(IRbe3 rbe3, bool addLink, BoltShearType shearTranferType, IMeshSetup meshSetup)
    {
      // Full coupling is the default. Contact types with bore holes drop the in-plane
      // translations: 1 and 2 always, and 3 too when there is no link.
      rbe3.ComponentNumbers = "123456";

      if (shearTranferType == BoltShearType.Contact || shearTranferType == BoltShearType.ContactAndBearing)
      {
        if (meshSetup.AddBoreHoles)
        {
          if (addLink)
          {
            rbe3.ComponentNumbers = "3456";
          }
          else
          {
            rbe3.ComponentNumbers = "456";
          }

          rbe3.ShearContact = true;
        }
        else
        {
          rbe3.ComponentNumbers = "123456";
        }
      }

      if (shearTranferType == BoltShearType.FrictionContact || shearTranferType == BoltShearType.FrictionWithoutContact)
      {
        // Friction types always keep full coupling, even if an earlier branch set something else.
        rbe3.ComponentNumbers = "123456";
      }
    }

    /// <summary>
		/// In case that any weght is removed, is applied again so the sum of weights is 1.0.
		/// </summary>
		/// <param name="stiffWeights">The stif weights.</param>
		private void FixWeights(IList<ForceInNode> stiffWeights)
    {
      double totalWeight = 1.0; // The weight is normalized for plates
      // A positive value is the share of the unit point load that the mesh analysis did not pass
      // to a node.
      double removedStiffWeight = totalWeight - stiffWeights.Sum(w => w.ForceZ);

      if (removedStiffWeight > 0.05)
      {
        // Scales every weight by 1/(1 - removed), so the sum returns to 1.0. Example: weights
        // summing to 0.9 (removed 0.1) each grow by w*0.1/0.9, giving a total of 0.9 + 0.1 = 1.0.
        // When 5 percent or less is missing, no scaling is done.
        stiffWeights.ForEach(w => w.ForceZ += w.ForceZ / (1 - removedStiffWeight) * removedStiffWeight);
      }

      // Any remainder above 0.0001, whether from the small-loss case or rounding, is spread
      // equally over all nodes. A remainder below zero, where the weights sum to more than 1.0, is
      // left as it is.
      removedStiffWeight = totalWeight - stiffWeights.Sum(w => w.ForceZ);
      if (removedStiffWeight > 0.0001)
      {
        double weight = removedStiffWeight / stiffWeights.Count;
        foreach (ForceInNode stiffWeight in stiffWeights)
        {
          stiffWeight.ForceZ += weight;
        }
      }
    }
  }
}
