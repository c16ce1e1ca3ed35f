/*
 * Checks a concrete wall section for fire resistance by the tabulated method. It fills the wall
 * table of the result with required-versus-provided values and adds non-conformities. It first
 * reads the section: the bounding height of all polygon outlines, whether every concrete uses
 * limestone aggregate, and the highest strength band. The top band stops the check; the other
 * bands pick a compensation factor. Rebars and then tendons are split by the sign of their centre
 * Y into two faces, and one face per group is summarised in temp and temp2. The required values
 * are then built on separate paths for EI and REI classes, with an extra table when MResistance is
 * set, and final cover and table-method checks follow.
 */
using GALVENO.Analysis;
using GALVENO.Common;
using CI.Geometry;
using GALVENO.Geometry2D;
using CI.Math;
using GALVENO.Results.Checks;
using GALVENO.Services.Concrete.ServicePoint.Calculations;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.ServicePoint.Results.Ec2;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.Translate;
using GALVENO.Services.MemberData.Concrete.Ec2;
using GALVENO.Services.NonConformity;
using GALVENO.Services.NonConformity.Concrete.Ec2;
using GALVENO.Services.Setup;
using GALVENO.Services.Setup.Concrete;
using GALVENO.StructModel.Libraries.Material.ECEN;
using CI.Wrappers.Core.Geometry.ThreeD;
using System;
using System.Linq;
using System.Windows;
using GALVENO.ServiceTypes.Concrete.MemberData.Ec2;
using FireResistance;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
	/// <summary>
	/// This class is used for the member calculation according to ec2.
	/// </summary>
	public partial class CheckFireResistanceEC2 : CalculatorBaseEC2, ICheck
	{

		#region Methods

		/// <summary>
		/// Works entirely by changing resultSection.Result. The rebar summary in temp and the
		/// tendon summary in temp2 pass from the bar loops into both the EI and REI paths and into
		/// the final distance checks.
		/// </summary>
		private void CalculateFireResistance(FireResistanceContext resultSection)
		{
			Initialize(resultSection);

			// TableMethod is kept if it already exists, but TableMethodWall is always replaced, so
			// wall values from an earlier run are dropped.
			if (resultSection.Result.TableMethod == null)
			{
				resultSection.Result.TableMethod = new ResFireResistanceTableEC2();
			}
			resultSection.Result.TableMethod.TableMethodWall = new ResFireResistanceTableWallEC2();

			// The first outline seeds the bounds, so the section needs at least one polygon
			// component; each further outline widens the rectangle by union.
			var regionPolyllines = resultSection.Section.Items.OfType<ICssPolygonCompModel>().Select(x => x.Outline).ToList();
			Rect csBounds = regionPolyllines[0].Outline.Bounds;
			for (int i = 1; i < regionPolyllines.Count; i++)
			{
				csBounds.Union(regionPolyllines[i].Outline.Bounds);
			}

			bool continuousFiber = resultSection.MemberData2?.FireResistanceData.MResistance ?? false;

			// The height of the combined bounds is reported as the h value in every table below,
			// and it divides the wall height to give the slenderness.
			double lenght = csBounds.Height;

			// Starts true and is cleared by any component whose aggregate is not limestone, so it
			// stays true only when all components are limestone.
			bool isLimeStone = true;

			int concreteClass = 0;

			foreach (var component in resultSection.Section.Items.OfType<ICssPolygonCompModel>())
			{
				IMatConcreteECEN material = component.StressStrainDiagram.Material as IMatConcreteECEN;

				if (material.AggregateType != ConcAggregateType.ConcAggregateLimestone)
					isLimeStone = false;

				// Each component maps its fck to a band: 0 below 55 MPa, 1 from 55, 2 from 70 and
				// 3 from 90 MPa. The section keeps the highest band, so components of 60 MPa and
				// 75 MPa give 2.
				if (material.Fck.IsGreaterOrEqual(90E6))
					concreteClass = System.Math.Max(concreteClass, 3);
				else if (material.Fck.IsGreaterOrEqual(70E6))
					concreteClass = System.Math.Max(concreteClass, 2);
				else if (material.Fck.IsGreaterOrEqual(55E6))
					concreteClass = System.Math.Max(concreteClass, 1);
			}

			// Band 3 adds a non-conformity and returns at once. This leaves the newly created wall
			// table empty and skips every later check, including the table-method note.
			if (concreteClass > 2)
			{
				var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteHSC).GUID).GetNonConformity();
				((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
				return;
			}

			if (isLimeStone)
			{
				var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceConcreteLimeStone).GUID).GetNonConformity();
				((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
			}

			// NaN marks that no compensation applies; it stays NaN for band 0, and later steps
			// test IsNaN to skip every compensation term. Band 1 takes Value1 and band 2 takes
			// Value2 of the setup pair, while band 3 never reaches this switch because of the
			// early return.
			double compensation = double.NaN;
			if (concreteClass > 0)
			{
				Setup2Values<double, double> setup = MySetup.F_NA_6_4_2_1;
				switch (concreteClass)
				{
					case 1:
						compensation = setup.Value1;
						break;
					case 2:
						compensation = setup.Value2;
						break;
					default:
						break;
				}
			}

			// False when MemberData2 is null, because the lifted comparison of null with the enum
			// value does not match.
			bool simpleMethod = resultSection.MemberData2?.FireResistanceData.Effect == FrEffectType.SimpleMethodCfet;

			BarSideResult temp = new BarSideResult();
			BarSideResult temp2 = new BarSideResult();

			// concreteCoverMax, countConcrete_Max, areaMin and areaMax collect bars whose centre Y
			// is above zero. concretePresAreaMin, countConcrete_Min, spanPresMin and
			// spanPresAreaMin collect the rest.
			double concreteCoverMax = 0;

			int countConcrete_Max = 0;

			double areaMax = 0;

			double spanPresMin = 0;

			int countConcrete_Min = 0;

			double areaMin = 0;
			double spanPresAreaMin = 0;
			double concretePresAreaMin = 0;

			bool hasRebars = false;
			var rebars = CssModelReinforcementOperations.Selection<IReinforcementComponent>(resultSection.Section);
			foreach (var rebar in rebars)
			{
				hasRebars = true;

				// Axis distance of the bar is its cover plus half the diameter; for example, cover
				// 0.025 and diameter 0.016 give 0.033.
				double cover = (rebar.Cover + rebar.Diameter / 2);
				Point p = rebar.CenterPoint;

				if (p.Y.IsGreater(0.0))
				{
					countConcrete_Max++;
					// Zero serves as "not yet set", so the first bar of a face sets the minimum
					// and later bars can only lower it. The sums give an As-weighted mean: As 1e-4
					// at 0.03 and As 2e-4 at 0.04 average (3e-6 + 8e-6) / 3e-4 ≈ 0.0367.
					concreteCoverMax = concreteCoverMax.IsZero() ? cover : System.Math.Min(concreteCoverMax, cover);
					areaMin += rebar.As * cover;
					areaMax += rebar.As;
				}
				else
				{
					countConcrete_Min++;
					concretePresAreaMin = concretePresAreaMin.IsZero() ? cover : System.Math.Min(concretePresAreaMin, cover);
					spanPresMin += rebar.As * cover;
					spanPresAreaMin += rebar.As;
				}
			}

			// With the simple method only the face at or below zero counts. BarCount is written
			// even when it is zero, while the covers are left untouched so no division by a zero
			// area occurs.
			if (simpleMethod)
			{
				temp.BarCount = countConcrete_Min;
				if (countConcrete_Min > 0)
				{
					temp.MinCover = concretePresAreaMin;
					temp.AverageCover = spanPresMin / spanPresAreaMin;
				}
			}
			else if ((countConcrete_Min != 0) || (countConcrete_Max != 0))
			{
				// If only one face has bars, the other minimum stays at 0, so the face that has
				// bars is taken.
				if (countConcrete_Max == 0 || (countConcrete_Min != 0 && concretePresAreaMin.IsLesserOrEqual(concreteCoverMax)))
				{
					// Chosen when only the lower face has bars or when its minimum axis distance
					// is not larger than the upper face's minimum, so equal minima pick this face.
					temp.BarCount = countConcrete_Min;
					temp.MinCover = concretePresAreaMin;
					temp.AverageCover = spanPresMin / spanPresAreaMin;
				}
				else
				{
					temp.BarCount = countConcrete_Max;
					temp.MinCover = concreteCoverMax;
					temp.AverageCover = areaMin / areaMax;
				}
			}

            // Every accumulator is reset so the tendon loop can reuse them without carrying rebar
            // values into temp2.
            concreteCoverMax = 0;

            countConcrete_Max = 0;

            areaMax = 0;

            spanPresMin = 0;

            countConcrete_Min = 0;

            areaMin = 0;
            spanPresAreaMin = 0;
            concretePresAreaMin = 0;

            bool hasPresStrand = false;
			var tendons = CssModelReinforcementOperations.Selection<ITendonComponent>(resultSection.Section);
			foreach (var tendon in tendons)
			{
                // The material type is tested only until one matching tendon is found.
                // hasPresStrand later widens the tendon distances by 0.015 instead of 0.01, and
                // together with hasRebars it lowers the continuous-fibre base value.
                if (!hasPresStrand)
                {
                    var mat = tendon.StressStrainDiagram.Material as IMatPrestressSteelECEN;
                    hasPresStrand = mat.Type == PrestressSteelType.YS1670 ||
                                    mat.Type == PrestressSteelType.YS1670CD_1330 ||
                                    mat.Type == PrestressSteelType.YS1670CD_1570 ||
                                    mat.Type == PrestressSteelType.YS2060;
                }

                double cover = (tendon.Cover + tendon.Diameter / 2);
				Point p = tendon.CenterPoint;

				if (p.Y.IsGreater(0.0))
				{
					countConcrete_Max++;
					concreteCoverMax = concreteCoverMax.IsZero() ? cover : System.Math.Min(concreteCoverMax, cover);
					areaMin += tendon.As * cover;
					areaMax += tendon.As;
				}
				else
				{
					countConcrete_Min++;
					concretePresAreaMin = concretePresAreaMin.IsZero() ? cover : System.Math.Min(concretePresAreaMin, cover);
					spanPresMin += tendon.As * cover;
					spanPresAreaMin += tendon.As;
				}
			}

			// The tendon group is chosen in the same way as the rebar group above.
			if (simpleMethod)
			{
				// Unlike the rebar case, BarCount of temp2 is written only when the lower face has
				// tendons.
				if (countConcrete_Min > 0)
				{
					temp2.BarCount = countConcrete_Min;
					temp2.MinCover = concretePresAreaMin;
					temp2.AverageCover = spanPresMin / spanPresAreaMin;
				}
			}
			else if ((countConcrete_Min != 0) || (countConcrete_Max != 0))
			{
				if (countConcrete_Max == 0 || (countConcrete_Min != 0 && concretePresAreaMin.IsLesserOrEqual(concreteCoverMax)))
				{
					temp2.BarCount = countConcrete_Min;
					temp2.MinCover = concretePresAreaMin;
					temp2.AverageCover = spanPresMin / spanPresAreaMin;
				}
				else
				{
					temp2.BarCount = countConcrete_Max;
					temp2.MinCover = concreteCoverMax;
					temp2.AverageCover = areaMin / areaMax;
				}
			}

			// Wall height divided by the bounds height, or 0 without MemberData2; for example, 3.0
			// over 0.2 gives 15, which is compared with the limit 40 below.
			double wallHeight = (resultSection.MemberData2?.WallData.Height ?? 0) / lenght;

			// EI classes read no axial force; the required value comes straight from the rate
			// table for the class.
			if ((resultSection.Result.FireResistanceType == FrResistanceType.EI_30) || (resultSection.Result.FireResistanceType == FrResistanceType.EI_60) ||
				(resultSection.Result.FireResistanceType == FrResistanceType.EI_90) || (resultSection.Result.FireResistanceType == FrResistanceType.EI_120) ||
				(resultSection.Result.FireResistanceType == FrResistanceType.EI_180) || (resultSection.Result.FireResistanceType == FrResistanceType.EI_240))
			{
				// Limestone aggregate lowers the required value by 10 percent, so 0.12 becomes
				// 0.108 before rounding.
				double rWall = FrResistanceTables.GetResistanceRate(resultSection.Result.FireResistanceType);

				if (isLimeStone)
					rWall *= 0.9;

				// The compensation term needs a known band and bars on the chosen face. Each EI
				// class is mapped to the REI class of the same duration only to read Item2 at a
				// fixed mi_fi of 0.1. rWall grows by factor × (compensation − 1) × Item2, with
				// factor 1 for the simple method and 2 otherwise; for example, 1.1 and 0.02 add 2
				// × 0.1 × 0.02 = 0.004.
				if (!double.IsNaN(compensation))
				{
					if (temp.BarCount > 0)
					{
						FrResistanceType FrType = FrResistanceType.REI_30;

						switch (resultSection.Result.FireResistanceType)
						{
							case FrResistanceType.EI_30:
								FrType = FrResistanceType.REI_30;
								break;

							case FrResistanceType.EI_60:
								FrType = FrResistanceType.REI_60;
								break;

							case FrResistanceType.EI_90:
								FrType = FrResistanceType.REI_90;
								break;

							case FrResistanceType.EI_120:
								FrType = FrResistanceType.REI_120;
								break;

							case FrResistanceType.EI_180:
								FrType = FrResistanceType.REI_180;
								break;

							case FrResistanceType.EI_240:
								FrType = FrResistanceType.REI_240;
								break;
						}

						Tuple<double, double> tuple = FrResistanceTables.GetResistanceCoefficients(FrType, simpleMethod, 0.1);

						rWall += ((simpleMethod ? 1 : 2) * (compensation - 1) * tuple.Item2);
					}
				}

				// Rounded before storing. The h row compares the bounds height with rWall, and the
				// slenderness row compares wallHeight with 40.
				rWall = RoundUpTime(rWall);
                resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.h, lenght, rWall,
					1.0, true));
                resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.Lambda_Wall, wallHeight, 40, 1.0, false));

				// A slenderness above 40 adds a non-conformity, but the rows already added stay in
				// the table.
				if (wallHeight.IsGreater(40))
				{
					var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceWallSlenderness).GUID).GetNonConformity();
					((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
				}

				// When MResistance is set, a second table is built from its own base value: 0.12
				// if the section has any rebar or listed prestressing strand, and 0.2 otherwise.
				// The same limestone and compensation adjustments follow, and g3, the required
				// value for the a and aStrand rows, is scaled by compensation only outside the
				// simple method.
				if (continuousFiber)
				{
					rWall = hasRebars || hasPresStrand ? 0.12 : 0.2;

					if (isLimeStone)
						rWall *= 0.9;

					double g3 = 0.025;

					if (!double.IsNaN(compensation))
					{
						if (temp.BarCount > 0)
							rWall += ((simpleMethod ? 1 : 2) * (compensation - 1) * g3);

						if (!simpleMethod)
							g3 *= compensation;
					}

					rWall = RoundUpTime(rWall);
					temp.AxisDistance = RoundUpTime(temp.AxisDistance);
					temp.SideDistance = RoundUpTime(temp.SideDistance);
					temp2.AxisDistance = RoundUpTime(temp2.AxisDistance);
					temp2.SideDistance = RoundUpTime(temp2.SideDistance);
					g3 = RoundUpTime(g3);

					resultSection.Result.TableMethod.TableMethodWallM = new ResFireResistanceTableWallMEC2();
					resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.h, lenght, rWall,
						1.0, true));

					if (temp.HasBars)
						resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.a, temp.Position, g3,
							1.0, true));

					if (temp2.HasBars)
						resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.aStrand, temp2.Position, g3,
							1.0, true));
				}
			}
			else if ((resultSection.Result.FireResistanceType == FrResistanceType.REI_30) || (resultSection.Result.FireResistanceType == FrResistanceType.REI_60) ||
				(resultSection.Result.FireResistanceType == FrResistanceType.REI_90) || (resultSection.Result.FireResistanceType == FrResistanceType.REI_120) ||
				(resultSection.Result.FireResistanceType == FrResistanceType.REI_180) || (resultSection.Result.FireResistanceType == FrResistanceType.REI_240))
			{
				// For REI classes the ULS capacity check supplies the resisting axial force, and
				// the section's design forces supply the fire actions. nEd_Fi stays 0 when no ULS
				// diagram result exists.
				double nEd_Fi = 0.0;

				ResULSDiagramCapacityOneCombiEC2 diagram = ResultHelperEC2.GetDiagramResult(resultSection.Combination, CombinationType.ULS, MySetup, MyProjectDataConcrete, MyProjectData, ModelFactory) as ResULSDiagramCapacityOneCombiEC2;
				if (diagram != null)
				{
					InternalForce maxForce = default(InternalForce);
					InternalForce minForce = default(InternalForce);
					bool checkMNequilibrium = false;
					// CheckCapacity fills maxForce and minForce through ref parameters, and the
					// smaller of their N values is kept.
					GALVENO.Results.Checks.CheckResult checkresult = CssModelCalculations.CheckCapacity(resultSection.Section, ((ResOneCombiBase)resultSection.Result).Fd, (uint)((ResultDiagramCapacityOneCombi)diagram).CheckMethod,
						((IConcSetup)MySetup).PlaneDiagramCount, ((IConcSetup)MySetup).DivisionStrain, ref maxForce, ref minForce, ref checkMNequilibrium, false);

					nEd_Fi = System.Math.Min(maxForce.N, minForce.N);
				}

				// These values are written on the same wall table before its mi_fi is read below.
				resultSection.Result.TableMethod.TableMethodWall.n_rd = nEd_Fi;
				resultSection.Result.TableMethod.TableMethodWall.n_ed_fi = ((ResOneCombiBase)resultSection.Result).Fd.N;
                resultSection.Result.TableMethod.TableMethodWall.m_ed_fi = ((ResOneCombiBase)resultSection.Result).Fd.Mz;

                // When mi_fi exceeds 0.7, only a non-conformity is added and this branch produces
                // no h, distance or slenderness rows. The continuous-fibre table below still runs.
                if (resultSection.Result.TableMethod.TableMethodWall.mi_fi.IsGreater(0.7))
                {
                    var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistance_mi_fi).GUID).GetNonConformity();
                    ((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
                }
                else
                {
                    // rt and the side distances come from the requested class at the actual mi_fi,
                    // while the axis distances always use REI_30 coefficients. Tendon distances
                    // add 0.015 when a listed strand was found and 0.01 otherwise, so Item2 0.025
                    // gives 0.04 or 0.035.
                    Tuple<double, double> tuple = FrResistanceTables.GetResistanceCoefficients(resultSection.Result.FireResistanceType, simpleMethod, resultSection.Result.TableMethod.TableMethodWall.mi_fi);
                    double rt = tuple.Item1;

                    Tuple<double, double> tuple2 = FrResistanceTables.GetResistanceCoefficients(FrResistanceType.REI_30, simpleMethod, resultSection.Result.TableMethod.TableMethodWall.mi_fi);

                    temp.SideDistance = tuple.Item2;
                    temp2.SideDistance = tuple.Item2 + (hasPresStrand ? 1.5E-2 : 1E-2);

                    temp.AxisDistance = tuple2.Item2;
                    temp2.AxisDistance = tuple2.Item2 + (hasPresStrand ? 1.5E-2 : 1E-2);

                    if (isLimeStone)
                        rt *= 0.9;

                    // The rt increase uses the rebar side distance before it is scaled. Outside
                    // the simple method every distance is then multiplied by compensation, for
                    // example 0.03 × 1.1 = 0.033.
                    if (!double.IsNaN(compensation))
                    {
                        if (temp.BarCount > 0)
                            rt += ((simpleMethod ? 1 : 2) * (compensation - 1) * temp.SideDistance);

                        if (!simpleMethod)
                        {
                            temp.AxisDistance *= compensation;
                            temp.SideDistance *= compensation;

                            temp2.AxisDistance *= compensation;
                            temp2.SideDistance *= compensation;
                        }
                    }

                    rt = RoundUpTime(rt);
                    temp.AxisDistance = RoundUpTime(temp.AxisDistance);
                    temp.SideDistance = RoundUpTime(temp.SideDistance);

                    temp2.AxisDistance = RoundUpTime(temp2.AxisDistance);
                    temp2.SideDistance = RoundUpTime(temp2.SideDistance);

                    resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.h, lenght, rt,
                        1.0, true));

                    // Distance rows are added only when the section has any rebar or tendon. The
                    // rebar a row also appears when neither face summary has bars, so a required
                    // value is still shown.
                    if (rebars.Any() || tendons.Any())
                    {
                        if (temp.HasBars || (!temp.HasBars & !temp2.HasBars))
                            resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.a, temp.Position, temp.AdjustedValue,
                                1.0, true));

                        if (temp2.HasBars)
                            resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.aStrand, temp2.Position, temp2.AdjustedValue,
                                1.0, true));

                        if (temp.HasMeanDistance)
                            resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.A_Used, temp.AverageCover, temp.SideDistance,
                                1.0, true));

                        if (temp2.HasMeanDistance)
                            resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.AStrand_Used, temp2.AverageCover, temp2.SideDistance,
                                1.0, true));
                    }

                    resultSection.Result.TableMethod.TableMethodWall.Values.Add(new FireResistanceTableValue(TableValueType.Lambda_Wall, wallHeight, 40, 1.0, false));

                    if (wallHeight.IsGreater(40))
                    {
                        var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceWallSlenderness).GUID).GetNonConformity();
                        ((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
                    }
                }

                // This table follows the EI case but starts from 0.14 when reinforcement is
                // present, and it is built whatever the mi_fi result.
                if (continuousFiber)
                {
                    resultSection.Result.TableMethod.TableMethodWallM = new ResFireResistanceTableWallMEC2();

                    double g3 = hasRebars || hasPresStrand ? 0.14 : 0.2;

                    if (isLimeStone)
                        g3 *= 0.9;

                    double g3Tensile = 0.025;

                    if (!double.IsNaN(compensation))
                    {
                        if (temp.BarCount > 0)
                            g3 += ((simpleMethod ? 1 : 2) * (compensation - 1) * g3Tensile);

                        if (!simpleMethod)
                            g3Tensile *= compensation;
                    }

                    g3 = RoundUpTime(g3);
                    temp.AxisDistance = RoundUpTime(temp.AxisDistance);
                    temp.SideDistance = RoundUpTime(temp.SideDistance);

                    temp2.AxisDistance = RoundUpTime(temp2.AxisDistance);
                    temp2.SideDistance = RoundUpTime(temp2.SideDistance);

                    g3Tensile = RoundUpTime(g3Tensile);

                    resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.h, lenght, g3,
                        1.0, true));

                    if (temp.HasBars || (!temp.HasBars & !temp2.HasBars))
                        resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.a, temp.Position, g3Tensile,
                            1.0, true));

                    if (temp2.HasBars)
                        resultSection.Result.TableMethod.TableMethodWallM.Values.Add(new FireResistanceTableValue(TableValueType.aStrand, temp2.Position, g3Tensile,
                            1.0, true));
                }
            }

            // Runs for every type that passed the band check, so any tendon on the summarised face
            // adds the prestressed-distance note.
            if (temp2.BarCount > 0)
			{
				var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistancePrestressedReinforcementDistance).GUID).GetNonConformity();
				((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
			}

			// c is the smaller Position of the reported faces, using temp when it has bars or when
			// neither face has bars. A value above 0.07, with 1e-6 tolerance, adds a
			// non-conformity.
			double c = double.NaN;

			if (temp.HasBars | (!temp.HasBars & !temp2.HasBars))
				c = temp.Position;

			if (temp2.HasBars)
			{
				if (double.IsNaN(c))
					c = temp2.Position;
				else
					c = System.Math.Min(c, temp2.Position);
			}

			if (!double.IsNaN(c))
			{
				if (c.IsGreater(0.07, 1e-6))
				{
					var nonConformity = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceMaxDist70).GUID).GetNonConformity();
					((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformity);
				}
			}

			// The table-method non-conformity is added on every run that reaches this point.
			var nonConformityTableMethod = ((IConcSetup)MySetup).NonConformity.GetNonConformityIssue(typeof(FireResistanceTableMethod).GUID).GetNonConformity();
			((ResOneCombiBase)resultSection.Result).NonConformityInSection.AddNonConformity(nonConformityTableMethod);
		}

#endregion Methods

    }
}
