/*
 * Turns finite-element and design-check results for 1D members into drawing data: one
 * ResultsBeamDrawData3D per member for the 3D scene, plus a stationed 2D graph. For FEM results,
 * each member's sections are read through IFemResultsProvider: GetNumSection gives the count,
 * GetDx the station and GetResultsVal the values for each combination description, so each section
 * becomes one AddDx followed by zero or more AddPoint calls. Combination descriptions come either
 * from the model's dangerous-combination provider, set up from the visible result properties, or
 * from a single given description. Check results come from a check result storage instead, and
 * that path also tracks overall and per-member extremes to set colour ranges and extreme labels.
 * Two of the FEM methods write a default MultipleResultsItem back into the shared settings, so
 * later callers see it.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using AnalysisModel;
using GALVENO.StructModel;
using GALVENO.Results.Presenter;
using GALVENO.Common.CheckMember;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using GALVENO.DataModel.FemLink.ModelCommon;
using System.Linq;
using GALVENO.Graph2D.GraphPresenter10000;
using GALVENO.Graph2D;
using GALVENO.Descriptions;


namespace GALVENO.Results
{
    public partial class ResultsGraph2D
    {
        /// <summary>
        /// Method fills list of ResultsBeamDrawData3D for results with subprovider for drawing into 3D scene
        /// </summary>
        public static List<IResultsBeamDrawData3D> FillBeamDrawData3D(IStructuralModel myStructModel, IAnalysisModel analysisModel,
                                        IFemResultsProvider reader, IResultsSettings resultsSettings, IList<IModelItem> listMI, IList<IModelItem> ListNoResults, bool drawAllCombi = false)
        {
            // The list gets one entry per member of listMI whose combination list is non-null, in
            // listMI order.
            List<IResultsBeamDrawData3D> DrawResults = new List<IResultsBeamDrawData3D>();

            // A missing reader returns null rather than an empty list, so callers can tell "no
            // provider" apart from "nothing drawn".
            if (reader == null)
            {
                return null;
            }

            // The count is taken once before the loop, so listMI must be non-null and must not
            // change while the method runs.
            int memberCounter = listMI.Count();

            // The default item is stored in resultsSettings rather than kept local, so after this
            // call MultipleResultsItem is non-null there and ExMultipleResultsItem is false; the
            // fill colour read further down depends on this.
            if (resultsSettings.MultipleResultsItem == null)
            {
                MultipleResultsItem multipleResultsItem = new MultipleResultsItem();
                multipleResultsItem.ColorFill = System.Windows.Media.Colors.LightSkyBlue;
                multipleResultsItem.ColorLine = System.Windows.Media.Colors.Black;
                resultsSettings.ExMultipleResultsItem = false;
                resultsSettings.MultipleResultsItem = multipleResultsItem;
            }
            // A single ResultsData built from the settings is shared by every draw member created
            // below.
            IResultsData MyData = new ResultsData(resultsSettings);

            //Setup dangerommbis - globals
            var dangerousSetup = myStructModel.GetDangerousCombiProvider().CreateDangerousCombiSetup();
            // Property ID 99 selects the three displacement components ux, uy and uz together; any
            // other active property makes the setup follow the visible properties of the list
            // instead.
            if (resultsSettings.ActResultsProp.ID == 99)
            {
                dangerousSetup.Add(DangerousItem.ux);
                dangerousSetup.Add(DangerousItem.uy);
                dangerousSetup.Add(DangerousItem.uz);
            }
            else
            {

                foreach (IResultsProperty iResProp in resultsSettings.ListResultsProp.MyList())
                {
                    // Only ResultsProperty instances carry the Visible flag read below.
                    ResultsProperty rp = iResProp as ResultsProperty;
                    if (rp.Visible)
                    {
                        // An IdentString that no case matches leaves item at its N default, so
                        // such a visible property still adds N to the setup. Add is called once
                        // per visible property, so two properties that map to the same item call
                        // it twice.
                        DangerousItem item = DangerousItem.N;
                        switch (rp.IdentString)
                        {
                            case "Mz":
                                item = DangerousItem.Mz;
                                break;
                            case "My":
                                item = DangerousItem.My;
                                break;
                            case "Mx":
                                item = DangerousItem.Mx;
                                break;
                            case "Vz":
                                item = DangerousItem.Vz;
                                break;
                            case "Vy":
                                item = DangerousItem.Vy;
                                break;
                            case "N":
                                item = DangerousItem.N;
                                break;

                            case "ux":
                                item = DangerousItem.ux;
                                break;
                            case "uy":
                                item = DangerousItem.uy;
                                break;
                            case "uz":
                                item = DangerousItem.uz;
                                break;

                            case "fix":
                                item = DangerousItem.fix;
                                break;
                            case "fiy":
                                item = DangerousItem.fiy;
                                break;
                            case "fiz":
                                item = DangerousItem.fiz;
                                break;
                        }
                        dangerousSetup.Add(item);
                    }
                }
            }

            // AllDescriptions stays null unless a search fills it. inputLCC is the item selected
            // for calculation in the global load-evaluation settings and is passed unchanged to
            // the provider.
            IList<CombiDescription> AllDescriptions = null;
            IModelItem inputLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
            // With drawAllCombi the dangerous combinations are searched once over the whole member
            // list and shared by every member. Otherwise the search runs again inside the loop for
            // each member, so each member gets its own list.
            if (drawAllCombi == true)
            {
                AllDescriptions = GetDangerousCombination(myStructModel, reader, resultsSettings, dangerousSetup, inputLCC, listMI);
            }


            for (int i = 0; i < memberCounter; i++)
            {
                IModelItem mi = listMI[i];

                // A member with zero sections still gets a draw member, provided its combination
                // list is non-null, but that draw member has no stations.
                int sectionCount = reader.GetNumSection(mi);

                //Dangerous
                if (drawAllCombi == false)
                {
                    // A one-item list limits the provider's search to the current member.
                    IList<IModelItem> members = new List<IModelItem>(1);
                    members.Add(mi);
                    AllDescriptions = GetDangerousCombination(myStructModel, reader, resultsSettings, dangerousSetup, inputLCC, members);
                }

                //End of dangerous

                if (AllDescriptions != null)
                {
                    // A null combination list skips the member entirely, so it is missing from the
                    // returned list rather than drawn empty.
                    ResultsBeamDrawData3D DrawMember = new ResultsBeamDrawData3D(mi, analysisModel, MyData, resultsSettings.ActResultsProp, false);

                    if (resultsSettings.MultipleResultsItem != null)
                    {
                        DrawMember.ColorLine = resultsSettings.MultipleResultsItem.ColorLine;
                    }
                    else
                    {
                        DrawMember.ColorLine = System.Windows.Media.Colors.Black;
                    }
                    // ColorFill is read without a null check because the defaulting step at the
                    // top guarantees MultipleResultsItem exists.
                    DrawMember.ColorFill = resultsSettings.MultipleResultsItem.ColorFill;

                    //Dx
                    for (int j = 0; j < sectionCount; j++)
                    {
                        // sectionInfo is filled by GetDx and is the source of the station value
                        // used below.
                        IIdentSection sectionInfo = null;

                        double dx = 0d;
                        // The same section identifier is used for the station and value queries.
                        // The fatigue branch is the exception, because GetMinMaxFatigue returns
                        // its own identifier through an out parameter.
                        FEMIdent femIdSectionAx = new FEMIdent(true, j);
                        reader.GetDx(resultsSettings.TypeResults, mi, femIdSectionAx, out sectionInfo);
                        // The station comes from sectionInfo. The local dx stays 0 and is the
                        // value passed as the dx argument of the result queries below.
                        double Dx = sectionInfo.GetDx();

                        
                        // A converter on the active property may rewrite the station for this
                        // member before it is stored; without one, the raw section distance is
                        // kept.
                        if (resultsSettings.ActResultsProp.ResultsPropertyConverter != null)
                        {
                            Dx = resultsSettings.ActResultsProp.ResultsPropertyConverter.ConvertDx(Dx, mi);
                        }
                        // Every section adds exactly one station, even when no value series
                        // follows for it.
                        DrawMember.AddDx(Dx);

                        // Point collection.
                        if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.DifferenceMin || resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.DifferenceAbsolutMin 
                            || resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.ZeroMaxMinusMin)
                        {
                      
                            // In the three difference-based fatigue modes a section gets at most
                            // two series, minimum then maximum, taken from GetMinMaxFatigue over
                            // all descriptions. A null array is skipped without using up an index,
                            // so when only max exists it becomes series 0.
                            int dpc = 0;
                            double[] min = null;
                            double[] max = null;
                      
                            GetMinMaxFatigue(reader, resultsSettings, resultsSettings.ActResultsProp, AllDescriptions, mi, dx, out femIdSectionAx, out min, out max);
                            if (min != null)
                            {
                                DrawMember.AddPoint(dpc++, min);
                            }
                            if (max != null)
                            {
                                DrawMember.AddPoint(dpc++, max);
                            }
                        }
                        else
                        {
                            //Data             
                            int dpc = 0;
                            // Each description that is not MaxMin and gives values adds one
                            // series, in list order. For example, descriptions [A, MaxMin, B]
                            // produce series 0 from A and series 1 from B, because dpc only
                            // advances when a point is added.
                            for (int dataIndex = 0; dataIndex < AllDescriptions.Count; dataIndex++)
                            {
                                // Maximum envelope for dangerous
                                CombiDescription descr = AllDescriptions[dataIndex];
                                if (descr.DescriptionType == CombiDescriptionType.MaxMin)
                                {
                                    continue;
                                }

                                float[] fr = null;
                                // descr is passed by ref, so the reader may replace this local
                                // variable, but the entry stored in AllDescriptions is not
                                // reassigned.
                                reader.GetResultsVal(resultsSettings.TypeResults, mi, femIdSectionAx, dx, ref descr, out fr);

                                float[] frmag = null;
                                float dUni = 0;
                                // A series is added only when GetValFor3DPresenter succeeds and
                                // returns at least one value; otherwise dpc stays, and the next
                                // description reuses the index.
                                if (GetValFor3DPresenter(resultsSettings.ActResultsProp, fr, out frmag, out dUni) && frmag.Count() > 0)
                                {
                                    double[] resultsBeam = new double[frmag.Count()];

                                    // Results is not active
                                    if (ListNoResults != null && ListNoResults.Contains(mi))
                                    {
                                        // A member listed in ListNoResults still gets a series of
                                        // the same length, filled with zeros, so its series count
                                        // matches that of members drawn with values.
                                        for (int k = 0; k < frmag.Count(); k++)
                                        {
                                            resultsBeam[k] = 0d;
                                        }
                                        DrawMember.AddPoint(dpc, resultsBeam);
                                        dpc++;
                                    }
                                    else
                                    {
                                        // Each float value is widened to double one element at a
                                        // time.
                                        for (int k = 0; k < frmag.Count(); k++)
                                        {
                                            resultsBeam[k] = (double)frmag[k];
                                        }
                                        DrawMember.AddPoint(dpc, resultsBeam);
                                        dpc++;
                                    }
                                }
                            }
                        }
                    }


                    // The member is added only after all its sections have been filled.
                    DrawResults.Add(DrawMember);
                }
            }



            return DrawResults;
        }

        /// <summary>
        /// Builds draw data for one given combination description, with no dangerous-combination
        /// search. Every member in listMI gets a draw member, and each section gets at most one
        /// series, at index 0, read for cd. The tuple pairs cd with the list so the caller knows
        /// which combination the data belongs to.
        /// </summary>
        public static Tuple<GALVENO.StructModel.Loading.CombiDescription, List<IResultsBeamDrawData3D>> GetBeamDrawData3DForCombiDescription(IStructuralModel myStructModel, IAnalysisModel analysisModel,
                                        IFemResultsProvider reader, IResultsSettings resultsSettings, GALVENO.StructModel.Loading.CombiDescription cd, IList<IModelItem> listMI)
        {
            List<IResultsBeamDrawData3D> DrawResults = new List<IResultsBeamDrawData3D>();

            if (reader == null)
            {
                // A missing reader gives null instead of a tuple.
                return null;
            }

            int memberCounter = listMI.Count();

            // Same defaulting as in FillBeamDrawData3D, written back into the shared settings.
            if (resultsSettings.MultipleResultsItem == null)
            {
                MultipleResultsItem multipleResultsItem = new MultipleResultsItem();
                multipleResultsItem.ColorFill = System.Windows.Media.Colors.LightSkyBlue;
                multipleResultsItem.ColorLine = System.Windows.Media.Colors.Black;
                resultsSettings.ExMultipleResultsItem = false;
                resultsSettings.MultipleResultsItem = multipleResultsItem;
            }
            IResultsData MyData = new ResultsData(resultsSettings);

            // Go to fill new ResultsBeamDrawData3D. 
            for (int i = 0; i < memberCounter; i++)
            {
                IModelItem mi = listMI[i];

                int sectionCount = reader.GetNumSection(mi);

                // Unlike FillBeamDrawData3D, every member is added here, even one whose sections
                // yield no values.
                ResultsBeamDrawData3D DrawMember = new ResultsBeamDrawData3D(mi, analysisModel, MyData, resultsSettings.ActResultsProp, false);

                if (resultsSettings.MultipleResultsItem != null)
                {
                    DrawMember.ColorLine = resultsSettings.MultipleResultsItem.ColorLine;
                }
                else
                {
                    DrawMember.ColorLine = System.Windows.Media.Colors.Black;
                }
                DrawMember.ColorFill = resultsSettings.MultipleResultsItem.ColorFill;

                // Go to fill ResultsBeamDrawData3D.
                for (int j = 0; j < sectionCount; j++)
                {
                    IIdentSection sectionInfo = null;

                    double dx = 0d;
                    FEMIdent femIdSectionAx = new FEMIdent(true, j);
                    reader.GetDx(resultsSettings.TypeResults, mi, femIdSectionAx, out sectionInfo);
                    // The station comes from sectionInfo filled by GetDx. dx stays 0 and is passed
                    // to GetResultsVal.
                    double Dx = sectionInfo.GetDx();
                    // Check for convertors.
                    if  (resultsSettings.ActResultsProp != null)
                    { 
                        if (resultsSettings.ActResultsProp.ResultsPropertyConverter != null)
                        {
                            Dx = resultsSettings.ActResultsProp.ResultsPropertyConverter.ConvertDx(Dx, mi);
                        }
                    }
                    else
                    { 
                        // With no active property, the first property in ListResultsProp supplies
                        // the station converter.
                        if(resultsSettings.ListResultsProp.MyList().FirstOrDefault().ResultsPropertyConverter != null)
                        { 
                            Dx = resultsSettings.ListResultsProp.MyList().FirstOrDefault().ResultsPropertyConverter.ConvertDx(Dx, mi);
                        }
                    }
                    // Give value manipulated.
                    DrawMember.AddDx(Dx);

                    //Data             
                    int dpc = 0;

                    float[] fr = null;
                    // Copying cd into a local keeps the ref argument from replacing cd itself,
                    // which is returned unchanged in the tuple.
                    CombiDescription descr = cd;
                    reader.GetResultsVal(resultsSettings.TypeResults, mi, femIdSectionAx, dx, ref descr, out fr);

                    float[] frmag = null;
                    float dUni = 0;
                    // Check for convertors.
                    if (resultsSettings.ActResultsProp != null) { 
                        // With an active property the values pass through GetValFor3DPresenter; if
                        // that fails or returns nothing, the section keeps its station but gets no
                        // series.
                        if (GetValFor3DPresenter(resultsSettings.ActResultsProp, fr, out frmag, out dUni) && frmag.Count() > 0)
                        {
                            double[] resultsBeam = new double[frmag.Count()];
                            for (int k = 0; k < frmag.Count(); k++)
                            {
                                resultsBeam[k] = (double)frmag[k];
                            }
                            DrawMember.AddPoint(dpc, resultsBeam);
                            dpc++;
                        }
                    }
                    else
                    {
                        // With no active property, the series holds one value per listed property:
                        // entry xx is fr at that property's magnitude index times its Multiple.
                        // For example, magnitude 2, fr[2] = 1500 and Multiple 0.001 give 1.5.
                        double[] resultsBeam = new double[resultsSettings.ListResultsProp.MyList().Count];
                        for (int xx = 0; xx < resultsSettings.ListResultsProp.MyList().Count; xx++)
                        {
                            IResultsProperty prop = resultsSettings.ListResultsProp.MyList()[xx];

                            resultsBeam[xx] = fr[prop.magnitude] * prop.Multiple;
                        }

                        DrawMember.AddPoint(dpc, resultsBeam);
                        dpc++;
                    }
                }


                DrawResults.Add(DrawMember);
            }

            // The caller's cd is returned as given, alongside one draw member per input member.
            return new Tuple<GALVENO.StructModel.Loading.CombiDescription, List<IResultsBeamDrawData3D>>(cd, DrawResults);
        }
        
    
        /// <summary>
        /// Asks the model's dangerous-combination provider which combinations govern the given
        /// members for the items in setup. It passes the results storage for the current
        /// TypeResults, the reader's own results settings and inputLCC. The provider must return a
        /// List&lt;CombiDescription&gt;, as the cast requires.
        /// </summary>
        public static IList<CombiDescription> GetDangerousCombination(IStructuralModel myStructModel, IFemResultsProvider reader, IResultsSettings resultsSettings, IDangerousCombiSetup setup, GALVENO.DataModel.IModelItem inputLCC, IList<IModelItem> List)
        {
            return (List<CombiDescription>)myStructModel.GetDangerousCombiProvider()
                            .GetDangerousCombinations(myStructModel,
                                                      reader.GetResultsStorage(resultsSettings.TypeResults), reader.ResultsSettings,
                                                      List,
                                                      inputLCC, setup);
        }


        /// <summary>
        /// Builds draw data from design-check results rather than FEM results, and each station is
        /// the section's PositionOnTheMember. In single-property mode, when
        /// checkDrawingSettings.ResultsProperty is set, each station holds one value and extremes
        /// are tracked for colour ranges and labels. With no property, each station holds one value
        /// per property in ListResultsProp and no extremes are tracked.
        /// </summary>
        public static List<IResultsBeamDrawData3D> FillBeamDrawData3DCheck(IStructuralModel myStructModel, CheckDrawingSettings checkDrawingSettings,
                IResultsSettings resultsSettings, List<IModelItem> listMI)
        {
            List<IResultsBeamDrawData3D> DrawResults = new List<IResultsBeamDrawData3D>();

            if (checkDrawingSettings.CheckResultStorage == null)
            {
                // Without a check result storage the method returns null rather than an empty
                // list.
                return null;
            }

            // The overall extremes across all members, kept as unscaled check values. They are set
            // only in single-property mode; otherwise they stay null and the final range step is
            // skipped.
            double? beamMinimum = null;
            double? beamMaximum = null;

            IResultsData MyData = new ResultsData(resultsSettings);
            // The draw members holding the overall minimum and maximum. Both start as the first
            // draw member created.
            IResultsBeamDrawData3D MemberToShowMin = null;
            IResultsBeamDrawData3D MemberToShowMax = null;

            // resultsNumber fixes the length of every value array: 1 in single-property mode,
            // otherwise the number of listed properties.
            int resultsNumber = 1;
            if(checkDrawingSettings.ResultsProperty == null)
            {
                resultsNumber = resultsSettings.ListResultsProp.MyList().Count;
            }
            // resuls keeps the scaled values of the most recent list-mode section and carries them
            // across members. The fallback branch reads it for the first station of a member that
            // has no check result, so that member starts at the last drawn values of the member
            // processed before it.
            double[] resuls = new double[resultsNumber];

            foreach (IModelItem mi in listMI)
            {
                // The result is looked up by check GUID, member and ResultsClass. The as-cast
                // gives null when the result is not an ICheckResult1D, which sends the member to
                // the fallback branch.
                var CheckResult = checkDrawingSettings.CheckResultStorage.GetResult1D(checkDrawingSettings.CheckGuid, mi, checkDrawingSettings.ResultsClass) as GALVENO.Services.CheckResults.ICheckResult1D;

                // The draw member is created lazily at the first usable section, so a member
                // without usable sections adds nothing.
                ResultsBeamDrawData3D DrawMember = null;

                //Skupina pre beams atd
                double? sectionMimimum = null;
                // This member's own value range in single-property mode, passed to
                // SetMinMaxForColorGraph; it stays null in list mode.
                double? sectionMaximum = null;

                if (CheckResult != null)
                {
                    // Go for section.
                    int sectionCount = CheckResult.Results.Count;
                    for (int i = 0; i < sectionCount; i++)
                    {
                        GALVENO.Results.Checks.IResultCheckBase section = null;
                        // Entries that are not IResultCheckBase are skipped and add no station.
                        section = CheckResult.Results[i] as GALVENO.Results.Checks.IResultCheckBase;

                        if (section != null)
                        {

                            float CxDistance = 0;

                            //Data
                            float[] data = null;
                            // In list mode each property's value comes from its converter, or from
                            // the raw CheckValue if it has none; NaN and infinity are not filtered
                            // on this path.
                            if (checkDrawingSettings.ResultsProperty == null)
                            { 
                                resultsNumber = resultsSettings.ListResultsProp.MyList().Count;
                                 data = new float[resultsNumber];
                                for (int iData = 0; iData < resultsSettings.ListResultsProp.MyList().Count; iData++)
                                {
                                    IResultsProperty prop = resultsSettings.ListResultsProp.MyList()[iData];
                                    if (prop.ResultsPropertyConverter != null)
                                    {
                                        data[iData] = prop.ResultsPropertyConverter.Convert(section, prop);
                                    }
                                    else
                                    {
                                      data[iData] = (float)section.CheckValue;
                                      
                                    }
                                }
                            }
                            else
                            {
                                data = new float[1];
                                if(checkDrawingSettings.ResultsProperty.ResultsPropertyConverter != null)
                                {
                                    data[0] = checkDrawingSettings.ResultsProperty.ResultsPropertyConverter.Convert(section, checkDrawingSettings.ResultsProperty);
                                    // In single-property mode a converted NaN drops the whole
                                    // section, with no station and no extreme update, while
                                    // infinity is drawn as 0. Without a converter, both NaN and
                                    // infinity become 0.
                                    if (float.IsNaN(data[0]))
                                    {
                                        continue;
                                    }
                                    if(float.IsInfinity(data[0]))
                                    {
                                        data[0] = 0;
                                    }
                                }
                                else
                                {
                                    data[0] = (float)section.CheckValue;
                                    if (float.IsNaN(data[0]))
                                    {
                                        data[0] = 0;
                                    }
                                    if (float.IsInfinity(data[0]))
                                    {
                                        data[0] = 0;
                                    }
                                }
                            }

                            // The section must also implement IResultCheckBasePosition, which
                            // supplies the station distance.
                            var positionSection = section as GALVENO.Results.Checks.IResultCheckBasePosition;
                            if (MyData != null)
                            {
                                CxDistance = (float)positionSection.PositionOnTheMember;
                            }
                            // Create beam.
                            if (DrawMember == null)
                            {
                                // Check draw members get no analysis model or results data, and
                                // they carry the chosen ResultsProperty, which is null in list
                                // mode.
                                DrawMember = new ResultsBeamDrawData3D(mi, null, null, checkDrawingSettings.ResultsProperty, false);
                                // When the global extreme mode is Minimum or Maximum, labels start
                                // hidden on every member; only the members holding the overall
                                // extremes get them back after the loop.
                                if ((resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Minimum) ||
                                    (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Maximum))
                                {
                                    DrawMember.ExLabelMinimum = false;
                                    DrawMember.ExLabelMaximum = false;
                                }
                                if (MemberToShowMin == null)
                                {
                                    MemberToShowMin = DrawMember;
                                    MemberToShowMax = DrawMember;
                                }

                                if (resultsSettings.MultipleResultsItem != null)
                                {
                                    DrawMember.ColorLine = resultsSettings.MultipleResultsItem.ColorLine;
                                    DrawMember.ColorFillNoSatisfy = resultsSettings.MultipleResultsItem.ColorFillNoSatisfy;
                                }
                                else
                                {
                                    DrawMember.ColorLine = System.Windows.Media.Colors.Black;
                                }
                                // ColorFill and ColorFillNoSatisfy are read without a null check,
                                // so this method requires MultipleResultsItem to be set already;
                                // unlike the FEM methods, it creates no default.
                                DrawMember.ColorFill = resultsSettings.MultipleResultsItem.ColorFill;
                                DrawMember.ColorFillNoSatisfy = resultsSettings.MultipleResultsItem.ColorFillNoSatisfy;
                            }
                            // Add distance for this section.
                            DrawMember.AddDx(CxDistance);
                            double[] datad = new double[resultsNumber];

                            if (checkDrawingSettings.ResultsProperty != null)
                            {
                                if (resultsSettings.MultipleResultsItem != null && checkDrawingSettings.ResultsProperty.ResultsPropertyConverter != null)
                                {
                                    // LimitValue is taken only when a converter is present, and it
                                    // is overwritten at each section, so the member ends up with
                                    // the last section's limit.
                                    DrawMember.LimitValue = section.LimitCheckValue;
                                }
                                // The drawn value is scaled by Multiple, but the extremes below
                                // use the unscaled data[0]. For example, 0.85 with Multiple 100 is
                                // drawn as 85, while beamMaximum records 0.85.
                                datad[0] = data[0] * checkDrawingSettings.ResultsProperty.Multiple;
                                DrawMember.AddPoint(0, datad);

                                // The comparisons are strict, so ties keep the earlier member.
                                // Values 0.4 on A, 0.9 on B and 0.9 on C leave B as the maximum
                                // holder and A as the minimum holder.
                                if (!beamMinimum.HasValue)
                                {
                                    beamMinimum = data[0];
                                    beamMaximum = data[0];
                                }
                                else
                                {
                                    if (beamMinimum.Value > data[0])
                                    {
                                        beamMinimum = data[0];
                                        MemberToShowMin = DrawMember;
                                    }
                                    if (beamMaximum.Value < data[0])
                                    {
                                        beamMaximum = data[0];
                                        MemberToShowMax = DrawMember;
                                    }
                                }

                                // The same minimum and maximum update, kept per member for its
                                // colour graph.
                                if (!sectionMimimum.HasValue)
                                {
                                    sectionMimimum = data[0];
                                    sectionMaximum = data[0];
                                }
                                else
                                {
                                    if (sectionMimimum.Value > data[0])
                                    {
                                        sectionMimimum = data[0];
                                    }
                                    if (sectionMaximum.Value < data[0])
                                    {
                                        sectionMaximum = data[0];
                                    }
                                }
                            }
                            else
                            {
                                for (int iProp = 0; iProp < resultsSettings.ListResultsProp.MyList().Count; iProp++)
                                {
                                    IResultsProperty prop = resultsSettings.ListResultsProp.MyList()[iProp];
                                    // In list mode each value is scaled by its property's Multiple
                                    // and also copied into resuls for a later member without check
                                    // results.
                                    datad[iProp] = data[iProp] * prop.Multiple;
                                    resuls[iProp] = datad[iProp];
                                }

                                DrawMember.AddPoint(0, datad);
                            }
                        }
                        continue;
                    }
                }
                else
                {
                    // The fallback only runs for the two check types identified by these fixed
                    // GUIDs; for any other check, a member without a check result is left out of
                    // the list.
                    Guid checkToPointIDGuid = new Guid("2FF29132-279D-444C-9C3F-3F12F4115281");
                    Guid checkMembersIDGuid = new Guid("5078369E-0F71-48BA-8586-C11C004A702A");
                    if (checkDrawingSettings.CheckGuid.Equals(checkToPointIDGuid) || checkDrawingSettings.CheckGuid.Equals(checkMembersIDGuid))
                    {
                        // Up to two synthetic stations are built: pass 0 takes its values from
                        // resuls at distance 0, and pass 1 looks up values in a following member.
                        for (int i = 0; i < 2; i++)
                        {
                            float CxDistance = 0;

                            //Data
                            float[] data = null;
                            // data starts as zeros of the right length, so any value not found
                            // elsewhere is drawn as 0.
                            if (checkDrawingSettings.ResultsProperty == null)
                            {
                                resultsNumber = resultsSettings.ListResultsProp.MyList().Count;
                                data = new float[resultsNumber];
                                for (int iData = 0; iData < resultsSettings.ListResultsProp.MyList().Count; iData++)
                                {
                                    data[iData] = 0;
                                }
                            }
                            else
                            {
                                data = new float[1];
                                data[0] = 0;
                            }

                            // In list mode, pass 0 copies the most recent values from resuls;
                            // otherwise it takes resuls[0].
                            if (i == 0)
                            {
                                if (checkDrawingSettings.ResultsProperty == null)
                                {
                                    for (int iData = 0; iData < resultsSettings.ListResultsProp.MyList().Count; iData++)
                                    {
                                        data[iData] = (float)resuls[iData]; 
                                    }
                                }
                                else
                                {
                                    data[0] = (float)resuls[0];
                                }  
                            }
                            // Second section is a member. 
                            if (i == 1)
                            {
                                // The search walks listMI in order. nextMemberP turns true at mi,
                                // and the first later member with a check result supplies the
                                // values of its first section, after which the search stops. If mi
                                // is last, or no later member has a result, data stays zeros.
                                bool nextMemberP = false;
                                foreach (IModelItem miMemNext in listMI)
                                {
                                    if (miMemNext == mi)
                                    {
                                        nextMemberP = true;
                                        continue;
                                    }
                                    else if (nextMemberP)
                                    {
                                        var CheckResultMember = checkDrawingSettings.CheckResultStorage.GetResult1D(checkDrawingSettings.CheckGuid, miMemNext, checkDrawingSettings.ResultsClass) as GALVENO.Services.CheckResults.ICheckResult1D;
                                        if (CheckResultMember != null)
                                        {
                                            GALVENO.Results.Checks.IResultCheckBase section = null;
                                            section = CheckResultMember.Results[0] as GALVENO.Results.Checks.IResultCheckBase;

                                            if (checkDrawingSettings.ResultsProperty == null)
                                            {
                                                for (int iData = 0; iData < resultsSettings.ListResultsProp.MyList().Count; iData++)
                                                {
                                                    IResultsProperty prop = resultsSettings.ListResultsProp.MyList()[iData];
                                                    if (prop.ResultsPropertyConverter != null)
                                                    {
                                                        // Converted values are multiplied by Multiple here
                                                        // as they are read, whereas in the main branch
                                                        // scaling happens when datad is built.
                                                        data[iData] = prop.ResultsPropertyConverter.Convert(section, prop) * prop.Multiple;
                                                    }
                                                    else
                                                    {
                                                        data[iData] = (float)section.CheckValue;
                                                    }
                                                }
                                            }
                                            else
                                            { 
                                                data[0] = (float)section.CheckValue;
                                            }

                                            break;
                                        }
                                    }
                                    continue;
                                }

                                IMember1D member1D = null;
                                myStructModel.ContainerStorage.GetContainer<IMember1D>().TryGetValue(mi.Id, out member1D);
                                CxDistance = (float)GeomOperation.GetLength(member1D.Geometry);
                            }
                            // Create beam.
                            if (DrawMember == null)
                            {
                                // Same lazy creation, label hiding and colour setup as in the main
                                // branch, with the same requirement that MultipleResultsItem is
                                // set.
                                DrawMember = new ResultsBeamDrawData3D(mi, null, null, checkDrawingSettings.ResultsProperty, false);
                                if ( resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Minimum ||
                                     resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Maximum)
                                {
                                    DrawMember.ExLabelMinimum = false;
                                    DrawMember.ExLabelMaximum = false;
                                }
                                if (MemberToShowMin == null)
                                {
                                    MemberToShowMin = DrawMember;
                                    MemberToShowMax = DrawMember;
                                }

                                if (resultsSettings.MultipleResultsItem != null)
                                {
                                    DrawMember.ColorLine = resultsSettings.MultipleResultsItem.ColorLine;
                                    DrawMember.ColorFillNoSatisfy = resultsSettings.MultipleResultsItem.ColorFillNoSatisfy;
                                }
                                else
                                {
                                    DrawMember.ColorLine = System.Windows.Media.Colors.Black;
                                }
                                DrawMember.ColorFill = resultsSettings.MultipleResultsItem.ColorFill;
                                DrawMember.ColorFillNoSatisfy = resultsSettings.MultipleResultsItem.ColorFillNoSatisfy;
                            }
                            // Add distance for this section.
                            DrawMember.AddDx(CxDistance);
                            // datad is sized by resultsNumber, matching the single- or list-mode
                            // length of data.
                            var datad = new double[resultsNumber];
                            // Count methos for 2D beam from this data. 
                            if (checkDrawingSettings.ResultsProperty != null)
                            {
                                // In single-property mode, the synthetic value feeds the same
                                // overall and per-member extreme tracking as a real section.
                                datad[0] = data[0] * checkDrawingSettings.ResultsProperty.Multiple;
                                DrawMember.AddPoint(0, datad);

                                if (!beamMinimum.HasValue)
                                {
                                    beamMinimum = data[0];
                                    beamMaximum = data[0];
                                }
                                else
                                {
                                    if (beamMinimum.Value > data[0])
                                    {
                                        beamMinimum = data[0];
                                        MemberToShowMin = DrawMember;
                                    }
                                    if (beamMaximum.Value < data[0])
                                    {
                                        beamMaximum = data[0];
                                        MemberToShowMax = DrawMember;
                                    }
                                }

                                if (!sectionMimimum.HasValue)
                                {
                                    sectionMimimum = data[0];
                                    sectionMaximum = data[0];
                                }
                                else
                                {
                                    if (sectionMimimum.Value > data[0])
                                    {
                                        sectionMimimum = data[0];
                                    }
                                    if (sectionMaximum.Value < data[0])
                                    {
                                        sectionMaximum = data[0];
                                    }
                                }
                            }
                            else
                            {
                                // In list mode the values are copied without further scaling.
                                for(int iProp = 0; iProp < resultsSettings.ListResultsProp.MyList().Count; iProp++)
                                {
                                    datad[iProp] = data[iProp];
                                }

                                DrawMember.AddPoint(0, datad);
                            }
                        }
                    }
                }
                // Only members that received at least one station are added. Each gets its own
                // range for the colour graph, which is null in list mode.
                if(DrawMember != null)
                { 
                    DrawMember.SetMinMaxForColorGraph(sectionMimimum, sectionMaximum);
                
                    DrawResults.Add(DrawMember);
                }
            }

            // In single-property mode, every draw member receives the same overall range through
            // SetMinMax, so colour scales are comparable across members.
            if (beamMinimum.HasValue)
            {
                double olMinimum = 0;
                double olMaximum = 0;
                if (!beamMinimum.Value.Equals(0.0d))
                {
                    olMinimum = beamMinimum.Value;
                }
                if (!beamMaximum.Value.Equals(0.0d))
                {
                    olMaximum = beamMaximum.Value;
                }

                // The range goes to all draw members, including those created on the fallback
                // path.
                for (int i = 0; i < DrawResults.Count; i++)
                {
                    DrawResults[i].SetMinMax(olMinimum, olMaximum);
                }
                // Labels were hidden at creation in these modes. Now only the holders of the
                // overall extremes show them, for example B for the maximum and A for the minimum
                // in the 0.4/0.9/0.9 case.
                if ((resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Minimum) ||
                   (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Maximum))
                {
                    MemberToShowMin.ExLabelMinimum = true;
                    MemberToShowMax.ExLabelMaximum = true;
                }

            }

            // An empty list here means the storage existed but no member produced a station.
            return DrawResults;
        }

        /// <summary>
        /// Method fillns graph2D from results
        /// </summary>
        public static void FillGraph2DData(IResultsSettings resultsSettings, IStructuralModel structuralModel, IFemResultsProvider reader,
                                           IModelItem resultClass,MultipleDataGraph2DRegular dataGraph2DS)
        {
            if (resultsSettings == null)
            {
                // Without settings the graph is left untouched.
                return;
            }

            //Design groups here
            int memberCounter = resultsSettings.SelectionItemList.ListUI.Count;

            // The running station along the graph: each member is drawn starting at this value,
            // and the length returned for it is added afterwards.
            double distanceFromStart = 0;
            // For extreme check.
            bool firstMember = false;
            // The same resultClass item is passed to every member call as the load item.
            IModelItem inputLCC = resultClass;

            // Check extrem is section. 
            if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.Section)
            {
                // In Section mode the graph's important positions are replaced by the single
                // section position taken from the global settings.
                dataGraph2DS.Settings.ImportantPosition.Clear();
                dataGraph2DS.Settings.ImportantPosition.Add(resultsSettings.ResultsSettingsGlobal.Scene2DSectionPosition);
            }

            for (int i = 0; i < memberCounter; i++)
            {
                IModelItem mi = resultsSettings.SelectionItemList.ListUI[i];

                // Design goup here...
                if (mi is IDesignMember)
                {
                    // A design member's IMember1D parts are drawn end to end. With part lengths 4
                    // and 6, the second part starts at station 4 and the running total reaches 10
                    // before the reset below. Parts that are not IMember1D are skipped.
                    foreach (IModelItem modelItem in ((IDesignMember)mi).Members)
                    {
                        IMember1D memberBeam = modelItem as IMember1D;
                        if (memberBeam != null)
                        {
                            // The first part of the first design member is passed false. After any
                            // design member has been processed, the first part of the next one is
                            // passed true.
                            double memberLength = FillGraph2DDataMember(resultsSettings, structuralModel, reader, dataGraph2DS, distanceFromStart,
                                               inputLCC, memberBeam, null, firstMember);
                            firstMember = false;

                            distanceFromStart += memberLength;
                        }
                    }

                    // After each design member the running station goes back to 0, so the next
                    // selected item, plain or grouped, starts its own stationing from 0.
                    firstMember = true;
                    if (firstMember)
                    {
                        distanceFromStart = 0;
                    }
                }
                else if(mi != null)
                {
                    // A plain item is passed both as the member and as the item argument, always
                    // with false for the flag.
                    double memberLength = FillGraph2DDataMember(resultsSettings, structuralModel, reader, dataGraph2DS, distanceFromStart,
                                       inputLCC, mi, mi, false);

                    distanceFromStart += memberLength;
                }    
            }

            // Each visible property configures the axis registered under its ID; hidden properties
            // leave their axes as they were.
            foreach (IResultsProperty iProp in resultsSettings.ListResultsProp.MyList())
            {
                var prop = iProp as ResultsProperty;
                if(prop.Visible == true)
                { 
                    double unit = 1;
                    // The unit converter is called with the value 1 and the "signOnly" parameter,
                    // and the string it returns is put in brackets after the property name in the
                    // axis title.
                    string unitName = (string)prop.Unit.Convert(unit, typeof(string), "signOnly", null);

                    dataGraph2DS.GetDataGraph2DAxe(prop.ID).Graph2DAxeSettings.Name = prop.Name + " ["  + unitName + "]";
                    dataGraph2DS.GetDataGraph2DAxe(prop.ID).Graph2DAxeSettings.Unit = prop.Unit;
                    dataGraph2DS.GetDataGraph2DAxe(prop.ID).Graph2DAxeSettings.Multiple = (double)prop.Multiple;
                    dataGraph2DS.GetDataGraph2DAxe(prop.ID).Graph2DAxeSettings.NameForConverter = prop.IdentString;
                }
            }

            // Hatch style, stationing and the left axis are fixed for every graph built here.
            dataGraph2DS.Settings.TypeHatch = TypeHatch.stripedColored;
            dataGraph2DS.Settings.TypeStationing = TypeStationing.Stationing;
            dataGraph2DS.Settings.ExLeftAxe = true;

            dataGraph2DS.Settings.Extrem = resultsSettings.ResultsSettingsGlobal.Extreme;
            dataGraph2DS.Settings.TypeSectionExtreme = resultsSettings.ResultsSettingsGlobal.SectionExtreme;
            // The graph does not receive the Extreme mode as such; it is shown as Local.
            if(dataGraph2DS.Settings.Extrem == ResultsExtreme.Extreme)
            {
                dataGraph2DS.Settings.Extrem = ResultsExtreme.Local;
            }

            // The title is set only for internal forces and deformations; any other result type
            // keeps the graph's existing name.
            if (resultsSettings.TypeResults == TypeResults.InternalForces)
            {
                dataGraph2DS.Settings.Name = GALVENO.Results.Properties.Resources.InternalForces;
            }
            if (resultsSettings.TypeResults == TypeResults.Deformations)
            {
                dataGraph2DS.Settings.Name = GALVENO.Results.Properties.Resources.Deformations;
            }
            // When the selection is by design group and a group is set, its name is appended to
            // the title after a comma.
            if((resultsSettings.ResultsSettingsGlobal.ValueSelectionCheckType == ValueSelectionCheckType.DesignGroup) && (resultsSettings.ResultsSettingsGlobal.DesignGroup != null))
            {
                dataGraph2DS.Settings.Name += ", " + resultsSettings.ResultsSettingsGlobal.DesignGroup.Name;
            }
        }
    }
}
