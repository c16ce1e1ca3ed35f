/*
 * Helpers for load cases: clearing, zero tests, scaling and summing point loads, and superposing
 * two load cases with separate multipliers. Merge delegates to MergeLoadsOnLine and
 * MergeLoadsInPoint. Line loads are first extended with moment loads derived from their
 * eccentricities. They are then grouped by polyline and type, split at every begin and end
 * position in the group, and summed per segment. Point loads are grouped by position within 0.001,
 * direction and flag, then summed. The TransformToLcs overloads currently hand back the loads they
 * receive.
 */
using GALVENO.Geometry3D;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GALVENO.StructModel.Loading
{
    public static class LoadExtension
    {
        /// <summary>
        /// A null load case is ignored, and each collection is cleared only if present.
        /// PointLoadsOnLine, StrainLoadsOnLine and Settlements are left untouched.
        /// </summary>
        public static void Clear(this ILoadCase loadCase)
        {
            if (loadCase != null)
            {
                loadCase.LoadsInPoint?.Clear();
                loadCase.LoadsOnLine?.Clear();
                loadCase.LoadsOnSurface?.Clear();
            }
        }
        public static bool IsZero(this LoadImpulse impulse, double tolerance = 1E-6)
        {
            return impulse.X.IsZero(tolerance) && impulse.Y.IsZero(tolerance) && impulse.Z.IsZero(tolerance);
        }
        /// <summary>
        /// Adds the six force and moment components into load1 in place. Geometry, direction and
        /// ImpulsDataGroup stay as they are, and a null on either side leaves load1 unchanged.
        /// </summary>
        public static void AddAssign(this ILoadInPoint load1, ILoadInPoint load2)
        {
            if (load1 == null || load2 == null)
            {
                return;
            }
            load1.Fx += load2.Fx;
            load1.Fy += load2.Fy;
            load1.Fz += load2.Fz;
            load1.Mx += load2.Mx;
            load1.My += load2.My;
            load1.Mz += load2.Mz;
        }
        /// <summary>
        /// Returns a new factory-made load carrying only ImpulsDataGroup and the scaled components.
        /// For example, Fz = -10 with multiplier 1.35 gives -13.5. Geometry and Direction are not
        /// copied.
        /// </summary>
        public static ILoadInPoint Multiply(this ILoadInPoint load, double multiplier, ILoadingItemFactory lf)
        {
            if (load == null)
            {
                return null;
            }
            var newLoad = lf.CreateLoadInPoint();
            newLoad.ImpulsDataGroup = load.ImpulsDataGroup;
            newLoad.Fx = load.Fx * multiplier;
            newLoad.Fy = load.Fy * multiplier;
            newLoad.Fz = load.Fz * multiplier;
            newLoad.Mx = load.Mx * multiplier;
            newLoad.My = load.My * multiplier;
            newLoad.Mz = load.Mz * multiplier;
            return newLoad;
        }
        /// <summary>
        /// A null load counts as zero, so callers can test an absent load without a null check.
        /// </summary>
        public static bool IsZero(this ILoadInPoint load, double tolerance = 1E-6)
        {
            if (load == null)
            {
                return true;
            }
            return load.Fx.IsZero(tolerance) && load.Fy.IsZero(tolerance) && load.Fz.IsZero(tolerance)
                && load.Mx.IsZero(tolerance) && load.My.IsZero(tolerance) && load.Mz.IsZero(tolerance);
        }
        /// <summary>
        /// Both load cases must be non-null. Only line and point loads are carried into the new
        /// case; surface loads, point loads on line, strain loads and settlements are not.
        /// </summary>
        public static ILoadCase Merge(this ILoadCase lc1, double mult1, ILoadCase lc2, double mult2, ILoadingItemFactory lf)
        {
            var loadsOnLine = MergeLoadsOnLine(lc1.LoadsOnLine, mult1, lc2.LoadsOnLine, mult2, lf);
            var loadsInPoint = MergeLoadsInPoint(lc1.LoadsInPoint, mult1, lc2.LoadsInPoint, mult2, lf);
            ILoadCase newLoadCase = lf.CreateLoadCase();

            newLoadCase.LoadsOnLine = loadsOnLine.ToList();
            newLoadCase.LoadsInPoint = loadsInPoint.ToList();
            return newLoadCase;
        }
        /// <summary>
        /// Merges Loads
        /// </summary>
        /// <param name="mult1">coefficient for loads which are contained in loads1 collection</param>
        /// <param name="mult2">coefficient for loads which are contained in loads2 collection</param>
        public static IEnumerable<ILoadOnLine> MergeLoadsOnLine(this IEnumerable<ILoadOnLine> loads1, double mult1, IEnumerable<ILoadOnLine> loads2, double mult2, ILoadingItemFactory lf)
        {
            // Impulses are sampled this far inside each segment, so a load that starts or ends
            // exactly on a breakpoint is not read at its edge. For segment [0.2, 0.5] the sampling
            // positions are 0.20001 and 0.49999.
            double pp = 0.00001;
            List<ILoadOnLine> moments = new List<ILoadOnLine>();
            // Moments from the two inputs are kept in separate lists so the multiplier lookup
            // below can tell which input each one came from.
            List<ILoadOnLine> moments2 = new List<ILoadOnLine>();
            ConvertEccentricityToMoment(loads1, lf, moments);
            ConvertEccentricityToMoment(loads2, lf, moments2);

            List<ILoadOnLine> mergedLoads = new List<ILoadOnLine>();
            // Generated moments have type LoadMoment, so they form their own group apart from
            // force loads on the same polyline.
            var groups = loads1.Concat(loads2).Concat(moments).Concat(moments2).GroupBy(l => new { l.GeometryPolyLine, l.Type });
            DoubleEqualityComparer dblComparer = new DoubleEqualityComparer() { Tolerance = 1E-4 };
            foreach (var lineGroup in groups)
            {
                int count = lineGroup.Count() * 2;
                if (count <= 1) continue;

                List<double> breakpoints = new List<double>(count);
                foreach (var l in lineGroup)
                {
                    breakpoints.Add(l.RelativeBeginPosition);
                    breakpoints.Add(l.RelativeEndPosition);
                }
                // Sorting and then deduplicating with tolerance 1E-4 yields the segment ends. For
                // example, loads over [0, 0.6] and [0.4, 1] give breakpoints 0, 0.4, 0.6, 1 and
                // three segments.
                breakpoints.Sort();
                breakpoints = breakpoints.Distinct(dblComparer).ToList();

                count = breakpoints.Count;

                // The whole group takes the direction of its first load; the directions of the
                // other loads are not consulted.
                LoadDirection direction = LoadDirection.InLcs;
                if (lineGroup.FirstOrDefault() != null)
                {
                    direction = lineGroup.FirstOrDefault().Direction;
                }

                // One output load is created per pair of adjacent breakpoints, covering
                // [breakpoints[i-1], breakpoints[i]].
                for (int i = 1; i < count; i++)
                {
                    LoadImpulse superimposeBegin = new LoadImpulse();
                    LoadImpulse superimposeEnd = new LoadImpulse();
                    var loadOnLine = lf.CreateLoadOnLine();
                    loadOnLine.RelativeBeginPosition = breakpoints[i - 1];
                    loadOnLine.RelativeEndPosition = breakpoints[i];
                    loadOnLine.GeometryPolyLine = lineGroup.Key.GeometryPolyLine;
                    loadOnLine.Type = lineGroup.Key.Type;
                    loadOnLine.Direction = direction;

                    foreach (var opp in lineGroup)
                    {
                        LoadImpulse imp = opp.GetImpulseOnPosition(loadOnLine.RelativeBeginPosition + pp);
                        LoadImpulse impE = opp.GetImpulseOnPosition(loadOnLine.RelativeEndPosition - pp);
                        // Membership uses Contains. A load found in loads1 takes mult1 even if it
                        // is also in loads2. Generated moments take the multiplier of the list
                        // they came from.
                        if (mult1 != 1 && (loads1.Contains(opp) || moments.Contains(opp)))
                        {
                            imp *= mult1;
                            impE *= mult1;
                        }
                        else if (mult2 != 1 && (loads2.Contains(opp) || moments2.Contains(opp)))
                        {
                            imp *= mult2;
                            impE *= mult2;
                        }

                        superimposeBegin = superimposeBegin + imp;
                        superimposeEnd = superimposeEnd + impE;
                    }

                    // A segment is kept only if the sum at its begin or its end is non-zero, so
                    // gaps between loads produce no output load.
                    if (!superimposeBegin.IsZero() || !superimposeEnd.IsZero())
                    {
                        loadOnLine.Bimp = superimposeBegin;
                        loadOnLine.Eimp = superimposeEnd;
                        mergedLoads.Add(loadOnLine);
                    }
                }
            }

            return mergedLoads;
        }

        /// <summary>
        /// Merges Loads
        /// </summary>
        /// <param name="mult1">coefficient for loads which are contained in loads1 collection</param>
        /// <param name="mult2">coefficient for loads which are contained in loads2 collection</param>
        public static IEnumerable<ILoadInPoint> MergeLoadsInPoint(this IEnumerable<ILoadInPoint> loads1, double mult1, IEnumerable<ILoadInPoint> loads2, double mult2, ILoadingItemFactory lf)
        {
            var mergedLoads = new List<ILoadInPoint>();
            // Keys are compared by LoadInPointComparer rather than by reference, so separate point
            // objects at the same coordinates fall into one group.
            var groups = loads1.Concat(loads2).GroupBy(l => new LoadInPoinKey() { Geometry = l.Geometry, Direction = l.Direction, Flag = l.Flag }, new LoadInPointComparer());
            foreach (var pointGroup in groups)
            {
                // The sum starts from a fresh factory load and takes its ImpulsDataGroup from the
                // first load in the group.
                ILoadInPoint superimpose = lf.CreateLoadInPoint();
                if (pointGroup.Any())
                {
                    superimpose.ImpulsDataGroup = pointGroup.First().ImpulsDataGroup;
                }
                foreach (var lip in pointGroup)
                {
                    double mult = 1;
                    if (mult1 != 1 && loads1.Contains(lip))
                    {
                        mult = mult1;
                    }
                    else if (mult2 != 1 && loads2.Contains(lip))
                    {
                        mult = mult2;
                    }
                    // Each load is scaled into a temporary copy, and that copy is accumulated into
                    // superimpose.
                    superimpose.AddAssign(lip.Multiply(mult, lf));
                }

                // Groups whose sum is zero are dropped. Geometry and Direction come from the group
                // key, which is the key of the first load seen in that group.
                if (!superimpose.IsZero())
                {
                    superimpose.Geometry = pointGroup.Key.Geometry;
                    superimpose.Direction = pointGroup.Key.Direction;
                    superimpose.Modify();
                    mergedLoads.Add(superimpose);
                }
            }

            return mergedLoads;
        }
        /// <summary>
        /// This is a lazy iterator, so the loads are re-read on every enumeration. Loads already in
        /// LCS are yielded as they are, and the others go through the single-load overload.
        /// </summary>
        public static IEnumerable<ILoadOnLine> TransformToLcs(this IEnumerable<ILoadOnLine> loads, ILoadingItemFactory lf)
        {
            foreach (var load in loads)
            {
                if (load.Direction == LoadDirection.InLcs)
                {
                    yield return load;
                }
                else
                {
                    yield return load.TransformToLcs(lf);
                }
            }
        }
        public static ILoadOnLine TransformToLcs(this ILoadOnLine load, ILoadingItemFactory lf)
        {
            return load;
        }
        public static IEnumerable<ILoadInPoint> TransformToLcs(this IEnumerable<ILoadInPoint> loads, ILoadingItemFactory lf)
        {
            foreach (var load in loads)
            {
                if (load.Direction == LoadDirection.InLcs)
                {
                    yield return load;
                }
                else
                {
                    yield return load.TransformToLcs(lf);
                }
            }
        }
        public static ILoadInPoint TransformToLcs(this ILoadInPoint load, ILoadingItemFactory lf)
        {
            return load;
        }
        /// <summary>
        /// Grouping key for point loads; equality is defined by LoadInPointComparer, not by this
        /// class.
        /// </summary>
        private class LoadInPoinKey
        {
            public IPoint3D Geometry { get; set; }

            public LoadDirection Direction { get; set; }

            public int Flag { get; set; }
        }

        private class LoadInPointComparer : IEqualityComparer<LoadInPoinKey>
        {
            /// <summary>
            /// Keys are equal when Flag and Direction match and each coordinate lies within 0.001.
            /// </summary>
            public bool Equals(LoadInPoinKey x, LoadInPoinKey y)
            {
                if (x.Flag != y.Flag) return false;
                double tol = 0.001;
                return x.Geometry.X.IsEqual(y.Geometry.X, tol) && x.Geometry.Y.IsEqual(y.Geometry.Y, tol) && x.Geometry.Z.IsEqual(y.Geometry.Z, tol) &&
                    x.Direction == y.Direction;
            }

            /// <summary>
            /// The hash XORs the rounded coordinates with the direction value, leaving Flag out;
            /// Equals still separates keys by Flag. For example, (2.4, 0, 1.6) rounds to 2, 0 and
            /// 2, which XOR to 0 before the direction is applied.
            /// </summary>
            public int GetHashCode(LoadInPoinKey obj)
            {
                int h1 = (int)Math.Round(obj.Geometry.X);
                int h2 = (int)Math.Round(obj.Geometry.Y);
                int h3 = (int)Math.Round(obj.Geometry.Z);
                int h4 = (int)obj.Direction;
                return h1 ^ h2 ^ h3 ^ h4;
            }
        }
        /// <summary>
        /// Returns true as soon as any load collection has an item. StrainLoadsOnLine may be null;
        /// every other collection is dereferenced directly and must be non-null.
        /// </summary>
        public static bool Any(this ILoadCase lc)
        {
            return
               lc.LoadsInPoint.Count() > 0 ||
               lc.LoadsOnLine.Count() > 0 ||
               lc.LoadsOnSurface.Count() > 0 ||
               lc.PointLoadsOnLine.Count() > 0 ||
               (lc.StrainLoadsOnLine != null && lc.StrainLoadsOnLine.Count() > 0) ||
               lc.Settlements.Count() > 0;
        }

        /// <summary>
        /// For each line load with a non-zero eccentricity, adds a moment load over the same range
        /// and leaves the original load unchanged. Its begin impulse is (Y*ExZ + Z*ExY, X*ExZ,
        /// X*ExY), and the end impulse is computed the same way. For example, force (0, 0, -5) with
        /// ExY = 0.1 and ExZ = 0 gives moment (-0.5, 0, 0). Direction is not copied onto the
        /// moment.
        /// </summary>
        private static void ConvertEccentricityToMoment(IEnumerable<ILoadOnLine> loads, ILoadingItemFactory lf, List<ILoadOnLine> moments)
        {
            foreach (var load in loads)
            {
                if (!load.ExY.IsZero() || !load.ExZ.IsZero())
                {
                    var lineMoment = lf.CreateLoadOnLine();
                    lineMoment.GeometryPolyLine = load.GeometryPolyLine;
                    lineMoment.Type = LoadType.LoadMoment;
                    lineMoment.Name = load.Name;
                    lineMoment.RelativeBeginPosition = load.RelativeBeginPosition;
                    lineMoment.RelativeEndPosition = load.RelativeEndPosition;
                    lineMoment.Bimp = new LoadImpulse(load.Bimp.Y * load.ExZ + load.Bimp.Z * load.ExY, load.Bimp.X * load.ExZ, load.Bimp.X * load.ExY);
                    lineMoment.Eimp = new LoadImpulse(load.Eimp.Y * load.ExZ + load.Eimp.Z * load.ExY, load.Eimp.X * load.ExZ, load.Eimp.X * load.ExY);
                    moments.Add(lineMoment);
                }
            }
        }
    }
}
