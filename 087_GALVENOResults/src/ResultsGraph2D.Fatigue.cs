/*
 * Builds fatigue result graphs for beams, one draw-data object per model item, with a minimum and
 * a maximum point at each section. FillBeamDrawData3DFatigue turns the visible result properties
 * into a dangerous-combination setup and gets the combination list, either once for all items or
 * once per item. For each section, Get3DResultDataGraphFatigue asks GetMinMaxFatigue for the
 * range. That method reads basic load combinations and the fatigue combinations linked to each by
 * combination id, then keeps the pair with the largest spread under the mode set in
 * ResultsSettingsGlobal.TypeCalcFatigue. The shared IResultsSettings gets a default
 * MultipleResultsItem the first time one is needed, and later items reuse it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.DataModel;
using GALVENO.GeometryD2D;
using GALVENO.Graph2D;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel.GeneralData;
using AnalysisModel;
using GALVENO.Results.Presenter;
namespace GALVENO.Results
{
    public partial class ResultsGraph2D
    {
        /// <summary>
        /// Returns one ResultsBeamDrawData3D per item in listMI, or null when reader is null. Items
        /// whose combination list comes back null get no entry, so the result can be shorter than
        /// listMI. With drawAllCombi the dangerous combinations are looked up once across all
        /// items; otherwise they are looked up item by item.
        /// </summary>
        public static List<IResultsBeamDrawData3D> FillBeamDrawData3DFatigue(GALVENO.StructModel.IStructuralModel myStructModel,
                                            IAnalysisModel analysisModel, IFemResultsProvider reader, IResultsSettings resultsSettings, 
                                            IList<IModelItem> listMI, bool drawAllCombi = false)
        {
            List<IResultsBeamDrawData3D> listBD3DG2 = new List<IResultsBeamDrawData3D>();
            // Returns null here rather than the empty list made above, so callers must handle both
            // a null result and an empty list.
            if (reader == null)
                return null;
            int countFE = listMI.Count;

            IResultsData resultsData = new ResultsData(resultsSettings);

            // The setup collects the result quantities that GetDangerousCombination uses to choose
            // the governing combinations.
            IDangerousCombiSetup setupCombiation = myStructModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
            // Property id 99 asks for all three displacement items (Nux, Nuy, Nuz) instead of
            // following the visible properties.
            if (resultsSettings.ActResultsProp.ID == 99)
            {
                setupCombiation.Add(DangerousItem.Nux);
                setupCombiation.Add(DangerousItem.Nuy);
                setupCombiation.Add(DangerousItem.Nuz);
            }
            else
            {
                //Pøidat pouze nastavené vykreslení !!!
                foreach (IResultsProperty myProp in resultsSettings.ListResultsProp.MyList())
                {
                    // The direct cast throws if a property in the list is not a ResultsProperty.
                    ResultsProperty property = (ResultsProperty)myProp;
                    if (property.Visible)
                    {
                        // N is the starting value, so a visible property whose IdentString matches
                        // none of the cases below still adds N to the setup.
                        DangerousItem dangerItem = DangerousItem.N;
                        switch (property.IdentString)
                        {
                            case "Mz":
                                dangerItem = DangerousItem.Mz;
                                break;
                            case "My":
                                dangerItem = DangerousItem.My;
                                break;
                            case "Mx":
                                dangerItem = DangerousItem.Mx;
                                break;
                            case "Vz":
                                dangerItem = DangerousItem.Vz;
                                break;
                            case "Vy":
                                dangerItem = DangerousItem.Vy;
                                break;
                            case "N":
                                dangerItem = DangerousItem.N;
                                break;
                            case "ux":
                                dangerItem = DangerousItem.Nux;
                                break;
                            case "uy":
                                dangerItem = DangerousItem.Nuy;
                                break;
                            case "uz":
                                dangerItem = DangerousItem.Nuz;
                                break;
                            case "fix":
                                dangerItem = DangerousItem.Dfi_x;
                                break;
                            case "fiy":
                                dangerItem = DangerousItem.Dfi_y;
                                break;
                            case "fiz":
                                dangerItem = DangerousItem.Dfi_z;
                                break;
                        }
                        setupCombiation.Add(dangerItem);
                    }
                }
            }
            var results = resultsSettings.ListResultsProp.MyList().Where(prop => prop.Visible).ToList();
            #region QEXTE-552
            // This choice of combinations for calculation is passed to every
            // GetDangerousCombination call below.
            ICLCCProvider.SelectedCLCC selectedCLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
            #endregion
            ResultsFloatComparer floatComparer = new ResultsFloatComparer();
            IList<CombiDescription> listDC = null;
            #region QEXTE-552
            // In this mode one combination list covers all items, so every item is drawn from the
            // same set of combinations.
            if (drawAllCombi)
                listDC = GetDangerousCombination(myStructModel, reader, resultsSettings, 
                                       setupCombiation, selectedCLCC, listMI);
            #endregion
            for (int noFe = 0; noFe < countFE; noFe++)
            {
                IModelItem itemSel = listMI[noFe];
                #region QEXTE-552
                // One call per item, each with a one-element list, so each beam gets combinations
                // chosen for that beam alone.
                if (!drawAllCombi)
                {
                    IList<IModelItem> listOfOne = new List<IModelItem>(1);
                    listOfOne.Add(itemSel);
                    listDC = GetDangerousCombination(myStructModel, reader, resultsSettings,
                                       setupCombiation, selectedCLCC, listOfOne);
                }
                #endregion
                
                // A null list means there are no combinations for this item; it is skipped and
                // leaves no draw data.
                if(listDC == null)
                    continue;
                
                // The draw data is tied to the active result property, which also decides below
                // whether single values or whole result vectors are collected.
                ResultsBeamDrawData3D internalForcesBeamDrawData3D = new ResultsBeamDrawData3D(itemSel, analysisModel, resultsData, resultsSettings.ActResultsProp, false);
                Get3DResultDataGraphFatigue(reader, resultsSettings, listDC, itemSel, internalForcesBeamDrawData3D);
                listBD3DG2.Add(internalForcesBeamDrawData3D);
            }
            return listBD3DG2;
        }

        /// <summary>
        /// Fills one beam's draw data section by section: first the section position (dx), then up
        /// to two points, the minimum and then the maximum from GetMinMaxFatigue. When the fatigue
        /// mode is None, only the positions are added.
        /// </summary>
        public static void Get3DResultDataGraphFatigue(IFemResultsProvider reader, IResultsSettings resultsSettings,
            IList<CombiDescription> dangerCombiList,  IModelItem itemSel, ResultsBeamDrawData3D internalForcesBeamDrawData3D)
        {
            int secCount = reader.GetNumSection(itemSel);
            // The default colours are written back into the shared settings, so this only happens
            // for the first item; later items and later calls reuse the same object.
            if ((resultsSettings.MultipleResultsItem == null))
            {
                MultipleResultsItem mr = new MultipleResultsItem() { ColorFill = System.Windows.Media.Colors.LightSkyBlue, ColorLine = System.Windows.Media.Colors.Black };
                resultsSettings.ExMultipleResultsItem = false;
                resultsSettings.MultipleResultsItem = mr;
            }
            if (resultsSettings.MultipleResultsItem != null)
            {
                internalForcesBeamDrawData3D.ColorLine = resultsSettings.MultipleResultsItem.ColorLine;
            }
            else
            {
                internalForcesBeamDrawData3D.ColorLine = System.Windows.Media.Colors.Black;
            }
            // Reads the fill colour from the settings object, which is non-null at this point
            // because the block above assigns one.
            internalForcesBeamDrawData3D.ColorFill = resultsSettings.MultipleResultsItem.ColorFill;
            // Sections are numbered from 0 to GetNumSection minus 1, and each one is requested
            // through a new FEMIdent.
            for (int noSec = 0; noSec < secCount; noSec++)
            {
                IIdentSection dx = null;
                var pdx = 0.0;

                FEMIdent returnedSec = new FEMIdent(true, noSec);
                reader.GetDx(resultsSettings.TypeResults, itemSel, returnedSec, ref dx);
                // The position comes from the reader and can be rescaled by the active property's
                // converter before it is stored.
                double bDx = dx.GetDx();
                if (resultsSettings.ActResultsProp.ResultsPropertyConverter != null)
                {
                    bDx = resultsSettings.ActResultsProp.ResultsPropertyConverter.ConvertDx(bDx, itemSel);
                }
                // The position is added before the points, so each section's dx comes before its
                // min and max points.
                internalForcesBeamDrawData3D.AddDx(bDx);
                // The point index starts again at each section: the minimum goes in as point 0 and
                // the maximum as point 1; a null side is left out.
                int numberPoint = 0;
                double[] minVal = null;
                double[] maxVal = null;
                // The offset along the section passed to the reader is always 0.0 here. minVal and
                // maxVal are null going in, which GetMinMaxFatigue relies on.
                GetMinMaxFatigue(reader, resultsSettings, resultsSettings.ActResultsProp,
                    dangerCombiList, itemSel, pdx, ref returnedSec, ref minVal, ref maxVal);
                if (minVal != null)
                {
                    internalForcesBeamDrawData3D.AddPoint(numberPoint++, minVal);
                }
                if (maxVal != null)
                {
                    internalForcesBeamDrawData3D.AddPoint(numberPoint++, maxVal);
                }
            }
        }
        #region Core methods
        /// <summary>
        /// Finds the min and max that make up the governing fatigue range at one section. With
        /// actResultsProp null it works on every component of the result vector; otherwise it works
        /// on one component, chosen by magnitude, and returns one-element arrays. minVal and maxVal
        /// must be null on entry, because the range-tracking arrays below start empty on every
        /// call. They stay null when the mode is None or nothing was found.
        /// </summary>
        private static void GetMinMaxFatigue(IFemResultsProvider reader,
            IResultsSettings resultsSettings, IResultsProperty actResultsProp, IList<CombiDescription>dangerCombiList, IModelItem itemSel,
            double pdx, ref FEMIdent secO, ref double[] minVal, ref double[] maxVal)
        {
            // Basic load combinations are the anchors; fatigue combinations are matched to them
            // through CombinationInput.Id.
            var basicDc = dangerCombiList.Where(c => c.DescriptionType == CombiDescriptionType.BasicLC).ToList();
            if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.None)
                return;
            // dublicates holds, per component, the largest spread (max minus min) accepted so far;
            // maxD holds the basic-combination value that belonged to the accepted spread, and
            // ties are decided on it.
            double[] dublicates = null;
            double[] maxD = null;
            // In this mode the basic combination's own value is not read; the range is the
            // envelope of its linked fatigue combinations alone.
            if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.BasicCombination)
            {
                for (int noDc = 0; noDc < basicDc.Count; noDc++)
                {
                    var dC = basicDc[noDc];
                    var basicCid = dC.CombinationInput.Id;
                    // Collects the fatigue combinations whose CombinationInput has the same id as
                    // this basic combination; entries with no CombinationInput are left out.
                    var listDc = dangerCombiList.Where(c => (c.DescriptionType == CombiDescriptionType.Fatigue) &&
                        (c.CombinationInput != null) && (c.CombinationInput.Id == basicCid)).ToList();
                    double[] tmpMinVal = null;
                    double[] tmpMaxVal = null;
                    for (int noLists = 0; noLists < listDc.Count; noLists++)
                    {
                        var tC = listDc[noLists];
                        float[] rtval = null;
                        reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx, ref tC, ref rtval);
                        // With no active property, the envelope is built element by element over
                        // the whole result vector. It is sized by the first vector read.
                        if (actResultsProp == null)
                        {
                            if (tmpMinVal == null)
                            {
                                tmpMinVal = new double[rtval.Count()];
                                tmpMaxVal = new double[rtval.Count()];
                                for (int no = 0; no < rtval.Count(); no++)
                                {
                                    tmpMinVal[no] = rtval[no];
                                    tmpMaxVal[no] = rtval[no];
                                }
                            }
                            else
                            {
                                for (int no = 0; no < rtval.Count(); no++)
                                {
                                    if (tmpMinVal[no] > rtval[no])
                                    {
                                        tmpMinVal[no] = rtval[no];
                                    }
                                    if (tmpMaxVal[no] < rtval[no])
                                    {
                                        tmpMaxVal[no] = rtval[no];
                                    }
                                }
                            }
                        }
                        else //it is single beam values
                        {
                            // In this mode the selected component is scaled by Multiple right
                            // away, so the spreads compared below are already scaled.
                            float val = ((float)rtval[actResultsProp.magnitude]) * (float)actResultsProp.Multiple;
                            if (tmpMinVal == null)
                            {
                                tmpMinVal = new double[1];
                                tmpMinVal[0] = val;
                                tmpMaxVal = new double[1];
                                tmpMaxVal[0] = val;
                            }
                            else
                            {
                                if (val < tmpMinVal[0])
                                {
                                    tmpMinVal[0] = val;
                                }
                                if (val > tmpMaxVal[0])
                                {
                                    tmpMaxVal[0] = val;
                                }
                            }
                        }
                    }//for noLists
                     //now update min max of the range
                    if (listDc.Any())
                    {
                        //get the differences
                        if (actResultsProp == null)
                        {
                            // The first basic combination that has fatigue combinations sets the
                            // arrays; later ones replace it per component only when their spread
                            // is strictly larger.
                            if (minVal == null)
                            {
                                minVal = new double[tmpMinVal.Count()];
                                maxVal = new double[tmpMinVal.Count()];
                                dublicates = new double[tmpMinVal.Count()];
                                maxD = new double[tmpMinVal.Count()];
                                for (int no = 0; no < tmpMinVal.Count(); no++)
                                {
                                    // Example: fatigue values 2 and 5 give a spread of 3. A later
                                    // basic combination with values -1 and 6 has a spread of 7 and
                                    // replaces it, giving min -1 and max 6.
                                    dublicates[no] = Math.Abs(tmpMaxVal[no] - tmpMinVal[no]);
                                    minVal[no] = tmpMinVal[no];
                                    maxVal[no] = tmpMaxVal[no];
                                }
                            }
                            else
                            {
                                for (int no = 0; no < tmpMinVal.Count(); no++)
                                {
                                    // The comparison is strict, so on equal spreads the earlier
                                    // basic combination stays.
                                    if (dublicates[no] < Math.Abs(tmpMaxVal[no] - tmpMinVal[no]))
                                    {
                                        dublicates[no] = Math.Abs(tmpMaxVal[no] - tmpMinVal[no]);
                                        minVal[no] = tmpMinVal[no];
                                        maxVal[no] = tmpMaxVal[no];
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (minVal == null)
                            {
                                minVal = new double[1];
                                maxVal = new double[1];
                                dublicates = new double[1];
                                // Same rule as the vector case, applied to the single scaled
                                // value.
                                dublicates[0] = Math.Abs(tmpMaxVal[0] - tmpMinVal[0]);
                                minVal[0] = tmpMinVal[0];
                                maxVal[0] = tmpMaxVal[0];
                            }
                            else
                            {
                                if (dublicates[0] < Math.Abs(tmpMaxVal[0] - tmpMinVal[0]))
                                {
                                    dublicates[0] = Math.Abs(tmpMaxVal[0] - tmpMinVal[0]);
                                    minVal[0] = tmpMinVal[0];
                                    maxVal[0] = tmpMaxVal[0];
                                }
                            }
                        }
                    }
                }//for noList

            } // if TypeCalcFatigue.BasicCombination
            else if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.CombinationsIntoBasicCombination)
            {
                // In this mode each range is the basic value plus the fatigue envelope: min = vB +
                // fatigue min and max = vB + fatigue max. Equal spreads are settled in favour of
                // the lower basic value.
                for (int noDc = 0; noDc < basicDc.Count; noDc++)
                {
                    List<CombiDescription> tdCs;
                    double[] tmpResMin = null;
                    double[] tmpResMax = null;
                    float[] vB;
                    // Reads this basic combination's unscaled value(s) into vB and returns its
                    // linked fatigue combinations in tdCs.
                    secO = GetBasicLCForFatigue(reader, resultsSettings, actResultsProp, dangerCombiList, itemSel,
                        pdx, secO, basicDc, noDc, out tdCs, out vB);
                    // The fatigue envelope is unscaled. If tdCs is empty, the envelope stays null
                    // and this basic combination adds nothing to the result in this mode.
                    GetMinMaxFatigueLC(reader, resultsSettings, actResultsProp, itemSel, pdx, ref secO, tdCs, ref tmpResMin, ref tmpResMax);

                    //now update min max of the range
                    if (tdCs.Any())
                    {
                        //get the differences
                        if (actResultsProp == null)
                        {
                            if (minVal == null)
                            {
                                minVal = new double[tmpResMin.Count()];
                                maxVal = new double[tmpResMin.Count()];
                                dublicates = new double[tmpResMin.Count()];
                                maxD = new double[tmpResMin.Count()];
                                for (int no = 0; no < tmpResMin.Count(); no++)
                                {
                                    dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                    maxD[no] = vB[no];
                                    // Example: vB 10 with fatigue min -2 and max 3 gives a spread
                                    // of 5, min 8 and max 13.
                                    minVal[no] = vB[no] + tmpResMin[no];
                                    maxVal[no] = vB[no] + tmpResMax[no];
                                }
                            }
                            else
                            {
                                for (int no = 0; no < tmpResMin.Count(); no++)
                                {
                                    // Tie rule: a later basic combination with the same spread but
                                    // a smaller basic value replaces the stored one. Example: a
                                    // spread of 5 again with vB 4 gives min 3 and max 8.
                                    if ((dublicates[no] == Math.Abs(tmpResMax[no] - tmpResMin[no])) &&
                                        (maxD[no] > vB[no]))
                                    {
                                        dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                        maxD[no] = vB[no];
                                        minVal[no] = vB[no] + tmpResMin[no];
                                        maxVal[no] = vB[no] + tmpResMax[no];
                                    }
                                    // A strictly larger spread always replaces. Because the tie
                                    // test runs first and needs equality, at most one of the two
                                    // blocks fires per component.
                                    if (dublicates[no] < Math.Abs(tmpResMax[no] - tmpResMin[no]))
                                    {
                                        dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                        maxD[no] = vB[no];
                                        minVal[no] = vB[no] + tmpResMin[no];
                                        maxVal[no] = vB[no] + tmpResMax[no];
                                    }
                                }
                            }
                        }
                        else//it is the single result value
                        {
                            if (minVal == null)
                            {
                                minVal = new double[1];
                                maxVal = new double[1];
                                dublicates = new double[1];
                                maxD = new double[1];
                                dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                maxD[0] = vB[0];
                                minVal[0] = vB[0] + tmpResMin[0];
                                maxVal[0] = vB[0] + tmpResMax[0];
                            }
                            else
                            {
                                //if the deltas are the same - then use the lower value of the basic LCC
                                if ((dublicates[0] == Math.Abs(tmpResMax[0] - tmpResMin[0])) && (maxD[0] > vB[0]))
                                {
                                    maxD[0] = vB[0];
                                    dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                    minVal[0] = vB[0] + tmpResMin[0];
                                    maxVal[0] = vB[0] + tmpResMax[0];
                                }
                                if (dublicates[0] < Math.Abs(tmpResMax[0] - tmpResMin[0]))
                                {
                                    maxD[0] = vB[0];
                                    dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                    minVal[0] = vB[0] + tmpResMin[0];
                                    maxVal[0] = vB[0] + tmpResMax[0];
                                }
                            }
                        }
                    }
                }//for noList
                // Scaling comes last and only for a single property, because vB and the fatigue
                // values were read unscaled; vector results are returned unscaled.
                if ((actResultsProp != null) && (minVal != null))
                {
                    minVal[0] *= actResultsProp.Multiple;
                    maxVal[0] *= actResultsProp.Multiple;
                }
            }//if TypeCalcFatigue.CombinationsIntoBasicCombination
            else if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.DeltaMaximalCombination)
            {
                // Same as the previous mode, except that equal spreads go to the higher basic
                // value, and a basic combination with no fatigue combinations counts with its own
                // value as both min and max.
                for (int noDc = 0; noDc < basicDc.Count; noDc++)
                {
                    List<CombiDescription> tdCs;
                    double[] tmpResMin = null;
                    double[] tmpResMax = null;
                    float[] vB;
                    secO = GetBasicLCForFatigue(reader, resultsSettings, actResultsProp, dangerCombiList, itemSel,
                        pdx, secO, basicDc, noDc, out tdCs, out vB);
                    GetMinMaxFatigueLC(reader, resultsSettings, actResultsProp, itemSel, pdx, ref secO, tdCs, ref tmpResMin, ref tmpResMax);
                    //now update min max of the range
                    if (tdCs.Any())
                    {
                        //get the differences
                        if  (actResultsProp == null)
                        {
                            {
                                if (minVal == null)
                                {
                                    minVal = new double[tmpResMin.Count()];
                                    maxVal = new double[tmpResMin.Count()];
                                    dublicates = new double[tmpResMin.Count()];
                                    maxD = new double[tmpResMin.Count()];
                                    for (int no = 0; no < tmpResMin.Count(); no++)
                                    {
                                        dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                        maxD[no] = vB[no];
                                        minVal[no] = vB[no] + tmpResMin[no];
                                        maxVal[no] = vB[no] + tmpResMax[no];
                                    }
                                }
                                else
                                {
                                    for (int no = 0; no < tmpResMin.Count(); no++)
                                    {
                                        // Tie rule opposite to the previous mode: on equal
                                        // spreads, the larger basic value replaces the stored one.
                                        if ((dublicates[no] == Math.Abs(tmpResMax[no] - tmpResMin[no])) &&
                                            (maxD[no] < vB[no]))
                                        {
                                            dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                            maxD[no] = vB[no];
                                            minVal[no] = vB[no] + tmpResMin[no];
                                            maxVal[no] = vB[no] + tmpResMax[no];
                                        }
                                        if (dublicates[no] < Math.Abs(tmpResMax[no] - tmpResMin[no]))
                                        {
                                            dublicates[no] = Math.Abs(tmpResMax[no] - tmpResMin[no]);
                                            maxD[no] = vB[no];
                                            minVal[no] = vB[no] + tmpResMin[no];
                                            maxVal[no] = vB[no] + tmpResMax[no];
                                        }
                                    }
                                }
                            }
                        }
                        else//it is single result values
                        {
                            if (minVal == null)
                            {
                                minVal = new double[1];
                                maxVal = new double[1];
                                dublicates = new double[1];
                                maxD = new double[1];
                                dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                maxD[0] = vB[0];
                                minVal[0] = vB[0] + tmpResMin[0];
                                maxVal[0] = vB[0] + tmpResMax[0];
                            }
                            else
                            {
                                //if the deltas are the same - then use the higher value max value of the basic LCC
                                if ((dublicates[0] == Math.Abs(tmpResMax[0] - tmpResMin[0])) && (maxD[0] < vB[0]))
                                {
                                    maxD[0] = vB[0];
                                    dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                    minVal[0] = vB[0] + tmpResMin[0];
                                    maxVal[0] = vB[0] + tmpResMax[0];
                                }
                                if (dublicates[0] < Math.Abs(tmpResMax[0] - tmpResMin[0]))
                                {
                                    maxD[0] = vB[0];
                                    dublicates[0] = Math.Abs(tmpResMax[0] - tmpResMin[0]);
                                    minVal[0] = vB[0] + tmpResMin[0];
                                    maxVal[0] = vB[0] + tmpResMax[0];
                                }
                            }
                        }
                    }
                    else if (actResultsProp == null)
                    {
                        //no fatigue combinations - use the values of the basic LCC
                        if (minVal == null)
                        {
                            // With no fatigue combinations the "spread" is taken as the absolute
                            // basic value. Example: vB -7 scores 7 and gives min = max = -7.
                            minVal = new double[vB.Count()];
                            maxVal = new double[vB.Count()];
                            dublicates = new double[vB.Count()];
                            maxD = new double[vB.Count()];
                            for (int no = 0; no < vB.Count(); no++)
                            {
                                dublicates[no] = Math.Abs(vB[no]);
                                maxD[no] = vB[no];
                                minVal[no] = vB[no];
                                maxVal[no] = vB[no];
                            }
                        }
                        else
                        {
                            for (int no = 0; no < vB.Count(); no++)
                            {
                                // A basic-only entry replaces the stored one only when its
                                // absolute value is strictly greater than the stored spread, which
                                // may have come from a real fatigue spread.
                                if (dublicates[no] < Math.Abs(vB[no]))
                                {
                                    dublicates[no] = Math.Abs(vB[no]);
                                    minVal[no] = vB[no];
                                    maxVal[no] = vB[no];
                                }
                            }
                        }
                    }
                    else if (minVal == null)
                    {
                        // Single-property form of the basic-only case: a one-element range whose
                        // min and max are both vB[0].
                        minVal = new double[1];
                        maxVal = new double[1];
                        dublicates = new double[1];
                        maxD = new double[1];
                        dublicates[0] = Math.Abs(vB[0]);
                        maxD[0] = vB[0];
                        minVal[0] = vB[0];
                        maxVal[0] = vB[0];
                    }
                    else if (dublicates[0] < Math.Abs(vB[0]))
                    {
                        // Replaces the stored single value when the absolute basic value exceeds
                        // the stored spread; scaling happens after the loop.
                        dublicates[0] = Math.Abs(vB[0]);
                        minVal[0] = vB[0];
                        maxVal[0] = vB[0];
                    }
                }//for noList
                // As in the previous mode, Multiple is applied once, and only to single-property
                // results.
                if ((actResultsProp != null) && (minVal != null))
                {
                    minVal[0] *= actResultsProp.Multiple;
                    maxVal[0] *= actResultsProp.Multiple;
                }
            }//if TypeCalcFatigue.DeltaMaximalCombination
        }

        /// <summary>
        /// Reads the results of the basic combination at index inxDc and returns, in listFatiguedC,
        /// the fatigue combinations linked to it by CombinationInput.Id. vB gets either the whole
        /// vector or only the component chosen by magnitude, in both cases without Multiple. The
        /// section identifier is returned as given, and callers assign it back to their own
        /// variable.
        /// </summary>
        private static FEMIdent GetBasicLCForFatigue(IFemResultsProvider reader,
            IResultsSettings resultsSettings, IResultsProperty actResultsProp, IList<CombiDescription>dangerCombiList, IModelItem itemSel,
            double pdx, FEMIdent secO, List<CombiDescription> listBasicdC, int inxDc, 
            out List<CombiDescription> listFatiguedC, out float[] vB)
        {
            CombiDescription dC = listBasicdC[inxDc];
            float[] rtVB = null;
            reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx,
                ref dC, ref rtVB);
            // The basic combination is expected to have a CombinationInput; its id is the link to
            // its fatigue combinations.
            var basicCid = dC.CombinationInput.Id;
            listFatiguedC = dangerCombiList.Where(c => (c.DescriptionType == CombiDescriptionType.Fatigue) &&
                       (c.CombinationInput != null) && (c.CombinationInput.Id == basicCid)).ToList();
            vB = null;
            if (actResultsProp == null)
            {
                // Copies the reader's array into a new one, so later changes to vB do not reach
                // the array the reader filled.
                vB = new float[rtVB.Count()];
                for (int no = 0; no < rtVB.Count(); no++)
                    vB[no] = rtVB[no];
            }
            else
            {
                vB = new float[1];
                vB[0] = (float)rtVB[actResultsProp.magnitude];
            }
            return secO;
        }

        /// <summary>
        /// Widens minmVal and maxmVal to cover every combination in listFatiguedC, either element
        /// by element or for the single component chosen by magnitude (unscaled). Arrays passed in
        /// non-null are extended rather than reset; with an empty list they come back exactly as
        /// given, which for the callers in this file means null.
        /// </summary>
        private static void GetMinMaxFatigueLC(IFemResultsProvider reader,
            IResultsSettings resultsSettings, IResultsProperty actResultsProp,  IModelItem itemSel,
            double pdx, ref FEMIdent secO,  List<CombiDescription> listFatiguedC, ref double[] minmVal, ref double[] maxmVal)
        {
            for (int noDcL = 0; noDcL < listFatiguedC.Count; noDcL++)
            {
                var dC = listFatiguedC[noDcL];
                float[] val = null;
                reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx, ref dC, ref val);
                if (actResultsProp == null)
                {
                    if (minmVal == null)
                    {
                        // The first combination sets the array length; later vectors are expected
                        // to have at least as many elements.
                        minmVal = new double[val.Count()];
                        maxmVal = new double[val.Count()];
                        for (int no = 0; no < val.Count(); no++)
                        {
                            minmVal[no] = val[no];
                            maxmVal[no] = val[no];
                        }
                    }
                    else
                    {
                        for (int no = 0; no < val.Count(); no++)
                        {
                            if (minmVal[no] > val[no])
                                minmVal[no] = val[no];
                            if (maxmVal[no] < val[no])
                                maxmVal[no] = val[no];
                        }
                    }
                }
                else//it is single result values
                {
                    // Only the selected component is kept, without Multiple; GetMinMaxFatigue
                    // applies the scaling after the ranges are combined.
                    float tVal = ((float)val[actResultsProp.magnitude]);
                    if (minmVal == null)
                    {
                        minmVal = new double[1];
                        minmVal[0] = tVal;
                        maxmVal = new double[1];
                        maxmVal[0] = tVal;
                    }
                    else
                    {
                        if (tVal < minmVal[0])
                            minmVal[0] = tVal;
                        if (tVal > maxmVal[0])
                            maxmVal[0] = tVal;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the smallest value of the active property's component over listBasicdC, or null
        /// for an empty list. dCm is set to the combination that gave it; on equal values the first
        /// one stays. rtval is a caller-supplied buffer that must have at least one element; it
        /// ends up holding the last value read, not the minimum.
        /// </summary>
        private static double? GetMinMax(IFemResultsProvider reader,
            IResultsSettings resultsSettings, IModelItem itemSel,
            double pdx, ref FEMIdent secO,  List<CombiDescription> listBasicdC, float[] rtval, ref CombiDescription dCm)
        {
            double? min = null;
            for (int noDc = 0; noDc < listBasicdC.Count; noDc++)
            {
                var dC = listBasicdC[noDc];
                float[] val = null;
                reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx, ref dC, ref val);
                // The value goes through rtval[0] and is not scaled by Multiple.
                rtval[0] = ((float)val[resultsSettings.ActResultsProp.magnitude]);
                if (!min.HasValue)
                {
                    min = rtval[0];
                    dCm = dC;
                }
                else if (min.Value > rtval[0])
                {
                    min = rtval[0];
                    dCm = dC;
                }
            }
            return min;
        }

        /// <summary>
        /// Finds the smallest and largest values of the active property's component over
        /// listBasicdC, together with their combinations and combination ids. min must be null on
        /// entry and the list must not be empty: the ids are read from dCmin and dCmax after the
        /// loop, and these are only set when a value is recorded.
        /// </summary>
        private static void GetMinMaxCombi(List<CombiDescription> listBasicdC, IFemResultsProvider reader, IResultsSettings resultsSettings, 
            ref int minCombiId, ref CombiDescription dCmin, ref int maxCombiId, ref CombiDescription dCmax,
            ref double? min, ref double? max, IModelItem itemSel, double pdx, ref FEMIdent secO)
        {
            dCmin = null;
            dCmax = null;
            for (int noDc = 0; noDc < listBasicdC.Count; noDc++)
            {
                var dC = listBasicdC[noDc];
                float[] val = null;
                reader.GetResultsVal(resultsSettings.TypeResults, itemSel, secO, pdx, ref dC, ref val);
                float tval = ((float)val[resultsSettings.ActResultsProp.magnitude]);
                // The first combination sets both extremes; after that, min and max update on
                // their own, and ties keep the earlier combination.
                if (!min.HasValue)
                {
                    min = tval;
                    dCmin = dC;
                    max = tval;
                    dCmax = dC;
                }
                else
                {
                    if (min.Value > tval)
                    {
                        min = tval;
                        dCmin = dC;
                    }
                    if (max.Value < tval)
                    {
                        max = tval;
                        dCmax = dC;
                    }
                }
            }
            // The returned ids are those of the CombinationInput of the winning combinations, so
            // those inputs must not be null.
            minCombiId = dCmin.CombinationInput.Id;
            maxCombiId = dCmax.CombinationInput.Id;
        }

        /// <summary>
        /// Turns stored extreme pairs into a single-value envelope: Item1 holds the minimum array
        /// and Item2 the maximum array, as stored by AddExtremeItemToList. Each value is shifted by
        /// min and then scaled by Multiple. min must have a value whenever a pair is used. minV and
        /// maxV are extended if they arrive non-null.
        /// </summary>
        private static void GetResultsFatigueDelta(List<Tuple<ExtremeItem, ExtremeItem>> listExtremeD, CombiDescription dC,
            IResultsSettings resultsSettings, double? min, ref double[] minV, ref double[] maxV)
        {
            for (int noE = 0; noE < listExtremeD.Count(); noE++)
            {
                Tuple<ExtremeItem, ExtremeItem> el = listExtremeD[noE];
                // With a combination given, only pairs whose minimum entry belongs to the same
                // combination id are used; with dC null, all pairs are used.
                if ((dC != null) && (dC.CombinationInput.Id != el.Item1.CombiDescription.CombinationInput.Id))
                    continue;
                var valMin = el.Item1.obj as float[];
                var valMax = el.Item2.obj as float[];
                double tminV = ((double)valMin[resultsSettings.ActResultsProp.magnitude]);
                double tmaxV = ((double)valMax[resultsSettings.ActResultsProp.magnitude]);
                // Example: min 10, stored values -2 and 3, Multiple 1 give 8 and 13. The offset is
                // added before scaling.
                tminV = (tminV + min.Value) * resultsSettings.ActResultsProp.Multiple;
                tmaxV = (tmaxV + min.Value) * resultsSettings.ActResultsProp.Multiple;
                if (minV == null)
                {
                    minV = new double[1];
                    minV[0] = tminV;
                    maxV = new double[1];
                    maxV[0] = tmaxV;
                }
                else
                {
                    if (tminV < minV[0])
                        minV[0] = tminV;
                    if (tmaxV > maxV[0])
                        maxV[0] = tmaxV;
                }
            }
        }

        /// <summary>
        /// Wraps one section result as an ExtremeItem tied to the combination and adds it to
        /// extremeList. The value array is stored untyped in obj, and GetResultsFatigueDelta later
        /// casts it back to float[].
        /// </summary>
        private static void AddExtremeItemToList(ExtremeSelectionList extremeList, IModelItem item, int section, ref FEMIdent secO,
          IIdentSection dx, ref CombiDescription dC, float[] val, int property)
        {
            ExtremeItem tempItem = new ExtremeItem(item, ref dC);
            // InxArray is always 0 and the section index, identifier and property index come from
            // the caller, so entries differ only by these fields and their values.
            tempItem.InxArray = 0;
            tempItem.section = section;
            tempItem.SectionIdent = secO;
            tempItem.InxProperty = property;
            tempItem.dx = dx;
            tempItem.obj = (object)val;
            extremeList.AddItem(tempItem);
        }
        #endregion
    }
}
