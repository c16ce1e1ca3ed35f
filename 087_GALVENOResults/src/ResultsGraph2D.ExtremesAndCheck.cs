/*
 * Builds 2D scenes of strength-check diagrams for beams and sets the scale at which each diagram
 * is drawn. Check results are first gathered into a list of collections of IResultsBeamDrawData3D
 * through FillBeamDrawData3DCheck, with the grouping chosen by the selection kind in
 * resultsSettings. The two CalcMinMax methods scan every diagram value and give each item a pair
 * of scale factors, so that an extreme value times its factor equals a tenth of the midlelength; a
 * fixed scale replaces those factors when one is passed. The drawing methods take member axes from
 * the first collection, draw each item with DrawOneBeamGraph while collecting label positions in
 * sorted lists, and then add the extreme-value labels. All of them write into the shared
 * IResultsSettings (MultipleResultsItem, ActResultsProp), so later calls see the values they leave
 * there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using System.Windows;
using GALVENO.SceneDrw2D;
using System.Windows.Documents;

namespace GALVENO.Results
{
    public partial class ResultsGraph2D
    {
        /// <summary>
        /// Метод вычисляет минимумы и максимумы для rdi.
        /// </summary>
        /// <param name="midlelength"></param>
        /// <param name="listCol"></param>
        /// <param name="resultsSettings"></param>
        /// <param name="scale"></param>
        public static void CalcMinMaxFromMidlelength(double midlelength,
            IList<ICollection<IResultsBeamDrawData3D>> listCol,
            IResultsSettings resultsSettings, double? scale = null)
        {
            // min and max collect the extremes over every item, every dx index and every case in
            // all collections at once; if no value is found anywhere they stay 0.
            double min = 0;
            double max = 0;
            // firstTime lets the first value found seed both min and max, so an all-negative set
            // such as -5 and -2 gives max -2 rather than 0.
            bool firstTime = true;

            // Target ordinate for the largest value: e.g. midlelength 5 gives 0.5, and a minimum
            // of -250 then gets the factor 0.5 / 250 = 0.002.
            double midlelength10 = midlelength / 10;

            // Without an explicit scale the factors come from the data; with one, the else branch
            // gives every item that same value for both signs.
            if (scale == null)
            {
                foreach (var mes in listCol)
                {
                    for (int i = 0; i < mes.Count; i++)
                    {
                        var rdi = mes.ToList()[i];

                        int numdx = rdi.NumDx();
                        int numcase = rdi.NumCase();

                        for (int j = 0; j < numdx; j++)
                        {
                            for (int k = 0; k < numcase; k++)
                            {
                                // GetVal fills valDiagramm by ref for dx index j and case k; a
                                // null result means there are no values for that pair, and it is
                                // skipped.
                                double[] valDiagramm = null;
                                rdi.GetVal(j, k, ref valDiagramm);

                                if (valDiagramm != null)
                                {
                                    for (int l = 0; l < valDiagramm.Count(); l++)
                                    {
                                        if (firstTime)
                                        {
                                            min = valDiagramm[l];
                                            max = valDiagramm[l];
                                            firstTime = false;
                                        }

                                        if (min > valDiagramm[l])
                                        {
                                            min = valDiagramm[l];
                                        }

                                        if (max < valDiagramm[l])
                                        {
                                            max = valDiagramm[l];
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Unit conversion needs an active result property; when none is set, the first
                // entry of ListResultsProp is used, and that choice stays in resultsSettings after
                // the call.
                if (resultsSettings.ActResultsProp == null)
                {
                    resultsSettings.ActResultsProp = resultsSettings.ListResultsProp.MyList().FirstOrDefault();
                }

                if (resultsSettings.ActResultsProp == null)
                {
                    // With no property at all, the method returns before any item gets a converter
                    // or a call to SetMinMax.
                    return;
                }

                // The raw extremes are converted to display units through the converter's string
                // output and parsed back, so the zero test below is made on the displayed values;
                // when both are within 1e-10 of zero, no item is touched.
                var minCol = Convert.ToDouble(resultsSettings.ActResultsProp.Unit.Convert(min, typeof(string), resultsSettings.ActResultsProp.IdentString, null));
                var maxCol = Convert.ToDouble(resultsSettings.ActResultsProp.Unit.Convert(max, typeof(string), resultsSettings.ActResultsProp.IdentString, null));

                if (!minCol.IsEqual(0, 1e-10) || !maxCol.IsEqual(0, 1e-10))
                {
                    foreach (var mes in listCol)
                    {
                        foreach (var rdi in mes)
                        {
                            // Every item gets the active unit converter before its factors are
                            // set.
                            rdi.ValueConverter = resultsSettings.ActResultsProp.Unit;

                            double minScale = 0;
                            // The factor is the inverse of the absolute extreme, so |min| times
                            // minScale equals midlelength10; an extreme within 1e-9 of zero gets
                            // factor 0 and so avoids a division by a value near zero.
                            if (!min.IsZero(1E-9))
                            {
                                minScale = (midlelength10) / Math.Abs(min);
                            }
                            else
                            {
                                minScale = 0;
                            }

                            double maxScale = 0;
                            // Same rule for the positive side: max 125 with midlelength10 0.5
                            // gives 0.004. Every item gets the same pair, because min and max were
                            // taken over all collections.
                            if (!max.IsZero(1E-9))
                            {
                                maxScale = (midlelength10) / Math.Abs(max);
                            }
                            else
                            {
                                maxScale = 0;
                            }
                            rdi.SetMinMax(minScale, maxScale);
                        }
                    }
                }
            }

            else
            {
                foreach (var mes in listCol)
                {
                    foreach (var rdi in mes)
                    {
                        // A given scale is used as is for both signs; in this branch no
                        // ValueConverter is assigned and resultsSettings is not read.
                        rdi.SetMinMax(scale.Value, scale.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Метод вычисляет минимумы и максимумы для rdi в тех случаях когда на стержне есть коннекторы и пины.
        /// Для каждого rdi расчет производится отдельно - минимумы и максимумы в пределах данного rdi.
        /// </summary>
        /// <param name="midlelength"></param>
        /// <param name="listCol"></param>
        /// <param name="resultsSettings"></param>
        /// <param name="scale"></param>
        public static void CalcMinMaxFromMidlelengthConnPin(double midlelength, IList<ICollection<IResultsBeamDrawData3D>> listCol, IResultsSettings resultsSettings, double? scale = null)
        {
            // min1 and max1 get one entry per item, in the order the items are met across all
            // collections; the second pass visits items in that same order to match the entries by
            // position.
            IList<double> min1 = new List<double>();
            IList<double> max1 = new List<double>();
            bool firstTime = true;

            // Same target ordinate as in CalcMinMaxFromMidlelength, a tenth of midlelength.
            double midlelength10 = midlelength / 10;

            if (scale == null)
            {
                foreach (var mes in listCol)
                {
                    for (int i = 0; i < mes.Count; i++)
                    {
                        // Extremes of this item alone, added to min1 and max1 once all its dx
                        // indices and cases have been scanned; an item with no values adds 0 to
                        // both lists.
                        double min = 0;
                        double max = 0;

                        var rdi = mes.ToList()[i];

                        int numdx = rdi.NumDx();
                        int numcase = rdi.NumCase();

                        for (int j = 0; j < numdx; j++)
                        {
                            for (int k = 0; k < numcase; k++)
                            {
                                double[] valDiagramm = null;
                                rdi.GetVal(j, k, ref valDiagramm);

                                if (valDiagramm != null)
                                {
                                    for (int l = 0; l < valDiagramm.Count(); l++)
                                    {
                                        if (firstTime)
                                        {
                                            min = valDiagramm[l];
                                            max = valDiagramm[l];
                                            firstTime = false;
                                        }

                                        if (min > valDiagramm[l])
                                        {
                                            min = valDiagramm[l];
                                        }

                                        if (max < valDiagramm[l])
                                        {
                                            max = valDiagramm[l];
                                        }
                                    }
                                }
                            }
                        }
                        min1.Add(min);
                        max1.Add(max);
                    }
                }

                // Same fallback to the first entry of ListResultsProp as in
                // CalcMinMaxFromMidlelength, and it is likewise kept in resultsSettings.
                if (resultsSettings.ActResultsProp == null)
                {
                    resultsSettings.ActResultsProp = resultsSettings.ListResultsProp.MyList().FirstOrDefault();
                }

                // No property: the method returns and SetMinMax is called for no item.
                if (resultsSettings.ActResultsProp == null)
                {
                    return;
                }

                // The extremes over all rdi decide, after conversion, whether any scales
                // are set.
                if (min1.Any() && max1.Any())
                {
                    // Only the overall extremes are converted: per-item minima of -3 and -8 give
                    // -8 here. Per-item values are used only for the factors below.
                    var minCol = Convert.ToDouble(resultsSettings.ActResultsProp.Unit.Convert(min1.Min(), typeof(string), resultsSettings.ActResultsProp.IdentString, null));
                    var maxCol = Convert.ToDouble(resultsSettings.ActResultsProp.Unit.Convert(max1.Max(), typeof(string), resultsSettings.ActResultsProp.IdentString, null));

                    if (!minCol.IsEqual(0, 1e-10) || !maxCol.IsEqual(0, 1e-10))
                    {
                        int idx = 0;
                        foreach (var mes in listCol)
                        {
                            for (int i = 0; i < mes.Count; i++)
                            {
                                // min1 and max1 hold one entry per rdi across all collections and
                                // are indexed here by a running position across the collections.
                                int n = idx++;
                                double min = min1[n];
                                double max = max1[n];

                                // For the converter whose ToString returns this type name, every
                                // item is scaled by the overall extremes instead of its own, so
                                // all items share one factor pair; for any other converter each
                                // item is scaled to its own extremes.
                                if (resultsSettings.ActResultsProp.Unit.ToString() == "GALVENO.Common.UnitConverters.StressConverter")
                                {
                                    min = min1.Min();
                                    max = max1.Max();
                                }

                                double minScale = 0;
                                // The zero test reads the item's own extreme even when min was
                                // replaced by the overall value, so an item whose own minimum is 0
                                // gets minScale 0. Otherwise midlelength10 0.5 and a minimum of -2
                                // give 0.25.
                                if (!min1[n].IsZero(1E-9))
                                {
                                    minScale = (midlelength10) / Math.Abs(min);
                                }
                                else
                                {
                                    minScale = 0;
                                }

                                double maxScale = 0;
                                // Same for the positive side, with the zero test on max1[n].
                                if (!max1[n].IsZero(1E-9))
                                {
                                    maxScale = (midlelength10) / Math.Abs(max);
                                }
                                else
                                {
                                    maxScale = 0;
                                }

                                // Unlike CalcMinMaxFromMidlelength, no ValueConverter is assigned
                                // to the items here; ElementAt(i) reaches the item that the first
                                // pass read at position i.
                                mes.ElementAt(i).SetMinMax(minScale, maxScale);
                            }
                        }
                    }
                }
            }

            else
            {
                foreach (var mes in listCol)
                {
                    foreach (var rdi in mes)
                    {
                        // A fixed scale replaces all per-item extremes, and both signs get the
                        // same value.
                        rdi.SetMinMax(scale.Value, scale.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Метод возвращает результаты вывода проверок прочности в виде коллекции коллекций IResultsBeamDrawData3D.
        /// </summary>
        /// <param name="myStructModel"></param>
        /// <param name="resultsSettings"></param>
        /// <param name="checkDrawingSettings"></param>
        /// <param name="result2DDrawingSettings"></param>
        /// <returns></returns>
        public static IList<ICollection<IResultsBeamDrawData3D>> GetResultsBeamDrawData3DCollectionCheck(
    GALVENO.StructModel.IStructuralModel myStructModel,
    IResultsSettings resultsSettings,
    CheckDrawingSettings checkDrawingSettings,
    Result2DDrawingSettings result2DDrawingSettings)
        {
            // Without a ResultsClass there is nothing to collect, and the caller gets null rather
            // than an empty list.
            if (checkDrawingSettings.ResultsClass == null)
            {
                return null;
            }

            // The fill colour, the line colour and the colour for checks that are not satisfied
            // are stored in resultsSettings.MultipleResultsItem, replacing any earlier item,
            // before FillBeamDrawData3DCheck receives resultsSettings.
            MultipleResultsItem multipleResultsItem = new MultipleResultsItem();
            multipleResultsItem.ColorFill = result2DDrawingSettings.ColorFill;
            multipleResultsItem.ColorLine = result2DDrawingSettings.ColorLine;
            multipleResultsItem.ColorFillNoSatisfy = result2DDrawingSettings.ColorFillNoSatisfy;
            resultsSettings.MultipleResultsItem = multipleResultsItem;
            if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListMembers ||
                resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListDesignMembers)
            {
                GALVENO.SceneDrw2D.Scene2D scene2D = new GALVENO.SceneDrw2D.Scene2D();
                SortedList<int, TextLocation> listTextLocation = new SortedList<int, TextLocation>();
                IList<ICollection<IResultsBeamDrawData3D>> listCol = new List<ICollection<IResultsBeamDrawData3D>>();

                var midlelength = GetMidleLengthElem(myStructModel, resultsSettings);

                // ListMembers: all selected items go into one collection, so in
                // DrawGraphCollectionCheck they share one running length offset.
                if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListMembers)
                {
                    ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, resultsSettings.SelectionItemList.List);
                    // A null collection is dropped, so listCol can hold fewer collections than
                    // there are items, or none at all.
                    if (col != null)
                    {
                        listCol.Add(col);
                    }
                }
                else
                {
                    // ListDesignMembers: each UI item gets its own collection, so in
                    // DrawGraphCollectionCheck each one starts its offset at 0.
                    foreach (var item in resultsSettings.SelectionItemList.ListUI)
                    {
                        List<GALVENO.DataModel.IModelItem> list = new List<GALVENO.DataModel.IModelItem>();
                        list.Add(item);

                        ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, list);
                        if (col != null)
                        {
                            listCol.Add(col);
                        }
                    }
                }
                return listCol;
            }
            else
            {
                // Every other selection kind gives at most one collection, built from the whole
                // List.
                IList<ICollection<IResultsBeamDrawData3D>> listCol = new List<ICollection<IResultsBeamDrawData3D>>();
                ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, resultsSettings.SelectionItemList.List);
                if (col != null)
                {
                    listCol.Add(col);
                }
                return listCol;
            }
        }

        /// <summary>
        /// Метод рисует графики для списка IResultsBeamDrawData3D
        /// </summary>
        /// <param name="myStructModel"></param>
        /// <param name="analysisModel"></param>
        /// <param name="resultsSettings"></param>
        /// <param name="checkDrawingSettings"></param>
        /// <param name="result2DDrawingSettings"></param>
        /// <param name="listCol">Данные для построения рисунков</param>
        /// <returns></returns>
        public static GALVENO.SceneDrw2D.Scene2D DrawGraphCollectionCheck(
            GALVENO.StructModel.IStructuralModel myStructModel,
            AnalysisModel.IAnalysisModel analysisModel,
            IResultsSettings resultsSettings,
            CheckDrawingSettings checkDrawingSettings,
            Result2DDrawingSettings result2DDrawingSettings,
            IList<ICollection<IResultsBeamDrawData3D>> listCol)
        {
            // True only for a list that is non-null and non-empty; it guards both the axis drawing
            // and the graph drawing, so a null or empty listCol skips both.
            bool listColIsNotNull = listCol == null ? false : listCol.Any();

            // Member and design-member lists get single-line label handling, offsets for design
            // members and filtering of duplicate labels; the else branch draws without them.
            if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListMembers ||
                resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListDesignMembers)
            {
                GALVENO.SceneDrw2D.Scene2D scene2D = new GALVENO.SceneDrw2D.Scene2D();
                // Maximum and minimum labels are kept in separate lists, so each sign can be
                // placed and filtered on its own.
                SortedList<ComparePair, TextLocation> listTextLocationMax = new SortedList<ComparePair, TextLocation>();
                SortedList<ComparePair, TextLocation> listTextLocationMin = new SortedList<ComparePair, TextLocation>();

                // Axes come only from the first collection, and only from its items that are
                // IMember1D.
                if (result2DDrawingSettings.DrawMemberAxe & listColIsNotNull)
                {
                    foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in listCol[0])
                    {
                        if (rdi.Item is StructModel.Structure.IMember1D member)
                        {
                            double length = 0;
                            foreach (StructModel.Structure.IElement1D elem in member.Elements1D)
                            {
                                Point startPoint;
                                Point endPoint;
                                // In the uncoiled view the elements are laid end to end along the
                                // x axis from 0: lengths 3 and 4 give (0,0)-(3,0) and (3,0)-(7,0).
                                // Otherwise each element is projected onto the XZ plane through
                                // its X and Z coordinates, and Y is dropped.
                                if (result2DDrawingSettings.UncoiledView)
                                {
                                    var elemLength = Geometry3D.GeomOperation.GetLength(elem.LineSegment);
                                    startPoint = new Point(length, 0);
                                    endPoint = new Point(length + elemLength, 0);
                                    length += elemLength;
                                }
                                else
                                {
                                    startPoint = new Point(elem.LineSegment.StartPoint.X, elem.LineSegment.StartPoint.Z);
                                    endPoint = new Point(elem.LineSegment.EndPoint.X, elem.LineSegment.EndPoint.Z);
                                }
                                scene2D.AddLine(startPoint, endPoint, null, null);
                            }
                        }
                    }
                }

                if (listColIsNotNull)
                {
                    foreach (ICollection<GALVENO.Results.IResultsBeamDrawData3D> rdiCol in listCol)
                    {
                        // Each collection starts at offset 0. length is passed by value, so only
                        // the update below moves later items along the axis; designMemberLength
                        // holds whatever DrawOneBeamGraph leaves in it by ref.
                        double length = 0;
                        double designMemberLength = 0;
                        foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in rdiCol)
                        {
                            if (checkDrawingSettings.DrawMax)
                            {
                                // When both DrawMax and DrawMin are set, the item is drawn twice,
                                // once per sign, and each pass feeds its own label list.
                                DrawOneBeamGraph(scene2D, analysisModel, resultsSettings, rdi, length, ref designMemberLength, 0, MinMaxMoon.Maximum, result2DDrawingSettings.UseLimitColor, listTextLocationMax, result2DDrawingSettings);
                            }
                            if (checkDrawingSettings.DrawMin)
                            {
                                DrawOneBeamGraph(scene2D, analysisModel, resultsSettings, rdi, length, ref designMemberLength, 0, MinMaxMoon.Minimum, result2DDrawingSettings.UseLimitColor, listTextLocationMin, result2DDrawingSettings);
                            }

                            // For a design member in the uncoiled view, the offset grows by
                            // designMemberLength once for each member it holds: 3 members at 2.5
                            // move the next item by 7.5.
                            if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListDesignMembers &
                                result2DDrawingSettings.UncoiledView &
                                rdi.Item is GALVENO.Common.CheckMember.IDesignMember)
                            {
                                foreach (var member in (rdi.Item as GALVENO.Common.CheckMember.IDesignMember).Members)
                                {
                                    length += designMemberLength;
                                }
                            }
                        }
                    }
                }

                TextLocation minText = null;
                TextLocation maxText = null;
                TextLocation globalExtremeText = null;
                // GetMinMaxTextLocation picks the labels for the overall minimum and maximum out
                // of the two lists.
                GetMinMaxTextLocation(resultsSettings, listTextLocationMin, listTextLocationMax, ref minText, ref maxText, ref globalExtremeText);

                // In global-extremum mode at most two labels are drawn; otherwise every collected
                // label is drawn.
                if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.GlobalExtremum)
                {
                    if (maxText != null)
                    {
                        // Labels flagged PrezentOnlySingleLine go through AddTextCheckLine and the
                        // rest through AddText; all of them use blue and an offset of -0.003.
                        if (!maxText.PrezentOnlySingleLine)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003, maxText, result2DDrawingSettings.ScaleOfGraph);
                        }
                        else
                        {
                            AddTextCheckLine(scene2D, resultsSettings, Colors.Blue, -0.003, maxText, result2DDrawingSettings.ScaleOfGraph);
                        }
                    }

                    if (minText != null)
                    {
                        if (!minText.PrezentOnlySingleLine)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003, minText, result2DDrawingSettings.ScaleOfGraph);
                        }
                        else
                        {
                            AddTextCheckLine(scene2D, resultsSettings, Colors.Blue, -0.003, minText, result2DDrawingSettings.ScaleOfGraph);
                        }
                    }
                }
                else
                {
                    foreach (var texItem in listTextLocationMax.Values)
                    {
                        if (!texItem.PrezentOnlySingleLine)
                        {
                            AddText(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                        }
                        else
                        {
                            AddTextCheckLine(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                        }
                    }
                    foreach (var texItem in listTextLocationMin.Values)
                    {
                        // A minimum label is skipped when some maximum label has the same value
                        // within 1e-10, so a value already labelled as a maximum is not labelled a
                        // second time.
                        if (listTextLocationMax.Values.FirstOrDefault(c => c.Val.IsEqual(texItem.Val, 1e-10)) == null)
                        {
                            if (!texItem.PrezentOnlySingleLine)
                            {
                                AddText(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                            }
                            else
                            {
                                AddTextCheckLine(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                            }
                        }
                    }
                }

                return scene2D;
            }
            else
            {
                // The other selection kinds follow the same steps, but labels always go through
                // AddText, no offset for design members is applied and minimum labels are not
                // filtered against maximum ones.
                GALVENO.SceneDrw2D.Scene2D scene2D = new GALVENO.SceneDrw2D.Scene2D();
                SortedList<ComparePair, TextLocation> listTextLocationMax = new SortedList<ComparePair, TextLocation>();
                SortedList<ComparePair, TextLocation> listTextLocationMin = new SortedList<ComparePair, TextLocation>();

                if (result2DDrawingSettings.DrawMemberAxe & listColIsNotNull)
                {
                    foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in listCol[0])
                    {
                        // In this branch only rdi of the first collection whose item is an
                        // IMember1D contribute member axes.
                        if (!(rdi.Item is StructModel.Structure.IMember1D member)) continue;
                        double length = 0;
                        foreach (StructModel.Structure.IElement1D elem in member.Elements1D)
                        {
                            Point startPoint;
                            Point endPoint;
                            if (result2DDrawingSettings.UncoiledView)
                            {
                                var elemLength = Geometry3D.GeomOperation.GetLength(elem.LineSegment);
                                startPoint = new Point(length, 0);
                                endPoint = new Point(length + elemLength, 0);
                                length += elemLength;
                            }
                            else
                            {
                                startPoint = new Point(elem.LineSegment.StartPoint.X, elem.LineSegment.StartPoint.Z);
                                endPoint = new Point(elem.LineSegment.EndPoint.X, elem.LineSegment.EndPoint.Z);
                            }
                            scene2D.AddLine(startPoint, endPoint, null, null);
                        }
                    }
                }

                // length is never changed in this branch, so every item is drawn at offset 0.
                if (listColIsNotNull)
                {
                    foreach (ICollection<GALVENO.Results.IResultsBeamDrawData3D> rdiCol in listCol)
                    {
                        double length = 0;
                        double designMemberLength = 0;
                        foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in rdiCol)
                        {
                            if (checkDrawingSettings.DrawMax)
                            {
                                DrawOneBeamGraph(scene2D, analysisModel, resultsSettings, rdi, length, ref designMemberLength, 0, MinMaxMoon.Maximum, result2DDrawingSettings.UseLimitColor, listTextLocationMax, result2DDrawingSettings);
                            }
                            if (checkDrawingSettings.DrawMin)
                            {
                                DrawOneBeamGraph(scene2D, analysisModel, resultsSettings, rdi, length, ref designMemberLength, 0, MinMaxMoon.Minimum, result2DDrawingSettings.UseLimitColor, listTextLocationMin, result2DDrawingSettings);
                            }
                        }
                    }
                }

                TextLocation minText = null;
                TextLocation maxText = null;
                TextLocation globalExtremeText = null;
                GetMinMaxTextLocation(resultsSettings, listTextLocationMin, listTextLocationMax, ref minText, ref maxText, ref globalExtremeText);

                if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.GlobalExtremum)
                {
                    if (maxText != null)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003, maxText, result2DDrawingSettings.ScaleOfGraph);
                    }

                    if (minText != null)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003, minText, result2DDrawingSettings.ScaleOfGraph);
                    }
                }
                else
                {
                    foreach (var texItem in listTextLocationMax.Values)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                    }
                    foreach (var texItem in listTextLocationMin.Values)
                    {
                        AddText(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                    }
                }

                return scene2D;
            }
        }

        /// <summary>
        /// Метод рисует графики для выбраного стержня или определяет стержень в области рисования графика.
        /// </summary>
        /// <param name="myStructModel"></param>
        /// <param name="analysisModel"></param>
        /// <param name="resultsSettings"></param>
        /// <param name="checkDrawingSettings"></param>
        /// <param name="result2DDrawingSettings"></param>
        /// <param name="scale"></param>
        /// <returns></returns>
        public static GALVENO.SceneDrw2D.Scene2D DrawGraphCheck(
            GALVENO.StructModel.IStructuralModel myStructModel,
            AnalysisModel.IAnalysisModel analysisModel,
            IResultsSettings resultsSettings,
            CheckDrawingSettings checkDrawingSettings,
            Result2DDrawingSettings result2DDrawingSettings,
            double? scale = null)
        {
            // The active property is taken from the check settings first and stays in
            // resultsSettings even when the method returns null just below;
            // CalcMinMaxFromMidlelength falls back to ListResultsProp only when ResultsProperty is
            // null.
            resultsSettings.ActResultsProp = checkDrawingSettings.ResultsProperty;
            if (checkDrawingSettings.ResultsClass == null)
            {
                return null;
            }

            // The colour set is stored in resultsSettings before the collections are filled, as in
            // GetResultsBeamDrawData3DCollectionCheck.
            MultipleResultsItem multipleResultsItem = new MultipleResultsItem();
            multipleResultsItem.ColorFill = result2DDrawingSettings.ColorFill;
            multipleResultsItem.ColorLine = result2DDrawingSettings.ColorLine;
            multipleResultsItem.ColorFillNoSatisfy = result2DDrawingSettings.ColorFillNoSatisfy;
            resultsSettings.MultipleResultsItem = multipleResultsItem;

            GALVENO.SceneDrw2D.Scene2D scene2D = new GALVENO.SceneDrw2D.Scene2D();
            // One label list is enough, because this method draws only the maximum graphs.
            SortedList<ComparePair, TextLocation> listTextLocation = new SortedList<ComparePair, TextLocation>();

            IList<ICollection<IResultsBeamDrawData3D>> listCol = new List<ICollection<IResultsBeamDrawData3D>>();

            // Reference length given to CalcMinMaxFromMidlelength; a tenth of it becomes the
            // target ordinate unless a scale is passed.
            var midlelength = GetMidleLengthElem(myStructModel, resultsSettings);

            // ListDesignMembers gives one collection from List, ListMembers one per UI item, and
            // OneMember depends on the uncoiled view. The axis loop below reads listCol[0], so at
            // least one collection has to be added.
            switch (resultsSettings.SelectionItemList.ResultCheckIntity)
            {
                case ResultCheckIntity.ListDesignMembers:
                    {
                        ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, resultsSettings.SelectionItemList.List);
                        listCol.Add(col);
                        break;
                    }
                case ResultCheckIntity.ListMembers:
                    {
                        foreach (var item in resultsSettings.SelectionItemList.ListUI)
                        {
                            List<GALVENO.DataModel.IModelItem> list = new List<GALVENO.DataModel.IModelItem>();
                            list.Add(item);

                            ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, list);
                            listCol.Add(col);
                        }
                        break;
                    }
                case ResultCheckIntity.OneMember:
                    {
                        // Uncoiled view: each UI item gets a collection made of the members of a
                        // design member, or of the item itself when it is an IMember1D, so a
                        // selected design member is drawn as a chain of its members.
                        if (result2DDrawingSettings.UncoiledView)
                        {
                            foreach (var item in resultsSettings.SelectionItemList.ListUI)
                            {
                                List<GALVENO.DataModel.IModelItem> list = new List<GALVENO.DataModel.IModelItem>();
                                if (item is GALVENO.Common.CheckMember.IDesignMember)
                                {
                                    foreach (var itemMem in (item as GALVENO.Common.CheckMember.IDesignMember).Members)
                                    {
                                        list.Add(itemMem);
                                    }
                                }
                                if (item is StructModel.Structure.IMember1D)
                                {
                                    list.Add(item);
                                }

                                ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, list);
                                listCol.Add(col);
                            }
                        }
                        else
                        {
                            // Not uncoiled: one collection from the whole List, drawn in model
                            // coordinates.
                            ICollection<IResultsBeamDrawData3D> col = FillBeamDrawData3DCheck(myStructModel, checkDrawingSettings, resultsSettings, resultsSettings.SelectionItemList.List);
                            listCol.Add(col);
                        }
                        break;
                    }
            }
            // The scales are set only after every collection is filled, so the extremes cover
            // every item; a passed scale replaces them for all items.
            CalcMinMaxFromMidlelength(midlelength, listCol, resultsSettings, scale);

            // Here the axes are always drawn, whatever DrawMemberAxe says, and only from the
            // IMember1D items of the first collection.
            foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in listCol[0])
            {
                if (rdi.Item is StructModel.Structure.IMember1D member)
                {
                    double length = 0;
                    foreach (StructModel.Structure.IElement1D elem in member.Elements1D)
                    {
                        Point startPoint;
                        Point endPoint;
                        if (result2DDrawingSettings.UncoiledView)
                        {
                            var elemLength = Geometry3D.GeomOperation.GetLength(elem.LineSegment);
                            startPoint = new Point(length, 0);
                            endPoint = new Point(length + elemLength, 0);
                            length += elemLength;
                        }
                        else
                        {
                            startPoint = new Point(elem.LineSegment.StartPoint.X, elem.LineSegment.StartPoint.Z);
                            endPoint = new Point(elem.LineSegment.EndPoint.X, elem.LineSegment.EndPoint.Z);
                        }
                        scene2D.AddLine(startPoint, endPoint, null, null);
                    }
                }
            }

            foreach (ICollection<GALVENO.Results.IResultsBeamDrawData3D> rdiCol in listCol)
            {
                double length = 0;
                double designMemberLength = 0;
                foreach (GALVENO.Results.IResultsBeamDrawData3D rdi in rdiCol)
                {
                    // Only the maximum graph is drawn for each item, into the single label list.
                    DrawOneBeamGraph(scene2D, analysisModel, resultsSettings, rdi, length, ref designMemberLength, 0, MinMaxMoon.Maximum, result2DDrawingSettings.UseLimitColor, listTextLocation, result2DDrawingSettings);
                    // For design members in the uncoiled view the offset grows by
                    // designMemberLength once for each member held, as in
                    // DrawGraphCollectionCheck.
                    if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.ListDesignMembers & 
                        result2DDrawingSettings.UncoiledView &
                        rdi.Item is GALVENO.Common.CheckMember.IDesignMember)
                    {
                        foreach (var member in (rdi.Item as GALVENO.Common.CheckMember.IDesignMember).Members)
                        {
                            length += designMemberLength;
                        }
                    }
                    // For OneMember in the uncoiled view, each IMember1D item shifts the next by
                    // one designMemberLength: if DrawOneBeamGraph leaves 4 there for the first
                    // member, the second is drawn from offset 4.
                    if (resultsSettings.SelectionItemList.ResultCheckIntity == ResultCheckIntity.OneMember &
                        result2DDrawingSettings.UncoiledView &
                        rdi.Item is StructModel.Structure.IMember1D)
                    {
                        length += designMemberLength;
                    }
                }
            }

            TextLocation minText = null;
            TextLocation maxText = null;
            TextLocation globalExtremeText = null;
            // No minimum list is passed, so only maxText is used afterwards.
            GetMinMaxTextLocation(resultsSettings, null, listTextLocation, ref minText, ref maxText, ref globalExtremeText);

            // Global mode shows a single label for the overall maximum; otherwise every collected
            // maximum label is drawn.
            if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.GlobalExtremum)
            {
                if (maxText != null)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003, maxText, result2DDrawingSettings.ScaleOfGraph);
                }
            }
            else
            {
                foreach (var texItem in listTextLocation.Values)
                {
                    AddText(scene2D, resultsSettings, Colors.Blue, -0.003, texItem, result2DDrawingSettings.ScaleOfGraph);
                }
            }

            return scene2D;
        }
    }
}
