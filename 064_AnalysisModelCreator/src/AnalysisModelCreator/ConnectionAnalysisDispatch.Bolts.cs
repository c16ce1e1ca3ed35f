/*
 * Turns bolts and anchors of a connection model into spring (bush) elements of a finite-element
 * analysis model. AddBolts takes each non-timber bolt grid's stack of plates two at a time. For
 * each pair it adds a contact if one is missing, creates or reuses a PBush20 property, and places
 * two nodes per connector on the middle planes of the two plates. It then joins the nodes with a
 * CBush and records it in the model's maps, optionally coupling the nodes to the plates through
 * contacts and RBEs. The anchor property builders derive stiffnesses and limits from connector
 * geometry and material, and non-empty custom properties override them. Shared counters
 * (lastPropertyId, lastElemen1DId, lastConnectorUid) advance as elements are added, so
 * SetLastConnectorUid must run before any element keys are computed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO;
using CI.Model;
using SyneLin.OpenModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.StructModel;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.Common;
using SyneLin.MprlModel.DataContract;

using AnalysisModel;
using SyneLin.Connections;
using AnalysisModelCreatorConnection;
using PrideZa.Diagnostics;
using BasicGeometry = GALVENO.Geometry3D;

namespace AnalysisModelCreator
{
  /// <summary>
  /// Common scheme of connection to analysis model transformation
  /// It uses ICodeBridge to get additional analysis model properties (like safety factor, stiffness, etc.
  /// from the specific code (EN or K2).
  /// </summary>
  public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
  {
    #region BOLT

    /// <summary>
    /// Builds a PBush20 anchor property. Axial stiffness is E·A over an effective anchor length,
    /// shear stiffness comes either from a fraction of it or from StiffnessBoltShear, and tension
    /// and shear limits come from the code bridge.
    /// </summary>
    private AnalysisModel.IPBush20 CreateBoltPropAnchor(int propertyId, IConnector connector, IAnchorGrid anchorGrid, bool anchorsInShear, double thp, double fup,
      double decreasingFtrd)
    {
      double area = connector.Properties.ConnectorGrossArea;
      double tensileArea = connector.Properties.ConnectorTensileArea;
      double fub = connector.Properties.fu;
      // Effective length is Diameter × AnchorLengthForStiffness + half the nut + base plate
      // thickness + washer. Example: d = 0.02, factor 8, nut 0.016, thp 0.02, washer 0.004 gives
      // 0.16 + 0.008 + 0.02 + 0.004 = 0.192 m.
      double anchorLength = connector.Properties.Diameter * meshSetup.AnchorLengthForStiffness
                              + connector.Properties.NutThickness * 0.5 + thp + connector.Properties.WasherThickness;

      // Only bearing and non-bearing base contacts add their layer thickness to the length; a null
      // contact or any other type leaves it unchanged.
      if (anchorGrid.BasePlateContact != null)
      {
        // there is no BearingLength for Grout - should be check for other countries
        if ((anchorGrid.BasePlateContact.Type == BasePlateContactType.BearingBase)
            || (anchorGrid.BasePlateContact.Type == BasePlateContactType.NonBearingBase))
        {
          anchorLength += anchorGrid.BasePlateContact.Thickness;
        }
      }

      // Keeps KT below from dividing by a near-zero length by falling back to 0.1 m.
      if (anchorLength < 0.001)
      {
        anchorLength = 100 * 0.001;
      }

      // A gross area that is effectively zero is replaced by values from a 14 mm diameter and an
      // fu of 800 MPa, so stiffness and resistance stay finite.
      if (area < 1e-08) // engTolerance
      {
        double diameter = 14 * 0.001;
        area = Math.PI * diameter * diameter;
        fub = 800 * 1e6;
      }

      double youngModulus = connector.Properties.E;

      AnalysisModel.PBush20 boltProp = new PBush20();

      // Axial bar stiffness E·A/L. Example: E = 210e9, A = 3.14e-4, L = 0.192 gives about 3.43e8
      // N/m.
      double KTtmp = youngModulus * area / anchorLength;
      boltProp.KT = KTtmp;
      // By default shear stiffness is one thousandth of KT; it is replaced only when
      // anchorsInShear is set.
      boltProp.KS = boltProp.KT * 0.001;
      if (anchorsInShear)
      {
        double elasticBoltArea = connector.Properties.Diameter;
        // Shear stiffness is computed from E, the connector diameter, the bolt fu, and the plate's
        // fup and thickness.
        boltProp.KS = AnalysisModelCreatorOperations.StiffnessBoltShear(youngModulus, elasticBoltArea, fub, fup, thp);
      }

      double C1 = CalcBoltC1(connector);
      double C2 = CalcBoltC2(connector);

      // The bolt data built here feeds both code-bridge resistance calls below.
      var boltData = this.CreateBoltData(connector, anchorGrid, true, meshSetup.ApplyBetapBoltShearResistance);

      var ft = codeBridge.BoltTensionResistance(boltData);

      // Fields assigned after this call (FLC, KTC, FLS, KSN, ID, Uls) overwrite whatever
      // AdaptBoltProp may have set for them.
      AdaptBoltProp(boltProp, C1, C2, ft);
      // The compression limit is zero, and compression stiffness is one hundred-thousandth of KT.
      boltProp.FLC = 0;
      boltProp.KTC = boltProp.KT * 1e-05;
      boltProp.FLS = this.codeBridge.AnchorShearResistance(boltData, connector);
      // KSN is fixed at 1 % of KT.
      boltProp.KSN = boltProp.KT * 0.01;
      boltProp.ID = propertyId;

      // Uls stays at 1000 unless custom shear properties replace it below.
      boltProp.Uls = 1000;

      //X) This is IOM requirement to set custom stiffness
      if (connector.Properties.CustomProperties != null && connector.Properties.CustomProperties.Any())
      {
        var ktTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KT");
        var knTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KTN");
        var fltTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "FLT");
        var fulTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "ULT");

        boltProp.KT = (double)ktTens.Value;
        boltProp.KTN = (double)knTens.Value;
        boltProp.FLT = (double)fltTens.Value;
        boltProp.Ult = (double)fulTens.Value;
        boltProp.KTC = boltProp.KT * 1e-05;

        // shear
        var ksShear = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KS");
        var kstiff = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KSN");
        var flshear = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "FLS");
        var ulsShear = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "ULS");
        // Shear overrides apply only when KS is a number greater than 1; a KS of NaN or of at most
        // 1 keeps the computed shear fields.
        if (!((double)ksShear.Value).Equals(double.NaN) && (double)ksShear.Value > 1)
        {
          boltProp.KS = (double)ksShear.Value;
          boltProp.KSN = (double)kstiff.Value;
          boltProp.FLS = (double)flshear.Value;
          boltProp.Uls = (double)ulsShear.Value;
        }
      }

      return boltProp;
    }

    /// <summary>
    /// Create bolt properties with unique PID
    /// </summary>
    /// <param name="propertyId">Id for bolt property</param>
    /// <param name="connector">connector with corresponding values</param>
    /// <param name="grid">grid for get an anchorage properties</param>
    /// <param name="anchorsInShear">shear is analyzed on PBUSH</param>
    /// <param name="thp">Thickness of basePlate</param>
    /// <param name="fup">Ultimate stress of basePlate</param>
    /// <param name="decreasingFtrd">Compatibility factor to modify tension resistance</param>
    /// <returns>IPBush21 bolt property</returns>
    private AnalysisModel.IPBush21 CreateBoltPropAnchorGap(int propertyId, IConnector connector, IAnchorGrid grid, bool anchorsInShear, double thp, double fup,
      double decreasingFtrd)
    {
      double area = connector.Properties.ConnectorGrossArea;
      double tensileArea = connector.Properties.ConnectorTensileArea;
      var fub = connector.Properties.fu;
      var fyb = connector.Properties.fy;
      // By default the length is Diameter × AnchorLengthForStiffness. A bearing-base contact
      // replaces it with grout thickness + half the diameter + half the plate thickness, e.g. 0.03
      // + 0.01 + 0.01 = 0.05 m.
      double anchorLength = connector.Properties.Diameter * meshSetup.AnchorLengthForStiffness;

      if (grid.BasePlateContact != null)
      {
        // there is no BearingLength for Grout - should be check for other countries
        if (grid.BasePlateContact.Type == BasePlateContactType.BearingBase)
        {
          anchorLength = grid.BasePlateContact.Thickness + connector.Properties.Diameter * 0.5 + thp * 0.5;
        }
      }

      var boltData = this.CreateBoltData(connector, grid, true, meshSetup.ApplyBetapBoltShearResistance);
      // Lb is stored so that the buckling coefficient computed below uses the same length as the
      // stiffnesses.
      boltData.Lb = anchorLength;

      var I = tensileArea * 32 / 37;
      // betaShear enters as ν in G = E/(2(1+ν)); with E = 210e9 this gives G ≈ 80.8e9.
      var betaShear = 0.3;
      // g scales the length used for axial and bending stiffness. With g = 0.1, KT = E·A/(0.1·L),
      // ten times E·A/L. Shear and torsion use L/2 instead.
      var g = 0.1;
      double youngModulus = connector.Properties.E;
      var Jb = connector.Properties.Diameter;

      // br is the diameter of a circle whose area equals the tensile area. Example: A = 2.45e-4
      // gives br ≈ 0.0177 m.
      var br = Math.Sqrt(4 * tensileArea / Math.PI);
      var G = youngModulus / (2 * (1 + betaShear));
      var iP = 0.04908738521234052 * Math.Pow(br, 4);
      // Jb2 doubles iP and feeds the torsion stiffness KTOR.
      var Jb2 = iP * 2;
      var anchorsElongation = connector.Properties.Elongation;
      var Mrd = codeBridge.MrdAnchor(fyb, br);
      // dPhiNeutral is the small deformation factor used in the compression-limit comparison
      // below.
      var dPhiNeutral = 0.001;

      AnalysisModel.IPBush21 boltProp = new PBush21();

      boltProp.KT = youngModulus * tensileArea / (g * anchorLength);
      boltProp.KS = G * I / (0.5 * anchorLength);

      boltProp.KB = youngModulus * iP / (g * anchorLength);
      boltProp.KTOR = G * Jb2 / (0.5 * anchorLength);

      double C1 = CalcBoltC1(connector);
      double C2 = CalcBoltC2(connector);

      // Unlike the non-gap builder, tension resistance here comes from CalculatorGeneral with
      // factor 0.9, bolt fu, tensile area, the mesh safety factor and decreasingFtrd.
      double ft = CalculatorGeneral.BoltTensionResistance(0.9, fub, tensileArea, meshSetup.SafeFactor, decreasingFtrd);
      AdaptBoltProp(boltProp, C1, C2, ft);

      // momentum
      boltProp.Ulb = 2 * anchorsElongation * (g * anchorLength) / br;
      // The elastic bending limit is 90 % of Mrd. KBN is the slope from MLB to Mrd between the
      // elastic-limit deformation MLB/KB and Ulb.
      boltProp.MLB = 0.9 * Mrd;
      var dGapNeutral = boltProp.MLB / boltProp.KB;
      boltProp.KBN = ((Mrd - boltProp.MLB) / (boltProp.Ulb - dGapNeutral));
      // Ulc takes the Ult value present after AdaptBoltProp.
      boltProp.Ulc = boltProp.Ult;

      // compression stiffness
      var phiBuck = CalculatorGeneral.CalculateBucklingCoeff(boltData);
      // Compression resistance Nc uses the yield strength, the tensile area and a buckling
      // coefficient based on boltData, including the Lb set above.
      var Nc = CalculatorGeneral.CompressionResistance(fyb, tensileArea, phiBuck, this.meshSetup.SafeFactor);

      // If Nc exceeds FLT by more than (Ulc·KT − FLT)·dPhiNeutral, the compression limit equals
      // the tension limit; otherwise it is reduced by the else-branch expression.
      if ((Nc - boltProp.FLT) > (boltProp.Ulc * boltProp.KT * dPhiNeutral - boltProp.FLT * dPhiNeutral))
      {
        boltProp.FLC = boltProp.FLT;
      }
      else
      {
        boltProp.FLC = Nc - boltProp.Ulc * boltProp.KT * dPhiNeutral / 1 - dPhiNeutral;
      }
      // KTC is the slope from FLC up to Nc between the elastic-limit deformation FLC/KT and Ulc.
      boltProp.KTC = (Nc - boltProp.FLC) / (boltProp.Ulc - boltProp.FLC / boltProp.KT);

      // shear
      boltProp.FLS = fub * tensileArea;
      boltProp.KSN = boltProp.KT * 0.01;
      boltProp.ID = propertyId;

      boltProp.Uls = 1000;

      //X) This is IOM requirement to set custom stiffness
      if (connector.Properties.CustomProperties != null && connector.Properties.CustomProperties.Any())
      {
        var ktTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KT");
        var knTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "KTN");
        var fltTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "FLT");
        var fulTens = connector.Properties.CustomProperties.FirstOrDefault(m => m.Name == "ULT");

        boltProp.KT = (double)ktTens.Value;
        boltProp.KTN = (double)knTens.Value;
        boltProp.FLT = (double)fltTens.Value;
        boltProp.Ult = (double)fulTens.Value;
        boltProp.KTC = boltProp.KT * 1e-05;
      }
      return boltProp;
    }

    /// <summary>
    /// Returns the anchor grid whose concrete block is mapped to subsoilId in MapCrtBlock, or null
    /// if none matches. Map keys are concrete-block unique ids and values are subsoil ids.
    /// </summary>
    private IAnchorGrid AnchorGridSubs(int subsoilId, IConnectionModel connectionModel, AnalysisModel.IAnalysisModel analysisModel)
    {
      var anchors = AnalysisModelCreatorOperations.GetBasePlateAnchorings(connectionModel);

      foreach (var concreteBlockItem in analysisModel.MapCrtBlock)
      {
        if (subsoilId == concreteBlockItem.Value)
        {
          foreach (var anchorGrid in anchors)
          {
            // mapove tlaky pod panely jsou ukazatelem na betonovej blok ulozeny v analyticalmodel kde nad neni pravda
            int anchoringBottomId = concreteBlockItem.Key;

            // The null-conditional access skips anchor grids without a concrete block instead of
            // throwing.
            if (anchoringBottomId == anchorGrid?.ConcreteBlock?.UniqueId)
            {
              return anchorGrid;
            }
          }
        }
      }
      return null;
    }

    #endregion

    /// <summary>
    /// Add bolts to analysis model based on the connection model.
    /// </summary>
    /// <param name="analysisModel"></param>
    /// <param name="connectionModel"></param>
    public void AddBolts(AnalysisModel.IAnalysisModel analysisModel, SyneLin.Connections.Model.IConnectionModel connectionModel)
    {
      #region X)

      // Must run before the loop, because element keys below use lastConnectorUid as a stride
      // between plate pairs.
      SetLastConnectorUid(connectionModel);

      // I assume bolt grid contact has always LCS
      foreach (IBoltGrid boltGrid in connectionModel.ConnectorGrids.Values.OfType<IBoltGrid>())
      {
        // Timber grids are skipped entirely.
        if (AnalysisModelCreatorOperations.IsTimberGrid(boltGrid))
        {
          continue;
        }

        IBoltGrid grid = boltGrid as IBoltGrid;
        IList<IConnector> connectors = boltGrid.Fasteners;
        // Bolt interaction applies only for YesIdealElasticPlastic, and it is switched off when
        // AnalysisCheck is 5 or 6.
        bool interactionBolt = grid != null && grid.ApplyInteractionBolt == BoltShearType.YesIdealElasticPlastic;

        if (analysisModel.MeshSetupData.AnalysisCheck == 5 || analysisModel.MeshSetupData.AnalysisCheck == 6)
        {
          interactionBolt = false;
        }

        // A grid is processed only if its first connected part has a plate.
        if (boltGrid.ConnectedParts.Any() && boltGrid.ConnectedParts[0].Plate != null)
        {
          // These two maps hand nodes from one plate pair to the next. After the swap below, the
          // first-plate map holds the previous pair's second-plate nodes, so a middle plate shares
          // one node instead of getting two.
          IDictionary<int, Node> connectorNodesFirstPlate = new Dictionary<int, Node>(connectors.Count);
          IDictionary<int, Node> connectorNodesSecondPlate = new Dictionary<int, Node>(connectors.Count);

          bool isFirst = true;
          // n connected parts give n−1 consecutive pairs; three plates give (0,1) and (1,2).
          for (int plateIndex = 0; plateIndex < boltGrid.ConnectedParts.Count - 1; plateIndex++)
          {
            bool isFirstContact = plateIndex == 0;
            bool isLastContact = plateIndex == boltGrid.ConnectedParts.Count - 2;
            IPlate firstContactPlate = boltGrid.ConnectedParts[plateIndex].Plate;
            IPlate secondContactPlate = boltGrid.ConnectedParts[plateIndex + 1].Plate;
            double thickness = 0;
            double fup = 0;

            // The plate with the smaller fu·t supplies thickness and fup, and ties go to the
            // second plate. Example: 10 mm at 360 MPa (3.6e6) beats 12 mm at 430 MPa (5.16e6), so
            // the first plate is chosen.
            double firstFu = AnalysisModelCreatorOperations.GetMaterialFu(firstContactPlate.Material, firstContactPlate.Thickness);
            double secondFu = AnalysisModelCreatorOperations.GetMaterialFu(secondContactPlate.Material, secondContactPlate.Thickness);
            double firstNpl = firstFu * firstContactPlate.Thickness;
            double secondNpl = secondFu * secondContactPlate.Thickness;
            if (firstNpl < secondNpl)
            {
              thickness = firstContactPlate.Thickness;
              fup = firstFu;
              if (!(firstContactPlate.Material is IMatSteel))
              {
                // The chosen plate must be steel; otherwise an InvalidCastException naming its
                // material is thrown.
                throw new InvalidCastException(@"Plate '" + firstContactPlate.Material?.Name + @"' could not be cast as IMatSteel");
              }
            }
            else
            {
              thickness = secondContactPlate.Thickness;
              fup = secondFu;
              if (!(secondContactPlate.Material is IMatSteel))
              {
                throw new InvalidCastException(@"Plate '" + secondContactPlate.Material?.Name + @"' could not be cast as IMatSteel");
              }
            }

            // Mean thickness of the two plates, passed to CreateBoltProp.
            double capacityTop = 0.5 * (firstContactPlate.Thickness + secondContactPlate.Thickness);

            // requirement voci zaokrouhlovani a duplicitam.
            if (!this.ContainsContact(analysisModel, firstContactPlate, secondContactPlate))
            {
              AddContact(analysisModel, firstContactPlate, secondContactPlate);
            }

            if (connectors.Any())
            {
              IDictionary<Node, double> nodesTopIgnoreList = new Dictionary<Node, double>(connectors.Count);
              IDictionary<Node, double> nodesBottomIgnoreList = new Dictionary<Node, double>(connectors.Count);
              List<Node> nodes = new List<AnalysisModel.Node>(connectors.Count);

              IPBush20 propertyBush = null;
              // If AllEqual finds all connectors share Properties, one property is created for
              // this pair and shared. Otherwise each connector gets its own property inside the
              // loop, and lastPropertyId advances after each one.
              if (connectors.AllEqual(x => x?.Properties))
              {
                propertyBush = this.CreateBoltProp(lastPropertyId, connectors[0], boltGrid, thickness, fup, capacityTop,
                  analysisModel.MeshSetupData);
                this.UpdateMaterialProperty(propertyBush, connectors[0]);
                analysisModel.PBushs20.Add(propertyBush);
                ++lastPropertyId;
              }

              // Swap: last pair's second-plate nodes become this pair's first-plate nodes.
              connectorNodesFirstPlate = connectorNodesSecondPlate;
              connectorNodesSecondPlate = new Dictionary<int, Node>(connectors.Count);

              // Every bush of the grid takes its direction from the Y axis of the grid's LCS.
              var matrix = boltGrid.LCS as GALVENO.Geometry3D.Matrix44;
              foreach (var connector in connectors)
              {
                if (!connectors.AllEqual(x => x?.Properties))
                {
                  propertyBush = this.CreateBoltProp(lastPropertyId, connector, boltGrid, thickness, fup, capacityTop,
                    analysisModel.MeshSetupData);
                  this.UpdateMaterialProperty(propertyBush, connector);
                  analysisModel.PBushs20.Add(propertyBush);
                  ++lastPropertyId;
                }

                // Each end point lies on the middle plane of one of the two plates.
                var fastenerPoint1 = this.GetFastenerPointInFastenerAxisAndFirstPlateMiddlePlane(connector, firstContactPlate, secondContactPlate, boltGrid);
                var fastenerPoint2 = this.GetFastenerPointInFastenerAxisAndSecondPlateMiddlePlane(connector, firstContactPlate, secondContactPlate, boltGrid);

                // Both ends get an ignore radius of half the contact diameter.
                var ignoreDistanceTop = connector.Properties.ConnectorContactDiameter * 0.5;
                AnalysisModel.Node node1;
                // A first-plate node is reused if the previous pair created it for this connector;
                // otherwise a new node is added.
                if (!connectorNodesFirstPlate.TryGetValue(connector.UniqueId, out node1))
                {
                  node1 = this.AddAnalysisNode(fastenerPoint1, analysisModel);
                }

                nodesTopIgnoreList.Add(node1, ignoreDistanceTop);

                // The second-plate node is always new and is stored for the next pair.
                var node2 = this.AddAnalysisNode(fastenerPoint2, analysisModel);
                var ignoreDistanceBottom = ignoreDistanceTop;
                nodesBottomIgnoreList.Add(node2, ignoreDistanceBottom);

                connectorNodesSecondPlate.Add(connector.UniqueId, node2);

                var cbush = new CBush();
                cbush.IdBeginNode = node1.Id;
                cbush.IdEndNode = node2.Id;
                // Post-increment keeps the shared 1D element counter unique.
                cbush.ID = lastElemen1DId++;
                cbush.DirectionX = matrix.AxisY.DirectionX;
                cbush.DirectionY = matrix.AxisY.DirectionY;
                cbush.DirectionZ = matrix.AxisY.DirectionZ;
                cbush.IdPhysicalType1D = propertyBush.ID;
                cbush.Length = GeomOperation.Distance(node1, node2);
                AnalysisModelOperation.SetPrincipleDirrection(cbush, null, null);
                analysisModel.CBushs.Add(cbush);

                IList<IFemElement1D> plateBushs = new List<IFemElement1D>(1);
                plateBushs.Add(cbush);
                // Key = UniqueId + plateIndex·lastConnectorUid. Example: uid 7, stride 100, pair 2
                // gives 207, keeping keys of different pairs apart while ids stay below the
                // stride.
                var key = connector.UniqueId + plateIndex * lastConnectorUid;
                analysisModel.MapStructuralElem1D.Add(key, plateBushs);

                IList<int> list;
                // Collects every element key of one connector across all plate pairs.
                if (!analysisModel.MapConnectorElement.TryGetValue(connector.UniqueId, out list))
                {
                  list = new List<int>();
                  analysisModel.MapConnectorElement.Add(connector.UniqueId, list);
                }

                list.Add(key);

                // for slotted holes only
                if (analysisModel.MeshSetupData.AddBoreHoles)
                {
                  // The first-plate side is coupled only on the first pair; later pairs reuse
                  // node1, which was already coupled as the previous second-plate node.
                  if (isFirst)
                  {
                    // IF there is a slotted hole we need to add additional endplate bolt property and references
                    int bushPropertyNEW = ReconnectSlottedProperty(analysisModel, connector, node1, firstContactPlate);

                    bool shouldAddSimpleContact;
                    // Simple contact elements are skipped when bolt interaction is active.
                    if (interactionBolt)
                    {
                      shouldAddSimpleContact = false;
                    }
                    else
                    {
                      shouldAddSimpleContact = true;
                    }

                    if (shouldAddSimpleContact)
                    {
                      this.AddSimpleContactElements(analysisModel, connector.UniqueId, bushPropertyNEW, firstContactPlate, this.internalContactPoints);
                    }

                    this.SetBoltNodeLCS(analysisModel, node1, firstContactPlate, connector);
                    // For rigid plates the node joins the RBE whose GridNode is the plate beam's
                    // first reference point. Otherwise it is tied by RBE3 to the plate's contact
                    // nodes.
                    if (this.rigidBoltPlates.Contains(firstContactPlate))
                    {
                      var platebeam = AnalysisModelCreatorOperations.GetPlateBeam(firstContactPlate, connectionModel);
                      IDictionary<int, AnalysisModel.Node> mapRefPoints;
                      if ((analysisModel as AnalysisModelK2).MapReferencePoints.TryGetValue(platebeam.Id, out mapRefPoints))
                      {
                        AnalysisModel.Node mnode = mapRefPoints.Values.FirstOrDefault();
                        if (mnode != null)
                        {
                          var rbe = (analysisModel as AnalysisModelK2).Rbes.First(b => b.GridNode == mnode.Id);
                          if (rbe != null)
                          {
                            rbe.GridNodes.Add(node1.Id);
                          }
                        }
                      }
                    }
                    else
                    {
                      IList<Node> contactNodesFirstPlate = this.GetContactNodes(connector.UniqueId, firstContactPlate, this.internalContactPoints);
                      // Passes whether this is the first contact, whether SizeFactor exceeds 1,
                      // and the interaction flag.
                      CoonectPointToMeshUnitRBE3(node1, contactNodesFirstPlate, isFirstContact, connector.Properties.SizeFactor > 1, interactionBolt, analysisModel);
                    }
                  }

                  bool addSimpleContact;
                  if (interactionBolt)
                  {
                    addSimpleContact = false;
                  }
                  else
                  {
                    addSimpleContact = true;
                  }

                  if (addSimpleContact)
                  {
                    // in title part of the head of the bolt
                    this.AddSimpleContactElements(analysisModel, connector.UniqueId, node2.Id, secondContactPlate, this.internalContactPoints);
                  }

                  // The second-plate side is coupled on every pair, with no connector passed for
                  // the node LCS.
                  this.SetBoltNodeLCS(analysisModel, node2, secondContactPlate, null);
                  if (this.rigidBoltPlates.Contains(secondContactPlate))
                  {
                    var platebeam = AnalysisModelCreatorOperations.GetPlateBeam(secondContactPlate, connectionModel);
                    IDictionary<int, AnalysisModel.Node> mapRefPoints;
                    if ((analysisModel as AnalysisModelK2).MapReferencePoints.TryGetValue(platebeam.Id, out mapRefPoints))
                    {
                      AnalysisModel.Node mnode = mapRefPoints.Values.FirstOrDefault();
                      if (mnode != null)
                      {
                        var rbe = (analysisModel as AnalysisModelK2).Rbes.First(b => b.GridNode == mnode.Id);
                        if (rbe != null)
                        {
                          rbe.GridNodes.Add(node2.Id);
                        }
                      }
                    }
                  }
                  else
                  {
                    IList<Node> contactNodesSecondPlate = this.GetContactNodes(connector.UniqueId, secondContactPlate, this.internalContactPoints);
                    // Passes whether this is the last contact, with the size-factor flag always
                    // false.
                    CoonectPointToMeshUnitRBE3(node2, contactNodesSecondPlate, isLastContact, false, interactionBolt, analysisModel);
                  }
                }
              }

              // From the next pair on, first-plate coupling is skipped.
              isFirst = false;
            }
          }
        }
      }

      #endregion
    }

    #region Nodes

    /// <summary>
    /// Get fastener point in fastener axis and first plate middle plane.
    /// </summary>
    /// <param name="connector">Fastener</param>
    /// <param name="plate0">First plate</param>
    /// <param name="plate1">Second plate</param>
    /// <param name="grid">Fastener grid</param>
    /// <returns>Point3D</returns>
    private IPoint3D GetFastenerPointInFastenerAxisAndFirstPlateMiddlePlane(IConnector connector, IPlate plate0, IPlate plate1, IFastenerGrid grid)
    {
      IPoint3D point0, point1;
      // Both points are computed together and only the first is returned.
      this.PrepareFastenerPointsCoordinatesInPlatesMiddlePlanes(connector, plate0, plate1, grid, out point0, out point1);
      return point0;
    }

    /// <summary>
    /// Get fastener point in fastener axis and second plate middle plane.
    /// </summary>
    /// <param name="connector">Fastener</param>
    /// <param name="plate0">First plate</param>
    /// <param name="plate1">Second plate</param>
    /// <param name="grid">Fastener grid</param>
    /// <returns>Point3D</returns>
    private IPoint3D GetFastenerPointInFastenerAxisAndSecondPlateMiddlePlane(IConnector connector, IPlate plate0, IPlate plate1, IFastenerGrid grid)
    {
      IPoint3D point0, point1;
      // Computes the same pair as the first-plate variant and returns the second point.
      this.PrepareFastenerPointsCoordinatesInPlatesMiddlePlanes(connector, plate0, plate1, grid, out point0, out point1);
      return point1;
    }

    /// <summary>
    /// Prepares the points of fastener (connector) representing plates middle points (like in KbBoltPointDefiner for Timbers).
    /// </summary>
    /// <param name="connector">Connector.</param>
    /// <param name="plate0">Plate0.</param>
    /// <param name="plate1">Plate1.</param>
    /// <param name="grid">Grid.</param>
    /// <param name="pnd0">Point0 in GCS.</param>
    /// <param name="pnd1">Point1 in GCS.</param>

    private void PrepareFastenerPointsCoordinatesInPlatesMiddlePlanes(IConnector connector, IPlate plate0, IPlate plate1, IFastenerGrid grid,
      out IPoint3D pnd0, out IPoint3D pnd1)
    {
      /* GCS */
      System.Windows.Point p0lcs = connector.PositionInGrid;
      // The connector's 2D grid position is lifted to z = 0 and transformed from grid LCS to
      // global coordinates.
      Point3D p0gcs = new Point3D(p0lcs.X, p0lcs.Y, 0);
      IPoint3D pg0gcs = grid.LCS.TransformToGCS(p0gcs); // grid position
      pnd0 = new Point3D(pg0gcs.X, pg0gcs.Y, pg0gcs.Z);

      // A separate copy is kept because pnd0 is overwritten by the first projection.
      Point3D pg1gcs = new Point3D(pg0gcs.X, pg0gcs.Y, pg0gcs.Z);

      /* LCS of plate0 - compute middle plane */
      IPoint3D plate0P0 = plate0.LCS.TransformToLCS(pnd0);
      // Zeroing local Z projects along the plate normal onto the plate's middle plane. The result
      // stays on the fastener axis only where that axis is parallel to the normal.
      plate0P0.Z = 0;                    // put into middle plate0 plane
      pnd0 = plate0.LCS.TransformToGCS(plate0P0); // transform to GCS


      /* LCS of plate1 - compute middle plane */
      IPoint3D plate1P0 = plate1.LCS.TransformToLCS(pg1gcs);
      // Same projection onto the second plate's middle plane, starting from the original grid
      // point.
      plate1P0.Z = 0;                    // put into middle plate1 plane
      pnd1 = plate1.LCS.TransformToGCS(plate1P0); // transform to GCS
    }

    #endregion
  }
}
