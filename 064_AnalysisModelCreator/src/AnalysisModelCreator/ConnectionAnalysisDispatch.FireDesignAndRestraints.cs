/*
 * Applies fire-design reductions to a finite-element connection model and adds lateral-torsional
 * restraint springs along plate support lines. For fire, plate nonlinear materials get a
 * temperature-dependent stress-strain diagram and reduced elastic moduli. Weld nonlinear materials
 * are reduced by a weld factor kwθ, and bolt bush properties by a bolt factor kbθ. Each factor
 * comes from a temperature taken either from the connected plates' temperature components or from
 * the FEM-calculated plate temperatures, depending on the calculation mode. For restraints, a
 * local coordinate system and new nodes are created along each support line and tied to the plate
 * with RBE3 links. Torsional springs are then added at each node, and lateral springs between
 * neighbouring nodes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using AnalysisModel;
using AnalysisModelCreatorConnection;
using GALVENO;
using GALVENO.Common;
using GALVENO.Common.UnitConverters;
using GALVENO.DataModel;
using GALVENO.DataModel.AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.BasicTypes;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Structure.FireExposure;
using GALVENO.Units;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator;
using SyneLin.ConnectionCalculator.FireDesign;
using PrideZa.Diagnostics;

namespace AnalysisModelCreator
{
  public partial class ConnectionAnalysisDispatch : StructuralAnalysisDispatch
  {
    /// <summary>
    /// Scales the strength and ultimate-deformation values of every bush property used by the
    /// connector's FE lines by the fire reduction factor kbθ. Stiffness terms (KT, KS, KTN, KSN)
    /// are left unchanged.
    /// </summary>
    private void FireDegradeBoltConnector(
        IConnector connector,
        IFastenerGrid grid,
        IAnalysisModel analysisModel,
        IConnectionModel connectionModel,
        double temperature,
        ISteelFireDesign steelFireDesign,
        FireDesignCalculationMode fireDesignCalculationMode)
    {
      // DesignCode 1 enables the γM/γM,fi rescaling of the reduction factor further down;
      // SafeFactorFireGammaMfi is the divisor for bolts as well as welds.
      int codeType = analysisModel.MeshSetupData.DesignCode;
      double safeFactor = analysisModel.MeshSetupData.SafeFactor;
      double anyWeldFactor = analysisModel.MeshSetupData.SafeFactorFireGammaMfi;
      IDictionary<int, IList<IPlate>> fastenerPlates = ConnectionModelExtensions.GetFastenerPlates(connectionModel);
      // Lookups from property ID to bush property; ToDictionary throws if two bushes share an ID.
      Dictionary<int, IPBush20> mapPBush20 = analysisModel.PBushs20.ToDictionary<IPBush20, int, IPBush20>(b => ((IAnalysisElemBase)b).ID, b => b);
      Dictionary<int, IPBush21> mapPBush21 = analysisModel.PBushs21.ToDictionary<IPBush21, int, IPBush21>(b => ((IAnalysisElemBase)b).ID, b => b);
      IList<IPlate> plates;
      // The temperature argument is only replaced when plates for this connector are found;
      // otherwise the caller's value goes straight into kbθ.
      if (fastenerPlates.TryGetValue(((IConnectionPart)connector).UniqueId, out plates))
      {
        if (fireDesignCalculationMode == FireDesignCalculationMode.EN1993part1_2)
          temperature = ConnectionModelExtensions.GetTemperatureFromConnectedPlatesTemperatureComponents(connectionModel, plates, temperature);
        if (fireDesignCalculationMode == FireDesignCalculationMode.AdvancedTemperatureFEM)
          temperature = GetBoltWeldFireDesignTemprFromCalculatedPlates(plates);
      }
      double boltkbTheta = steelFireDesign.FireBolt.GetBoltkbTheta(temperature);
      // A zero factor means the temperature lies outside the bolt standard's table, so the
      // analysis is stopped with a message that shows the temperature in the user's selected unit.
      if (boltkbTheta == 0.0)
      {
        new TemperatureConverter();
        IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Temperature);
        throw new IdeaException(this.FireAnalysisInterruption() + " – " + this.ReductionFactor() + " kbθ  = " + boltkbTheta.ToString() + "\n" + this.BoltText() + " " + this.TemperatureText() + " = " + Math.Round(unitsDataItem.SelectedUnit.Convert(temperature), 1).ToString() + " " + unitsDataItem.SelectedUnit.Sign + " " + this.ExceedStandardRange() + ": " + steelFireDesign.FireBolt.GetBoltFireStandard());
      }
      // Example: kbθ = 0.5, SafeFactor = 1.25, γM,fi = 1.0 gives 0.5·1.25/1.0 = 0.625. With kbθ =
      // 0.9 the product is 1.125, so the factor is capped at 1.0 and the bush is not strengthened.
      if (codeType == 1)
      {
        if (boltkbTheta * safeFactor / anyWeldFactor <= 1.0)
          boltkbTheta *= safeFactor / anyWeldFactor;
        else
          boltkbTheta = 1.0;
      }
      // One FE line ID per gap between consecutive connected parts, offset by multiples of
      // lastConnectorUid. Example: UniqueId 7, lastConnectorUid 1000 and 3 connected parts give
      // IDs 7 and 1007. A grid with 0 or 1 part yields no IDs and nothing is changed.
      List<int> boltFirsLinesIdList = new List<int>();
      for (int index = 0; index < ((IContact)grid).ConnectedParts.Count - 1; ++index)
      {
        int id = ((IConnectionPart)connector).UniqueId + index * this.lastConnectorUid;
        boltFirsLinesIdList.Add(id);
      }
      foreach (int FELineID in boltFirsLinesIdList)
      {
        IList<IFemElement1D> elementStructure;
        // Lines with no FE element are skipped; only the first element's bush property is read, so
        // all elements of a line are assumed to share it.
        if (analysisModel.MapStructuralElem1D.TryGetValue(FELineID, out elementStructure) && elementStructure.Any<IFemElement1D>())
        {
          IFemElement1D felinePbush = elementStructure.FirstOrDefault<IFemElement1D>();
          IPBush20 pbush20Finaly;
          // A property is looked up as a 20-type bush first and then as a 21-type one; an ID in
          // neither map is left unreduced.
          if (mapPBush20.TryGetValue(felinePbush.IdPhysicalType1D, out pbush20Finaly))
          {
            pbush20Finaly.FLT *= boltkbTheta;
            pbush20Finaly.FLC *= boltkbTheta;
            pbush20Finaly.FLS *= boltkbTheta;
            pbush20Finaly.Uls *= boltkbTheta;
            pbush20Finaly.Ult *= boltkbTheta;
            // Resistances derived from the already reduced values: elastic limit plus the
            // post-limit stiffness times the extra deformation beyond the elastic deformation
            // FLT/KT (FLS/KS for shear). They are logged only and not written back.
            double calculatedFtrd = pbush20Finaly.FLT + pbush20Finaly.KTN * (pbush20Finaly.Ult - pbush20Finaly.FLT / pbush20Finaly.KT);
            double calculatedFvrd = pbush20Finaly.FLS + pbush20Finaly.KSN * (pbush20Finaly.Uls - pbush20Finaly.FLS / pbush20Finaly.KS);
            ConnectionAnalysisDispatch.ideaLogger.LogInformation("Calculated Ftrd in Fire Design Analysis Model from Ult for Stop at Limit Strin is: " + calculatedFtrd.ToString(), (Action<IIdeaAttachmentAppender>)null);
            ConnectionAnalysisDispatch.ideaLogger.LogInformation("Calculated Fvrd in Fire Design Analysis Model from Uls for Stop at Limit Strain is: " + calculatedFvrd.ToString(), (Action<IIdeaAttachmentAppender>)null);
          }
          else
          {
            IPBush21 pbush21Finaly;
            if (mapPBush21.TryGetValue(felinePbush.IdPhysicalType1D, out pbush21Finaly))
            {
              pbush21Finaly.FLT *= boltkbTheta;
              pbush21Finaly.FLC *= boltkbTheta;
              pbush21Finaly.FLS *= boltkbTheta;
              // The 21-type bush also carries bending (MLB, Ulb) and compression ultimate (Ulc)
              // values, which are reduced with the same factor.
              pbush21Finaly.MLB *= boltkbTheta;
              pbush21Finaly.Ult *= boltkbTheta;
              pbush21Finaly.Ulc *= boltkbTheta;
              pbush21Finaly.Uls *= boltkbTheta;
              pbush21Finaly.Ulb *= boltkbTheta;
            }
          }
        }
      }
    }

    /// <summary>
    /// For each weld, a temperature is found from its connected plates and turned into kwθ. The
    /// matching nonlinear weld material then gets a reduced limit stress, hardening slope and
    /// maximum plastic value.
    /// </summary>
    public void SetFireDesignWelds(
        IAnalysisModel analysisModel,
        IConnectionModel connectionModel,
        double temperature,
        ISteelFireDesign steelFireDesign,
        FireDesignCalculationMode fireDesignCalculationMode)
    {
      int codeType = analysisModel.MeshSetupData.DesignCode;
      double safeFactor = analysisModel.MeshSetupData.SafeFactor;
      double anyWeldFactor = analysisModel.MeshSetupData.SafeFactorFireGammaMfi;
      // Filled with the plate list of each weld by its UniqueId; Add throws if two welds share a
      // UniqueId.
      IDictionary<int, IList<IPlate>> connectedPlates1 = new Dictionary<int, IList<IPlate>>();
      // Maps weld UniqueId to the ID of its isotropic material, which is matched against the
      // nonlinear weld materials below.
      Dictionary<int, int> keyValuePairs = this.mapMaterialsWld.ToDictionary<KeyValuePair<int, MaterialIso>, int, int>(x => x.Key, x => x.Value.ID);
      double callerTemperature = temperature;
      foreach (IWeld weld in connectionModel.Welds.Values)
      {
        // A weld side that is not a plate is left out. With no plates left, the caller's
        // temperature is used, because `temperature` is reset for each weld.
        temperature = callerTemperature;
        IList<IPlate> plateAndPlate = new List<IPlate>();
        // Index 0 and 1 are the two welded parts; a part that is not a plate becomes null here.
        IPlate connectedPlate1 = weld.ConnectedParts[0] as IPlate;
        IPlate connectedPlate2 = weld.ConnectedParts[1] as IPlate;
        if (connectedPlate1 != null)
          plateAndPlate.Add(connectedPlate1);
        if (connectedPlate2 != null)
          plateAndPlate.Add(connectedPlate2);
        connectedPlates1.Add(((IConnectionPart)weld).UniqueId, plateAndPlate);
        if (plateAndPlate.Count > 0 && fireDesignCalculationMode == FireDesignCalculationMode.EN1993part1_2)
          temperature = ConnectionModelExtensions.GetTemperatureFromConnectedPlatesTemperatureComponents(connectionModel, plateAndPlate, temperature);
        if (plateAndPlate.Count > 0 && fireDesignCalculationMode == FireDesignCalculationMode.AdvancedTemperatureFEM)
          temperature = this.GetBoltWeldFireDesignTemprFromCalculatedPlates(plateAndPlate);
        double weldkwTheta = steelFireDesign.FireWeld.GetWeldkwTheta(temperature);
        // A zero factor means the temperature lies outside the weld standard's range and stops the
        // whole analysis.
        if (weldkwTheta == 0.0)
        {
          new TemperatureConverter();
          IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Temperature);
          throw new IdeaException(this.FireAnalysisInterruption() + " – " + this.ReductionFactor() + " kwθ  = " + weldkwTheta.ToString() + "\n" + this.WeldText() + " " + this.TemperatureText() + " = " + Math.Round(unitsDataItem.SelectedUnit.Convert(temperature), 1).ToString() + " " + unitsDataItem.SelectedUnit.Sign + " " + this.ExceedStandardRange() + ": " + steelFireDesign.FireWeld.GetWeldFireStandard());
        }
        // Same rule as for bolts: kwθ·SafeFactor/γM,fi is used if it does not exceed 1.0, else
        // 1.0.
        if (codeType == 1)
        {
          if (weldkwTheta * safeFactor / anyWeldFactor <= 1.0)
            weldkwTheta *= safeFactor / anyWeldFactor;
          else
            weldkwTheta = 1.0;
        }
        int materialUid;
        if (keyValuePairs.TryGetValue(((IConnectionPart)weld).UniqueId, out materialUid))
        {
          foreach (IMaterialNonlinearity aModelMatNlnW in analysisModel.MaterialsNelWelds)
          {
            // Materials are only changed when kwθ < 1.0, so a factor capped or equal to 1.0 leaves
            // the weld at its room-temperature properties.
            if (((IAnalysisElemBase)aModelMatNlnW).ID == materialUid && weldkwTheta < 1.0)
            {
              double weldKcCoefficient = this.codeBridge.HardeningCoefficient(analysisModel.MeshSetupData.WeldKcoeffConstant);
              double E;
              double fy;
              double fu;
              this.WeldsMaterial(weld, out E, out fy, out fu);
              // fy only selects the limit strain: for high-strength steel the smaller of the
              // general and the high-strength plastic strain limits is used.
              double num1 = GALVENO.StructModel.Libraries.Material.MaterialExtensions.IsHighStrengthSteel(fy) ? Math.Min(this.meshSetup.LimitStrain, this.meshSetup.LimitPlasticStrainForHighStrengthSteel) : this.meshSetup.LimitStrain;
              IWeldData weldData = new WeldData();
              this.SetWeldData(weld, fu, E, ref weldData);
              double num2 = this.codeBridge.WeldSigmaLimit(weldData);
              // Example: weld limit stress 360 and kwθ = 0.5 give 180. With a hardening
              // coefficient of 0.9 and limit strain 0.05, the limit becomes 162 and the hardening
              // 180·0.1/0.05 = 360.
              double num3 = num2 * weldkwTheta;
              // fu is reduced too, so that WsMax below is computed from fire-reduced strength.
              fu *= weldkwTheta;
              this.LogHardeningAttributesIfUnusual(num1, num3, weldData.Fuw, weldKcCoefficient, "public void SetFireDesignWelds");
              double num4 = num3 * weldKcCoefficient;
              aModelMatNlnW.Hardening = num3 * (1.0 - weldKcCoefficient) / num1;
              aModelMatNlnW.Limit = num4;
              aModelMatNlnW.Wsmax = this.codeBridge.WsMax(weld, num4, num1, num3, E, fu);
            }
          }
        }
      }
    }

    /// <summary>
    /// Finds one temperature per plate for the chosen mode and passes it to
    /// SetFireDesignPlatesWithOneTemperature. In any other mode the temperature stays 0.0.
    /// </summary>
    public void SetFireDesignPlates(
        IAnalysisModel analysisModel,
        IConnectionModel connectionModel,
        ISteelFireDesign steelFireDesign,
        IFireTemperatureCalculator fireTemperatureCalculator,
        FireDesignCalculationMode fireDesignCalculationMode)
    {
      foreach (IPlate plate in connectionModel.AllPlates.Values)
      {
        double temperature = 0.0;
        if (fireDesignCalculationMode == FireDesignCalculationMode.EN1993part1_2)
        {
          IList<IPlate> plates = new List<IPlate>();
          plates.Add(plate);
          // 0.0 is passed in as the fallback temperature for the component lookup.
          temperature = ConnectionModelExtensions.GetTemperatureFromConnectedPlatesTemperatureComponents(connectionModel, plates, temperature);
        }
        if (fireDesignCalculationMode == FireDesignCalculationMode.AdvancedTemperatureFEM)
        {
          temperature = fireTemperatureCalculator.GetFireTemperatureCalculationData(plate, connectionModel).FireTemperature;
          double num;
          // Only the first temperature found for a plate is stored; a later visit does not
          // overwrite it.
          if (!this.mapCalculatedFdPlatesTempr.TryGetValue(plate, out num))
            this.mapCalculatedFdPlatesTempr.Add(plate, temperature);
        }
        this.SetFireDesignPlatesWithOneTemperature(analysisModel, temperature, steelFireDesign, plate);
      }
    }

    /// <summary>
    /// Replaces the plate's nonlinear material with a temperature-degraded stress-strain diagram
    /// and updates the matching isotropic material's moduli from the diagram's second point.
    /// </summary>
    public void SetFireDesignPlatesWithOneTemperature(
        IAnalysisModel analysisModel,
        double temperature,
        ISteelFireDesign steelFireDesign,
        IPlate plate)
    {
      // Fire material factor passed to the degradation curve: γM,fi for code 1, 1.0 for codes 7
      // and 9, otherwise the code's yield-strength factor for this material and thickness.
      double forYieldStrengthFire = this.GetMaterialSafetyFactorForFire(analysisModel, plate, analysisModel.MeshSetupData.DesignCode);
      int nelMatId = AnalysisModelCreatorConnection.AnalysisModelCreatorOperations.GetPlateNelMatId(plate, analysisModel);
      foreach (IMaterialNonlinearity aModelMatNln in analysisModel.MaterialsNel)
      {
        // Weld materials are excluded even if the IDs match; only the nonlinear material linked to
        // this plate is changed.
        if (!aModelMatNln.WeldMat && ((IAnalysisElemBase)aModelMatNln).ID == nelMatId)
        {
          IMatSteel material;
          // The result of TryGetValue is ignored, so material is null when the nonlinear material
          // has no steel entry.
          this.mapMatNelWithMatSteel.TryGetValue(aModelMatNln, out material);
          ITemperatureCurve2D temperatureCurve2D = steelFireDesign.FirePlate.GetSteelPlatesFireDesignNonLinMatDegradCurve(temperature, material, forYieldStrengthFire);
          // A curve with fewer than two points leaves the material unchanged, because point 1 is
          // needed for the limit and the modulus.
          if (temperatureCurve2D != null && ((ICollection<Point>)temperatureCurve2D).Count > 1)
          {
            // Point 1 is the yield point; a zero yield stress means the temperature is outside the
            // plate standard's range.
            if (temperatureCurve2D[1].Y == 0.0)
            {
              new TemperatureConverter();
              IUnitsDataItem unitsDataItem = UnitDataControler.Instance.UnitDataObject(UnitsEnum.Temperature);
              throw new IdeaException(this.FireAnalysisInterruption() + " – " + this.YieldStrength() + " = " + temperatureCurve2D[1].Y.ToString() + "\n" + this.PlateText() + " " + this.TemperatureText() + " = " + Math.Round(unitsDataItem.SelectedUnit.Convert(temperature), 1).ToString() + " " + unitsDataItem.SelectedUnit.Sign + " " + this.ExceedStandardRange() + ": " + steelFireDesign.FirePlate.GetPlateFireStandard());
            }
            int num1 = 0;
            // The new diagram gets the next free ID: the maximum existing ID plus 1, or 1 when
            // there are no diagrams.
            if (analysisModel.MaterialsDiagram.Any<IMaterialDiagram>())
              num1 = analysisModel.MaterialsDiagram.Max<IMaterialDiagram>(md => ((IAnalysisElemBase)md).ID);
            int num2 = num1 + 1;
            IMaterialDiagram materialDiagram = new MaterialDiagram();
            ((IAnalysisElemBase)materialDiagram).ID = num2;
            aModelMatNln.TID = ((IAnalysisElemBase)materialDiagram).ID;
            aModelMatNln.Limit = temperatureCurve2D[1].Y;
            analysisModel.MaterialsDiagram.Add(materialDiagram);
            for (int index = 0; index < ((ICollection<Point>)temperatureCurve2D).Count; ++index)
            {
              double x = temperatureCurve2D[index].X;
              double y = temperatureCurve2D[index].Y;
              materialDiagram.Values.Add(new Point(x, y));
            }
            MaterialIso materialIso;
            if ((analysisModel as AnalysisModelK2).MaterialsIso.ToDictionary<MaterialIso, int, MaterialIso>(x => x.ID, x => x).TryGetValue(((IAnalysisElemBase)aModelMatNln).ID, out materialIso))
            {
              // Secant modulus to the yield point. Example: point (0.002, 400) gives E = 200000,
              // and with ν = 0.3, G = 200000/2.6 ≈ 76923.
              materialIso.Emodulus = temperatureCurve2D[1].Y / temperatureCurve2D[1].X;
              materialIso.Gmodulus = materialIso.Emodulus / (2.0 * (1.0 + materialIso.Nu));
            }
          }
        }
      }
    }

    /// <summary>
    /// Code 1 returns the fire factor γM,fi, codes 7 and 9 return 1.0, and every other code asks
    /// the code bridge for the plate material's factor.
    /// </summary>
    private double GetMaterialSafetyFactorForFire(
        IAnalysisModel analysisModel,
        IPlate plate,
        int codeType)
    {
      if (codeType == 1)
        return analysisModel.MeshSetupData.SafeFactorFireGammaMfi;
      if (codeType == 7 || codeType == 9)
        return 1.0;
      IMatSteel material = ((IWeldable)plate).Material as IMatSteel;
      double thickness = ((IWeldable)plate).Thickness;
      return this.codeBridge.GetMaterialSafetyFactorForYieldStrength(material, thickness);
    }

    private void AddLateralTorsionalRestraintAreas(
        IAnalysisModel analysisModel,
        IConnectionModel connectionModel)
    {
      foreach (KeyValuePair<int, ILateralTorsionalRestraintArea> restraintArea in connectionModel.LateralTorsionalRestraintAreas)
        this.AddLateralTorsionalRestraintArea(analysisModel, restraintArea.Value.SupportedPlate, restraintArea.Value.SupportedLine, restraintArea.Value.TorsionalRestraint, restraintArea.Value.LateralRestraint, restraintArea.Value.RestraintType, restraintArea.Value.DiscreteSpacing);
    }

    /// <summary>
    /// Ties evenly spaced nodes on the support line to the plate with an RBE3 link and adds
    /// torsional and lateral springs to them. A plate with no 2D elements in the model is skipped.
    /// </summary>
    public void AddLateralTorsionalRestraintArea(
        IAnalysisModel analysisModel,
        IPlate plate,
        IPolyLine3D supportLine,
        ISupportGeneral supportDataTorsion,
        ISupportGeneral supportDataShear,
        RestraintType restraintType,
        double discreteSpacing)
    {
      IList<IFemElement2D> elementStructure;
      if (!analysisModel.MapStructuralElem2D.TryGetValue(((IConnectionPart)plate).UniqueId, out elementStructure))
        return;
      ConnectionAnalysisDispatch connectionAnalysisDispatch = this;
      IMatrix44 rbe3LcstMatrix = new Matrix44(plate.LCS);
      double minimalDistanceBetweenNodes = this.GetMinimalDistanceBetweenNodes(analysisModel, plate);
      // Node spacing is 1.5 times the smallest element edge or, if known, 1.5 times the plate's
      // element size when larger. Example: minimal edge 0.004 is raised to 0.005, giving 0.0075;
      // element size 0.02 gives max(0.03, 0.0075) = 0.03. Discrete restraints override this with
      // their own spacing.
      double distanceBetweenNodes = minimalDistanceBetweenNodes * 1.5;
      double elemSizeOfPlate;
      if (this.platesElemSize.TryGetValue(((IConnectionPart)plate).UniqueId, out elemSizeOfPlate))
        distanceBetweenNodes = Math.Max(elemSizeOfPlate * 1.5, minimalDistanceBetweenNodes * 1.5);
      if (restraintType == RestraintType.Discrete)
        distanceBetweenNodes = discreteSpacing;
      double plateWidthFromOutlines = this.GetPlateWidthFromOutlines(plate);
      // The RBE3 search width is twice the plate width minus a small tolerance.
      double connectedPlateWidth = plateWidthFromOutlines * 2.0 - 0.0001;
      // The link coordinate system is the plate LCS turned by 90° about its own X axis.
      rbe3LcstMatrix.Rotate(Math.PI / 2.0, rbe3LcstMatrix.AxisX);
      Matrix44 matrix44 = new Matrix44(plate.LCS);
      ((IMatrix44)matrix44).Origin = supportLine.Segments.First<ISegment3D>().StartPoint;
      IPoint3D bcsNewZ = ((IMatrix44)matrix44).TransformToGCS(new Point3D(0.0, 0.0, 1.0));
      Cord2R cord2R = new Cord2R()
      {
        PointOrigin = supportLine.Segments.First<ISegment3D>().StartPoint,
        PointZ = bcsNewZ,
        PointZX = supportLine.Segments.First<ISegment3D>().EndPoint,
        ID = connectionAnalysisDispatch.lastCord2RId++
      };
      analysisModel.Cord2Rs.Add((ICord2R)cord2R);
      IList<Node> nodesOnPolyLine = GetNodesOnPolyLine(analysisModel, supportLine, distanceBetweenNodes, cord2R.ID);
      connectionAnalysisDispatch.AddRbe3Links(nodesOnPolyLine, plate, rbe3LcstMatrix as Matrix44, connectedPlateWidth, false, analysisModel, ConnectionAnalysisDispatch.RodWeldEdge.notRodWeldInPlateHole, null);
      int dofValueToFixTORSION = 4;
      double supportTORSION = this.SetTorsionalRestraint(supportDataTorsion, plate, plateWidthFromOutlines, distanceBetweenNodes);
      // Torsional springs go on every node at DOF index 4, but only when there are at least two
      // nodes.
      if (nodesOnPolyLine.Count<Node>() > 1)
      {
        for (int index = 0; index < nodesOnPolyLine.Count<Node>(); ++index)
          connectionAnalysisDispatch.AddSpring(analysisModel, ((ElementBase)nodesOnPolyLine[index]).Id, supportTORSION, dofValueToFixTORSION);
      }
      int dofValueToFixSHEAR = 2;
      double supportSHEAR = this.SetLateralRestraint(supportDataShear, plate, plateWidthFromOutlines, distanceBetweenNodes);
      if (nodesOnPolyLine.Count<Node>() <= 1)
        return;
      // Lateral springs at DOF index 2 join each node with the next, so n nodes give n − 1
      // springs.
      for (int index = 0; index < nodesOnPolyLine.Count<Node>() - 1; ++index)
        connectionAnalysisDispatch.AddSpring(analysisModel, ((ElementBase)nodesOnPolyLine[index]).Id, ((ElementBase)nodesOnPolyLine[index + 1]).Id, supportSHEAR, dofValueToFixSHEAR);
    }

    /// <summary>
    /// Stiffness per support node for the chosen RX support type. Rigid uses t³·w/3·G divided by
    /// the node spacing, times 1000; free gives 0; flexible uses the given stiffness multiplied by
    /// the node spacing. Any other type also returns 0.
    /// </summary>
    public double SetTorsionalRestraint(
        ISupportGeneral supportDataTorsion,
        IPlate plate,
        double plateWidth,
        double supportLineNodesDistance)
    {
      int num1 = 0;
      double num2 = Math.Pow(((IWeldable)plate).Thickness, 3.0) * plateWidth / 3.0 * ((IWeldable)plate).Material.G / supportLineNodesDistance * 1000.0;
      double num3 = supportDataTorsion.FlexibleStiffnessRX / (1.0 / supportLineNodesDistance);
      double torsionRestraint = 0.0;
      switch (supportDataTorsion.SupportTypeRX)
      {
        case SupportTypeInDirrection.Rigid:
          torsionRestraint = num2;
          break;
        case SupportTypeInDirrection.Free:
          torsionRestraint = num1;
          break;
        case SupportTypeInDirrection.Flexible:
          torsionRestraint = num3;
          break;
      }
      return torsionRestraint;
    }

    /// <summary>
    /// Stiffness for the chosen Y support type. Rigid uses G·t·w divided by the node spacing, times
    /// 1000; free gives 0; flexible uses the given stiffness divided by the node spacing. Any other
    /// type also returns 0.
    /// </summary>
    public double SetLateralRestraint(
        ISupportGeneral supportDataShear,
        IPlate plate,
        double plateWidth,
        double supportLineNodesDistance)
    {
      int num1 = 0;
      double num2 = ((IWeldable)plate).Material.G * (((IWeldable)plate).Thickness * plateWidth) / supportLineNodesDistance * 1000.0;
      double num3 = supportDataShear.FlexibleStiffnessY * (1.0 / supportLineNodesDistance);
      double lateralRestraint = 0.0;
      switch (supportDataShear.SupportTypeY)
      {
        case SupportTypeInDirrection.Rigid:
          lateralRestraint = num2;
          break;
        case SupportTypeInDirrection.Free:
          lateralRestraint = num1;
          break;
        case SupportTypeInDirrection.Flexible:
          lateralRestraint = num3;
          break;
      }
      return lateralRestraint;
    }

    /// <summary>
    /// Returns the shortest non-zero edge of the plate's quad or triangle elements, at least 0.005,
    /// or −1.0 when the plate has no elements in the model.
    /// </summary>
    public double GetMinimalDistanceBetweenNodes(IAnalysisModel analysisModel, IPlate plate)
    {
      IList<IFemElement2D> elementStructure;
      if (!analysisModel.MapStructuralElem2D.TryGetValue(((IConnectionPart)plate).UniqueId, out elementStructure))
        return -1.0;
      // Node lookup by ID; an element node missing from it makes the indexer throw
      // KeyNotFoundException.
      IDictionary<int, IPoint3D> dictionary = analysisModel.Nodes.ToDictionary<IPoint3D, int, IPoint3D>(g => ((ElementBase)(g as Point3D)).Id, g => g);
      double num1 = double.MaxValue;
      foreach (IFemElement2D femElement2D in elementStructure)
      {
        if (femElement2D.IsQuad4)
        {
          IPoint3D point31 = dictionary[femElement2D.IdNode0];
          IPoint3D point32 = dictionary[femElement2D.IdNode1];
          IPoint3D point33 = dictionary[femElement2D.IdNode2];
          IPoint3D point34 = dictionary[femElement2D.IdNode3];
          double num2 = GeomOperation.Distance(point31, point32);
          double num3 = GeomOperation.Distance(point32, point33);
          double num4 = GeomOperation.Distance(point33, point34);
          double num5 = GeomOperation.Distance(point34, point31);
          double num6 = Math.Min(Math.Min(Math.Min(num2, num3), num4), num5);
          // Edges of near-zero length (within 1e-9) are ignored, so collapsed elements do not
          // drive the spacing.
          if (num6 < num1 && !num6.IsZero(1e-09))
            num1 = num6;
        }
        else
        {
          IPoint3D point35 = dictionary[femElement2D.IdNode0];
          IPoint3D point36 = dictionary[femElement2D.IdNode1];
          IPoint3D point37 = dictionary[femElement2D.IdNode2];
          double num7 = GeomOperation.Distance(point35, point36);
          double num8 = GeomOperation.Distance(point36, point37);
          double num9 = GeomOperation.Distance(point37, point35);
          double num10 = Math.Min(Math.Min(num7, num8), num9);
          if (num10 < num1 && !num10.IsZero(1e-09))
            num1 = num10;
        }
      }
      // If no edge qualifies, the value stays at double.MaxValue; otherwise it is not allowed
      // below 0.005.
      if (num1 < 0.005)
        num1 = 0.005;
      return num1;
    }

    /// <summary>
    /// Plate width is the largest Y jump between consecutive outline points in the plate's local
    /// system. Curved parts are split into points first, and fewer than two points give 0.
    /// </summary>
    public double GetPlateWidthFromOutlines(IPlate plate)
    {
      double val1 = 0.0;
      List<IPoint3D> pointList = new List<IPoint3D>();
      List<IPoint3D> outlinePointsTransformedLCS = new List<IPoint3D>();
      GeomOperation.ConvertPolylineToPointList(plate.OriginalGeometry.Outline, (IList<IPoint3D>)pointList, true, 15.0);
      foreach (IPoint3D point3D in pointList)
      {
        IPoint3D pointLcs = plate.LCS.TransformToLCS(point3D);
        outlinePointsTransformedLCS.Add(pointLcs);
      }
      for (int index = 0; index < outlinePointsTransformedLCS.Count - 1; ++index)
      {
        double y = outlinePointsTransformedLCS[index].Y;
        double num = Math.Abs(y - outlinePointsTransformedLCS[index + 1].Y);
        if (val1 < num)
          val1 = num;
      }
      return val1;
    }

    /// <summary>
    /// Creates nodes along the line at the given spacing and adds them to the model with new IDs
    /// above the current largest node ID, all in coordinate system mcID.
    /// </summary>
    public static IList<Node> GetNodesOnPolyLine(
        IAnalysisModel analysisModel,
        IPolyLine3D supportLine,
        double distanceBetweenNodes,
        int mcID)
    {
      double length = GeomOperation.GetLength(supportLine);
      // Convert.ToInt32 rounds to the nearest value, halves to even. Example: length 1.0 and
      // spacing 0.3 give 3, so points at 0, 0.3, 0.6 and 0.9, and the end point is not reached.
      // Spacing 0.28 gives 4, so the last step (1.12) is clamped to the line end.
      int num1 = Convert.ToInt32(length / distanceBetweenNodes);
      IList<IPoint3D> segmentPoints = new List<IPoint3D>();
      IList<Node> nodesOnPolyLine = new List<Node>();
      for (int index = 0; index <= num1; ++index)
      {
        double parameter = distanceBetweenNodes * index / length;
        if (parameter > 1.0)
          parameter = 1.0;
        IPoint3D pointOnPolyLine = GeomOperation.GetPointOnPolyLine(supportLine, parameter);
        // A point the geometry call cannot return is dropped, so fewer nodes than steps may be
        // created.
        if (pointOnPolyLine != null)
          segmentPoints.Add(pointOnPolyLine);
      }
      int num2 = GetLastNodeIDFromAnalysisModel(analysisModel);
      foreach (IPoint3D point3D in segmentPoints)
      {
        Node node = new Node();
        ((ElementBase)node).Id = ++num2;
        ((Point3D)node).X = point3D.X;
        ((Point3D)node).Y = point3D.Y;
        ((Point3D)node).Z = point3D.Z;
        node.McID = mcID;
        nodesOnPolyLine.Add(node);
        analysisModel.Nodes.Add((IPoint3D)node);
      }
      return nodesOnPolyLine;
    }
  }
}
