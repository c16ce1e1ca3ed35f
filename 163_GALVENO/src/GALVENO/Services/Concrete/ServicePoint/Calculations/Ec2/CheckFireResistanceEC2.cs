/*
 * Runs the tabulated fire-resistance check on a concrete beam section and records each
 * actual-versus-required pair in the section's result. It measures how far reinforcing bars and
 * tendons sit from the edges of the SectionGeometry returned by ExtractDimensions, and picks a
 * table row that gives the minimum width and the axis distance. Bars fill one BarSideResult and
 * tendons fill another. Both are then adjusted together for limestone aggregate and
 * higher-strength concrete. Non-conformities are added to crossSection.Result as conditions are
 * found, and an early return leaves the newly attached beam table with no values. When the
 * geometry has inner segments, a second set of values goes to a flange result.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
  using GALVENO.Analysis;
  using GALVENO.Common;
  using GALVENO.Geometry2D;
  using GALVENO.Services.Concrete.SectionModel;
  using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
  using GALVENO.Services.NonConformity.Concrete.Ec2;
  using GALVENO.Services.Setup;
  using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
  using GALVENO.StructModel.Libraries.Material.ECEN;
  using FireResistance;
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows;

  public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
  {
    /// <summary>
    /// Checks the beam by the tabulated data and stores the required and actual values into the result
    /// </summary>
    /// <param name="crossSection">Data of the checked section</param>
    private void ComputeFireResistance(FireResistanceContext crossSection)
    {
      // These points receive the output of the LineIntersection calls through ref, and each one is
      // read only right after a call that reported TouchingSegment.
      Point barIntersection = default(Point), tendonIntersection = default(Point), innerBarIntersection = default(Point), innerTendonIntersection = default(Point);
      CalculateBarDistance(crossSection);
      // An existing table result on the context is kept; only its beam part is replaced, so values
      // from an earlier call are not appended to.
      if (crossSection.Result.TableMethod == null)
      {
        crossSection.Result.TableMethod = new ResFireResistanceTableEC2();
      }

      var tableMethodBeam = new ResFireResistanceTableBeamEC2();
      crossSection.Result.TableMethod.TableMethodBeam = tableMethodBeam;

      InternalForce internalForceResult = CalculationEC2.CheckedInternalForcesULS(
        MySetup, 
        MyProjectDataConcrete, 
        MyProjectData, 
        crossSection.Combination, 
        ModelFactory, 
        CombinationType.ULS, 
        LoadType.Unspecified, 
        out ResSecondOrderEffectEc2 resSecondOrderEffect);

      // Of these fire-combination forces, only Qz is read later, in the high-shear web check for
      // I-beams exposed on two sides.
      InternalForce internalForceResultFire = CalculationEC2.CheckedInternalForcesULS(
        MySetup,
        MyProjectDataConcrete,
        MyProjectData,
        crossSection.Combination,
        ModelFactory,
        CombinationType.Fire,
        LoadType.Unspecified,
        out resSecondOrderEffect);

      // The gross area is compared further down against 2·requiredWidth² when the member is
      // exposed on all sides.
      double area = CssModelPolygonOperations.GetArea(crossSection.Section);

      // The box is the union of the outline bounds of every polygon component, so a section made
      // of several polygons is measured as a whole.
      var regions = crossSection.Section.Items.OfType<ICssPolygonCompModel>().Select(p => p.Region).ToList();
      Rect bounds = regions[0].Outline.Bounds;
      for (int i = 1; i < regions.Count; i++)
      {
        bounds.Union(regions[i].Outline.Bounds);
      }

      double crossSectionHeight = bounds.Height;
      double crossSectionWidth = bounds.Width;

      // This stays 1.0 unless the shape is classified as Alternative, where it becomes the
      // flange-based effective height.
      double effectiveHeight = 1.0;
      // The returned outcome selects the width rule and the flange checks. The out parameters
      // supply the dimensions, which replace the bounding-box width and height, and the
      // SectionGeometry whose segments drive every distance measured below.
      CheckOutcome sectionShape = ExtractDimensions(crossSection.Dimensions, out crossSectionWidth, out crossSectionHeight, out double webWidth, out double outerWidth, out double transitionDepth, out double upperFlangeDepth, out double lowerFlangeDepth, out double flangeWidth, out SectionGeometry geometry);
      // An unsupported shape gets its own non-conformity and stops the check before any table
      // value or the tabular-method non-conformity is added.
      if (sectionShape == CheckOutcome.NotApplicable)
      {
        var ncFireEC = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceNotSupportedCss).GUID).GetNonConformity();
        crossSection.Result.NonConformityInSection.AddNonConformity(ncFireEC);
        return;
      }

      double requiredWidth = 1.0;
      double requiredWebThickness = 1.0;
      var constDataForIterationMainSteel = new BarSideResult();
      var constDataForIterationSupSteel = new BarSideResult();
      double sumAReinf = 0.0;
      double sumA = 0.0;
      IEnumerable<IReinforcementComponent> reinforcementSelection = CssModelReinforcementOperations.Selection<IReinforcementComponent>(crossSection.Section, null);
      // Per bar, Item1 is the distance to the middle segment of a geometry triple and Item2 is the
      // smallest distance to that triple's first or third segment.
      var barDistance = new Dictionary<IReinforcementComponent, Tuple<double, double>>();

      double argMin = double.MaxValue;
      double argMax = double.MinValue;
      // Each CurveSegments entry is a triple. A triple is skipped only while no middle hit has
      // been found, because onNeHood keeps its value across later triples. After the first middle
      // hit, the entry is rewritten on every triple, so it ends with the last middle hit and the
      // running minimum side distance. That side distance stays double.MaxValue if no side segment
      // is hit, and a bar with no middle hit gets no entry.
      foreach (var bar in reinforcementSelection)
      {
        double barDist = double.MaxValue;
        double onNeHood = double.NaN;
        foreach (var item in geometry.CurveSegments)
        {
          if (GeomTools2D.LineIntersection(item.Item2.Origin, item.Item2.Direction, bar.CenterPoint, item.Item2.Length * crossSectionHeight, ref barIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            onNeHood = (bar.CenterPoint - barIntersection).Length;
          }

          if (double.IsNaN(onNeHood)) continue;
          if (GeomTools2D.LineIntersection(item.Item1.Origin, item.Item1.Direction, bar.CenterPoint, item.Item1.Length * crossSectionWidth, ref barIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            barDist = Math.Min(barDist, (bar.CenterPoint - barIntersection).Length);
          }

          if (GeomTools2D.LineIntersection(item.Item3.Origin, item.Item3.Direction, bar.CenterPoint, item.Item3.Length * crossSectionWidth, ref barIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            barDist = Math.Min(barDist, (bar.CenterPoint - barIntersection).Length);
          }

          barDistance[bar] = Tuple.Create(onNeHood, barDist);
        }
      }

      // With no measured bar the main side keeps its default values, and the averaging below is
      // skipped.
      if (barDistance.Count > 0)
      {
        constDataForIterationMainSteel.MinCover = double.NaN;
        constDataForIterationMainSteel.MinSecondaryDistance = double.NaN;
        // Finds the smallest cover. Ties within 1e-10 also update it. MinSecondaryDistance is not
        // reset when a smaller cover appears, so it is the smallest Item2 among every bar that was
        // the running minimum when visited. Example: covers 0.05 (side 0.03) then 0.04 (side 0.06)
        // give MinCover 0.04 and MinSecondaryDistance 0.03.
        foreach (var item in barDistance)
        {
          if (double.IsNaN(constDataForIterationMainSteel.MinCover) || item.Value.Item1.IsLesserOrEqual(constDataForIterationMainSteel.MinCover, 1e-10))
          {
            constDataForIterationMainSteel.MinCover = item.Value.Item1;
            constDataForIterationMainSteel.MinSecondaryDistance = Math.Min(double.IsNaN(constDataForIterationMainSteel.MinSecondaryDistance) ? item.Value.Item2 : constDataForIterationMainSteel.MinSecondaryDistance, item.Value.Item2);
          }
        }

        if (!double.IsNaN(constDataForIterationMainSteel.MinCover))
        {
          // Only bars within 0.1 beyond the smallest cover count as the outer layer. A transition
          // depth lying strictly between MinCover and that limit narrows the band to the
          // transition depth. Example: MinCover 0.035 with transitionDepth 0.08 gives a band up to
          // 0.08; with transitionDepth 0.2 the band is 0.135.
          double minX = constDataForIterationMainSteel.MinCover + 0.1;
          if (transitionDepth.IsLesser(minX, 1e-10) && transitionDepth.IsGreater(constDataForIterationMainSteel.MinCover, 1e-10))
          {
            minX = Math.Max(transitionDepth, constDataForIterationMainSteel.MinCover);
          }

          // argMin and argMax track the spread of covers inside the band, and the sums give an
          // area-weighted cover.
          foreach (var item in barDistance)
          {
            if (item.Value.Item1.IsLesserOrEqual(minX, 1e-10))
            {
              argMin = Math.Min(argMin, item.Value.Item1);
              argMax = Math.Max(argMax, item.Value.Item1);

              constDataForIterationMainSteel.AreaSum += item.Key.As;
              constDataForIterationMainSteel.BarCount++;
              sumA += item.Key.As * item.Value.Item1;
              sumAReinf += item.Key.As;
            }
          }

          // Example: As 2e-4 at cover 0.04 and As 1e-4 at 0.07 give (8e-6 + 7e-6) / 3e-4 = 0.05. A
          // zero total area leaves AverageCover unset.
          if (!sumAReinf.IsZero(1e-09))
          {
            constDataForIterationMainSteel.AverageCover = sumA / sumAReinf;
            // When all counted bars lie within MeanPositionTolerance of each other, the minimum
            // cover is used instead of the weighted mean.
            if (argMax - argMin < MeanPositionTolerance)
            {
              constDataForIterationMainSteel.AverageCover = constDataForIterationMainSteel.MinCover;
            }
          }
        }
      }

      // typeLlimestone stays true only when every polygon component's aggregate is limestone.
      // typeOfConcrete takes the highest class found over all components.
      bool typeLlimestone = true;
      int typeOfConcrete = 0;
      foreach (var item in crossSection.Section.Items.OfType<ICssPolygonCompModel>())
      {
        var concMat = ((ISectCompModel)item).StressStrainDiagram.Material as IMatConcreteECEN;
        if (concMat.AggregateType != ConcAggregateType.Limestone)
        {
          typeLlimestone = false;
        }

        // Classes by Fck: 3 from 90e6 upward, 2 from 70e6, 1 from 55e6, otherwise 0. Example:
        // components with Fck 60e6 and 75e6 give class 2.
        if (concMat.Fck.IsGreaterOrEqual(90e6, 1e-10))
        {
          typeOfConcrete = Math.Max(typeOfConcrete, 3);
        }
        else if (concMat.Fck.IsGreaterOrEqual(70e6, 1e-10))
        {
          typeOfConcrete = Math.Max(typeOfConcrete, 2);
        }
        else if (concMat.Fck.IsGreaterOrEqual(55e6, 1e-10))
        {
          typeOfConcrete = Math.Max(typeOfConcrete, 1);
        }
      }

      // Class 3 is not covered by this method, so it records its non-conformity and returns.
      // Limestone records one too, but the check goes on, with 0.9 factors applied later.
      if (typeOfConcrete > 2)
      {
        var ncFireEC = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteHSC).GUID).GetNonConformity();
        crossSection.Result.NonConformityInSection.AddNonConformity(ncFireEC);
        return;
      }
      else if (typeLlimestone)
      {
        var ncFireEC = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteLimeStone).GUID).GetNonConformity();
        crossSection.Result.NonConformityInSection.AddNonConformity(ncFireEC);
      }

      // hscFactor stays NaN for class 0. NaN makes the row-selection loop below run exactly once
      // and skips every high-strength adjustment.
      double hscFactor = double.NaN;
      if (typeOfConcrete > 0)
      {
        // Classes 1 and 2 take the first and second values of this setup pair as their multiplier.
        Setup2Values<double, double> fireResCornBar = MySetup.F_NA_6_4_2_1;
        switch (typeOfConcrete)
        {
          case 1:
            hscFactor = fireResCornBar.Value1;
            break;
          case 2:
            hscFactor = fireResCornBar.Value2;
            break;
          default:
            break;
        }
      }

      // The accumulators are reset because tendons repeat the same measurement and banding into
      // the second BarSideResult.
      sumAReinf = 0.0;
      sumA = 0.0;
      var localDataForStress = new Dictionary<ITendonComponent, Tuple<double, double>>();
      bool isPrestress = false;
      IEnumerable<ITendonComponent> prestressSelection = CssModelReinforcementOperations.Selection<ITendonComponent>(crossSection.Section, null);
      argMin = double.MaxValue;
      argMax = double.MinValue;
      foreach (var bar in prestressSelection)
      {
        // isPrestress becomes true once any tendon's material type is Prestress, Strand, Wire or
        // Bar. Later tendons are not inspected for it. It sets a 0.015 rather than 0.01 offset for
        // the tendon distances.
        if (!isPrestress)
        {
          var prestressMaterial = ((ISectCompModel)bar).StressStrainDiagram.Material as IMatPrestressSteelECEN;
          isPrestress = prestressMaterial.Type == PrestressSteelType.Prestress || prestressMaterial.Type == PrestressSteelType.Strand || prestressMaterial.Type == PrestressSteelType.Wire || prestressMaterial.Type == PrestressSteelType.Bar;
        }

        double barDist = double.MaxValue;
        double onNeHood = double.NaN;
        // Same triple walk as for bars: the middle-segment hit gives Item1, the minimum
        // side-segment hit gives Item2, and tendons with no middle hit are left out.
        foreach (var item in geometry.CurveSegments)
        {
          if (GeomTools2D.LineIntersection(item.Item2.Origin, item.Item2.Direction, bar.CenterPoint, item.Item2.Length * crossSectionHeight, ref tendonIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            onNeHood = (bar.CenterPoint - tendonIntersection).Length;
          }

          if (double.IsNaN(onNeHood)) continue;
          if (GeomTools2D.LineIntersection(item.Item1.Origin, item.Item1.Direction, bar.CenterPoint, item.Item1.Length * crossSectionWidth, ref tendonIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            barDist = Math.Min(barDist, (bar.CenterPoint - tendonIntersection).Length);
          }

          if (GeomTools2D.LineIntersection(item.Item3.Origin, item.Item3.Direction, bar.CenterPoint, item.Item3.Length * crossSectionWidth, ref tendonIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
          {
            barDist = Math.Min(barDist, (bar.CenterPoint - tendonIntersection).Length);
          }

          localDataForStress[bar] = Tuple.Create(onNeHood, barDist);
        }
      }

      // Same minimum-cover, band and weighted-mean steps as for bars, applied to tendons. The
      // nested condition on the transition depth has the same effect as the combined one used
      // above.
      if (localDataForStress.Count > 0)
      {
        constDataForIterationSupSteel.MinCover = double.NaN;
        constDataForIterationSupSteel.MinSecondaryDistance = double.NaN;
        foreach (var item in localDataForStress)
        {
          if (double.IsNaN(constDataForIterationSupSteel.MinCover) || item.Value.Item1.IsLesserOrEqual(constDataForIterationSupSteel.MinCover, 1e-10))
          {
            constDataForIterationSupSteel.MinCover = item.Value.Item1;
            constDataForIterationSupSteel.MinSecondaryDistance = Math.Min(double.IsNaN(constDataForIterationSupSteel.MinSecondaryDistance) ? item.Value.Item2 : constDataForIterationSupSteel.MinSecondaryDistance, item.Value.Item2);
          }
        }

        if (!double.IsNaN(constDataForIterationSupSteel.MinCover))
        {
          double minX = constDataForIterationSupSteel.MinCover + 0.1;
          if (transitionDepth.IsLesser(minX, 1e-10))
          {
            if (transitionDepth.IsGreater(constDataForIterationSupSteel.MinCover, 1e-10))
            {
              minX = Math.Max(transitionDepth, constDataForIterationSupSteel.MinCover);
            }
          }

          foreach (var item in localDataForStress)
          {
            if (item.Value.Item1.IsLesserOrEqual(minX, 1e-10))
            {
              argMin = Math.Min(argMin, item.Value.Item1);
              argMax = Math.Max(argMax, item.Value.Item1);

              constDataForIterationSupSteel.AreaSum += item.Key.As;
              constDataForIterationSupSteel.BarCount++;
              sumA += item.Key.As * item.Value.Item1;
              sumAReinf += item.Key.As;
            }
          }

          if (!sumAReinf.IsZero(1e-09))
          {
            constDataForIterationSupSteel.AverageCover = sumA / sumAReinf;
            if (argMax - argMin < MeanPositionTolerance)
            {
              constDataForIterationSupSteel.AverageCover = constDataForIterationSupSteel.MinCover;
            }
          }
        }
      }

      // expT is the actual width compared with the table requirement. It equals the extracted
      // width unless the Internal shape interpolates it.
      double expT = crossSectionWidth;
      switch (sectionShape)
      {
        case CheckOutcome.Internal:
          // dn is the area-weighted mean of both sides' average covers, with an unset average
          // counted as 0. It is applied as a fraction of the transition depth between width and
          // outerWidth. Example: width 0.3, outerWidth 0.5, transitionDepth 0.2, dn 0.05 give 0.3
          // + 0.2·0.25 = 0.35.
          if (!(constDataForIterationMainSteel.AreaSum.IsZero(1e-09) && constDataForIterationSupSteel.AreaSum.IsZero(1e-09)))
          {
            double dn = ((constDataForIterationMainSteel.AreaSum * (double.IsNaN(constDataForIterationMainSteel.AverageCover) ? 0.0 : constDataForIterationMainSteel.AverageCover)) + (constDataForIterationSupSteel.AreaSum * (double.IsNaN(constDataForIterationSupSteel.AverageCover) ? 0.0 : constDataForIterationSupSteel.AverageCover))) / (constDataForIterationMainSteel.AreaSum + constDataForIterationSupSteel.AreaSum);
            var dnMain = dn / transitionDepth;
            expT = crossSectionWidth + ((outerWidth - crossSectionWidth) * dnMain);
          }

          break;
        case CheckOutcome.Alternative:
          // Example: upper flange depth 0.1 and lower flange depth 0.08 give 0.1 + 0.04 = 0.14.
          effectiveHeight = upperFlangeDepth + 0.5 * lowerFlangeDepth;
          break;
        case CheckOutcome.Other:
          break;
      }

      // Members not marked simply supported can still use the simply supported tables when moment
      // redistribution is on and the elastic fire moment is large relative to the design moment.
      bool isSimplySupported = crossSection.Combination.Section.FireSectionPosition == FireSectionPosition.SimplySupported;
      if (!isSimplySupported)
      {
        bool? momentRedistribution = crossSection.MemberData2?.ReductionData.MomentRedistribution;
        if (momentRedistribution == true)
        {
          InternalForce elasticForces = crossSection.Combination.InternalForces.GetInternalForces(CombinationType.Fire, LoadType.Elastic, crossSection.Combination.CheckTime);
          if (elasticForces != null)
          {
            // A zero design moment counts as simply supported whenever the elastic moment is
            // non-zero, which avoids dividing by zero.
            if (crossSection.Result.Fd.My.IsZero(1e-09))
            {
              isSimplySupported = !elasticForces.My.IsZero(1e-09);
            }
            else
            {
              // Example: elastic My 30 against Fd.My 100 gives 0.3 ≥ 0.15, so the simply supported
              // tables apply.
              isSimplySupported = (elasticForces.My / crossSection.Result.Fd.My).IsGreaterOrEqual(0.15, 1e-10);
            }
          }
        }
      }

      // Each pass picks table rows for checkedWidth. With hscFactor set, the required width grows.
      // If its rounded value exceeds expT, the pass repeats with that width, and only rows before
      // the previous widthRowIndex are allowed. widthRowIndex drops on every repeat, a failed row
      // search sets it to 0, and an index of 0 or 1 stops the loop, so it always ends.
      bool singleLayerCorner = false;
      double checkedWidth = expT;
      int widthRowIndex = int.MaxValue;
      int axisRowIndex = int.MaxValue;
      while (true)
      {
        singleLayerCorner = false;
        if (isSimplySupported)
        {
          // For limestone, each row's width is relaxed to 0.9 of its table value when compared
          // with the checked width.
          double betaIterN1 = 1;
          if (typeLlimestone)
          {
            betaIterN1 = 0.9;
          }

          IList<Tuple<double, double>> laucsAB = BeamTables.GetSimplySupportedDimensions(crossSection.Result.FireResistanceType);
          bool laucsPresetnOnce = false;
          int lastRowIndex = widthRowIndex;
          // Rows are scanned in order, and the last row whose scaled width checkedWidth reaches
          // wins, capped below lastRowIndex. Example: with row widths 0.08, 0.12, 0.16 and
          // checkedWidth 0.14, row 1 is chosen. On the first pass the cap is int.MaxValue, so
          // every row is eligible.
          for (int i = 0; i < laucsAB.Count; i++)
          {
            if (checkedWidth.IsGreaterOrEqual(laucsAB[i].Item1 * betaIterN1, 1e-10) && (i < lastRowIndex))
            {
              requiredWidth = laucsAB[i].Item1;
              constDataForIterationMainSteel.SideDistance = laucsAB[i].Item2;
              laucsPresetnOnce = true;
              // The first two rows of the simply supported table are treated as single-layer
              // corner cases, which add 0.01 to the adjusted distance.
              singleLayerCorner = i < 2;
              widthRowIndex = i;
            }
          }

          // When even the first row is too wide, that row is still used, so the requirement is
          // always set.
          if (!laucsPresetnOnce)
          {
            requiredWidth = laucsAB[0].Item1;
            constDataForIterationMainSteel.SideDistance = laucsAB[0].Item2;
            widthRowIndex = 0;
          }

          constDataForIterationMainSteel.AdjustedDistance = constDataForIterationMainSteel.SideDistance;
          if (singleLayerCorner)
          {
            constDataForIterationMainSteel.AdjustedDistance += 0.01;
          }

          // The axis distance always comes from the R30 table, whatever resistance class is
          // requested, with no row cap.
          IList<Tuple<double, double>> laucsBC = BeamTables.GetSimplySupportedDimensions(FrResistanceType.R30);
          laucsPresetnOnce = false;
          for (int i = 0; i < laucsBC.Count; i++)
          {
            if (checkedWidth.IsGreaterOrEqual(laucsBC[i].Item1 * betaIterN1, 1e-10))
            {
              constDataForIterationMainSteel.AxisDistance = laucsBC[i].Item2;
              laucsPresetnOnce = true;
              axisRowIndex = i;
            }
          }

          if (!laucsPresetnOnce)
          {
            constDataForIterationMainSteel.AxisDistance = laucsBC[0].Item2;
            axisRowIndex = 0;
          }

          requiredWebThickness = BeamTables.GetSimplySupportedWebThickness(crossSection.Result.FireResistanceType, MySetup.F_NA_5_6_1_1);
        }
        else
        {
          double betaIterN2 = 1;
          if (typeLlimestone)
          {
            betaIterN2 = 0.9;
          }

          // Same selection from the continuous tables. Here only row 0 is treated as the
          // single-layer corner case.
          IList<Tuple<double, double>> laucsAB = BeamTables.GetContinuousDimensions(crossSection.Result.FireResistanceType);
          bool laucsPresetnOnce = false;
          int lastRowIndex = widthRowIndex;
          for (int i = 0; i < laucsAB.Count; i++)
          {
            if (checkedWidth.IsGreaterOrEqual(laucsAB[i].Item1 * betaIterN2, 1e-10) && (i < lastRowIndex))
            {
              requiredWidth = laucsAB[i].Item1;
              constDataForIterationMainSteel.SideDistance = laucsAB[i].Item2;
              laucsPresetnOnce = true;
              singleLayerCorner = i < 1;
              widthRowIndex = i;
            }
          }

          if (!laucsPresetnOnce)
          {
            requiredWidth = laucsAB[0].Item1;
            constDataForIterationMainSteel.SideDistance = laucsAB[0].Item2;
            widthRowIndex = 0;
          }

          constDataForIterationMainSteel.AdjustedDistance = constDataForIterationMainSteel.SideDistance;
          if (singleLayerCorner)
          {
            constDataForIterationMainSteel.AdjustedDistance += 0.01;
          }

          IList<Tuple<double, double>> laucsBC = BeamTables.GetContinuousDimensions(FrResistanceType.R30);
          laucsPresetnOnce = false;
          for (int i = 0; i < laucsBC.Count; i++)
          {
            if (checkedWidth.IsGreaterOrEqual(laucsBC[i].Item1 * betaIterN2, 1e-10))
            {
              constDataForIterationMainSteel.AxisDistance = laucsBC[i].Item2;
              laucsPresetnOnce = true;
              axisRowIndex = i;
            }
          }

          if (!laucsPresetnOnce)
          {
            constDataForIterationMainSteel.AxisDistance = laucsBC[0].Item2;
            axisRowIndex = 0;
          }

          requiredWebThickness = BeamTables.GetContinuousWebThickness(crossSection.Result.FireResistanceType, MySetup.F_NA_5_6_1_1);
          // Alternative shapes in either I-beam fire position take the first row's width of the
          // continuous table as the required web thickness.
          if (sectionShape == CheckOutcome.Alternative)
          {
            if (crossSection.Combination.Section.FireSectionPosition == FireSectionPosition.ExposedOnTwoSidesIBeam)
            {
              requiredWebThickness = laucsAB[0].Item1;
            }
            else if (crossSection.Combination.Section.FireSectionPosition == FireSectionPosition.ExposedOnThreeSidesIBeam)
            {
              requiredWebThickness = laucsAB[0].Item1;
            }
          }
        }

        // For I-beams exposed on two sides at R120, R180 or R240, a fire shear above two thirds of
        // the ULS vrdmax raises both the required width and the required web thickness to the
        // high-shear table value.
        if (crossSection.Combination.Section.FireSectionPosition == FireSectionPosition.ExposedOnTwoSidesIBeam)
        {
          if (crossSection.Result.FireResistanceType == FrResistanceType.R120 || crossSection.Result.FireResistanceType == FrResistanceType.R180 || crossSection.Result.FireResistanceType == FrResistanceType.R240)
          {
            var fireResShearULS = ResultHelperEC2.GetShearResult(crossSection.Combination, CombinationType.ULS, this.MySetup, MyProjectDataConcrete, this.MyProjectData, this.ModelFactory) as ResULSShearOneCombiEC2;
            if (fireResShearULS != null)
            {
              if (Math.Abs(internalForceResultFire.Qz).IsGreater(2.0 / 3.0 * fireResShearULS.vrdmax, 1e-10))
              {
                requiredWebThickness = requiredWidth = BeamTables.GetWebThicknessForHighShear(crossSection.Result.FireResistanceType);
              }
            }
          }
        }

        // Tendon distances are the bar distances plus a fixed offset, taken before the
        // high-strength scaling. Example: a side distance of 0.03 with prestress gives 0.045.
        constDataForIterationSupSteel.SideDistance = constDataForIterationMainSteel.SideDistance + (isPrestress ? 0.015 : 0.01);
        constDataForIterationSupSteel.AxisDistance = constDataForIterationMainSteel.AxisDistance + (isPrestress ? 0.015 : 0.01);
        constDataForIterationSupSteel.AdjustedDistance = constDataForIterationMainSteel.AdjustedDistance + (isPrestress ? 0.015 : 0.01);
        // requiredWidth is re-read from the table on each pass, so this 0.9 factor is not
        // compounded over iterations.
        if (typeLlimestone)
        {
          requiredWidth = requiredWidth * 0.9;
          requiredWebThickness = requiredWebThickness * 0.9;
        }

        if (double.IsNaN(hscFactor))
        {
          break;
        }

        // Example: hscFactor 1.1 and side distance 0.03 add 2·0.1·0.03 = 0.006 to the width and
        // web, and the side distance becomes 0.033.
        requiredWidth = requiredWidth + (2 * (hscFactor - 1) * constDataForIterationMainSteel.SideDistance);
        requiredWebThickness = requiredWebThickness + (2 * (hscFactor - 1) * constDataForIterationMainSteel.SideDistance);
        constDataForIterationMainSteel.AxisDistance = hscFactor * constDataForIterationMainSteel.AxisDistance;
        constDataForIterationMainSteel.SideDistance = hscFactor * constDataForIterationMainSteel.SideDistance;
        constDataForIterationSupSteel.AxisDistance = hscFactor * constDataForIterationSupSteel.AxisDistance;
        constDataForIterationSupSteel.SideDistance = hscFactor * constDataForIterationSupSteel.SideDistance;
        constDataForIterationMainSteel.AdjustedDistance = hscFactor * constDataForIterationMainSteel.AdjustedDistance;
        constDataForIterationSupSteel.AdjustedDistance = hscFactor * constDataForIterationSupSteel.AdjustedDistance;

        // The loop stops when the actual width meets the rounded requirement or no smaller row
        // remains to try. Otherwise the rounded requirement becomes the next width checked.
        double expectTestRes = RoundDimension(requiredWidth);
        if (!expT.IsLesser(expectTestRes, 1e-06) || widthRowIndex <= 1)
        {
          break;
        }

        checkedWidth = expectTestRes;
      }

      // A flanged section wider than 1.4 webs whose width·effectiveHeight area is below
      // 2·requiredWidth² gets its side distances increased.
      if (sectionShape == CheckOutcome.Alternative && crossSectionWidth.IsGreater(1.4 * webWidth, 1e-10))
      {
        if ((crossSectionWidth * effectiveHeight).IsLesser(2 * requiredWidth * requiredWidth, 1e-10))
        {
          // The reference width is the first row of the simply supported table, even for
          // continuous members.
          double tableMinWidth = BeamTables.GetSimplySupportedDimensions(crossSection.Result.FireResistanceType)[0].Item1;
          // Example: side distance 0.03, effectiveHeight 0.14, table width 0.2, web 0.1, width 0.4
          // give 0.03·(1.85 − 0.7·0.5) = 0.045. The Math.Max below stops this from ever reducing
          // the distance.
          double increasedDistance = constDataForIterationMainSteel.SideDistance * (1.85 - effectiveHeight / tableMinWidth * Math.Sqrt(webWidth / crossSectionWidth));
          constDataForIterationMainSteel.SideDistance = RoundDimension(Math.Max(increasedDistance, constDataForIterationMainSteel.SideDistance));
          constDataForIterationMainSteel.AdjustedDistance = constDataForIterationMainSteel.SideDistance;
          if (singleLayerCorner)
          {
            constDataForIterationMainSteel.AdjustedDistance += 0.01;
          }

          increasedDistance = constDataForIterationSupSteel.SideDistance * (1.85 - effectiveHeight / tableMinWidth * Math.Sqrt(webWidth / crossSectionWidth));
          constDataForIterationSupSteel.SideDistance = RoundDimension(Math.Max(increasedDistance, constDataForIterationSupSteel.SideDistance));
          constDataForIterationSupSteel.AdjustedDistance = constDataForIterationSupSteel.SideDistance;
          if (singleLayerCorner)
          {
            constDataForIterationSupSteel.AdjustedDistance += 0.01;
          }
        }
      }

      // Rounding is applied once, here, to every stored requirement. Inside the loop it is applied
      // only for the exit comparison.
      requiredWidth = RoundDimension(requiredWidth);
      requiredWebThickness = RoundDimension(requiredWebThickness);
      constDataForIterationMainSteel.AxisDistance = RoundDimension(constDataForIterationMainSteel.AxisDistance);
      constDataForIterationMainSteel.SideDistance = RoundDimension(constDataForIterationMainSteel.SideDistance);
      constDataForIterationSupSteel.AxisDistance = RoundDimension(constDataForIterationSupSteel.AxisDistance);
      constDataForIterationSupSteel.SideDistance = RoundDimension(constDataForIterationSupSteel.SideDistance);
      constDataForIterationMainSteel.AdjustedDistance = RoundDimension(constDataForIterationMainSteel.AdjustedDistance);
      constDataForIterationSupSteel.AdjustedDistance = RoundDimension(constDataForIterationSupSteel.AdjustedDistance);

      // Each table value pairs the measured quantity with its requirement.
      tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MinumumDimensions, expT, requiredWidth, 1.0, true));
      if (sectionShape == CheckOutcome.Alternative)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.WebThickness, webWidth, requiredWebThickness, 1.0, true));
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.EffectiveHeight, effectiveHeight, requiredWidth, 1.0, true));
      }

      // All-sides exposure also checks the height against the required width and the area against
      // 2·requiredWidth².
      bool exposedOnAllSides = crossSection.MemberData2?.FireResistanceData.Effect == FrEffectType.AllSides;
      if (exposedOnAllSides)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MinimumThickness, crossSectionHeight, requiredWidth, 1.0, true));
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MinumumBelowAreaTF, area, 2 * requiredWidth * requiredWidth, 1.0, true));
      }

      // The main row is written when bars exist or when neither side has any, so the result always
      // contains at least one reinforcement row.
      if (constDataForIterationMainSteel.HasBars || (!constDataForIterationMainSteel.HasBars && !constDataForIterationSupSteel.HasBars))
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MainTensionReinforcement, constDataForIterationMainSteel.Position, constDataForIterationMainSteel.AdjustedValue, 1.0, true));
      }

      if (constDataForIterationSupSteel.HasBars)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.UpperTensionReinforcement, constDataForIterationSupSteel.Position, constDataForIterationSupSteel.AdjustedValue, 1.0, true));
      }

      if (constDataForIterationMainSteel.HasLowerBars)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MinMainTensionReinforcement, constDataForIterationMainSteel.MinSecondaryDistance, constDataForIterationMainSteel.AdjustedDistance, 1.0, true));
      }

      if (constDataForIterationSupSteel.HasLowerBars)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MinUpperTensionReinforcement, constDataForIterationSupSteel.MinSecondaryDistance, constDataForIterationSupSteel.AdjustedDistance, 1.0, true));
      }

      if (constDataForIterationMainSteel.HasMeanDistance)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MeanMainTensionReinforcement, constDataForIterationMainSteel.AverageCover, constDataForIterationMainSteel.SideDistance, 1.0, true));
      }

      if (constDataForIterationSupSteel.HasMeanDistance)
      {
        tableMethodBeam.Values.Add(new FireResistanceTableValue(TableValueType.MeanUpperTensionReinforcementA, constDataForIterationSupSteel.AverageCover, constDataForIterationSupSteel.SideDistance, 1.0, true));
      }

      // Tendons inside the measured band raise a separate non-conformity about prestressed
      // reinforcement distance.
      if (constDataForIterationSupSteel.BarCount > 0)
      {
        var ncPrestress = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistancePrestressedReinforcementDistance).GUID).GetNonConformity();
        crossSection.Result.NonConformityInSection.AddNonConformity(ncPrestress);
      }

      // dH is the smaller position among the written rows. Example: positions 0.05 and 0.08 give
      // 0.05, which does not exceed 0.07, so no non-conformity is raised.
      double dH = double.NaN;
      if (constDataForIterationMainSteel.HasBars || (!constDataForIterationMainSteel.HasBars && !constDataForIterationSupSteel.HasBars))
      {
        dH = constDataForIterationMainSteel.Position;
      }

      if (constDataForIterationSupSteel.HasBars)
      {
        dH = double.IsNaN(dH) ? constDataForIterationSupSteel.Position : Math.Min(dH, constDataForIterationSupSteel.Position);
      }

      if (!double.IsNaN(dH))
      {
        if (dH.IsGreater(0.07, 1e-06))
        {
          var ncMaxDist = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceMaxDist70).GUID).GetNonConformity();
          crossSection.Result.NonConformityInSection.AddNonConformity(ncMaxDist);
        }
      }

      // Inner segments trigger a second, flange-level check with fresh side results and its own
      // table.
      if (geometry.InnerSegments?.Count > 0)
      {
        constDataForIterationMainSteel = new BarSideResult();
        constDataForIterationSupSteel = new BarSideResult();

        barDistance = new Dictionary<IReinforcementComponent, Tuple<double, double>>();
        // Only the inner-segment distance is measured here, so Item2 is always 0.0. A bar touching
        // several inner segments keeps the last hit, and bars with no hit are left out.
        foreach (var bar in reinforcementSelection)
        {
          double onNeHood = double.NaN;
          foreach (var item in geometry.InnerSegments)
          {
            if (GeomTools2D.LineIntersection(item.Origin, item.Direction, bar.CenterPoint, item.Length * crossSectionHeight, ref innerBarIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
            {
              onNeHood = (bar.CenterPoint - innerBarIntersection).Length;
              barDistance[bar] = Tuple.Create(onNeHood, 0.0);
            }
          }
        }

        if (barDistance.Count > 0)
        {
          constDataForIterationMainSteel.MinCover = double.NaN;
          constDataForIterationMainSteel.MinSecondaryDistance = double.NaN;
          // Finds the smallest inner cover. Ties within 1e-10 also replace it.
          foreach (var item in barDistance)
          {
            if (!double.IsNaN(constDataForIterationMainSteel.MinCover))
            {
              if (!item.Value.Item1.IsLesserOrEqual(constDataForIterationMainSteel.MinCover, 1e-10)) continue;
            }

            constDataForIterationMainSteel.MinCover = item.Value.Item1;
            constDataForIterationMainSteel.MinSecondaryDistance = Math.Min(double.IsNaN(constDataForIterationMainSteel.MinSecondaryDistance) ? item.Value.Item2 : constDataForIterationMainSteel.MinSecondaryDistance, item.Value.Item2);
          }

          // BarCount goes up once, not once per bar, and the average is the minimum cover because
          // no banding is done for the flange.
          constDataForIterationMainSteel.BarCount++;
          constDataForIterationMainSteel.AverageCover = constDataForIterationMainSteel.MinCover;
        }

        localDataForStress = new Dictionary<ITendonComponent, Tuple<double, double>>();
        isPrestress = false;
        // isPrestress is worked out again from the same tendon selection, because it was cleared
        // above.
        foreach (var bar in prestressSelection)
        {
          if (!isPrestress)
          {
            var prestressMaterial = ((ISectCompModel)bar).StressStrainDiagram.Material as IMatPrestressSteelECEN;
            isPrestress = prestressMaterial.Type == PrestressSteelType.Prestress || prestressMaterial.Type == PrestressSteelType.Strand || prestressMaterial.Type == PrestressSteelType.Wire || prestressMaterial.Type == PrestressSteelType.Bar;
          }

          double onNeHood = double.NaN;
          foreach (var item in geometry.InnerSegments)
          {
            if (GeomTools2D.LineIntersection(item.Origin, item.Direction, bar.CenterPoint, item.Length * crossSectionHeight, ref innerTendonIntersection, 1e-12) == IntersectionInfo.TouchingSegment)
            {
              onNeHood = (bar.CenterPoint - innerTendonIntersection).Length;
              localDataForStress[bar] = Tuple.Create(onNeHood, 0.0);
            }
          }
        }

        if (localDataForStress.Count > 0)
        {
          constDataForIterationSupSteel.MinCover = double.NaN;
          constDataForIterationSupSteel.MinSecondaryDistance = double.NaN;
          foreach (var item in localDataForStress)
          {
            if (double.IsNaN(constDataForIterationSupSteel.MinCover) || item.Value.Item1.IsLesserOrEqual(constDataForIterationSupSteel.MinCover, 1e-10))
            {
              constDataForIterationSupSteel.MinCover = item.Value.Item1;
              constDataForIterationSupSteel.MinSecondaryDistance = Math.Min(double.IsNaN(constDataForIterationSupSteel.MinSecondaryDistance) ? item.Value.Item2 : constDataForIterationSupSteel.MinSecondaryDistance, item.Value.Item2);
            }
          }

          constDataForIterationSupSteel.BarCount++;
          constDataForIterationSupSteel.AverageCover = constDataForIterationSupSteel.MinCover;
        }

        // The flange requirements come from ResistanceRates for the mapped resistance class, with
        // the axis distance taken at REI30. The tendon side is then replaced by the bar values
        // plus the offset.
        double initValueOfExpectedTestResult = ResistanceRates.GetCoefficient(MapResistanceType(crossSection.Result.FireResistanceType));
        constDataForIterationMainSteel.SideDistance = constDataForIterationSupSteel.SideDistance = ResistanceRates.GetFactor(MapResistanceType(crossSection.Result.FireResistanceType), true, double.NaN);
        constDataForIterationMainSteel.AxisDistance = constDataForIterationSupSteel.AxisDistance = ResistanceRates.GetFactor(FrResistanceType.REI30, true, double.NaN);
        if (typeLlimestone)
        {
          initValueOfExpectedTestResult *= 0.9;
        }

        constDataForIterationSupSteel.SideDistance = constDataForIterationMainSteel.SideDistance + (isPrestress ? 0.015 : 0.01);
        constDataForIterationSupSteel.AxisDistance = constDataForIterationMainSteel.AxisDistance + (isPrestress ? 0.015 : 0.01);
        // Unlike the beam width, the flange width grows by (hscFactor − 1)·side only once.
        // Example: 1.1 and 0.03 add 0.003.
        if (!double.IsNaN(hscFactor))
        {
          initValueOfExpectedTestResult = initValueOfExpectedTestResult + ((hscFactor - 1) * constDataForIterationMainSteel.SideDistance);
        }

        initValueOfExpectedTestResult = RoundDimension(initValueOfExpectedTestResult);
        constDataForIterationMainSteel.AxisDistance = RoundDimension(constDataForIterationMainSteel.AxisDistance);
        constDataForIterationMainSteel.SideDistance = RoundDimension(constDataForIterationMainSteel.SideDistance);
        constDataForIterationSupSteel.AxisDistance = RoundDimension(constDataForIterationSupSteel.AxisDistance);
        constDataForIterationSupSteel.SideDistance = RoundDimension(constDataForIterationSupSteel.SideDistance);
        // The flange result hangs off the same beam result created at the start, which this cast
        // retrieves.
        var widthRes = crossSection.Result.TableMethod.TableMethodBeam as ResFireResistanceTableBeamEC2;
        widthRes.Flange = new ResFireResistanceTableSlabEC2();

        var flangeValues = crossSection.Result.TableMethod.TableMethodBeam.Flange.Values;
        flangeValues.Add(new FireResistanceTableValue(TableValueType.WidthOfTheFlangeBfi, flangeWidth, initValueOfExpectedTestResult, 1.0, true));

        if (constDataForIterationMainSteel.HasBars || (!constDataForIterationMainSteel.HasBars && !constDataForIterationSupSteel.HasBars))
        {
          flangeValues.Add(new FireResistanceTableValue(TableValueType.MainTensionReinforcement, constDataForIterationMainSteel.Position, constDataForIterationMainSteel.AdjustedValue, 1.0, true));
        }

        if (constDataForIterationSupSteel.HasBars)
        {
          flangeValues.Add(new FireResistanceTableValue(TableValueType.UpperTensionReinforcement, constDataForIterationSupSteel.Position, constDataForIterationSupSteel.AdjustedValue, 1.0, true));
        }

        if (constDataForIterationMainSteel.HasMeanDistance)
        {
          flangeValues.Add(new FireResistanceTableValue(TableValueType.MeanMainTensionReinforcement, constDataForIterationMainSteel.AverageCover, constDataForIterationMainSteel.SideDistance, 1.0, true));
        }

        if (constDataForIterationSupSteel.HasMeanDistance)
        {
          flangeValues.Add(new FireResistanceTableValue(TableValueType.MeanUpperTensionReinforcementA, constDataForIterationSupSteel.AverageCover, constDataForIterationSupSteel.SideDistance, 1.0, true));
        }

        // Tendons found on the inner segments raise the prestressed-distance non-conformity for
        // the flange as well.
        if (constDataForIterationSupSteel.BarCount > 0)
        {
          var ncPrestress = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistancePrestressedReinforcementDistance).GUID).GetNonConformity();
          crossSection.Result.NonConformityInSection.AddNonConformity(ncPrestress);
        }

        dH = double.NaN;
        if (constDataForIterationMainSteel.HasBars || (!constDataForIterationMainSteel.HasBars && !constDataForIterationSupSteel.HasBars))
        {
          dH = constDataForIterationMainSteel.Position;
        }

        if (constDataForIterationSupSteel.HasBars)
        {
          dH = double.IsNaN(dH) ? constDataForIterationSupSteel.Position : Math.Min(dH, constDataForIterationSupSteel.Position);
        }

        if (!double.IsNaN(dH))
        {
          if (dH.IsGreater(0.07, 1e-06))
          {
            var ncMaxDist = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceMaxDist70).GUID).GetNonConformity();
            crossSection.Result.NonConformityInSection.AddNonConformity(ncMaxDist);
          }
        }
      }

      // Every check that reaches this point adds the tabular-method non-conformity. The early
      // returns above skip it.
      var ncTabular = this.MySetup.NonConformity.GetNonConformityIssue(typeof(FireResistanceTableMethod).GUID).GetNonConformity();
      crossSection.Result.NonConformityInSection.AddNonConformity(ncTabular);
    }
  }
}
