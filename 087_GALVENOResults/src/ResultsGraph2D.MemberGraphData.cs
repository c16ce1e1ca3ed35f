/*
 * Turns the finite-element results of one member into 2D graph points, giving a min and a max
 * series per visible result property, and provides helpers for min/max extraction and for choosing
 * extreme text labels. FillGraph2DDataMember first asks the dangerous-combination provider for the
 * combinations that govern the selected member. It then walks every section of the member, reads
 * the section position and the envelope of results over those combinations, and appends points
 * offset by the length passed in. GetMinMaxStandard builds that envelope for ordinary results,
 * while the fatigue settings route through GetMinMaxFatigue. GetMinMaxTextLocation separately
 * picks which stored labels mark the minimum, the maximum and the widest range.
 */
using GALVENO.Common.Units;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Graph2D;
using GALVENO.Results.Graphs;
using GALVENO.StructModel;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Rib;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.Results
{
	public partial class ResultsGraph2D
	{
		/// <summary>
		/// Získásádata pro vykreslení všech výsledků per člen
		/// </summary>
		/// <returns>Maximální délka prutu, pro potřeby posuvné osy x v grafu</returns>
		static double FillGraph2DDataMember(IResultsSettings resultsSettings,
			IStructuralModel structuralModel,
			IFemResultsProvider reader,
			MultipleDataGraph2DRegular dataGraph2DS,
			double lengElAll, IModelItem inputLCC, IModelItem itemSel, IModelItem itemSelDes, bool newDesignGroup)
		{

			int numVal = reader.GetNumSection(itemSel);
			double maxX = 0;
			
			IDangerousCombiSetup dangerousCombi = structuralModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
			dangerousCombi.CalcCombiForStage = resultsSettings.ResultsSettingsGlobal.CalcCombiForStage;
			
			// Mezní kombinace
			foreach (ResultsProperty resultProperty in resultsSettings.ListResultsProp.MyList())
			{
				if (resultProperty.Visible)
				{
					// Each visible property adds one DangerousItem to the setup. An IdentString
					// that matches no case still adds DangerousItemN, because di starts with that
					// value.
					DangerousItem di = DangerousItem.DangerousItemN;
					switch (resultProperty.IdentString)
					{
						case "Mz":
							di = DangerousItem.DangerousItemMz;
							break;
						case "My":
							di = DangerousItem.DangerousItemMy;
							break;
						case "Mx":
							di = DangerousItem.DangerousItemMx;
							break;
						case "Vz":
							di = DangerousItem.DangerousItemVz;
							break;
						case "Vy":
							di = DangerousItem.DangerousItemVy;
							break;
						case "N":
							di = DangerousItem.DangerousItemN;
							break;
						case "ux":
							di = DangerousItem.DangerousItemUx;
							break;
						case "uy":
							di = DangerousItem.DangerousItemUy;
							break;
						case "uz":
							di = DangerousItem.DangerousItemUz;
							break;
						case "fix":
							di = DangerousItem.DangerousItemFix;
							break;
						case "fiy":
							di = DangerousItem.DangerousItemFiy;
							break;
						case "fiz":
							di = DangerousItem.DangerousItemFiz;
							break;
						default:
							break;
					}
					dangerousCombi.Add(di);
				}
			}
			// The provider expects a list, so the single selected member is wrapped in a
			// one-element list.
			List<IModelItem> list = new List<IModelItem>(1);
			list.Add(itemSel);
			IList<CombiDescription> dangerCombiList = structuralModel.GetDangerousCombiProvider().GetDangerousCombinations(
				structuralModel, reader.GetResultsStorage(resultsSettings.TypeResults),
				reader.ResultsSettings,
				list,
				inputLCC, dangerousCombi);

			#region Inicializace
			// With no governing combinations there are no results to read. Each visible property
			// then gets a flat zero line made of two points, at section 0 and at section numVal-1,
			// both in series 0, and the method returns early.
			if ((dangerCombiList == null) || (dangerCombiList.Count == 0))
			{
				foreach (ResultsProperty resultProperty in resultsSettings.ListResultsProp.MyList())
				{
					if (resultProperty.Visible)
					{
						IIdentSection sectionObj = null; // od suřadnice XS na prutu
						FEMIdent fi = new FEMIdent(true, 0);
						reader.GetDx(resultsSettings.TypeResults, itemSel, fi, out sectionObj);
						double x = sectionObj.GetDx();
						if (maxX < x) maxX = x;
						PointGraph2D point;
						point = new PointGraph2D();
						// The x coordinate is shifted by lengElAll. For example, lengElAll 5.0 and
						// a section at 2.0 give a point at x 7.0.
						point.Set(lengElAll + x, 0, 1, true, itemSelDes);
						point.NewDesignGroup = newDesignGroup;
						dataGraph2DS.AddValue(resultProperty.ID, 0, point);

						fi = new FEMIdent(true, numVal - 1);
						reader.GetDx(resultsSettings.TypeResults, itemSel, fi, out sectionObj);
						x = sectionObj.GetDx();
						if (maxX < x) maxX = x;
						point = new PointGraph2D();
						point.Set(lengElAll + x, 0, 1, true, itemSelDes);
						point.NewDesignGroup = newDesignGroup;
						dataGraph2DS.AddValue(resultProperty.ID, 0, point);


					} // if (resultProperty.Visible)

				} // foreach (ResultsProperty resultProperty in resultsSettings.ListResultsProp)
				return maxX;
			} // if (dangerCombiList == null)
			#endregion
			// Each section gets its own x position. maxX tracks the largest local position without
			// lengElAll, and that is the value returned to the caller.
			for (int i = 0; i < numVal; i++)
			{
				// yDG stays 0 here and is passed as the position argument to the min/max helpers.
				double yDG = 0;
				IIdentSection sectionObj = null; // od suřadnice XS na prutu
				FEMIdent fi = new FEMIdent(true, i);
				reader.GetDx(resultsSettings.TypeResults, itemSel, fi, out sectionObj);
				double x = sectionObj.GetDx();
				if (maxX < x) maxX = x;

				int? numValRes = null;
				float[] resValMin = null;
				float[] resValMax = null;

				
				// The three fatigue calculation types take their envelope from GetMinMaxFatigue,
				// which works in doubles; every other type uses GetMinMaxStandard.
				if ((resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue ==
					TypeCalcFatigue.ByPrEN ||
					resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue ==
					TypeCalcFatigue.ByPrEN_FixedMatDamageProcess ||
					resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue ==
					TypeCalcFatigue.FatigueWithWeight))
				{
					double[] minArr = null;
					double[] maxArr = null;
					GetMinMaxFatigue(reader, resultsSettings, null, dangerCombiList,
						itemSel, yDG, ref fi, out minArr, out maxArr);
					// A null minArr leaves resValMin null, so the section adds no points. The
					// conversion sizes both float arrays from maxArr, so minArr is expected to
					// have the same length.
					if (minArr != null)
					{
						resValMin = new float[maxArr.Count()];
						resValMax = new float[maxArr.Count()];
						for (int k = 0; k < maxArr.Count(); k++)
						{
							resValMin[k] = (float)minArr[k];
							resValMax[k] = (float)maxArr[k];
						}
					}
				}
				else
				{
					GetMinMaxStandard(resultsSettings, reader,
						itemSel, dangerCombiList, yDG, ref fi, out numValRes, out resValMin, out resValMax);
				}

				// У прута может не быть сечений
				if (resValMin != null)
				{
					foreach (ResultsProperty resultProperty in resultsSettings.ListResultsProp.MyList())
					{
						// Only Mz, My, Mx, Vz, Vy and N get a sign-convention coefficient from
						// InternalForcesConvention; every other IdentString keeps 1.
						double bConvTemp = 1; //default or multiple
						if (resultProperty.Visible)
						{
							switch (resultProperty.IdentString)
							{
								case "Mz":
									bConvTemp = InternalForcesConvention.Instance.MzCoefficient;
									break;
								case "My":
									bConvTemp = InternalForcesConvention.Instance.MyCoefficient;
									break;
								case "Mx":
									bConvTemp = InternalForcesConvention.Instance.MxCoefficient;
									break;
								case "Vz":
									bConvTemp = InternalForcesConvention.Instance.VzCoefficient;
									break;
								case "Vy":
									bConvTemp = InternalForcesConvention.Instance.VyCoefficient;
									break;
								case "N":
									bConvTemp = InternalForcesConvention.Instance.NCoefficient;
									break;
							}

							PointGraph2D point;
							point = new PointGraph2D();
							// resultProperty.magnitude picks this property's entry in the
							// per-section result array. The minimum goes to series 0.
							point.Set(lengElAll + x, resValMin[resultProperty.magnitude], bConvTemp, true, itemSelDes);
							point.NewDesignGroup = newDesignGroup;
							dataGraph2DS.AddValue(resultProperty.ID, 0, point);

							// The max series is filled only when more than one combination exists.
							// With a single combination, the standard envelope makes min equal to
							// max.
							if (dangerCombiList.Count > 1)
							{
								point = new PointGraph2D();
								point.Set(lengElAll + x, resValMax[resultProperty.magnitude], bConvTemp, true, itemSelDes);
								point.NewDesignGroup = newDesignGroup;
								dataGraph2DS.AddValue(resultProperty.ID, 1, point);
							}

						} // if (resultProperty.Visible)
					} // foreach (ResultsProperty resultProperty in resultsSettings.ListResultsProp)

					// Clearing the flag after the first section that gave results leaves
					// NewDesignGroup set only on that section's points. The change stays local to
					// this call.
					newDesignGroup = false;
				} // if (resValMin != null)

			}
			return maxX;
		}

		/// <summary>
		/// Plain holder of public fields: a segment, a position on it, an index, a polyline, a
		/// transformation matrix and a scale.
		/// </summary>
		public class IdentSection
		{
			public ISegment3D segment;
			public double positionOnSeg;
			public int inx;
			public IPolyLine3D polyLine3D;
			public Matrix44 matrix44;
			public double scale;
		}
		/// <summary>
		/// Holds one extreme value and an optional second one; SecondVal starts as null, meaning
		/// there is no second value.
		/// </summary>
		internal class ExtremeInSection
		{
			public double Val;
			public double? SecondVal;
			public ExtremeInSection()
			{
				SecondVal = null;
			}
		}
		/// <summary>
		/// Builds an element-wise envelope over the combinations. For example, results [1,-3] and
		/// [4,-5] give min [1,-5] and max [4,-3].
		/// </summary>
		static void GetMinMaxStandard(IResultsSettings resultsSettings,
			IFemResultsProvider reader,
			IModelItem itemSel, IList<CombiDescription> dangerCombiList, double pdx, ref FEMIdent secO, out int? numVal, out float[] resValMin, out float[] resValMax)
		{
			resValMax = null;
			numVal = null;
			resValMin = null;
			// If the list is empty or holds only fatigue combinations, numVal, resValMin and
			// resValMax all stay null.
			for (int iCombi = 0; iCombi < dangerCombiList.Count; iCombi++)
			{
				CombiDescription cd = dangerCombiList[iCombi];
				if (cd.DescriptionType == CombiDescriptionType.Fatique)
					continue;
				float[] resVal = null;

				// cd is passed by ref as a local variable, so anything the reader assigns to it
				// does not replace the element in dangerCombiList.
				reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx, ref cd, out resVal);

				// The first non-fatigue combination sizes both arrays from its own result length
				// and seeds them. Later combinations are compared only over that length.
				if (numVal == null)
				{
					numVal = resVal.GetLength(0);
					resValMin = new float[numVal.Value];
					resValMax = new float[numVal.Value];
					for (int i = 0; i < numVal.Value; i++)
					{
						resValMin[i] = resVal[i];
						resValMax[i] = resVal[i];
					}
				}
				else
				{
					for (int i = 0; i < numVal.Value; i++)
					{
						if (resValMin[i] > resVal[i])
							resValMin[i] = resVal[i];
						if (resValMax[i] < resVal[i])
							resValMax[i] = resVal[i];
					}
				}
			}
		}
		/// <summary>
		/// Picks the labels for the minimum, the maximum and the widest Moon range from the two
		/// sorted lists. The incoming minT, maxT and moonT are not reset, so any values the caller
		/// already set take part in the comparisons.
		/// </summary>
		public static void GetMinMaxTextLocation(IResultsSettings myResultsSettings,
			SortedList<ComparePair, TextLocation> listTextLocationMin,
			SortedList<ComparePair, TextLocation> listTextLocationMax,
			ref TextLocation minT, ref TextLocation maxT, ref TextLocation moonT)
		{
			// For any other extreme mode the ref arguments are returned untouched.
			if ((myResultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.ExtMemberGlobal)
				|| (myResultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.ExtStructureGlobal))
			{
				if (listTextLocationMin != null)
					foreach (TextLocation par in listTextLocationMin.Values)
					{
						// The first entry seeds minT even when it is not marked Minimum; after
						// that, only entries marked Minimum can replace it.
						if (minT == null)
							minT = par;
						else if (par.minimum == MinMaxMoon.Minimum)
							if (par.Val * myResultsSettings.ActResultsProp.Multiple < minT.Val * myResultsSettings.ActResultsProp.Multiple)
								minT = par;
					}
				if (listTextLocationMax != null)
					foreach (TextLocation par in listTextLocationMax.Values)
					{
						if (par != null)
						{
							if (minT == null)
								minT = par;
							// When maxT is still empty, the entry only seeds maxT (and minT if
							// that is empty too) and is not checked as a Moon entry.
							if (maxT == null)
								maxT = par;
							else
							{
								if (par.Val * myResultsSettings.ActResultsProp.Multiple > maxT.Val * myResultsSettings.ActResultsProp.Multiple)
									maxT = par;
								if (minT == null)
									minT = par;
								else
								{
									if (par.Val * myResultsSettings.ActResultsProp.Multiple < minT.Val * myResultsSettings.ActResultsProp.Multiple)
										minT = par;
									if (par.minimum == MinMaxMoon.Moon)
									{
										if (moonT == null)
											moonT = par;
										else
										{
											// The Moon winner is the entry with the widest
											// unscaled gap between Val and ValSeccond. For
											// example, 4 and -2 (gap 6) beats 1 and 3 (gap 2).
											if (Math.Abs(par.Val - par.ValSeccond) > Math.Abs(moonT.Val - moonT.ValSeccond))
												moonT = par;
										}
									}
								}
							}
						}
					}
			}
		}
	}
}
