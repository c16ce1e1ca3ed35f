/*
 * Builds 2D result graphs along beam members from FEM results and draws them into a Scene2D as
 * base lines, minimum and maximum curves, and blue value labels. Result collections are gathered
 * either per selected design member or per analysis model, and a deviation item can be folded into
 * a combination result before drawing. GetResultsBeamDrawData3DCollection only gathers,
 * DrawGraphCollection only draws what it is handed, and DrawGraph does both with extra scaling and
 * fatigue handling. Gathering temporarily rewrites shared settings: the selected case or
 * combination is saved and restored around each fill, while the current MultipleResultsItem is
 * written to both resultsSettings and the reader's settings and left in place. Every drawing call
 * uses the first analysis model, so listAnalysisModel must not be empty.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using AnalysisModel;
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.ResultService;
using GALVENO.ResultsReader;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;

namespace GALVENO.Results
{
    public partial class ResultsGraph2D
    {
        /// <summary>
        /// Converts one result vector for a 3D presenter. A magnitude of 99 copies the first three
        /// components unscaled. Any other magnitude is used as an index, and the single component
        /// found there is multiplied by Multiple. Example: magnitude 1, Multiple 1000 and val {2,
        /// 0.005, 7} give rtval {5}. rtdx is never written and every path returns true. An index
        /// past the end of val throws rather than returning false.
        /// </summary>
        static bool GetValFor3DPresenter(IResultsProperty iResultsProperty, float[] val, ref float[] rtval, ref float rtdx)
        {
            var v = val;

            // 99 is tested first, so it is never used as an index. Both branches allocate a new
            // array for rtval, and the caller's array is not written into.
            if (iResultsProperty.magnitude == 99)
            {
                rtval = new float[3];
                rtval[0] = v[0];
                rtval[1] = v[1];
                rtval[2] = v[2];
            }
            else
            {
                rtval = new float[1];
                rtval[0] = v[iResultsProperty.magnitude]*iResultsProperty.Multiple;
            }
            return true;
        }

        /// <summary>
        /// Gathers, without drawing, the collections that DrawGraph works from. There is one
        /// collection per selected design member when results are checked by 1D elements or by
        /// nothing, and one per analysis model otherwise. Each collection comes from
        /// FillBeamDrawData3D after the reader and settings are prepared for one
        /// MultipleResultsItem. Unlike DrawGraph, members are kept only when the reader's results
        /// storage holds results for them. No fatigue impact-range collection is added, and
        /// deviation values are merged only between draw data of equal size.
        /// </summary>
        public static IList<ICollection<IResultsBeamDrawData3D>> GetResultsBeamDrawData3DCollection(
      IStructuralModel myStructModel, IList<IAnalysisModel> listAnalysisModel, IFemResultsProvider reader,
      IResultsSettings resultsSettings, IList<MultipleResultsItem> listMultipleResultsItem, Result2DDrawingSettings result2DDrawingSettings)
        {
            #region

            // With no items supplied, one default item is built from the first analysis model, the
            // reader's result type and the drawing colours. The loops below therefore always see
            // at least one item.
            if (listMultipleResultsItem == null)
            {
                listMultipleResultsItem = new List<MultipleResultsItem>();
                var aModel = listAnalysisModel[0];
                var bb = new MultipleResultsItem
                {
                    Inx = 8,
                    TypeResults = reader.ResultsSettings.TypeResults,
                    AnalysisModel = aModel,
                    ColorFill = result2DDrawingSettings.ColorFill,
                    ColorLine = result2DDrawingSettings.ColorLine
                };
                listMultipleResultsItem.Add(bb);
            }
            #endregion

            // By-element and by-nothing selections are processed per design member in ListUI.
            // Every other selection kind fills the flat List together with ListNoResults once per
            // analysis model.
            if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ByElements1D || resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ByNothing)
            {
                var scene2D = new Scene2D();
                IList<ICollection<IResultsBeamDrawData3D>> coll = new List<ICollection<IResultsBeamDrawData3D>>();
                #region
                // Holds the combination collections, one per ListUI entry and in ListUI order. The
                // first deviation item fills it once, and any later deviation item sums into the
                // same objects.
                IList<ICollection<IResultsBeamDrawData3D>> listCollAll = null;
                // Example: items [A CombinationTimes, B RelativeDeviation] and two ListUI members.
                // A is passed over, because it is not a deviation and fails the CombinationTimes
                // check. B first fills A's collections for both members into coll, then fills its
                // own and sums them into A's, so coll ends with two collections.
                foreach (var itemOfListMultipleResultsItem in listMultipleResultsItem)
                {
                    var temp = itemOfListMultipleResultsItem;
                    // A deviation item needs a base to compare against. The first CombinationTimes
                    // item in the whole list is filled, wherever it stands in the list. If no such
                    // item exists, listCollAll stays null and the deviation item is drawn as a
                    // plain result.
                    if (itemOfListMultipleResultsItem.TypeMupltiple == TypeMupltiple.RelativeDeviation ||
                        itemOfListMultipleResultsItem.TypeMupltiple == TypeMupltiple.AbsoluteDeviation)
                    {
                        if (listCollAll == null)
                        {
                            var mrCombi =
                                listMultipleResultsItem.Where(s => s.TypeMupltiple == TypeMupltiple.CombinationTimes).
                                    FirstOrDefault();
                            if (mrCombi != null)
                            {
                                // The global selected case or combination is replaced by the
                                // combination item's own selection, when it has one, only for
                                // these fills. It is restored afterwards, so the next item starts
                                // from the caller's selection.
                                var saveCLCC =
                                                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.
                                                        SelectedCLCCForCalculation;
                                if (mrCombi.SelectedCLCCForCalculation != null)
                                {
                                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                                    mrCombi.SelectedCLCCForCalculation;
                                }
                                // Both settings objects are pointed at the combination item before
                                // filling. Nothing resets them, so after the method returns the
                                // last item assigned is still current.
                                resultsSettings.MultipleResultsItem = mrCombi;
                                reader.ResultsSettings.MultipleResultsItem = mrCombi;
                                foreach (var uI in resultsSettings.SelectionItemList.ListUI)
                                {
                                    var memberList = new List<IModelItem>();
                                    // Each ListUI entry is cast to IDesignMember, and an entry of
                                    // another type gives null, so the Members access throws. A
                                    // member is passed on only if the storage for the reader's
                                    // current result type has results for it.
                                    foreach (var mm in (uI as IDesignMember).Members)
                                    {
                                        if (reader.GetResultsStorage(reader.ResultsSettings.TypeResults).ExItemsResults(mm))
                                        {
                                            memberList.Add(mm);
                                        }
                                    }
                                    // The combination is filled with the combination item's own
                                    // analysis model, not with any model from listAnalysisModel.
                                    var collCombi = FillBeamDrawData3D(myStructModel, mrCombi.AnalysisModel, reader, resultsSettings, memberList, null, false);
                                    if (listCollAll == null)
                                    {
                                        listCollAll = new List<ICollection<IResultsBeamDrawData3D>>();
                                    }
                                    // Each combination collection is stored twice: in listCollAll
                                    // for the later summing, and in coll, which it will represent
                                    // in the output once deviation values are added into it.
                                    listCollAll.Add(collCombi);
                                    coll.Add(collCombi);
                                }
                                resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                                    saveCLCC;
                            }
                        }

                    }

                    // Combination items never get their own pass here; they are only filled
                    // through a deviation item. A list holding only CombinationTimes items
                    // therefore yields an empty result.
                    if (itemOfListMultipleResultsItem.TypeMupltiple != TypeMupltiple.CombinationTimes)
                    {
                        // In this branch each item supplies its own analysis model.
                        // listAnalysisModel is used only for the default item above.
                        var analysisModel = temp.AnalysisModel;
                        var saveCLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
                        if (itemOfListMultipleResultsItem.SelectedCLCCForCalculation != null)
                        {
                            resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                            itemOfListMultipleResultsItem.SelectedCLCCForCalculation;
                        }

                        // Setting MultipleResultsItem before filling matters because the deviation
                        // test below reads resultsSettings.MultipleResultsItem, so it must see the
                        // current item.
                        resultsSettings.MultipleResultsItem = itemOfListMultipleResultsItem;
                        reader.ResultsSettings.MultipleResultsItem = itemOfListMultipleResultsItem;
                        // inx follows the position in ListUI, so r1 is the combination collection
                        // built for the same design member in the earlier loop over the same list.
                        var inx = 0;
                        foreach (var uI in resultsSettings.SelectionItemList.ListUI)
                        {
                            ICollection<IResultsBeamDrawData3D> r1 = null;
                            if (listCollAll != null)
                            {
                                r1 = listCollAll[inx];
                            }
                            inx++;
                            var memberList = new List<IModelItem>();
                            foreach (var mm in (uI as IDesignMember).Members)
                            {
                                if (reader.GetResultsStorage(reader.ResultsSettings.TypeResults).ExItemsResults(mm))
                                {
                                    memberList.Add(mm);
                                }
                            }
                            {
                                var collMember = FillBeamDrawData3D(myStructModel, analysisModel, reader, resultsSettings, memberList, null, false);
                                {
                                    // For a deviation item that has a combination base, add_ turns
                                    // false. Its values are folded into the combination collection
                                    // already in coll, and its own collection is dropped. In every
                                    // other case the collection is added as it is.
                                    bool add_ = true; if (resultsSettings.MultipleResultsItem.TypeMupltiple == TypeMupltiple.RelativeDeviation ||
                                       resultsSettings.MultipleResultsItem.TypeMupltiple == GALVENO.ResultService.TypeMupltiple.AbsoluteDeviation)
                                    {
                                        if (listCollAll != null)
                                        {
                                            add_ = false;
                                            // Draw data are paired by position in the two
                                            // collections, which both come from the same member
                                            // list. A pair whose station count (NumDx) or case
                                            // count (NumCase) differs is left unchanged. Only the
                                            // first component of each value, val[0], is passed to
                                            // SumVal together with the deviation type.
                                            for (int i = 0; i < r1.Count; i++)
                                            {
                                                var item1 = r1.ToList()[i];
                                                var item2 = collMember.ToList()[i];
                                                var length1 = item1.NumDx();
                                                var length2 = item1.NumCase();
                                                var length11 = item2.NumDx();
                                                var length22 = item2.NumCase();
                                                if (length1 == length11 && length2 == length22)
                                                {
                                                    for (int j = 0; j < length1; j++)
                                                    {
                                                        for (int j1 = 0; j1 < length2; j1++)
                                                        {
                                                            double[] val = null;
                                                            item2.GetVal(j, j1, ref val);
                                                            item1.SumVal(j, j1, val[0],
                                                                         resultsSettings.MultipleResultsItem.TypeMupltiple);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (add_)
                                    {
                                        coll.Add(collMember);
                                    }
                                }
                            }
                        }
                        // The caller's selection is restored only after every design member has
                        // been filled with this item's selection.
                        resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation = saveCLCC;
                    }
                }
                return coll;
                #endregion
            }
            else
            {
                // One collection per analysis model, each filled from the flat selection List with
                // ListNoResults.
                IList<ICollection<IResultsBeamDrawData3D>> coll =
                    new List<ICollection<IResultsBeamDrawData3D>>();
                var scene2D = new Scene2D();
                int i2 = 0;

                GetMidleLengthElem(myStructModel, resultsSettings);
                foreach (var analysisModel in listAnalysisModel)
                {

                    var saveCLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
                    if (listMultipleResultsItem != null && i2 < listMultipleResultsItem.Count)
                    {
                        // Analysis models and multiple results items are paired by index. Models
                        // without a matching item keep the settings of the last item applied.
                        // The null check always passes, since a default list is built above.
                        if (listMultipleResultsItem[i2].SelectedCLCCForCalculation != null)
                        {
                            resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                            listMultipleResultsItem[i2].SelectedCLCCForCalculation;
                        }

                        resultsSettings.MultipleResultsItem = listMultipleResultsItem[i2];
                        reader.ResultsSettings.MultipleResultsItem = listMultipleResultsItem[i2];
                    }

                    var collection = FillBeamDrawData3D(myStructModel, analysisModel, reader, resultsSettings, resultsSettings.SelectionItemList.List, resultsSettings.SelectionItemList.ListNoResults, false);
                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation = saveCLCC;
                    // A null collection ends the loop and returns the collections already gathered
                    // for earlier models. The result can therefore be shorter than
                    // listAnalysisModel.
                    if (collection == null)
                    {
                        return coll;
                    }


                    // i2 advances only after a successful fill, keeping the model index and the
                    // item index in step.
                    coll.Add(collection);
                    i2++;
                }

                return coll;
            }
        }

        /// <summary>
        /// Draws collections that are already gathered into a new Scene2D: first the members' base
        /// lines, then the minimum and maximum curves for every draw data, then blue labels. Unlike
        /// DrawGraph, it runs no CalcMinMaxFromMidlelength over the collections. It also passes 0
        /// as the uncoiled length and the first analysis model to every DrawOneBeamGraph call. An
        /// empty listCol yields an empty scene.
        /// </summary>
        public static Scene2D DrawGraphCollection(IStructuralModel myStructModel, IList<IAnalysisModel> listAnalysisModel, IResultsSettings resultsSettings,
                                         Result2DDrawingSettings result2DDrawingSettings, IList<ICollection<IResultsBeamDrawData3D>> listCol)
        {
            var scene2D = new Scene2D();


            // Base lines come only from the first collection, and each draw data's Item must be an
            // IMember1D. In the uncoiled view a member's elements are laid end to end along x
            // starting at 0; element lengths 2 and 3 give lines (0,0)-(2,0) and (2,0)-(5,0).
            // Otherwise each element is projected onto the X-Z plane, and its Y coordinate is
            // dropped.
            if (listCol.Count > 0)
                foreach (var beamDrawData3D in listCol[0])
                {
                    var member1D = beamDrawData3D.Item as IMember1D;
                    double posx = 0;
                    foreach (var element1D in member1D.Elements1D)
                    {
                        Point p0;
                        Point p1;
                        if (result2DDrawingSettings.UncoiledView)
                        {
                            double length = element1D.LineSegment.GetLength();
                            p0 = new Point(posx, 0);
                            p1 = new Point(posx + length, 0);
                            posx += length;
                        }
                        else
                        {
                            p0 = new Point(element1D.LineSegment.StartPoint.X, element1D.LineSegment.StartPoint.Z);
                            p1 = new Point(element1D.LineSegment.EndPoint.X, element1D.LineSegment.EndPoint.Z);
                        }
                        scene2D.AddLine(p0, p1, null, null);
                    }
                }

            // DrawOneBeamGraph gathers label locations into two lists, one for minima and one for
            // maxima. Both are keyed by ComparePair, so the labels are drawn later in key order.
            var p1Minimum = new SortedList<ComparePair, TextLocation>();
            var p1Maximum = new SortedList<ComparePair, TextLocation>();
            // A single running value is shared by every collection and passed by reference to
            // GetScale before each draw data is drawn.
            double midleLengthElem = 0;
            foreach (var col in listCol)
            {
                // posx and yAddFull restart at 0 for each collection, so all collections share one
                // x range. In the uncoiled view posx then advances by whatever yAddFull holds
                // after the two calls, which places consecutive members side by side. The minimum
                // and maximum curves of one draw data always get the same posx.
                double posx = 0.0;
                double yAddFull = 0;
                foreach (var beamDrawData3D in col)
                {
                    GetScale(beamDrawData3D, ref midleLengthElem);
                    DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx, ref yAddFull, 0, MinMaxMoon.Minimum, default(TypeofColorsExtreme), p1Minimum, result2DDrawingSettings);
                    DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx, ref yAddFull, 0, MinMaxMoon.Maximum, default(TypeofColorsExtreme), p1Maximum, result2DDrawingSettings);
                    if (result2DDrawingSettings.UncoiledView)
                    {
                        posx += yAddFull;
                    }
                }
            }
            TextLocation p1MaximumMax = null;
            TextLocation p1MaximumIndx = null;
            TextLocation p1MaximumIndx1 = null;
            // GetMinMaxTextLocation picks single extreme locations out of both lists. Only the
            // first two of its outputs are labelled below.
            GetMinMaxTextLocation(resultsSettings, p1Minimum, p1Maximum, ref p1MaximumMax, ref p1MaximumIndx, ref p1MaximumIndx1);
            // With BranchSupports or MinMax extremes, only the two picked locations are labelled.
            // Any other setting labels every collected minimum and then every collected maximum.
            // All labels use blue, the same -0.003 argument and the graph scale.
            if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.BranchSupports || resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.MinMax)
            {
                if (p1MaximumMax != null)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                            p1MaximumMax, result2DDrawingSettings.ScaleOfGraph);
                }
                if (p1MaximumIndx != null)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                            p1MaximumIndx, result2DDrawingSettings.ScaleOfGraph);
                }
            }
            else
            {
                foreach (TextLocation point in p1Minimum.Values)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                            point, result2DDrawingSettings.ScaleOfGraph);
                }

                foreach (TextLocation point in p1Maximum.Values)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                            point, result2DDrawingSettings.ScaleOfGraph);
                }
            }

            return scene2D;
        }

        /// <summary>
        /// Gathers collections and draws them in one call, following the two branches of
        /// GetResultsBeamDrawData3DCollection. The differences are that members are not filtered by
        /// stored results and that amplitude fatigue adds an impact-range collection.
        /// CalcMinMaxFromMidlelength also runs over all collections before drawing. In the
        /// by-element branch, scale receives the value GetScale leaves for the last draw data
        /// drawn; it stays unchanged in the other branch, or when no draw data is drawn at all.
        /// </summary>
        public static Scene2D DrawGraph(IStructuralModel myStructModel, IList<IAnalysisModel> listAnalysisModel, IFemResultsProvider reader,
                                       IResultsSettings resultsSettings, IList<MultipleResultsItem> listMultipleResultsItem,
                                       Result2DDrawingSettings result2DDrawingSettings, ref double? scale)
        {
            #region

            // The default item is the same as in the gathering method, except that its result type
            // comes from resultsSettings rather than from the reader's settings.
            if (listMultipleResultsItem == null)
            {
                listMultipleResultsItem = new List<MultipleResultsItem>();
                var aModel = listAnalysisModel[0];
                var bb = new MultipleResultsItem
                {
                    Inx = 8,
                    TypeResults = resultsSettings.TypeResults,
                    AnalysisModel = aModel,
                    ColorFill = result2DDrawingSettings.ColorFill,
                    ColorLine = result2DDrawingSettings.ColorLine
                };
                listMultipleResultsItem.Add(bb);
            }
            #endregion

            if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ByElements1D || resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ByNothing)
            {
                var scene2D = new Scene2D();
                IList<ICollection<IResultsBeamDrawData3D>> coll = new List<ICollection<IResultsBeamDrawData3D>>();
                // This value is computed from the model and selection before any collection is
                // filled. It is used only by the CalcMinMaxFromMidlelength call after all
                // collections exist.
                double midleLengthElem = GetMidleLengthElem(myStructModel, resultsSettings);
                #region
                IList<ICollection<IResultsBeamDrawData3D>> listCollAll = null;
                foreach (var itemOfListMultipleResultsItem in listMultipleResultsItem)
                {
                    var temp = itemOfListMultipleResultsItem;
                    if (itemOfListMultipleResultsItem.TypeMupltiple == TypeMupltiple.RelativeDeviation ||
                        itemOfListMultipleResultsItem.TypeMupltiple == TypeMupltiple.AbsoluteDeviation)
                    {
                        if (listCollAll == null)
                        {
                            var mrCombi =
                                listMultipleResultsItem.Where(s => s.TypeMupltiple == TypeMupltiple.CombinationTimes).
                                    FirstOrDefault();
                            if (mrCombi != null)
                            {
                                var saveCLCC =
                                                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.
                                                        SelectedCLCCForCalculation;
                                if (mrCombi.SelectedCLCCForCalculation != null)
                                {
                                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                                    mrCombi.SelectedCLCCForCalculation;
                                }
                                resultsSettings.MultipleResultsItem = mrCombi;
                                reader.ResultsSettings.MultipleResultsItem = mrCombi;
                                foreach (var uI in resultsSettings.SelectionItemList.ListUI)
                                {
                                    var memberList = new List<IModelItem>();
                                    // Every member of the design member is passed on, whether or
                                    // not results are stored for it.
                                    foreach (var mm in (uI as IDesignMember).Members)
                                    {
                                        memberList.Add(mm);
                                    }
                                    var collCombi = FillBeamDrawData3D(myStructModel, mrCombi.AnalysisModel, reader, resultsSettings, memberList, null, false);
                                    if (listCollAll == null)
                                    {
                                        listCollAll = new List<ICollection<IResultsBeamDrawData3D>>();
                                    }
                                    listCollAll.Add(collCombi);
                                    coll.Add(collCombi);
                                }
                                resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                                    saveCLCC;
                            }
                        }

                    }

                    if (itemOfListMultipleResultsItem.TypeMupltiple != TypeMupltiple.CombinationTimes)
                    {
                        var analysisModel = temp.AnalysisModel;
                        var saveCLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
                        if (itemOfListMultipleResultsItem.SelectedCLCCForCalculation != null)
                        {
                            resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                            itemOfListMultipleResultsItem.SelectedCLCCForCalculation;
                        }
                        resultsSettings.MultipleResultsItem = itemOfListMultipleResultsItem;
                        reader.ResultsSettings.MultipleResultsItem = itemOfListMultipleResultsItem;
                        var inx = 0;
                        foreach (var uI in resultsSettings.SelectionItemList.ListUI)
                        {
                            ICollection<IResultsBeamDrawData3D> r1 = null;
                            if (listCollAll != null)
                            {
                                r1 = listCollAll[inx];
                            }
                            inx++;
                            var memberList = new List<IModelItem>();
                            foreach (var mm in (uI as IDesignMember).Members)
                            {
                                memberList.Add(mm);
                            }
                            {
                                var collMember = FillBeamDrawData3D(myStructModel, analysisModel, reader, resultsSettings, memberList, null, false);
                                // For amplitude-only fatigue, a second collection is filled with
                                // the fatigue type switched to OnlyImpactRange and then set back
                                // to OnlyAmplitude. Later fills and the caller therefore still see
                                // OnlyAmplitude. When added, the extra collection follows the
                                // amplitude one directly, so coll holds two collections per design
                                // member.
                                ICollection<IResultsBeamDrawData3D> collStart = null;
                                if (resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue == TypeCalcFatigue.OnlyAmplitude)
                                {
                                    resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue = TypeCalcFatigue.OnlyImpactRange;
                                    collStart = FillBeamDrawData3D(myStructModel, analysisModel, reader, resultsSettings, memberList, null, false);
                                    resultsSettings.ResultsSettingsGlobal.TypeCalcFatigue = TypeCalcFatigue.OnlyAmplitude;
                                }
                                {
                                    bool add_ = true; if (resultsSettings.MultipleResultsItem.TypeMupltiple == TypeMupltiple.RelativeDeviation ||
                                       resultsSettings.MultipleResultsItem.TypeMupltiple == GALVENO.ResultService.TypeMupltiple.AbsoluteDeviation)
                                    {
                                        if (listCollAll != null)
                                        {
                                            add_ = false;
                                            // The summing is positional, as in the gathering
                                            // method. Here the combination data's NumDx and
                                            // NumCase bound the loops for both sides of each pair.
                                            // When a deviation is absorbed this way, its
                                            // impact-range collection is not added either.
                                            for (int i = 0; i < r1.Count; i++)
                                            {
                                                var item1 = r1.ToList()[i];
                                                var item2 = collMember.ToList()[i];
                                                var length1 = item1.NumDx();
                                                var length2 = item1.NumCase();
                                                for (int j = 0; j < length1; j++)
                                                {
                                                    for (int j1 = 0; j1 < length2; j1++)
                                                    {
                                                        double[] val = null;
                                                        item2.GetVal(j, j1, ref val);
                                                        item1.SumVal(j, j1, val[0],
                                                                     resultsSettings.MultipleResultsItem.TypeMupltiple);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    if (add_)
                                    {
                                        coll.Add(collMember);
                                        if (collStart != null)
                                        {
                                            coll.Add(collStart);
                                        }
                                    }
                                }
                            }
                        }
                        resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation = saveCLCC;
                    }
                }
                #endregion
                // CalcMinMaxFromMidlelength sees every gathered collection before any graph is
                // drawn, with null as its last argument.
                CalcMinMaxFromMidlelength(midleLengthElem, coll, resultsSettings, null);
                // Base lines are drawn as in DrawGraphCollection: only from the first collection,
                // either uncoiled from x = 0 per member or projected onto X-Z.
                if (coll.Count > 0)
                    foreach (var beamDrawData3D in coll[0])
                    {
                        var member1D = beamDrawData3D.Item as IMember1D;
                        double posx = 0;
                        foreach (var element1D in member1D.Elements1D)
                        {
                            Point p0;
                            Point p1;
                            if (result2DDrawingSettings.UncoiledView)
                            {
                                double length = element1D.LineSegment.GetLength();
                                p0 = new Point(posx, 0);
                                p1 = new Point(posx + length, 0);
                                posx += length;
                            }
                            else
                            {
                                p0 = new Point(element1D.LineSegment.StartPoint.X, element1D.LineSegment.StartPoint.Z);
                                p1 = new Point(element1D.LineSegment.EndPoint.X, element1D.LineSegment.EndPoint.Z);
                            }
                            scene2D.AddLine(p0, p1, null, null);
                        }
                    }

                var p1Minimum = new SortedList<ComparePair, TextLocation>();
                var p1Maximum = new SortedList<ComparePair, TextLocation>();
                double midleLengthElem_ = 0;
                // In the uncoiled view this is the summed geometric length of the first
                // collection's members divided by 200. Members of length 4 and 6 give 10 / 200 =
                // 0.05. It stays 0 in the projected view, and the same value goes to every
                // DrawOneBeamGraph call.
                double uncoiledLenght = 0;
                if (result2DDrawingSettings.UncoiledView)
                {
                    foreach (var col in coll)
                    {
                        double uncoiledLenght1 = 0;
                        foreach (var beamDrawData3D in col)
                        {
                            if (result2DDrawingSettings.UncoiledView)
                            {
                                uncoiledLenght1 += ((beamDrawData3D.Item as IMember1D).Geometry).GetLength();
                            }
                        }
                        // The break limits the sum to the first collection, whatever the number of
                        // collections.
                        uncoiledLenght = uncoiledLenght1 / 200.0;
                        break;
                    }
                }
                foreach (var col in coll)
                {
                    double posx = 0.0;
                    double yAddFull = 0;

                    foreach (var beamDrawData3D in col)
                    {
                        // scale takes GetScale's running value after each draw data, so the caller
                        // is left with the value after the last one.
                        GetScale(beamDrawData3D, ref midleLengthElem_);
                        scale = midleLengthElem_;
                        DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx,
                                        ref yAddFull, uncoiledLenght, MinMaxMoon.Minimum, default(TypeofColorsExtreme), p1Minimum, result2DDrawingSettings);
                        DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx,
                                        ref yAddFull, uncoiledLenght, MinMaxMoon.Maximum, default(TypeofColorsExtreme), p1Maximum, result2DDrawingSettings);
                        if (result2DDrawingSettings.UncoiledView)
                        {
                            posx += yAddFull;
                        }
                    }
                }
                TextLocation p1MaximumMax = null;
                TextLocation p1MaximumIndx = null;
                TextLocation p1MaximumIndx1 = null;
                GetMinMaxTextLocation(resultsSettings, p1Minimum, p1Maximum, ref p1MaximumMax, ref p1MaximumIndx, ref p1MaximumIndx1);

                // Only BranchSupports restricts the labels to the two picked locations here.
                // MinMax, which DrawGraphCollection also restricts, falls through to labelling
                // every collected minimum and maximum.
                if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.BranchSupports)
                {
                    if (p1MaximumMax != null)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                p1MaximumMax, result2DDrawingSettings.ScaleOfGraph);
                    }
                    if (p1MaximumIndx != null)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                p1MaximumIndx, result2DDrawingSettings.ScaleOfGraph);
                    }
                }
                else
                {
                    foreach (TextLocation point in p1Minimum.Values)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                point, result2DDrawingSettings.ScaleOfGraph);
                    }

                    foreach (TextLocation point in p1Maximum.Values)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                point, result2DDrawingSettings.ScaleOfGraph);
                    }
                }
                return scene2D;
            }
            else
            {
                // Per-analysis-model branch: models are paired with items by index, as in the
                // gathering method. GetScale is not called here, so scale keeps the caller's
                // value.
                IList<ICollection<IResultsBeamDrawData3D>> listResFunctionMember = new List<ICollection<IResultsBeamDrawData3D>>();
                var scene2D = new Scene2D();
                int i2 = 0;
                {
                    double midleLengthElem = GetMidleLengthElem(myStructModel, resultsSettings);
                    foreach (var analysisModel in listAnalysisModel)
                    {
                        {
                            var saveCLCC = resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation;
                            if (listMultipleResultsItem != null && i2 < listMultipleResultsItem.Count)
                            {
                                if (listMultipleResultsItem[i2].SelectedCLCCForCalculation != null)
                                {
                                    resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation =
                                    listMultipleResultsItem[i2].SelectedCLCCForCalculation;
                                }
                                resultsSettings.MultipleResultsItem = listMultipleResultsItem[i2];
                                reader.ResultsSettings.MultipleResultsItem = listMultipleResultsItem[i2];
                            }

                            var collection = FillBeamDrawData3D(myStructModel, analysisModel, reader, resultsSettings, resultsSettings.SelectionItemList.List, resultsSettings.SelectionItemList.ListNoResults, false);
                            resultsSettings.ResultsSettingsGlobal.TypeLoadEvaluation.SelectedCLCCForCalculation = saveCLCC;
                            // A null collection returns the scene before anything has been drawn,
                            // so collections already filled for earlier models are not shown.
                            if (collection == null)
                            {
                                return scene2D;
                            }
                            listResFunctionMember.Add(collection);
                            i2++;
                        }
                    }
                    // The min/max pass runs over all per-model collections together before
                    // drawing, as in the by-element branch.
                    CalcMinMaxFromMidlelength(midleLengthElem, listResFunctionMember, resultsSettings, null);

                    if (listResFunctionMember.Count > 0)
                        foreach (var beamDrawData3D in listResFunctionMember[0])
                        {
                            var member1D = beamDrawData3D.Item as IMember1D;
                            double posx = 0;
                            foreach (var element1D in member1D.Elements1D)
                            {
                                Point p0;
                                Point p1;
                                if (result2DDrawingSettings.UncoiledView)
                                {
                                    double length = element1D.LineSegment.GetLength();
                                    p0 = new Point(posx, 0);
                                    p1 = new Point(posx + length, 0);
                                    posx += length;
                                }
                                else
                                {
                                    p0 = new Point(element1D.LineSegment.StartPoint.X, element1D.LineSegment.StartPoint.Z);
                                    p1 = new Point(element1D.LineSegment.EndPoint.X, element1D.LineSegment.EndPoint.Z);
                                }
                                scene2D.AddLine(p0, p1, null, null);
                            }
                        }

                    var p1Minimum = new SortedList<ComparePair, TextLocation>();
                    var p1Maximum = new SortedList<ComparePair, TextLocation>();
                    // This uncoiled length is derived exactly as in the by-element branch: the
                    // first collection's member lengths summed and divided by 200.
                    double uncoiledLenght = 0;
                    if (result2DDrawingSettings.UncoiledView)
                    {
                        foreach (var col in listResFunctionMember)
                        {
                            double uncoiledLenght1 = 0;
                            foreach (var beamDrawData3D in col)
                            {
                                if (result2DDrawingSettings.UncoiledView)
                                {
                                    uncoiledLenght1 += ((beamDrawData3D.Item as IMember1D).Geometry).GetLength();
                                }
                            }
                            uncoiledLenght = uncoiledLenght1 / 200.0;
                            break;
                        }
                    }
                    // posx and yAddFull restart for each model's collection, so each model's
                    // curves overlay the same x range.
                    foreach (var col in listResFunctionMember)
                    {
                        double posx = 0.0;
                        double yAddFull = 0;

                        foreach (var beamDrawData3D in col)
                        {
                            DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx,
                                            ref yAddFull, uncoiledLenght, MinMaxMoon.Minimum, default(TypeofColorsExtreme), p1Minimum, result2DDrawingSettings);
                            DrawOneBeamGraph(scene2D, listAnalysisModel[0], resultsSettings, beamDrawData3D, posx,
                                            ref yAddFull, uncoiledLenght, MinMaxMoon.Maximum, default(TypeofColorsExtreme), p1Maximum, result2DDrawingSettings);
                            if (result2DDrawingSettings.UncoiledView)
                            {
                                posx += yAddFull;
                            }
                        }
                    }
                    TextLocation p1MaximumMax = null;
                    TextLocation p1MaximumIndx = null;
                    TextLocation p1MaximumIndx1 = null;
                    GetMinMaxTextLocation(resultsSettings, p1Minimum, p1Maximum, ref p1MaximumMax, ref p1MaximumIndx, ref p1MaximumIndx1);

                    // The label rule is the same as in the by-element branch: only BranchSupports
                    // is limited to the two picked locations.
                    if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.BranchSupports)
                    {
                        if (p1MaximumMax != null)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                    p1MaximumMax, result2DDrawingSettings.ScaleOfGraph);
                        }
                        if (p1MaximumIndx != null)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                    p1MaximumIndx, result2DDrawingSettings.ScaleOfGraph);
                        }
                    }
                    else
                    {
                        foreach (TextLocation point in p1Minimum.Values)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                    point, result2DDrawingSettings.ScaleOfGraph);
                        }

                        foreach (TextLocation point in p1Maximum.Values)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003,
                                    point, result2DDrawingSettings.ScaleOfGraph);
                        }
                    }
                    return scene2D;
                }
            }
        }
    }
}
