/*
 * Computes connector origin points for a fastening inside a rectangle. The X positions become
 * primary offsets and the Y positions secondary offsets; both are shifted by the rectangle's left
 * and top edges, then extended with positions measured from the right and bottom edges, taken from
 * the from-end values or mirrored. For grid types other than Exterior, the secondary list is
 * interleaved with midpoints and each primary offset steps through it two at a time, which gives a
 * staggered pattern. Points are yielded lazily, so nothing runs until the result is enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CI.Collections.Generics;
using SyneLin.Connections.Data;
using SyneLin.Connections.ModelExtension;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Model
{
    public partial class ConnectionFactory : IConnectionFactory
    {
        private static IEnumerable<Point> GetOrigins(IFastening fastening, Rect area)
        {
            List<double> primaryOffsets = fastening.PositionsX.ToList();
            List<double> yy = fastening.PositionsY.ToList();

            if (fastening.ForEntity() == UniqueType.TopOfSteel || fastening.ForEntity() == UniqueType.TopOfSteelCleat)
            {
                if (fastening.SpacingX.Length > 0)
                {
                    // Only the first spacing is used. Each offset moves back by half of it and the
                    // spacing itself is put in front, so PositionsX [100, 200] with spacing 50
                    // becomes [50, 75, 175].
                    double spac = fastening.SpacingX[0];
                    if (!spac.AlmostEqual(1e-9))
                    {
                        primaryOffsets = primaryOffsets.Select(x => x - 0.5 * spac).ToList();
                        primaryOffsets.Insert(0, spac);
                    }
                }
                if (fastening.SpacingY.Length > 0)
                {
                    double spac = fastening.SpacingY[0];
                    if (!spac.AlmostEqual(1e-9))
                    {
                        yy = yy.Select(y => y - 0.5 * spac).ToList();
                        yy.Insert(0, spac);
                    }
                }
            }
            // These copies are taken before the left and top shifts, so the mirrored values built
            // from them below measure only from the right or bottom edge.
            var xgrd = primaryOffsets.ToList();
            var secondaryOffsets = yy.ToList();
            if (!area.Left.AlmostEqual(1e-9))
            {
                for (int i = primaryOffsets.Count - 1; i >= 0; i--)
                    primaryOffsets[i] += area.Left;
            }
            if (!area.Top.AlmostEqual(1e-9))
            {
                for (int i = yy.Count - 1; i >= 0; i--)
                    yy[i] += area.Top;
            }

            // Non-symmetric from-begin positions get their end-side partners from
            // PositionsFromEnd, negated and then shifted by area.Right.
            if (fastening.PositionRelatedToX == PositionRelatedTo.FromBegin && fastening.SymmetryX != Symmetry.Symmetric)
            {
                double[] xxx = fastening.PositionsFromEndX.ToList().Select(z => -z).ToArray();
                if (!area.Right.AlmostEqual(1e-9))
                    for (int i = xxx.Length - 1; i >= 0; i--)
                        xxx[i] += area.Right;

                primaryOffsets.AddRange(xxx);
            }
            else if (fastening.SymmetryX == Symmetry.Symmetric)
            {
                // With symmetry, each offset is mirrored about the right edge: with Left 0, Right
                // 1000 and offset 100, the list becomes [100, 900].
                xgrd = xgrd.Select(x => -x).ToList();
                if (!area.Right.AlmostEqual(1e-9))
                    for (int i = xgrd.Count - 1; i >= 0; i--)
                        xgrd[i] += area.Right;

                primaryOffsets.AddRange(xgrd);
            }

            if (fastening.PositionRelatedToY == PositionRelatedTo.FromBegin && fastening.SymmetryY != Symmetry.Symmetric)
            {
                double[] yyy = fastening.PositionsFromEndY.ToList().Select(z => -z).ToArray();
                if (!area.Bottom.AlmostEqual(1e-9))
                    for (int i = yyy.Length - 1; i >= 0; i--)
                        yyy[i] += area.Bottom;

                yy.AddRange(yyy);
            }
            else if (fastening.SymmetryY == Symmetry.Symmetric)
            {
                secondaryOffsets = secondaryOffsets.Select(y => -y).ToList();
                if (!area.Bottom.AlmostEqual(1e-9))
                    for (int i = secondaryOffsets.Count - 1; i >= 0; i--)
                        secondaryOffsets[i] += area.Bottom;

                yy.AddRange(secondaryOffsets);
            }

            // With no primary offsets there are no rows, so nothing is yielded even if Y positions
            // exist.
            if (primaryOffsets.Count == 0)
                yield break;

            primaryOffsets.AddAllToAll1DList(angleTolerance, false);
            yy.AddAllToAll1DList(angleTolerance, false);

            // The sorted Y values are interleaved with their midpoints: [0, 100, 300] gives [0,
            // 50, 100, 200, 300]. Originals sit at even indexes and midpoints at odd ones.
            if (fastening.ConnectorGridType != ConnectorGridType.Exterior && yy.Count > 0)
            {
                yy.Sort();
                secondaryOffsets = new List<double>(yy.Count * 2);
                secondaryOffsets.Add(yy[0]);

                int i = 1;
                for (; i < yy.Count; i++)
                {
                    secondaryOffsets.Add((yy[i - 1] + yy[i]) / 2.0);
                    secondaryOffsets.Add(yy[i]);
                }

                if (yy.Count > 1)
                {
                    // After the loop i equals yy.Count, so the last gap is used: for [0, 100, 300]
                    // this appends 300 + 100 = 400 at an odd index.
                    if (ConnectorGridType.ExteriorLast.HasFlag(fastening.ConnectorGridType))
                    {
                        var diff = yy[i - 1] - yy[i - 2];
                        secondaryOffsets.Add(secondaryOffsets.Last() + diff / 2.0);
                    }
                }
                else if (primaryOffsets.Count > 1)
                {
                    // With a single Y value, the gap between the first two primary offsets
                    // supplies the second column.
                    var diff = primaryOffsets[1] - primaryOffsets[0];
                    secondaryOffsets.Add(secondaryOffsets[0] + diff);
                }
            }
            else
            {
                // This shares the yy list itself rather than copying it.
                secondaryOffsets = yy;
            }

            // Stride 2 keeps each row on either the even (original) or the odd (midpoint) entries
            // of the interleaved list.
            int stride = fastening.ConnectorGridType == ConnectorGridType.Exterior ? 1 : 2;
            for (int outerIndex = 0; outerIndex < primaryOffsets.Count; outerIndex++)
            {
                double pointY = primaryOffsets[outerIndex];
                int innerIndex = 0;
                if (fastening.ConnectorGridType != ConnectorGridType.Exterior)
                {
                    // Even rows start on the original values and odd rows on midpoints; for [0,
                    // 50, 100, 200, 300], row 0 gives 0, 100, 300 and row 1 gives 50, 200.
                    if (ConnectorGridType.Interior.HasFlag(fastening.ConnectorGridType))
                    {
                        innerIndex = outerIndex % 2 == 0 ? 0 : 1;
                    }
                    else if (ConnectorGridType.ExteriorFirst.HasFlag(fastening.ConnectorGridType))
                    {
                        // This is the reverse alternation: even rows start on midpoints.
                        innerIndex = outerIndex % 2 != 0 ? 0 : 1;
                    }
                }

                for (; innerIndex < secondaryOffsets.Count; innerIndex += stride)
                {
                    // The secondary offset becomes Point.X and the primary offset Point.Y.
                    yield return new Point(secondaryOffsets[innerIndex], pointY);
                }
            }
        }
    }
}
