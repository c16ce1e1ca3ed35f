/*
 * Builds the foundation and subsoil part of a connection analysis model. AddSubsoilRegions maps
 * each anchored base plate to a structural member through AddSubsoilMap. That member is either the
 * plate itself, when every plate lies inside its concrete block, or a new zero-thickness 2D member
 * cut from the block outline around the plate. It also records block-to-member ids in MapCrtBlock.
 * AddFoundation and AddShearFrictionnSubsoil act only on entries already in MapSubsoil, so they do
 * nothing until the regions have been mapped. The shared state they use is lastMaterialId,
 * mapMaterialsThickness, supportedPointsFreeZ and meshSetup.
 */
using AnalysisModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using SyneLin.Connections;
using SyneLin.Connections.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GALVENO.StructModel.Structure.TableCoeff;
using AnalysisModelCreatorConnection;
using GALVENO.Geometry2D;
using ClipperLib;
using AnalysisModelCreator;
using SyneLin.ConnectionCalculator;
using CI.Geometry;
using GeometryTools=SyneLin.Connections.Commands.GeometryTools;
using CI.Model;

namespace AnalysisModelCreator
{
  public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
  {
    /// <summary>
    /// Calculation of stiffness for foundation according to CN method.
    /// </summary>
    /// <param name="analysisModel"></param>
    /// <param name="connectionModel"></param>
    private void AddFoundation(IAnalysisModel analysisModel, IConnectionModel connectionModel)
    {
      // Base plates with no foundation plate, or with no MapSubsoil entry, produce nothing here.
      foreach (IAnchorGrid anchorGrid in AnalysisModelCreatorOperations.GetBasePlateAnchorings(connectionModel))
      {
        IPlate basePlate = AnalysisModelCreatorOperations.AnchorBasePlateFoundation(anchorGrid);
        if (basePlate == null)
          continue;

        // MapSubsoil maps a base plate UniqueId to the ids of the members that get a foundation.
        if (analysisModel.MapSubsoil.TryGetValue(basePlate.UniqueId, out IList<int> map))
        {
          foreach (int idStructMember in map)
          {
            //
            // There are plates with working line out of member geometry - there is no element2D
            //
            if (!GetPlateShell(analysisModel, idStructMember, out IPshell shell))
            {
              continue;
            }
            var clockWise = GeomOperation.IsAntiClockwise(basePlate.Geometry.Outline);

            // Each mapped member gets its own foundation material with a new ID. The WinklerModul
            // set here is always replaced by the CN stiffness further down.
            AnalysisModel.IMaterial30 mAF2 = new AnalysisModel.Material30()
            {
              WinklerModul = 30000.0 * 1E+06, // because the unit is different from SOLID
              PasternakModul = 0.0,
              ReductionFactor = 0.000001,// m3/m4 
              ID = lastMaterialId++
            };

            // true for the nonlinear material with positive offset
            mAF2.FlagNonlinear = IsPositiveOffset(connectionModel);

            // The material is registered and linked to the shell before its stiffness is known.
            // The stiffness is later written into this same object, so the registered material
            // carries it.
            analysisModel.MaterialsFoundation.Add(mAF2);
            shell.IdMaterialFoundation = mAF2.ID;

            // BEGIN IMPLEMENTATION of CN method
            IConcreteBlock crtBlock = anchorGrid.ConcreteBlock;

            // The plate footprint comes from its bounding box, and the smaller side goes into the
            // stiffness. For example, 0.4 x 0.3 gives 0.3.
            IBoundingBox gcsBBBasePlate = basePlate.GetBoundingBox();
            double basePlateWidth = gcsBBBasePlate.Width;//local y
            double basePlateLength = gcsBBBasePlate.Length;//local x
            double basePlateMinDim = basePlateLength < basePlateWidth ? basePlateLength : basePlateWidth;

            // GetFy is bound at run time, so a plate material without a matching GetFy fails only
            // when this line runs.
            double fy = ((dynamic)basePlate.Material).GetFy(basePlate.Thickness);
            // resistance unit is Pa!
            double fy2 = 1000;

            double crtBlockLength = crtBlock.Depth;
            // A block depth under 1 mm is treated as not set, and 0.5 is used instead.
            if (crtBlockLength < 0.001)
            {
              crtBlockLength = 0.5;
            }

            double Eccm = crtBlock.Material.E;
            double crtBlockPoisson = crtBlock.Material.Poisson;

            // The concrete strength from codeBridge replaces the preset value of 1000.
            fy2 = codeBridge.ConcreteFc(crtBlock.Material);

            double crtBlockA = basePlateLength;
            double crtBlockB = basePlateWidth;
            double clenahT = 1.0;
            double clenahKc = 0.6;
            double gammaC = 2;
            double gammaM0 = 1.5;
            double chH = 1.0;
            // fjc uses the fixed factors above. The extra bearing width then depends on plate
            // thickness, plate fy and fjc.
            double fjc = CalculatorConcreteBlock.ConcreteBlockCompressiveResistance(clenahT, clenahKc, gammaC, fy2, gammaM0);
            var addBearingWidth = CalculatorConcreteBlock.AdditionalBearingWidth(basePlate.Thickness, fy, fjc, chH);
            crtBlockB = Math.Max(crtBlockB, 0);
            crtBlockA = Math.Max(crtBlockA, 0);

            // Example: with A = 0.3, B = 0.2 and width c = 0.05, the area is 2*0.3*2*0.05 +
            // (0.2-0.05)*2*0.05 = 0.06 + 0.015 = 0.075.
            var Abearing = 2 * crtBlockA * 2 * addBearingWidth + (crtBlockB - addBearingWidth) * 2 * addBearingWidth;
            // A bearing area that is near zero or negative, for example when c is 0, falls back to
            // the full plate area.
            if (Abearing < 1E-3)
            {
              Abearing = basePlateLength * basePlateWidth;
            }
            
            // spring stiffness is calculated in N/m
            mAF2.WinklerModul = CalculatorConcreteBlock.Kstiffness(Eccm, crtBlockPoisson,
                Abearing, crtBlockLength, basePlateMinDim); // in N/m

            // END IMPLEMENTATION of CN

            if (basePlate.UniqueId != idStructMember)
            {
              // A contact is added only when the foundation member is a separate region. In the
              // inside-block case the plate maps to itself and gets no contact.
              AddContact(analysisModel, basePlate.UniqueId, idStructMember, basePlate.Thickness);
              
            }

            // A node is generated at the base plate origin.
            AddNodeGenerated(new Point3D(basePlate.LCS.Origin), analysisModel.Nodes, null);
          }
        }
      }

    }

    private void AddShearFrictionnSubsoil(IAnalysisModel analysisModel, IConnectionModel connectionModel)
    {
      AnalysisModelCreatorOperations.GetBasePlateAnchorings(connectionModel);

      // ToDictionary throws if two plates share a UniqueId.
      Dictionary<int, IPlate> connectionPlates = connectionModel.AllPlates.Values.ToDictionary(b => b.UniqueId, b => b);
      foreach (var it in analysisModel.MapSubsoil)
      {
        // MapSubsoil keys that match no plate in the connection are skipped.
        if (!connectionPlates.TryGetValue(it.Key, out IPlate keyPlate))
        {
          continue;
        }

        IList<int> vals = new List<int>();
        IList<IFemElement2D> plateElems = null;
        if (keyPlate != null)
        {
          foreach (int idStructMember in it.Value)
          {
            // A plate's mapping to itself is skipped, so only separate block members supply
            // supported nodes.
            if (keyPlate.UniqueId == idStructMember)
              continue;

            if (analysisModel.MapStructuralElem2D.TryGetValue(idStructMember, out plateElems))
            {
              foreach (IFemElement2D elKey in plateElems)
              {
                // This collects the distinct corner node ids of the member's elements; the fourth
                // node is added only for quads.
                if (!vals.Contains(elKey.IdNode0))
                  vals.Add(elKey.IdNode0);
                if (!vals.Contains(elKey.IdNode1))
                  vals.Add(elKey.IdNode1);
                if (!vals.Contains(elKey.IdNode2))
                  vals.Add(elKey.IdNode2);
                if ((elKey.IsQuad4 && !vals.Contains(elKey.IdNode3)))
                  vals.Add(elKey.IdNode3);
              }
              List<IPoint3D> ptOut = new List<IPoint3D>();
              // The support point lies 1 cm below the plate origin along global Z.
              var ptSupportedPoint = GeomOperation.Add(keyPlate.LCS.Origin, new Vector3D(0.0, 0.0, -(1e-2)));
              GeomOperation.Add(ptSupportedPoint, ((keyPlate.LCS as Matrix44).AxisX * -0.5));

              // AddNodeGenerated returns the node in ptOut[0]. The McID that BasePlateCoord
              // derives from the plate LCS is then copied to every collected node.
              AddNodeGenerated(ptSupportedPoint, analysisModel.Nodes, ptOut, null);

              (ptOut[0] as Node).McID = this.BasePlateCoord(keyPlate.LCS, ptOut[0], analysisModel); ;

              var setNodes = new List<Node>(vals.Count);
              foreach (var nId in vals)
              {
                IPoint3D pt = null;
                // Node ids missing from MapedNodes are ignored. Found nodes are added to
                // supportedPointsFreeZ.
                if (analysisModel.MapedNodes.TryGetValue(nId, out pt))
                {
                  (pt as Node).McID = (ptOut[0] as Node).McID;
                  setNodes.Add((pt as Node));
                  this.supportedPointsFreeZ.Add(pt as Node);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Basplate has positive offset if it is inside of concrete block
    /// </summary>
    /// <param name="connectionModel"></param>
    /// <returns></returns>
    private bool IsPositiveOffset(IConnectionModel connectionModel)
    {
      // The result is true only when every outline point of every base plate lies on or inside its
      // block outline.
      var platesBlock = AnalysisModelCreatorOperations.GetBasePlates(connectionModel);
      return this.InsideBlock(platesBlock);
    }

    private void AddSubsoilRegions(IAnalysisModel analysisModel, IConnectionModel connectionModel, 
      IDictionary<IMember2D, double> regs, IDictionary<int, IList<IMember2D>> itemPlates)
    {
      // Maps a concrete block UniqueId to its generated member id, so a block shared by several
      // anchor grids gets only one region.
      Dictionary<int, int> mapBlock = new Dictionary<int, int>();
      // Region ids are the largest plate uid plus the block UniqueId. For example, 12 + 3 gives
      // 15.
      int maxConcBlock = AnalysisModelCreatorOperations.GetMaxUidPlates(connectionModel);


      var baseplates = AnalysisModelCreatorOperations.GetBasePlates(connectionModel);

      var insideBlock = InsideBlock(baseplates);
      if (baseplates != null)
      {
        // no subsoil is created if there is nothing
        if (baseplates.Count==0)
        {
          return;
        }
      }
      var bsp = baseplates.FirstOrDefault();
      // True when every base plate belongs to the same concrete block as the first one.
      var anyDifferentBlockPath = baseplates.All(x => x.Value.UniqueId == bsp.Value.UniqueId);

      foreach (IAnchorGrid anchorer in connectionModel.ConnectorGrids.Values.OfType<IAnchorGrid>())
      {

        IPlate basePlate = AnalysisModelCreatorOperations.AnchorBasePlateFoundation(anchorer);
        if (basePlate == null)
        {
          continue;
        }

        // When the plates lie inside the block, each plate is its own subsoil member and no region
        // is cut.
        if (insideBlock)
        {
          // if the is basePlate inside of concrete block then add simple mapping.
          this.AddSubsoilMap(analysisModel, basePlate.UniqueId, basePlate.UniqueId);
          continue;
        }

        // If the block already has a region, this plate is mapped to that region.
        if (mapBlock.TryGetValue(anchorer.ConcreteBlock.UniqueId, out int tempPlateProperty))
        {
          AddSubsoilMap(analysisModel, anchorer.BasePlate.UniqueId, tempPlateProperty);
        }
        else
        {
          int idConcreteBlock = maxConcBlock + anchorer.ConcreteBlock.UniqueId;

          IMember2D member2D = new Member2D();
          member2D.Id = idConcreteBlock;
          member2D.Name = anchorer.BasePlate.Name;

          double offset = double.NaN;
          // With several plates on one block, the offset is 100 times the block outline length,
          // large enough that the cut keeps the whole block. Otherwise it is MinSize * 5; for
          // example, MinSize 0.01 gives 0.05.
          if (anyDifferentBlockPath == true && baseplates.Count > 1)
          {
            //count plates outline
            offset = GeometryTools
              .ConvertTo2D(anchorer.ConcreteBlock?.Geometry?.Outline, basePlate.LCS)
              .Length * 100;
          }
          else
          {
            // the value 5 is substituded from the tailor parameters
            offset = meshSetup.MinSize * 5;
          }

          var cutRegion = AnalysisModelCreator.ConnectionAnalysisDispatch
            .CutRegion(anchorer.ConcreteBlock.Geometry, basePlate, offset);

          // If the cut is empty, nothing is mapped and the block is not stored in mapBlock. The
          // next grid on the same block then tries the cut again.
          if (cutRegion != null)
          {
            AddSubsoilMap(analysisModel, anchorer.BasePlate.UniqueId, member2D.Id);

            IElement2D elem2D = new Element2D();
            elem2D.Id = idConcreteBlock;
            elem2D.Thickness = 0;
            elem2D.GeometricRegion = cutRegion;

            // A MaterialIso is registered for the base plate material at zero thickness.
            this.AddMaterialIsoThickness(analysisModel, anchorer.BasePlate.Material, elem2D.Thickness);
            elem2D.Material = anchorer.BasePlate.Material;
            var basePlateLcs = anchorer.BasePlate.LCS as Matrix44;
            (elem2D.GeometricRegion as Region3D).LCS = new CoordSystemByVector(basePlateLcs.AxisX, basePlateLcs.AxisY, basePlateLcs.AxisZ);
            member2D.Elements2D.Add(elem2D);


            // The mesh size defaults to half of MaxSize. It takes the size of a region whose
            // member id equals the base plate UniqueId when such a region exists.
            double meshsize = 0.5 * meshSetup.MaxSize;

            double value;
            if (regs.ToDictionary(b => b.Key.Id, b => b.Value)
              .TryGetValue(basePlate.UniqueId, out value))
            {
              meshsize = value;
            }
            regs.Add(member2D, meshsize);

            if (itemPlates != null)
            {
              IList<IMember2D> memi2d = new List<IMember2D>(1);
              memi2d.Add(member2D);
              // Dictionary.Add throws if idConcreteBlock is already a key.
              itemPlates.Add(idConcreteBlock, memi2d);
            }

            mapBlock.Add(anchorer.ConcreteBlock.UniqueId, member2D.Id);
          }
        }
        
      }

      //Add ConcreteBlockShell region
      if (analysisModel != null)
      {
        // MapCrtBlock is replaced completely by this run's block-to-member ids.
        analysisModel.MapCrtBlock.Clear();
        foreach (var item in mapBlock)
        {
          analysisModel.MapCrtBlock.Add(item);
        }
      }
    }

    public static IRegion3D CutRegion(IRegion3D crtGeometry, IPlate basePlate, double offset)
    {
      // Both outlines are projected into 2D in the base plate LCS, so they can be clipped in one
      // plane.
      IPolyLine2D crtBlock2D = GeometryTools.ConvertTo2D(crtGeometry.Outline, basePlate.LCS);
      IPolyLine2D bPlate2D = GeometryTools.ConvertTo2D(basePlate.Geometry.Outline, basePlate.LCS);

      var offsetController = new OffsetController(5.0, 1e+08, false);
      // The plate outline is grown by offset with mitered corners.
      IEnumerable<IPolyLine2D> offsetPaths = offsetController.BuildOffset(bPlate2D, offset, JoinType.jtMiter, EndType.etOpenSquare, 0.0, false, 5.0);

      ClipperController clipperController = new ClipperController(5.0, 1e+08, false);
      clipperController.Clear();
      clipperController.Add(crtBlock2D, PolyType.ptSubject);
      clipperController.Add(offsetPaths, PolyType.ptClip);

      // The result is the part of the block outline that lies within the grown plate.
      IEnumerable<IRegion2D> polysCut = clipperController.Intersection();
      if (polysCut != null && polysCut.Any())
      {

        // The region origin keeps only the local Z of the block's first outline point. This places
        // the cut in the plate axes, on the block's plane.
        IPoint3D pt = basePlate.LCS.TransformToLCS(crtGeometry.Outline[0].StartPoint);
        pt.X = pt.Y = 0;
        Matrix44 localOrigin = new Matrix44(basePlate.LCS.TransformToGCS(pt), basePlate.LCS.AxisX, basePlate.LCS.AxisY, basePlate.LCS.AxisZ);

        // Only the outline of the first region from the intersection is used.
        IPolyLine3D pl = GeometryTools.ConvertTo3D(polysCut.FirstOrDefault().Outline, localOrigin);

        return new Region3D
        {
          Outline = pl
        };
      }

      // The method returns null when the block and the grown plate do not overlap.
      return null;
    }
 
    private void AddMaterialIsoThickness(IAnalysisModel analysisModel, IMaterial material, double thickness)
    {
      if (analysisModel != null)
      {
        IDictionary<double, MaterialIso> matThickness;

        // One MaterialIso is created per pair of material and thickness. It is added to
        // MaterialsIso only the first time that pair appears.
        if (!mapMaterialsThickness.TryGetValue(material, out matThickness))
        {
          matThickness = new Dictionary<double, MaterialIso>();

          MaterialIso mi = CreateMatIso(material);

          matThickness.Add(thickness, mi);
          mapMaterialsThickness.Add(material, matThickness);

          (analysisModel as AnalysisModelK2).MaterialsIso.Add(mi);
        }
        else
        {
          if (!matThickness.ContainsKey(thickness))
          {
            MaterialIso mi = CreateMatIso(material);

            matThickness.Add(thickness, mi);

            (analysisModel as AnalysisModelK2).MaterialsIso.Add(mi);
          }
        }
      }
    }
    /// <summary>
    /// Each plate outline point is projected onto the block plane, by zeroing Z in the block LCS
    /// when the block has one. It is then tested against the block outline.
    /// </summary>
    private bool InsideBlock(IDictionary<IPlate, IConcreteBlock> platesBlock)
    {
      foreach (KeyValuePair<IPlate, IConcreteBlock> item in platesBlock)
      {
        // transform pnts from plate lcs to block lcs and check:
        // if all points are on block outline or inside return true
        // points are normalize out of concreteBlock lcs
        IPoint3D[] outlinepts = GeomOperation.GetPolylinePoints(item.Key.Geometry.Outline);
        foreach (IPoint3D pt in outlinepts)
        {
          IPoint3D pt2 = new Point3D(pt);
          if (item.Value.LCS != null)
          {
            IPoint3D pt3 = item.Value.LCS.TransformToLCS(pt2);
            pt3.Z = 0;
            pt2 = item.Value.LCS.TransformToGCS(pt3);
          }

          // The first point found outside the block ends the check with false.
          if (GeomOperation.IsPointOn(item.Value.Geometry.Outline, pt2, 0.001, 0.0001, false) == IntersectionResults.Outside)
          {
            return false;
          }
        }
      }
      // An empty dictionary gives false, so no plates never counts as inside.
      return platesBlock.Any();
    }

    private void AddSubsoilMap(IAnalysisModel analysisModel, int basePlateUniqueId, int structMemberId)
    {
      if (analysisModel != null)
      {
        IList<int> values = null;
        // The member id is appended only if it is absent, and a plate seen for the first time gets
        // a new list. A null model makes this a no-op.
        if (analysisModel.MapSubsoil.TryGetValue(basePlateUniqueId, out values))
        {
          if (!values.Contains(structMemberId))
          {
            values.Add(structMemberId);
          }
        }
        else
        {
          values = new List<int>()
          {
            structMemberId
          };
          analysisModel?.MapSubsoil.Add(basePlateUniqueId, values);
        }
      }
    }
  }
}
