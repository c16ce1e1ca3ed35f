/*
 * Builds stress–strain diagrams for concrete and prestressing tendons in several load situations:
 * a plain symmetric linear diagram, fatigue diagrams for concrete and tendons, and
 * accidental-initial diagrams for concrete. Each creator derives from MatDiagCreatorBaseECEN and
 * reads partial factors, alpha coefficients and the high-strength flag from its Setup. It asks the
 * material for time-dependent properties at the given age and adds points to a diagram taken from
 * MatDiagCreatorHelper. Compression is held as negative strain and stress throughout. When a
 * material check on the base class fails or the modulus is zero, the diagram is returned with its
 * Material set but no points added.
 */
using System;
using System.Collections.Generic;
using GALVENO.Common;
using GALVENO.Services.Concrete.AnchorageLengths;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SetupTypes = GALVENO.Services.Setup;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
  /// <summary>
  /// Gives one straight line through the origin with the same slope in tension and compression;
  /// depth, creep, member data, time index, non-conformity and temperature are not read.
  /// </summary>
  public class MatDiagConcCssTdaLinearEC2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
  {
    public MatDiagConcCssTdaLinearEC2(SetupTypes.Concrete.Ec2.IConcSetupECEN setup)
      : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
    {
      // The material must implement IMatConcreteECEN; otherwise the `as` cast yields null and the
      // first member access throws NullReferenceException.
      var materialConcreteEC = material as IMatConcreteECEN;
      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      // The modulus at the given age is scaled by the fixed factor 1.05 written here; the
      // high-strength flag from the setup is passed through to the material.
      double eCM_t = materialConcreteEC.Ecm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete()) * 1.05;

      // fi is the stress at strain 5, so the line's slope equals eCM_t; for example eCM_t = 31500
      // gives fi = 157500.
      double fi = 5 * eCM_t;

      // The three points are point-symmetric about the origin, so the line has no crushing,
      // cracking or yield limit anywhere between strains -5 and 5.
      var diagramPoints = new List<StressStrainPoint>(3);
      diagramPoints.Add(new StressStrainPoint(-5, -fi));
      diagramPoints.Add(new StressStrainPoint(0, 0));
      diagramPoints.Add(new StressStrainPoint(5, fi));

      iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      return iStressStrainDiagram;
    }
  }

  /// <summary>
  /// Fatigue concrete diagrams for the set of setup coefficients marked 92_1_1; GetDiagram gives an
  /// elastic compression line, while GetDiagramOld gives factored bilinear or parabolic shapes.
  /// </summary>
  public class MatDiagCreatorConcreteUlsFatigueEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
  {
    public MatDiagCreatorConcreteUlsFatigueEC2_1_1(SetupTypes.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagramOld(
      IMaterial material,
      double depth,
      double age,
      double creepCoefficient,
      IConcreteMemberData memberData,
      int timeAxisIndex,
      NonConformityInSection nonConformityInSection,
      double? temperature = null)
    {
      // A null memberData makes the `?.` expression null, and comparing with true turns that into
      // false, so ages under three days are then not allowed.
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;

      var materialConcreteEC = material as IMatConcreteECEN;
      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      // The partial factor is always requested for the fatigue combination type, whichever branch
      // follows.
      double gammaC = this.Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ComCom_Fatigue);

      // The reinforced branch passes only a compressive strength to the shape creator; the
      // plain-concrete branch also passes a tensile strength and is gated by a material check.
      if (!materialConcreteEC.PlainConcreteDiagram)
      {
        double alfaCC = this.Setup.NA_3_1_6_1_alphacc_92_1_1();

        // Negated so the design strength lies on the compressive, negative side of the diagram.
        double f = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

        // LinearFullLine uses the Epsc3/Epscu3 strain pair in a bilinear shape; NonLinear uses
        // Epsc2/Epscu2 and NFactor in a parabola split into ParabolaDivision parts; any other type
        // throws NotImplementedException.
        switch (materialConcreteEC.DiagramType)
        {
          case ConcDiagramType.LinearFullLine:
            double epsc = -materialConcreteEC.Epsc3;
            double epscu = -materialConcreteEC.Epscu3;

            StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc, epscu, f, iStressStrainDiagram);
            break;
          case ConcDiagramType.NonLinear:
            double epsc2 = -materialConcreteEC.Epsc2;
            double epscu2 = -materialConcreteEC.Epscu2;

            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(materialConcreteEC.NFactor, epsc2, epscu2, f, iStressStrainDiagram, ParabolaDivision);
            break;
          default:
            throw new NotImplementedException();
        }
      }
      else
      {
        // Plain concrete takes its own compressive and tensile alpha coefficients from the setup
        // instead of the reinforced one.
        double alfaCC = this.Setup.NA_12_3_1_1_alphaccpl_92_1_1();

        double alfaCT = this.Setup.NA_12_3_1_1_alphactpl_92_1_1();

        // When this check returns false nothing is added and the diagram is returned without
        // points.
        if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(materialConcreteEC, age, gammaC, alfaCC, nonConformityInSection, allow3Days))
        {          
          double fc = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

          // fct stays positive; only this plain branch calls the shape-creator overloads that take
          // a tensile strength.
          double fct = materialConcreteEC.Fctd_t(alfaCT, gammaC, age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                      
          // MaxStrain is set only for plain concrete; the reinforced branch leaves whatever
          // default the diagram carries.
          iStressStrainDiagram.MaxStrain = 0.5;

          switch (materialConcreteEC.DiagramType)
          {
            case ConcDiagramType.LinearFullLine:
              double epsc = -materialConcreteEC.Epsc3;
              double epscu = -materialConcreteEC.Epscu3;

              StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc, epscu, fc, fct, iStressStrainDiagram);

              break;
            case ConcDiagramType.NonLinear:
              double epsc2 = -materialConcreteEC.Epsc2;
              double epscu2 = -materialConcreteEC.Epscu2;

              StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(materialConcreteEC.NFactor, epsc2, epscu2, fc, fct, iStressStrainDiagram, ParabolaDivision);

              break;
            default:
              throw new NotImplementedException();
          }
        }
      }

      return iStressStrainDiagram;
    }

    /// <summary>
    /// Builds a two-point elastic line from the origin into compression only, with slope equal to
    /// the modulus at the given age; no strength or partial factor is applied.
    /// </summary>
    public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
    {
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;

      var materialConcreteEC = material as IMatConcreteECEN;

      // crucial is large value for negative deformation
      double tolerance = 0.5;
      if (materialConcreteEC.DiagramType == ConcDiagramType.LinearFullLine)
      {
        tolerance = materialConcreteEC.Epsc3;
      }
      else if (materialConcreteEC.DiagramType == ConcDiagramType.NonLinear)
      {
        tolerance = materialConcreteEC.Epsc2;
      }

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      // Both branches add the same two points; the plain one is gated only by the age check, not
      // by the gamma and alpha check used in GetDiagramOld.
      if (!materialConcreteEC.PlainConcreteDiagram)
      {
        double eCM_t = materialConcreteEC.Ecm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        // kdyz je modul pruznosti 0 a nekdo zada zelezobeton bez betonu. Do vypoctu to pak posle Emat = 0 a napocita mi to nesmysly      
        if (Extension.IsZero(eCM_t))
        {
          return iStressStrainDiagram;
        }

        // Example: tolerance 0.002 and eCM_t 33000 give the points (-0.002, -66) and (0, 0).
        var diagramPoints = new List<StressStrainPoint>(2);
        diagramPoints.Add(new StressStrainPoint(-tolerance, -tolerance * eCM_t));
        diagramPoints.Add(new StressStrainPoint(0, 0));
        iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      }
      else
      {
        if (this.TestOfMaterialConcreteEC2_Age(materialConcreteEC, age, nonConformityInSection, allow3Days))
        {
          double eCM_t = materialConcreteEC.Ecm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

          // kdyz je modul pruznosti 0 a nekdo zada zelezobeton bez betonu. Do vypoctu to pak posle Emat = 0 a napocita mi to nesmysly      
          if (Extension.IsZero(eCM_t))
          {
            return iStressStrainDiagram;
          }

          var diagramPoints = new List<StressStrainPoint>(2);
          diagramPoints.Add(new StressStrainPoint(-tolerance, -tolerance * eCM_t));
          diagramPoints.Add(new StressStrainPoint(0, 0));

          iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
        }
      }

      return iStressStrainDiagram;
    }
  }

  /// <summary>
  /// Same structure as the 92_1_1 fatigue creator, except that the reinforced branch of
  /// GetDiagramOld derives its alpha coefficient from the concrete strength at the given age.
  /// </summary>
  public class MatDiagCreatorConcreteUlsFatigueEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
  {
    public MatDiagCreatorConcreteUlsFatigueEC2_2(SetupTypes.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagramOld(
      IMaterial material,
      double depth,
      double age,
      double creepCoefficient,
      IConcreteMemberData memberData,
      int timeAxisIndex,
      NonConformityInSection nonConformityInSection,
      double? temperature = null)
    {
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;
       
      var materialConcreteEC = material as IMatConcreteECEN;
      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      double gammaC = this.Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ComCom_Fatigue);

      if (!materialConcreteEC.PlainConcreteDiagram)
      {
        // f is the characteristic strength at the given age; it only feeds the alpha lookup below,
        // so alfaCC can vary with concrete strength and age.
        double f = materialConcreteEC.Fck_t(age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

        double alfaCC = this.Setup.NA_3_1_6_1_alphacc_92_2(f);

        // The design strength is recomputed with that alpha and negated onto the compressive side.
        double fc = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

        switch (materialConcreteEC.DiagramType)
        {
          case ConcDiagramType.LinearFullLine:
            double epsc = -materialConcreteEC.Epsc3;
            double epscu = -materialConcreteEC.Epscu3;

            StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc, epscu, fc, iStressStrainDiagram);
            break;
          case ConcDiagramType.NonLinear:
            double epsc2 = -materialConcreteEC.Epsc2;
            double epscu2 = -materialConcreteEC.Epscu2;

            StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(materialConcreteEC.NFactor, epsc2, epscu2, fc, iStressStrainDiagram, ParabolaDivision);

            break;
          default:
            throw new NotImplementedException();
        }
      }
      else
      {
        // The plain branch reuses the 92_1_1 plain alpha coefficients, so it matches the other
        // fatigue creator's plain branch line for line.
        double alfaCC = this.Setup.NA_12_3_1_1_alphaccpl_92_1_1();

        double alfaCT = this.Setup.NA_12_3_1_1_alphactpl_92_1_1();

        if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(materialConcreteEC, age, gammaC, alfaCC, nonConformityInSection, allow3Days))
        {
          double fc = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

          double fct = materialConcreteEC.Fctd_t(alfaCT, gammaC, age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

          iStressStrainDiagram.MaxStrain = 0.5;
          
          switch (materialConcreteEC.DiagramType)
          {
            case ConcDiagramType.LinearFullLine:
              double epsc = -materialConcreteEC.Epsc3;
              double epscu = -materialConcreteEC.Epscu3;

              StressStrainShapeCreator.CreateConcreteDiagramBilinear(epsc, epscu, fc, fct, iStressStrainDiagram);

              break;
            case ConcDiagramType.NonLinear:
              double epsc2 = -materialConcreteEC.Epsc2;
              double epscu2 = -materialConcreteEC.Epscu2;

              StressStrainShapeCreator.CreateConcreteULSDiagramParabolic(materialConcreteEC.NFactor, epsc2, epscu2, fc, fct, iStressStrainDiagram, ParabolaDivision);

              break;
            default:
              throw new NotImplementedException();
          }
        }
      }

      return iStressStrainDiagram;
    }

    /// <summary>
    /// Identical in result to the 92_1_1 fatigue creator's GetDiagram: a compression-only elastic
    /// line ending at Epsc3, Epsc2 or 0.5.
    /// </summary>
    public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
    {
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;

      var materialConcreteEC = material as IMatConcreteECEN;

      // crucial is large value for negative deformation
      double tolerance = 0.5;
      if (materialConcreteEC.DiagramType == ConcDiagramType.LinearFullLine)
      {
        tolerance = materialConcreteEC.Epsc3;
      }
      else if (materialConcreteEC.DiagramType == ConcDiagramType.NonLinear)
      {
        tolerance = materialConcreteEC.Epsc2;
      }

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      if (!materialConcreteEC.PlainConcreteDiagram)
      {
        double eCM_t = materialConcreteEC.Ecm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        // kdyz je modul pruznosti 0 a nekdo zada zelezobeton bez betonu. Do vypoctu to pak posle Emat = 0 a napocita mi to nesmysly      
        if (Extension.IsZero(eCM_t))
        {
          return iStressStrainDiagram;
        }

        var diagramPoints = new List<StressStrainPoint>(2);
        diagramPoints.Add(new StressStrainPoint(-tolerance, -tolerance * eCM_t));
        diagramPoints.Add(new StressStrainPoint(0, 0));
        iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      }
      else
      {
        if (this.TestOfMaterialConcreteEC2_Age(materialConcreteEC, age, nonConformityInSection, allow3Days))
        {
          double eCM_t = materialConcreteEC.Ecm_t(age, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

          // kdyz je modul pruznosti 0 a nekdo zada zelezobeton bez betonu. Do vypoctu to pak posle Emat = 0 a napocita mi to nesmysly      
          if (Extension.IsZero(eCM_t))
          {
            return iStressStrainDiagram;
          }

          var diagramPoints = new List<StressStrainPoint>(2);
          diagramPoints.Add(new StressStrainPoint(-tolerance, -tolerance * eCM_t));
          diagramPoints.Add(new StressStrainPoint(0, 0));

          iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
        }
      }

      return iStressStrainDiagram;
    }
  }

  /// <summary>
  /// Fatigue diagrams for prestressing tendons; when anchorage-zone data is supplied, its stress
  /// limit can replace the material's strength.
  /// </summary>
  public class MatDiagCreatorTendonUlsFatigueEC2 : MatDiagCreatorBaseECEN, IMatTendonDiagramCreator
  {
    public MatDiagCreatorTendonUlsFatigueEC2(SetupTypes.Concrete.Ec2.IConcSetupECEN setup)
      : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagramOld(
        IMaterial material,
        IInputLoadAnchorageZone data,
        PlaneDeformation initial,
        INonConformityInSection nonConformityInSection,
        TypeOfAnchorageZoneData typeOfAnchorageZoneData)
    {
      // The material must implement IMatPrestressSteelECEN, or the cast gives null and the first
      // property access throws.
      var materialTendon = material as IMatPrestressSteelECEN;

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      // The fatigue partial factor divides both the ultimate and the 0.1% proof strength below.
      double gammaP = this.Setup.NA_2_4_2_4_1_gammaSP(Analysis.CombinationType.ComCom_Fatigue);

      // Caracteristic
      double fpk = materialTendon.Fpk / gammaP;
      // 0.1% proof strength
      double fp01k = materialTendon.Fp01k / gammaP;

      double epsuk = materialTendon.Epsuk;

      // The design ultimate strain comes from the setup using the characteristic ultimate strain
      // and the initial plane deformation.
      double epsud_p = this.Setup.NA_3_3_6_7_Epsud_p(epsuk, initial);

      double eP = material.E;

      // Strain at which the elastic branch reaches the design proof strength; for example fp01k =
      // 1600 and E = 200000 give 0.008.
      double strainVp01k = fp01k / eP;
      // (inclined part of diagram)
      double stressEpsud_p = Mathematics.Tools.Interpolate(
        new System.Windows.Point(strainVp01k, fp01k),
        new System.Windows.Point(epsuk, fpk), epsud_p);

      var diagramPoints = new List<StressStrainPoint>(3);
      // With anchorage data the material's diagram type is ignored: elastic up to the position's
      // ULS stress limit, then flat up to strain 0.5.
      if (data != null && data.Data != null)
      {
        // EC2 does not have characterisctic values for anchorage
        double sigmaCH = data.Data.GetStressLimitationULS(data.Position);

        double strainSigmaCh = sigmaCH / eP;

        diagramPoints.Add(new StressStrainPoint(0, 0));
        diagramPoints.Add(new StressStrainPoint(strainSigmaCh, sigmaCH));          
        diagramPoints.Add(new StressStrainPoint(0.5, sigmaCH));
      }
      else
      {
        // Bilinear rises from the proof point to the interpolated stress at epsud_p; Horizontal
        // stays at fp01k out to strain 0.5; other types throw NotImplementedException.
        switch (materialTendon.DiagramType)
        {
          case ReinfDiagramType.Bilinear:
            diagramPoints.Add(new StressStrainPoint(0, 0));
            diagramPoints.Add(new StressStrainPoint(strainVp01k, fp01k));
            diagramPoints.Add(new StressStrainPoint(epsud_p, stressEpsud_p));
            break;
          case ReinfDiagramType.Horizontal:
            diagramPoints.Add(new StressStrainPoint(0, 0));
            diagramPoints.Add(new StressStrainPoint(fp01k / eP, fp01k));
            diagramPoints.Add(new StressStrainPoint(0.5, fp01k));
            break;
          default:
            throw new NotImplementedException();
        }
      }

      iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      return iStressStrainDiagram;
    }

    /// <summary>
    /// Builds a tension-only, two-point elastic diagram with no plateau, so it ends at its last
    /// point.
    /// </summary>
    public IStressStrainDiagram GetDiagram(IMaterial material, IInputLoadAnchorageZone data, PlaneDeformation initial, INonConformityInSection nonConformityInSection, TypeOfAnchorageZoneData typeOfAnchorageZoneData)
    {
      var materialTendon = material as IMatPrestressSteelECEN;

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      double eS = materialTendon.E;
      double eC = material.E;

      // An early return leaves the diagram without points but with Material already set.
      if (Extension.IsZero(eS, materialTendon.E))
      {
        // bad material params, no diagram points
        return iStressStrainDiagram;
      }

      // Caracteristic 
      // 0.1% - in this case
      double fp01k = materialTendon.Fp01k;
      
      var diagramPoints = new List<StressStrainPoint>(3);
      if (data != null && data.Data != null)
      {
        // Only the FpPlus and FpMinus anchorage data types take the stress limit from the
        // anchorage position; other types fall back to the proof-strength line.
        if (typeOfAnchorageZoneData == TypeOfAnchorageZoneData.FpPlus || typeOfAnchorageZoneData == TypeOfAnchorageZoneData.FpMinus)
        {
          double sigmaCH = data.Data.GetStressLimitationULS(data.Position);

          double strainSigmaCh = sigmaCH / eC;

          diagramPoints.Add(new StressStrainPoint(0, 0));
          diagramPoints.Add(new StressStrainPoint(strainSigmaCh, sigmaCH));
        }
        else
        {
          // Strain comes from eC but stress from eS, so the end stress equals fp01k only when the
          // two moduli are equal; for example 1600 / 195000 ≈ 0.0082.
          double strainVp01k = fp01k / eC;
          diagramPoints.Add(new StressStrainPoint(0, 0));
          diagramPoints.Add(new StressStrainPoint(strainVp01k, strainVp01k * eS));
        }        
      }
      else
      {
        double strainVp01k = fp01k / eC;        
        diagramPoints.Add(new StressStrainPoint(0, 0));
        diagramPoints.Add(new StressStrainPoint(strainVp01k, strainVp01k * eS));
      }

      iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      return iStressStrainDiagram;
    }
  }

  /// <summary>
  /// Accidental-initial concrete diagram: one symmetric straight line whose slope is the design
  /// strength divided by the strain at that strength.
  /// </summary>
  public class MatDiagCreatorConcreteUlsAccidentalInitialsEC2_1_1 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
  {
    public MatDiagCreatorConcreteUlsAccidentalInitialsEC2_1_1(SetupTypes.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, double? temperature = null)
    {
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;

      var materialConcreteEC = material as IMatConcreteECEN;

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      // The partial factor is requested for the accidental combination type.
      double gammaC = this.Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ComCom_Accidental);

      double alfaCC = this.Setup.NA_3_1_6_1_alphacc_92_1_1();

      // When the material check fails, no points are added.
      if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(materialConcreteEC, age, gammaC, alfaCC, nonConformityInSection, allow3Days))
      {
        double fc = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
              
        // Zero only until the switch sets it; every case that does not throw leaves it nonzero for
        // a valid material, which keeps the division below defined.
        double epsc = 0.0;

        switch (materialConcreteEC.DiagramType)
        {
          case ConcDiagramType.LinearFullLine:
            epsc = -materialConcreteEC.Epsc3;
            break;
          case ConcDiagramType.NonLinear:
            epsc = -materialConcreteEC.Epsc2;
            break;
          default:
            throw new NotImplementedException();
        }

        // Both fc and epsc are negative, so stiff is positive; for example fc = -20 and epsc =
        // -0.002 give stiff = 10000.
        double stiff = fc / epsc;

        // The line runs from -0.5 to 0.5 strain with the same slope both ways; with stiff = 10000
        // the end points are (-0.5, -5000) and (0.5, 5000).
        var diagramPoints = new List<StressStrainPoint>(3);
        diagramPoints.Add(new StressStrainPoint(-0.50, -0.50 * stiff));
        diagramPoints.Add(new StressStrainPoint(0, 0));
        diagramPoints.Add(new StressStrainPoint(0.50, 0.50 * stiff));

        iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      }

      return iStressStrainDiagram;
    }
  }

  /// <summary>
  /// Same as the 92_1_1 accidental creator except that the alpha coefficient is derived from the
  /// characteristic strength at the given age.
  /// </summary>
  public class MatDiagCreatorConcreteUlsAccidentalInitialsEC2_2 : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
  {
    public MatDiagCreatorConcreteUlsAccidentalInitialsEC2_2(SetupTypes.Concrete.Ec2.IConcSetupECEN setup) : base(setup)
    {
    }

    public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age, double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformity.NonConformityInSection nonConformityInSection, double? temperature = null)
    {
      bool allow3Days = memberData?.AllowCheckInAgeLess3Days(timeAxisIndex) == true;

      var materialConcreteEC = material as IMatConcreteECEN;

      IStressStrainDiagram iStressStrainDiagram = MatDiagCreatorHelper.GetDiagram();
      iStressStrainDiagram.Material = material;

      double gammaC = this.Setup.NA_2_4_2_4_1_gammac(Analysis.CombinationType.ComCom_Accidental);

      // fc here is the positive characteristic strength, used only to choose alfaCC; the design
      // strength is computed separately as f.
      double fc = materialConcreteEC.Fck_t(age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

      double alfaCC = this.Setup.NA_3_1_6_1_alphacc_92_2(fc);
      
      if (this.TestOfMaterialConcreteEC2_Age_GammaC_AlfaCc(materialConcreteEC, age, gammaC, alfaCC, nonConformityInSection, allow3Days))
      {
        double f = -materialConcreteEC.Fcd_t(alfaCC, gammaC, age, allow3Days, this.Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
        double epsc = 0.0;

        switch (materialConcreteEC.DiagramType)
        {
          case ConcDiagramType.LinearFullLine:
            epsc = -materialConcreteEC.Epsc3;
            break;
          case ConcDiagramType.NonLinear:
            epsc = -materialConcreteEC.Epsc2;
            break;
          default:
            throw new NotImplementedException();
        }

        // f and epsc are both negative, so the slope is positive as in the 92_1_1 accidental
        // creator.
        double stiff = f / epsc;

        var diagramPoints = new List<StressStrainPoint>(3);
        diagramPoints.Add(new StressStrainPoint(-0.50, -0.50 * stiff));
        diagramPoints.Add(new StressStrainPoint(0, 0));
        diagramPoints.Add(new StressStrainPoint(0.50, 0.50 * stiff));

        iStressStrainDiagram.AddPoints(diagramPoints.GetEnumerator());
      }

      return iStressStrainDiagram;
    }
  }
}
