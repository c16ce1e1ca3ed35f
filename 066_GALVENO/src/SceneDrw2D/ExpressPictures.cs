/*
 * Builds Scene2D legend drawings. Three PaletteInfo overloads stack one filled, tooltipped
 * rectangle per color upward from y 0 inside an unfilled outline. They put value labels, and in
 * the first overload tick lines, to the left and place a title and optional subtitle above the
 * stack. The first overload spaces ticks by a rounded step, while the tuple and PalleteItem
 * overloads label cell edges, formatting values through ConvertValue and the given
 * IValueConverter. AddTitleByBlock is the tuple overload's other title layout. CheckMeter draws a
 * 13-unit gauge from CheckMeterData whose 100% mark sits at two thirds of the height, so the top
 * stands for 150%.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using GALVENO.GiCL2D;


namespace GALVENO.SceneDrw2D
{
    /// <summary>パレット情報を表示するための関数群</summary>
    public static class ExpressPictures
    {
        /// <summary>パレット情報を表示する</summary>
        /// <param name="title">表示のタイトル（nullでも良い）</param>
        /// <param name="colors">各色</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="numdigit">有効桁数（指定された有効桁数よりパレットの幅が小さくて見づらくなり場合、有効桁数は減らされて表示される）</param>
        /// <param name="textHeight">表示計数値の文字の高さ</param>
        /// <param name="subtitle">表示ユニットなど（nullでも良い）</param>
        /// <param name="htextTitle">タイトルの文字の高さ</param>
        public static Scene2D PaletteInfo(string title, IList<Color> colors, double min, double max, int numdigit = 2, double textHeight = 1, string subtitle = null, double htextTitle = 1.4)
        {
            var scene = new Scene2D();

            // パレットの表示幅
            int keta;
            // The tick step aims at one tick per 2.1 cells: with min 0, max 100 and 10 colors it
            // is 100 / (10 / 2.1) = 21 before Funcs2D.RoundingScale rounds it and reports keta.
            var w = (max - min)/ (colors.Count / 2.1);
            w = Funcs2D.RoundingScale(w, out keta);

            // numdigit よりもパレットの表示幅の有効桁数が少ない場合は、表示桁数を増やす
            int format_keta = numdigit - keta;
            // Tooltips and the min and max labels get numdigit - keta decimals, floored at 0; for
            // keta -1 and numdigit 2 that gives F3.
            if (format_keta < 0) format_keta = 0;
            string format = "F" + format_keta.ToString();

            // numdigit よりもパレット幅の有効桁数が少ない場合は、目盛り値表示桁数（keta）を増やす
            format_keta = 0 - keta;
            // Tick labels get -keta decimals, floored at 0, so keta -1 gives F1 and any keta of 0
            // or more gives F0.
            if (format_keta < 0) format_keta = 0;
            string diginform = "F" + format_keta.ToString();


            //パレット形状
            var rect = new Rect2D(0, 0, 1.7, 1.02);
            // Cells are 1.02 tall but step up by 1, so each overlaps the next by 0.02. w2 is the
            // value range of one cell, used both for tooltips and to map values to y.
            var w2 = (max - min) / colors.Count;
            for (int i = 0; i < colors.Count; i++)
            {
                var en = scene.AddRegion(new Path2D(rect, enableClose: true), new Scene2D.Brush(colors[i]), null);
                rect.Y += 1;
                // Tooltips show equal slices of min to max, not the ticks; with min 0, max 100 and
                // 10 colors, cell 3 reads 30 to 40.
                en.ToolTip = String.Format("{0}  {1}", (min + i * w2).ToString(format), (min + (i + 1) * w2).ToString(format));
            }
            // The outline is Count units tall and has no brush, so it only frames the stack.
            rect = new Rect2D(0, 0, 1.7, 1.00 * colors.Count);
            scene.AddRegion(new Path2D(rect, enableClose: true), null, null);

            //目盛り表示
            // 最大最小の目盛値
            var tick = Math.Truncate(min / w) * w;
            // tick starts at the multiple of w nearest zero from min (Truncate). If it lies below
            // min or within w/3 above it, it moves one step up so it does not crowd the min label;
            // e.g. min 2.5, w 1 gives 2 < 2.833, so 3.
            if (tick < min + w / 3)
            {
                tick += w;
            }
            // A value maps to y = (tick - min) / w2 in cell units. Tick lines run from x -0.5 to
            // the stack's left edge, and ticks within w/3 of max are skipped like those near min.
            var pt = new Point(-0.5, (tick - min) / w2);
            while (tick < max - w / 3)
            {
                //目盛線 & 目盛値
                scene.AddLine(pt, new Point(0, pt.Y));
                // Tick labels sit 0.5 further left than the tick line, shifted by half the text
                // height.
                scene.AddText(tick.ToString(diginform), textHeight,
                              new Point(pt.X - 0.5, pt.Y - Math.Abs(textHeight) / 2), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                tick += w;
                // One step of w in value is w / w2 cells in height.
                pt.Y += w / w2;
            }

            // 最小値
            pt.Y = 0;
            // The min and max marks are always drawn with the finer format: min text hangs from y
            // 0 with Top alignment, and max text rests on y Count with Bottom alignment.
            scene.AddLine(pt, new Point(0, pt.Y));
            scene.AddText(min.ToString(format), textHeight,
                          new Point(pt.X - 0.5, pt.Y), 0,
                          Scene2D.TextAlign.Right | Scene2D.TextAlign.Top);
            // 最大値
            pt.Y = 1.00 * (colors.Count);
            scene.AddLine(pt, new Point(0, pt.Y));
            scene.AddText(max.ToString(format), textHeight,
                          new Point(pt.X - 0.5, pt.Y), 0,
                          Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);

            // 表示タイトル
            if (String.IsNullOrEmpty(subtitle))
            {
                // The title is right-aligned to the stack's right edge two cells above the top.
                // With a subtitle, the title moves up one more cell and the subtitle, at 0.6 of
                // the title height, takes its slot.
                scene.AddText(title, htextTitle, new Point(1.7, (colors.Count + 2) * 1.00), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
            }
            else
            {
                scene.AddText(title, htextTitle, new Point(1.7, (colors.Count + 3) * 1.00), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                scene.AddText(subtitle, htextTitle * 0.6, new Point(1.7, (colors.Count + 2) * 1.00), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
            }
            return scene;
        }

        /// <summary>パレット情報を表示する</summary>
        /// <param name="title">表示のタイトル（nullでも良い）</param>
        /// <param name="colors">各色と各色に対応する最小値、最大値</param>
        /// <param name="unitConverter">値を単位変換付き文字列に変換するコンバータ</param>
        /// <param name="textHeight">表示計数値の文字の高さ</param>
        /// <param name="subtitle">表示ユニットなど（nullでも良い）</param>
        /// <param name="titleHeight">タイトルの文字の高さ</param>
        /// <param name="proportional">true なら数値に比例的に表示</param>
        /// <param name="absValue">true なら表示単位に比例的に表示</param>
        /// <param name="addScenesByBlock">BlockInsertStakで画面を分割して表記文字のサイズを変更しやすくする場合はtrue</param>
        public static Scene2D PaletteInfo(string title, IList<Tuple<Color, double, double>> colors, IValueConverter unitConverter,
                                          double textHeight = 1, string subtitle = null,
                                          double titleHeight = 1.4, bool proportional = false, bool absValue = false, bool addScenesByBlock = false, bool uniformSize = false)
        {
            var scene = new Scene2D();

            // An empty list yields an empty scene, which also keeps First and Last below from
            // throwing.
            if (colors.Count == 0) return scene; 

            var width = 1.7;
              // uniformSize gives each cell 16 / Count height, so the stack is 16 units tall
              // whatever the count; otherwise every cell is 1.
              var size = uniformSize ? 16.0 / colors.Count : 1;
            var textPositionOffset = 0.5;

            //パレット値
            // 最小最大配色が±infの場合は適切な値に変更
            var min = colors.First().Item2;
            // The scale ends come from the first cell's lower bound and the last cell's upper
            // bound.
            var max = colors.Last().Item3;
            if (double.IsPositiveInfinity(max))
            {
                // An open top becomes 1.3 times the last finite upper bound, e.g. last finite 50
                // gives max 65. If no upper bound is finite, Last throws
                // InvalidOperationException.
                max = colors.Last(it => !double.IsPositiveInfinity(it.Item3)).Item3 * 1.3;
            }
            if (double.IsNegativeInfinity(min))
            {
                // An open bottom becomes 1.3 times the first finite lower bound, e.g. -10 gives
                // -13; with none finite, First throws.
                min = colors.First(it => !double.IsNegativeInfinity(it.Item2)).Item2 * 1.3;
            }
            
            // パレットの表示幅
            var w2 = (max - min)/colors.Count;
            // A cell's range over the mean range; open bounds use the replaced min and max. Both
            // the drawing loop and the scale loop use it, so their heights match.
            double CellRatio(int i) => ((double.IsPositiveInfinity(colors[i].Item3) ? max : colors[i].Item3) - (double.IsNegativeInfinity(colors[i].Item2) ? min : colors[i].Item2)) / w2;

              // 線サイズの調整と文字の大きさによるレイアウトの崩れを防ぐ
            width = colors.Count == 5 || colors.Count == 1 ? 1.4 : colors.Count * size/ 10;
            // Stack width is 1.4 for 1 or 5 colors, else Count * size / 10: 10 colors at size 1
            // give 1.0, and with uniformSize it is always 1.6. Labels are offset width / 3.4 to
            // the left.
            textPositionOffset = width / 3.4;

            //パレット
            var rect = new Rect2D(0, 0, width, 0);
            for (int i = 0; i < colors.Count; i++)
            {
                if (proportional)
                {
                    // In proportional mode, a cell's height is size times its range over the mean
                    // range, so a cell with twice the mean range is twice as tall. If w2 counts as
                    // zero by IsZero(1E-9), cells fall back to equal height.
                    if (w2.IsZero(1E-9))
                    {
                        rect.Height = size;
                    } else {
                        rect.Height = size * CellRatio(i);
                    }
                }
                else rect.Height = size;
                var en = scene.AddRegion(new Path2D(rect, enableClose: true), new Scene2D.Brush(colors[i].Item1), null);
                // Tooltips show each cell's own bounds through ConvertValue, as absolute values
                // when absValue is set; infinite bounds print as ∞ signs.
                en.ToolTip = String.Format("{0}  {1}",
                                           ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].Item2) : colors[i].Item2),
                                           ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].Item3) : colors[i].Item3));
                // Cells stack upward, each starting where the previous one ended.
                rect.Y += rect.Height;
            }

            // The outline is size * Count tall. In proportional mode it matches the stacked cells
            // only when the ranges tile min to max with no gaps or overlaps.
            rect = new Rect2D(0, 0, width, size * colors.Count);
            scene.AddRegion(new Path2D(rect, enableClose: true), null, null);

            //目盛り表示
            var pos = 0.0;
            for (var i = 0; i < colors.Count; i++)
            {
                //目盛線 & 目盛値
                var current_w = size;
                // Heights are recomputed by the same rule as the drawing loop, so labels land on
                // the cell edges.
                if (proportional && (w2.IsZero(1E-9) == false))
                {
                    current_w = size * CellRatio(i);
                }

                var pt = new Point(0, pos);
                // Each cell's lower bound labels its bottom edge, right-aligned textPositionOffset
                // left of the stack and shifted down half the text height.
                scene.AddText(ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].Item2) : colors[i].Item2).ToString(), textHeight,
                              new Point(pt.X - textPositionOffset, pt.Y - Math.Abs(textHeight) / 2), 0,
                              Scene2D.TextAlign.Right);
                pos += current_w;
                // Only the last cell also labels its upper bound, at the stack top; pos then holds
                // the total height used for the title.
                if (i == colors.Count - 1)
                {
                    pt.Y = pos;
                    scene.AddText(ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].Item3) : colors[i].Item3).ToString(), textHeight,
                                  new Point(pt.X - textPositionOffset, pt.Y - Math.Abs(textHeight) / 2), 0,
                                  Scene2D.TextAlign.Right);
                }
            }

            if (addScenesByBlock)
            {
                // The block layout returns a new scene that wraps the legend instead of drawing
                // the titles into it.
                return AddTitleByBlock(scene, title, subtitle, titleHeight, width);
            }
            else
            {                
                if (String.IsNullOrEmpty(subtitle))
                {

                    // The title sits width above the stack top pos; it moves to 1.5 * width when a
                    // subtitle takes the lower slot.
                    scene.AddText(title, titleHeight, new Point(width, pos + width), 0,
                                  Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                }
                else
                {
                    scene.AddText(title, titleHeight, new Point(width, pos + width * 1.5), 0,
                                  Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                    scene.AddText(subtitle, titleHeight*0.6, new Point(width, pos + width), 0,
                                  Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                }

                return scene;
            }
        }

        /// <summary>凡例シーンにタイトルとサブタイトルをブロック挿入で縦に並べて追加する</summary>
        /// <param name="legendScene">凡例のシーン</param>
        /// <param name="title">表示のタイトル（nullでも良い）</param>
        /// <param name="subtitle">表示ユニットなど（nullでも良い）</param>
        /// <param name="titleHeight">タイトルの文字の高さ</param>
        /// <param name="xPosition">タイトルの表示位置X</param>
        private static Scene2D AddTitleByBlock(Scene2D legendScene, string title, string subtitle, double titleHeight, double xPosition)
        {
           var list = new List<Scene2D>();
            // Stack order is legend, then subtitle, then title. A null or empty text adds no
            // scene, whereas the direct layout passes the title to AddText unchecked.
            list.Add(legendScene);

            if (!String.IsNullOrEmpty(subtitle))
            {
                var subScene = new Scene2D();
                // Each text gets its own scene anchored at (xPosition, 0), right and bottom
                // aligned, so the stack alone decides its height.
                subScene.AddText(subtitle, titleHeight*0.6, new Point(xPosition, 0), 0, Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                list.Add(subScene);
            }

            if (!String.IsNullOrEmpty(title))
            {                
                var dispNameScene = new Scene2D();
                dispNameScene.AddText(title, titleHeight, new Point(xPosition, 0), 0, Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                list.Add(dispNameScene);
            }
            var scene = new Scene2D();
            // The returned scene holds only this vertical stack, with margin -0.001 passed to
            // AddBlockInsertStack.
            scene.AddBlockInsertStack(list, rotate: 0, move: new Point(), margin: -0.001, orientation: Scene2D.BlockInsertStack.Orientation.Vertical);            
            return scene;
        }

        /// <summary>パレット情報を表示する</summary>
        /// <param name="title">表示のタイトル（nullでも良い）</param>
        /// <param name="colors">各色と各色に対応する最小値、最大値</param>
        /// <param name="unitConverter">値を単位変換付き文字列に変換するコンバータ</param>
        /// <param name="textHeight">表示計数値の文字の高さ</param>
        /// <param name="subtitle">表示ユニット表示</param>
        /// <param name="htextTitle">タイトルの文字の高さ</param>
        public static Scene2D PaletteInfo(string title, IList<PalleteItem> colors, IValueConverter unitConverter,
                                          double textHeight = 1, string subtitle = null,
                                          double htextTitle = 1.4, bool proportional = false,
                                          bool absValue = false, bool displayPercentageValue = false)
        {
            var scene = new Scene2D();

            var width = 1.7;
            var textPositionOffset = 0.5;

            if (colors.Count == 0) return scene; 

            //パレット値
            var min = 0.0;
            // Here MinValue and MaxValue feed only tooltips and labels; geometry comes from
            // DrawSize, with max as the sum and w2 as the mean.
            var max = colors.Sum(it => it.DrawSize);

            // パレットの表示幅
            var w2 = (max - min) / colors.Count;

            // 数値の大きさに比例
            width = 1.00 * colors.Count * 10.0 / 100.0;
            // Width grows by 0.1 per item, e.g. 8 items give 0.8; the label offset is width / 3.4.
            textPositionOffset = width / 3.4;

            //パレット
            var rect = new Rect2D(0, 0, width, 0);
            for (int i = 0; i < colors.Count; i++)
            {
                if (proportional)
                {
                    // Proportional height is DrawSize over the mean, e.g. DrawSizes 1 and 3 give
                    // w2 2 and heights 0.5 and 1.5. The heights add up to Count, matching the
                    // outline.
                    var ratio = colors[i].DrawSize;
                    ratio /= w2;
                    rect.Height = 1.00 * ratio;

                }
                else rect.Height = 1.00;
                var en =
                    scene.AddRegion(new Path2D(rect, enableClose: true), new Scene2D.Brush(colors[i].Color), null);
                // Tooltips show MinValue and MaxValue converted, as absolute values when absValue
                // is set.
                en.ToolTip = String.Format("{0}  {1}",
                                           ConvertValue(unitConverter,
                                                        absValue ? Math.Abs(colors[i].MinValue) : colors[i].MinValue),
                                           ConvertValue(unitConverter,
                                                        absValue ? Math.Abs(colors[i].MaxValue) : colors[i].MaxValue));
                rect.Y += rect.Height;
            }
            rect = new Rect2D(0, 0, width, 1.00 * colors.Count);
            scene.AddRegion(new Path2D(rect, enableClose: true), null, null);

            //目盛り表示
            var pos = 0.0;
            for (var i = 0; i < colors.Count; i++)
            {
                //目盛線 & 目盛値
                var current_w = 1.00;
                // Same height rule as the drawing loop, so pos tracks each cell's bottom edge.
                if (proportional)
                {
                    var ratio = colors[i].DrawSize;
                    ratio /= w2;
                    current_w = 1.00 * ratio;
                }

                var pt = new Point(0, pos);
                // Items with DisplayValue false draw no label, but pos still advances past them.
                if (colors[i].DisplayValue)
                {
                    var val = ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].MinValue) : colors[i].MinValue).ToString();
                    // With displayPercentageValue, the subtitle is appended to each lower-bound
                    // label, while the top label is drawn 1.75 times taller without it.
                    scene.AddText(displayPercentageValue? val + subtitle:val, textHeight,
                                  new Point(pt.X - textPositionOffset, pt.Y - Math.Abs(textHeight) / 2), 0,
                                  Scene2D.TextAlign.Right);
                }
                pos += current_w;
                if (i == colors.Count - 1)
                {
                    pt.Y = pos;
                    if (colors[i].DisplayValue)
                    {
                        var val = ConvertValue(unitConverter, absValue ? Math.Abs(colors[i].MaxValue) : colors[i].MaxValue).ToString();
                        scene.AddText(val, displayPercentageValue ? textHeight * 1.75 : textHeight,
                                      new Point(pt.X - textPositionOffset, pt.Y - Math.Abs(textHeight) / 2), 0,
                                      Scene2D.TextAlign.Right);
                    }
                }
            }

            // When the subtitle has been appended to the labels, it is not drawn again under the
            // title.
            if(displayPercentageValue == true || String.IsNullOrEmpty(subtitle))
            {
                scene.AddText(title, htextTitle, new Point(width, pos + width), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
            }
            else
            {
                scene.AddText(title, htextTitle, new Point(width, pos + width * 1.5), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
                scene.AddText(subtitle, htextTitle * 0.6, new Point(width, pos + width), 0,
                              Scene2D.TextAlign.Right | Scene2D.TextAlign.Bottom);
            }

            return scene;
        }

        /// <summary>
        /// One legend cell. Color fills it, MinValue and MaxValue feed its tooltip and labels,
        /// DrawSize sets its share of height in proportional mode, and DisplayValue switches its
        /// labels on.
        /// </summary>
        public class PalleteItem
        {
            public Color Color;
            public double MinValue;
            public double MaxValue;
            public double DrawSize;
            public bool DisplayValue;
        }

        /// <summary>
        /// Infinite values become the strings -∞ or ∞ without calling the converter. Finite values
        /// go to unitConverter.Convert with typeof(Double), a null parameter and the current
        /// thread's culture, and the object is returned as is, so callers apply ToString.
        /// </summary>
        public static object ConvertValue(IValueConverter unitConverter, double value)
        {
            if (Double.IsNegativeInfinity(value)) return "-∞";
            if (Double.IsPositiveInfinity(value)) return "∞";
            if (Double.IsInfinity(value)) return "∞";
            return unitConverter.Convert(value, typeof(Double),
                                  null, System.Threading.Thread.CurrentThread.CurrentCulture);
        }

        /// <summary>入力チェック値を0%をmin, HundredPercentValueを100%としてメーターで表示する</summary>
        /// <param name="data">チェックメーターのデータ</param>
        public static Scene2D CheckMeter(CheckMeterData data)
        {
            var scene = new Scene2D();

            //高さ
            var height = 13.0 / 1.5;
            // 100% sits at 13 / 1.5 ≈ 8.667. Each level is a fraction of that height: OkPercent
            // 0.75 gives 6.5, and CheckValue 100 against HundredPercentValue 200 gives 4.333.
            var okhei = height * (data.OkPercent);
            var warninghei = height * (data.WarningPercent);
            var checkhei = height * (data.CheckValue / data.HundredPercentValue);

            //有効桁数
            var format = "F" + data.NumDigit.ToString();
            const double alpha = 0.8; //透過率

            //色(設計値以下))
            var col = data.BadColor;
            // col starts as BadColor and is reset by the band where the value ends; it colors the
            // bold value label. hei and val carry each band's top and its tooltip's upper value.
            var hei = 0.0;
            var val = 0.0;
            // The low band runs from 0 up to the value or okhei, whichever is lower, and a value
            // below the OK level gets a DarkGray label. In the example above the band ends at
            // 4.333 with tooltip 0.00 - 100.00.
            if (checkhei < okhei)
            {
                hei = checkhei;
                val = data.CheckValue;
                col = Colors.DarkGray;
            }
            else
            {
                hei = okhei;
                val = data.HundredPercentValue * data.OkPercent;
            }
            var rect = new Rect2D(0, 0, 1.7, hei);
            var en = scene.AddRegion(new Path2D(rect, enableClose: true), new Scene2D.Brush(data.LowColor.Opacity(alpha)),
                                     null);
            en.ToolTip = 0.0.ToString(format) + " - " + val.ToString(format);


            //色(良好)
            if (checkhei > okhei)
            {
                // Each further band is drawn only once the value passes the previous level,
                // reaching up to the value or its own upper level. Math.Max keeps the height at
                // zero or more when the levels are out of order.
                if (checkhei < warninghei)
                {
                    hei = checkhei;
                    val = data.CheckValue;
                    // A value ending between the OK and warning levels gets a WarningColor label.
                    col = data.WarningColor;
                }
                else
                {
                    hei = warninghei;
                    val = data.HundredPercentValue * (data.WarningPercent);
                }
                rect = new Rect2D(0, okhei, 1.7, Math.Max(0, hei - okhei));
                en = scene.AddRegion(new Path2D(rect, enableClose: true), new Scene2D.Brush(data.OkColor.Opacity(alpha)),
                                     null);
                en.ToolTip = (data.HundredPercentValue * (data.OkPercent)).ToString(format) + " - " + val.ToString(format);

                //色(要注意)
                if (checkhei > warninghei)
                {
                    // The warning band tops out at the 100% height, where its tooltip reads
                    // HundredPercentValue.
                    if (checkhei < height)
                    {
                        hei = checkhei;
                        val = data.CheckValue;
                        col = data.WarningColor;
                    }
                    else
                    {
                        hei = height;
                        val = data.HundredPercentValue;
                    }
                    rect = new Rect2D(0, warninghei, 1.7, Math.Max(0, hei - warninghei));
                    en = scene.AddRegion(new Path2D(rect, enableClose: true),
                                         new Scene2D.Brush(data.WarningColor.Opacity(alpha)), null);
                    en.ToolTip = (data.HundredPercentValue * (data.WarningPercent)).ToString(format) + " - " +
                                 val.ToString(format);

                    //色(不良)
                    if (checkhei > height)
                    {
                        // The bad band is capped at 13, the 150% top, where its tooltip reads 1.5
                        // times HundredPercentValue.
                        if (checkhei < 13.0)
                        {
                            hei = checkhei;
                            val = data.CheckValue;
                            col = data.BadColor;
                        }
                        else
                        {
                            hei = 13.0;
                            val = data.HundredPercentValue * 1.5;
                        }
                        rect = new Rect2D(0, height, 1.7, hei - height);
                        en = scene.AddRegion(new Path2D(rect, enableClose: true),
                                             new Scene2D.Brush(data.BadColor.Opacity(alpha)), null);
                        en.ToolTip = (data.HundredPercentValue).ToString(format) + " - " + val.ToString(format);
                    }
                }
            }

            //枠
            var pen = new Scene2D.Pen { Thickness = -0.0001000 };
            // The frame is a 1.7 by 13 rectangle, closed by repeating the first point.
            var poly = new List<Point> { new Point(0, 0), new Point(1.7, 0), new Point(1.7, 13.0), new Point(0, 13.0), new Point(0, 0) };
            scene.AddPolyLine(poly, pen);

            //0%表記
            scene.AddText("0%", data.TextHeight, new Point(1.7 + 0.17, 0), 0, Scene2D.TextAlign.Left);

            //良好範囲の上限表記
            scene.AddLine(new Point(0.0, okhei), new Point(1.7, okhei));
            // The OK percentage label appears only above 10%; e.g. 0.75 prints 75%.
            if (data.OkPercent > 0.1)
            {
                scene.AddText((String.Format("{0}%", (data.OkPercent * 100).ToString("F0"))), data.TextHeight, new Point(1.87, okhei), 0, Scene2D.TextAlign.Left);
            }

            //設計値表記
            scene.AddLine(new Point(0.0, height), new Point(1.7, height), pen: pen);
            // The 100% label also shows HundredPercentValue, in the chosen format, on a second
            // line.
            var str = String.Format("100%\n({0})", data.HundredPercentValue.ToString(format));
            scene.AddText(str, data.TextHeight, new Point(1.7 + 0.17, height), 0, Scene2D.TextAlign.Left);

            //150%表記
            scene.AddText("150%", data.TextHeight, new Point(1.7 + 0.17, 13.0), 0, Scene2D.TextAlign.Left);

            //入力値、値線表記
            if (checkhei < 13.0)
            {
                // Below the top, the value gets a marker line and a bold label left of the bar at
                // its height. At or above 150%, only the label is drawn, fixed just above the top
                // at 13.26.
                scene.AddLine(new Point(0.0, checkhei), new Point(1.7, checkhei));

                en = scene.AddText(data.CheckValue.ToString(format), data.TextHeight,
                                   new Point(-0.1 - 0.07, checkhei), 0,
                                   Scene2D.TextAlign.Right,
                                   new Scene2D.FontPattern { Style = Scene2D.FontStyle.Bold, Color = col });
            }
            else
            {
                en = scene.AddText(data.CheckValue.ToString(format), data.TextHeight, new Point(-0.1 - 0.07, 13.26), 0, Scene2D.TextAlign.Right, new Scene2D.FontPattern { Style = Scene2D.FontStyle.Bold, Color = col });
            }
            // The tooltip gives the value as a whole percent of HundredPercentValue, e.g. 100 of
            // 200 gives 50%.
            en.ToolTip = (data.CheckValue / data.HundredPercentValue * 100).ToString("F0") + "%";

            //タイトル
            if (String.IsNullOrEmpty(data.Title) == false)
            {
                // The title goes at the bar's horizontal center 0.85 with Bottom alignment, above
                // the 150% label.
                scene.AddText(data.Title, data.TitleTextHeight, new Point(0.85, 13.85), 0, Scene2D.TextAlign.Bottom);
            }

            return scene;
        }

        /// <summary>入力チェック値を0%をmin, HundredPercentValueを100%としてメーターで表示するためのデータ</summary>
        public class CheckMeterData
        {
            public string Title { get; set; }
            public double HundredPercentValue { get; set; }
            public double CheckValue { get; set; }
            public double OkPercent { get; set; }
            public double WarningPercent { get; set; }
            public Color LowColor { get; set; }
            public Color OkColor { get; set; }
            public Color WarningColor { get; set; }
            public Color BadColor { get; set; }
            public int NumDigit { get; set; }
            public double TextHeight { get; set; }
            public double TitleTextHeight { get; set; }

            public CheckMeterData(string title, double checkValue, double hundredPercentValue, bool strainCheck)
            {
                // The OK level defaults to 75%. WarningPercent is not set here, so it stays 0
                // unless assigned afterwards.
                OkPercent = 0.75;

                // チェック項目の特徴で色が使い分けられるようにした。
                if (strainCheck)
                {
                    // 変形チェック
                    LowColor = Colors.LightGray;
                    OkColor = Color.FromRgb(120, 220, 0);
                    WarningColor = Brushes.Orange.Color;
                    // strainCheck changes only BadColor: this deep red here, Colors.Orange
                    // otherwise.
                    BadColor = Color.FromRgb(210, 40, 0);

                }
                else
                {
                    LowColor = Colors.LightGray;
                    OkColor = Color.FromRgb(120, 220, 0);
                    WarningColor = Brushes.Orange.Color;
                    BadColor = Colors.Orange;
                }
                // Labels default to 2 decimals, text height 0.5 and title height 0.8.
                NumDigit = 2;
                TextHeight = 0.5;
                TitleTextHeight = 0.8;
                CheckValue = checkValue;
                HundredPercentValue = hundredPercentValue;
                Title = title;
            }
        }
    }
}
