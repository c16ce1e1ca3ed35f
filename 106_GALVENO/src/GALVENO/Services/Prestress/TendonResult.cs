/*
 * Keeps the computed prestress results of one tendon: short-term and long-term loss lists,
 * positions of characteristic points, summary geometry such as straight and curved length, and the
 * short-term check state. CreateResult picks a subclass by the tendon's material, and that
 * subclass supplies the stress limits. Loss lists and the point dictionary sit behind Lazy
 * wrappers that the Reset methods replace, and the Clear methods call those resets. Values derived
 * from the short-term list (minimum and maximum stress, polyline geometry) are cached and dropped
 * together with it. CreateListOfSTL resamples the short-term losses onto a regular grid for
 * display, and GetIntersection maps a plane cut of the loss polylines back to a tendon position.
 */
using GALVENO.Common.Prestress;
using GALVENO.Geometry3D;
using GALVENO.Results.Checks;
using GALVENO.Services.Prestress;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using Perst;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace GALVENO.Services.Prestress
{
    /// <summary>
    /// Abstract base; the subclasses that CreateResult creates implement MaxTendonStress and
    /// MaxInitTendonStress for their material standard.
    /// </summary>
    abstract class TendonResult : ITendonResult
    {
        #region Fields

        private GALVENO.StructModel.Structure.ITendon tendon;

        /// <summary>
        /// Each list is wrapped in Lazy, so an empty list is allocated only on first read; the
        /// Reset methods swap in a new Lazy, so a list obtained earlier is no longer the one this
        /// result exposes.
        /// </summary>
        private Lazy<IList<IShortTermLosses>> listShortTermLosses;
        private Lazy<IList<string>> listShortTermLossesInfo;
        private Lazy<IList<string>> listShortTermLossesRelaxationInfo;
        private Lazy<IList<ILongTermLosses>> listLongTermLosses;
        /// <summary>
        /// Maps each characteristic point kind to its position along the tendon, measured from the
        /// start; LengthAffectedByAnchorageSetEnd and CreateListOfSTL read these positions.
        /// </summary>
        private Lazy<IDictionary<CharacteristicPoint, double>> characteristicPoints;

        /// <summary>
        /// Set from outside through the properties and zeroed again by ClearShortTermLosses.
        /// </summary>
        private double tendonElongation;
        private double tendonElongationBeforeTransfer;

        /// <summary>
        /// Caches for MinShortTermStress and MaxShortTermStress; null means not yet computed, and
        /// ResetListShortTermLosses sets them back to null.
        /// </summary>
        private double? minShortTermStress;
        private double? maxShortTermStress;

        private double minRadius;
        private double straightLength;
        private double curveLength;
        private double angleTurn;

        /// <summary>
        /// Starts as NotChecked and returns to it on ClearShortTermLosses.
        /// </summary>
        private CheckResult resultSTL;
        private string errorInfoSTL;
        private IList<TypeErrorInfo> typeErrorInfoSTL;

        private ITransmissionLength transmissionLengthBegin;
        private ITransmissionLength transmissionLengthEnd;

        /// <summary>
        /// Polylines built from the short-term loss points on first use by StlGeometry; null until
        /// then and again after ResetListShortTermLosses.
        /// </summary>
        private IList<IPolyLine3D> stlGeometry;

        /// <summary>
        /// True after ResultSTL is set to Failed; cleared by the constructor and
        /// ClearShortTermLosses, and also writable through the internal IsResult setter.
        /// </summary>
        private bool isResult;

        #endregion

        #region Constructor and factory method

        /// <summary>
        /// LimitTendonStress calls this on every read, with no caching in this class.
        /// </summary>
        protected abstract double? MaxTendonStress();

        protected abstract double? MaxInitTendonStress();

        public TendonResult(GALVENO.StructModel.Structure.ITendon tendon)
        {
            isResult = false;
            this.tendon = tendon;

            // Creating the Lazy wrappers here lets every list and dictionary property be read
            // straight away without null checks.
            ResetListShortTermLosses();
            ResetListShortTermLossesInfo();
            ResetListShortTermLossesRelaxationInfo();
            ResetListLongTermLosses();
            ResetCharacteristicPoints();

            tendonElongation = 0;
            tendonElongationBeforeTransfer = 0;

            minRadius = 0;
            straightLength = 0;
            angleTurn = 0;

            ConcreteSetup = null;

            resultSTL = CheckResult.NotChecked;
            errorInfoSTL = string.Empty;
            typeErrorInfoSTL = new List<TypeErrorInfo>();

            transmissionLengthBegin = null;
            transmissionLengthEnd = null;

            stlGeometry = null;
        }

        public static ITendonResult CreateResult(GALVENO.StructModel.Structure.ITendon tendon)
        {
            if (tendon.Material == null)
            {
                throw new NullReferenceException("Material property in tendon object is null");
            }

            // The ECEN check comes first, so a material implementing both interfaces gets the Ec2
            // result; a null material or any other material type throws instead of returning a
            // result.
            if (tendon.Material is IMatPrestressSteelECEN)
            {
                return new TendonResultEc2(tendon);
            }
            else if (tendon.Material is IMatPrestressSteelSIA)
            {
                return new TendonResultSIA(tendon);
            }
            else
            {
                throw new NotImplementedException("Material property is set to unsoported material type");
            }
        }

        #endregion Constructor and factory method

        #region ITendonResult properties

        public GALVENO.StructModel.Structure.ITendon Tendon
        {
            get
            {
                return tendon;
            }
        }

        /// <summary>
        /// List of tendon short - term losses.
        /// </summary>
        public IList<IShortTermLosses> ListShortTermLosses
        {
            get
            {
                return listShortTermLosses.Value;
            }
        }

        public IList<string> ListShortTermLossesInfo
        {
            get
            {
                return listShortTermLossesInfo.Value;
            }
        }

        public IList<string> ListShortTermLossesRelaxationInfo
        {
            get
            {
                return listShortTermLossesRelaxationInfo.Value;
            }
        }

        /// <summary>
        /// List of tendon long - term losses.
        /// </summary>
        public IList<ILongTermLosses> ListLongTermLosses
        {
            get
            {
                return listLongTermLosses.Value;
            }
        }

        /// <summary>
        /// Tendon elogation.
        /// </summary>
        public double TendonElongation
        {
            get
            {
                return tendonElongation;
            }
            set
            {
                tendonElongation = value;
            }
        }

        public double TendonElongationBeforeTransfer
        {
            get
            {
                return tendonElongationBeforeTransfer;
            }
            set
            {
                tendonElongationBeforeTransfer = value;
            }
        }

        /// <summary>
        /// Minimum of short - term stress.
        /// </summary>
        public double MinShortTermStress
        {
            get
            {
                // Computed once from the SigmaTransfer values and kept until
                // ResetListShortTermLosses; entries added to the list after the first read do not
                // change the cached value. An empty list gives 0.
                if (minShortTermStress == null)
                {
                    if (ListShortTermLosses.Any())
                    {
                        minShortTermStress = ListShortTermLosses.Min(l => l.SigmaTransfer);
                    }
                    else
                    {
                        minShortTermStress = 0;
                    }
                }

                return minShortTermStress.Value;
            }
        }

        public double LengthAffectedByAnchorageSetBegin
        {
            get
            {
                // Returns 0 when this point has not been stored.
                if (GetCharacteristicPointValue(CharacteristicPoint.AnchorageSetBegin, out double value))
                {
                    return value;
                }

                return 0;
            }
        }

        public double LengthAffectedByAnchorageSetEnd
        {
            get
            {
                if (GetCharacteristicPointValue(CharacteristicPoint.AnchorageSetEnd, out double value))
                {
                    // The stored value is a position from the tendon start, so the affected length
                    // at the far end is the rest of the tendon: with TotalLength 30 and the point
                    // at 27 this gives 3.
                    return TotalLength - value;
                }

                return 0;
            }
        }

        public double LengthFrictionRangeBegin
        {
            get
            {
                if (GetCharacteristicPointValue(CharacteristicPoint.FrictionRangeBegin, out double value))
                {
                    return value;
                }

                return 0;
            }
        }

        /// <summary>
        /// Maximum of short - term stress.
        /// </summary>
        public double MaxShortTermStress
        {
            get
            {
                // Cached the same way as MinShortTermStress: first read fixes the value, an empty
                // list gives 0.
                if (maxShortTermStress == null)
                {
                    if (ListShortTermLosses.Any())
                    {
                        maxShortTermStress = ListShortTermLosses.Max(l => l.SigmaTransfer);
                    }
                    else
                    {
                        maxShortTermStress = 0;
                    }
                }

                return maxShortTermStress.Value;
            }
        }

        /// <summary>
        /// Minimum radius of tendon curve segment.
        /// </summary>
        public double MinRadius
        {
            get
            {
                return minRadius;
            }
            set
            {
                minRadius = value;
            }
        }

        /// <summary>
        /// Total length of straigh tendon segments.
        /// </summary>
        public double StraightLength
        {
            get
            {
                return straightLength;
            }
            set
            {
                straightLength = value;
            }
        }

        /// <summary>
        /// Total length of curved tendon segments.
        /// </summary>
        public double CurveLength
        {
            get
            {
                return curveLength;
            }
            set
            {
                curveLength = value;
            }
        }

        /// <summary>
        /// Total length of tendon.
        /// </summary>
        public double TotalLength
        {
            get
            {
                // Not stored; always the sum of the two segment lengths, so both setters have to
                // be filled for it to match the tendon.
                return straightLength + curveLength;
            }
        }

        /// <summary>
        /// Total angle change along the tendon.
        /// </summary>
        public double AngleTurn
        {
            get
            {
                return angleTurn;
            }
            set
            {
                angleTurn = value;
            }
        }

        public StructModel.Loading.ILoadCase EquivalentLoad { get; set; }

        public bool IsShortTermLossesCalculated
        {
            get
            {
                // Reading ListShortTermLosses creates the lazy list, so this allocates an empty
                // list on first use; true only when at least one entry exists.
                if (ListShortTermLosses == null)
                    return false;
                return ListShortTermLosses.Any();
            }
        }

        public bool IsEquivalentLoadCalculated
        {
            get
            {
                if (EquivalentLoad == null)
                    return false;

                // Both collections must exist; then a load in either one counts as calculated.
                if (EquivalentLoad.LoadsInPoint == null || EquivalentLoad.LoadsOnLine == null)
                    return false;

                return EquivalentLoad.LoadsInPoint.Any() || EquivalentLoad.LoadsOnLine.Any();
            }
        }

        /// <summary>
        /// Limit tendon stress.
        /// </summary>
        public double? LimitTendonStress
        {
            get
            {
                return MaxTendonStress();
            }
            // Assignments are discarded; the value always comes from MaxTendonStress.
            set
            {
                //nothing
            }
        }

        /// <summary>
        /// Limit initial tendon stress.
        /// </summary>
        public double? LimitInitTendonStress
        {
            get
            {
                return MaxInitTendonStress();
            }
            // Assignments are discarded; the value always comes from MaxInitTendonStress.
            set
            {
                //nothing
            }
        }

        /// <summary>
        /// Calculation result of short-term losses.
        /// </summary>
        public CheckResult ResultSTL
        {
            get
            {
                return resultSTL;
            }
            set
            {
                resultSTL = value;
                // IsResult is recomputed on every assignment: true only for Failed, false for any
                // other result.
                isResult = resultSTL == CheckResult.Failed;
            }
        }

        public bool IsResult
        {
            get
            {
                return isResult;
            }
            internal set
            {
                isResult = value;
            }
        }

        /// <summary>
        /// Error information.
        /// </summary>
        public string ErrorInfoSTL
        {
            get
            {
                return errorInfoSTL;
            }
            set
            {
                errorInfoSTL = value;
            }
        }

        /// <summary>
        /// Error type.
        /// </summary>
        public IList<TypeErrorInfo> TypeErrorInfoSTL { get { return typeErrorInfoSTL; } }

        /// <summary>
        /// Stays null until SetConcreteSetup receives a non-null setup.
        /// </summary>
        protected ICalculationSetup ConcreteSetup { get; set; }

        public ITransmissionLength TransmissionLengthBegin
        {
            get
            {
                return transmissionLengthBegin;
            }

            set
            {
                transmissionLengthBegin = value;
            }
        }

        public ITransmissionLength TransmissionLengthEnd
        {
            get
            {
                return transmissionLengthEnd;
            }

            set
            {
                transmissionLengthEnd = value;
            }
        }

        private IList<IPolyLine3D> StlGeometry
        {
            get
            {
                // Built once while the short-term list has entries; with an empty list the
                // property returns null and tries again on the next read.
                if (stlGeometry == null && ListShortTermLosses != null && ListShortTermLosses.Any())
                {
                    stlGeometry = new List<IPolyLine3D>();
                    var tmpPl = new PolyLine3D();
                    IShortTermLosses tmpOldStl = null;
                    foreach (IShortTermLosses item in ListShortTermLosses)
                    {
                        if (tmpOldStl != null)
                        {
                            // Two consecutive entries at the same tendon position but different
                            // spatial points mark a break in the path, so the current polyline is
                            // closed and a new one started; any other pair, including two entries
                            // at the same point, is joined by a segment.
                            if ((tmpOldStl.Point.Position - item.Point.Position).IsZero(1e-05) &&
                                !GeomOperation.Distance(tmpOldStl.Point.Point, item.Point.Point).IsZero(1e-05))
                            {
                                if (tmpPl.Count > 0)
                                {
                                    stlGeometry.Add(tmpPl);
                                }
                                tmpPl = new PolyLine3D();
                            }
                            else
                            {
                                var seg = new LineSegment3D(tmpOldStl.Point.Point, item.Point.Point);
                                tmpPl.Add(seg);
                            }
                        }
                        tmpOldStl = item;
                    }
                    // Adds the last open polyline, which the loop does not close itself.
                    if (tmpPl.Count > 0)
                    {
                        stlGeometry.Add(tmpPl);
                    }
                }
                return stlGeometry;
            }
        }

        #endregion ITendonResult properties

        #region Methods

        public void SetConcreteSetup(ICalculationSetup concrSetup)
        {
            // A null setup is ignored and the previous one is kept.
            if (concrSetup != null)
            {
                ConcreteSetup = concrSetup;
            }
        }

        public void ClearShortTermLosses()
        {
            // Writes the backing fields directly, bypassing the ResultSTL setter; the list reset
            // also drops the stress caches and the cached polylines.
            resultSTL = CheckResult.NotChecked;
            isResult = false;
            ResetListShortTermLosses();
            ResetListShortTermLossesInfo();
            ResetListShortTermLossesRelaxationInfo();
            ResetCharacteristicPoints();

            tendonElongation = 0;
            tendonElongationBeforeTransfer = 0;

            minRadius = 0;
            straightLength = 0;
            curveLength = 0;
        }

        public void ClearLongTermLosses()
        {
            ResetListLongTermLosses();
        }

        public void ClearEquivalentLoad()
        {
            // Empties the load collections in place and keeps the load case object, after which
            // IsEquivalentLoadCalculated reports false.
            if (EquivalentLoad != null)
            {
                if (EquivalentLoad.LoadsInPoint != null)
                {
                    EquivalentLoad.LoadsInPoint.Clear();
                }

                if (EquivalentLoad.LoadsOnLine != null)
                {
                    EquivalentLoad.LoadsOnLine.Clear();
                }
            }
        }

        /// <summary>
        /// Clears the equivalent load first, then the short-term and long-term results.
        /// </summary>
        public void Clear()
        {
            ClearEquivalentLoad();
            ClearShortTermLosses();
            ClearLongTermLosses();
        }

        public bool GetCharacteristicPointValue(CharacteristicPoint point, out double value)
        {
            // Reading Value creates the empty dictionary if needed; returns false with value 0
            // when the point is absent.
            return characteristicPoints.Value.TryGetValue(point, out value);
        }

        public void AddCharacteristicPointValue(CharacteristicPoint point, double value)
        {
            // The call is ignored for a read-only dictionary; otherwise an existing entry is
            // replaced, so each point kind keeps a single position.
            if (characteristicPoints.Value.IsReadOnly)
            {
                return;
            }

            if (characteristicPoints.Value.TryGetValue(point, out double _))
            {
                characteristicPoints.Value.Remove(point);
            }

            characteristicPoints.Value.Add(point, value);
        }

        public IList<double> CharacteristicPointPositions
        {
            get
            {
                // Copies the positions into a new list, so later changes to the dictionary do not
                // affect it.
                return characteristicPoints.Value.Select(v => v.Value).ToList();
            }
        }

        public IReadOnlyDictionary<CharacteristicPoint, double> CharacteristicPoints
        {
            get
            {
                // Returns null until something has read the lazy dictionary; after that, a
                // read-only view over the live dictionary, so later additions show through.
                if (characteristicPoints.IsValueCreated)
                {
                    return new ReadOnlyDictionary<CharacteristicPoint, double>(characteristicPoints.Value);
                }

                return null;
            }
        }

        public IList<IShortTermLosses> GetPresentedShortTermLosses(ITendonResultSetting setting, out IList<double> positions)
        {
            // Without a setting, the live short-term list itself is returned with no positions;
            // with one, a resampled list of copies is built.
            if (setting == null)
            {
                positions = new List<double>();
                return listShortTermLosses.Value;
            }

            return CreateListOfSTL(setting.LossesDisplayDistance, setting.LossesDisplayDistanceOnly, out positions);
        }

        /// <summary>
        /// Get a list of short-term losses that have input points corresponding tendon points in the STL list.
        /// </summary>
        /// <param name="points"> List of tendon points, e.g. from Tendon.TendonLine.GetTendonPoints(...). </param>
        public IList<IShortTermLosses> GetLossesByTendonPoints(IList<ITendonPoint3D> points)
        {
            return ShortTermLossesOperation.GetLossesByTendonPoints(ListShortTermLosses, points);
        }

        public IShortTermLosses[] GetLossesByTendonPosition(double position, double tolerance = 1e-6)
        {
            return ShortTermLossesOperation.GetLossesByDx(ListShortTermLosses, position, tolerance);
        }

        /// <summary>
        /// Intersects the plane through p0 with normal n and the loss polylines, turns the hit into
        /// a tendon position and fills actLosses with the entries there; returns false and leaves
        /// the ref arguments unchanged when no plane intersection is found.
        /// </summary>
        public bool GetIntersection(IPoint3D n, IPoint3D p0, ref IPoint3D intersection,
            ref double relativiePosition, ref IShortTermLosses[] actLosses, double tolerance, bool save = false)
        {
            var normal = new Vector3D(n.X, n.Y, n.Z);
            PlaneIntersectionOperation.PlaneIntersection res = null;
            if (PlaneIntersectionOperation.GetNearestPlaneIntersection(StlGeometry,
                normal, p0, out res, tolerance))
            {
                intersection = res.Intersection;
                var length = 0d;
                var gLength = 0d;
                // The loop runs over all polylines, not just up to the hit, so gLength ends as the
                // total polyline length used below; length becomes the arc length up to the hit,
                // found by reference match on the hit polyline.
                foreach (IPolyLine3D item in StlGeometry)
                {
                    var l = GeomOperation.GetLength(item);
                    if (item == res.Geometry)
                    {
                        length = gLength + l * res.RelativePosition;
                    }

                    gLength += l;
                }

                var lastStl = ListShortTermLosses.LastOrDefault();
                if (lastStl != null)
                {
                    // Rescales polyline arc length to the Position scale used by the losses: with
                    // total polyline length 20, last Position 20.4 and a hit at 10, the position
                    // becomes 10.2.
                    var normIn = lastStl.Point.Position / gLength;
                    length = length * normIn;
                }

                actLosses = GetLossesByTendonPosition(length);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Resamples the losses at every multiple of distance from the tendon start, interpolating
        /// between neighbouring entries, while keeping the last entry, entries at characteristic
        /// points and, unless withoutJump is true, pairs of entries sharing one position (a jump).
        /// positions receives one value per sampled location, so it can be shorter than the
        /// returned list. distance must be positive, as the inner loop advances only by it, and the
        /// grid logic relies on Position rising along the list.
        /// </summary>
        private IList<IShortTermLosses> CreateListOfSTL(double distance,
            bool withoutJump, out IList<double> positions)
        {
            var res = new List<IShortTermLosses>();
            positions = new List<double>();
            var position = 0.0;

            var cnt = ListShortTermLosses.Count;
            if (cnt < 1)
            {
                return res;
            }

            // old is the previous original entry and serves as the left end for interpolation; it
            // starts at the first entry.
            var old = ListShortTermLosses[0];
            for (var i = 0; i < cnt; i++)
            {
                var currStl = ListShortTermLosses[i] as ShortTermLosses;
                // Case 1: the current grid position falls exactly on this entry.
                if (position.IsEqual(currStl.Point.Position, 1e-06))
                {
                    var tmpStl = currStl.Clone() as IShortTermLosses;
                    res.Add(tmpStl);

                    if (i + 1 < cnt)
                    {
                        var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                        // A following entry at the same position forms a jump; both are kept, the
                        // second is skipped in the outer loop, and positions gets one value for
                        // the pair.
                        if (position.IsEqual(nextStl.Point.Position, 1e-05))
                        {
                            currStl = nextStl;
                            tmpStl = nextStl.Clone() as IShortTermLosses;
                            res.Add(tmpStl);
                            i++;
                        }
                    }

                    positions.Add(tmpStl.Point.Position);
                }
                else if (position.IsLesser(currStl.Point.Position, 1e-06))
                {
                    //tendon stl nejsou ekvidistantni, takze se najde prvni STL v odstupu X od pocatku tendonu
                    var appended = false;
                    // Case 2: grid positions lie up to this entry, and each is either this entry
                    // itself or interpolated between old and currStl. Example with distance 1 and
                    // entries at 0, 2.5 and 3.5: entry 0 is copied, positions 1 and 2 are
                    // interpolated at params 0.4 and 0.8, position 3 at 0.5 between 2.5 and 3.5,
                    // and the last entry 3.5 is added after the loop, giving positions 0, 1, 2, 3,
                    // 3.5.
                    for (; position.IsLesserOrEqual(currStl.Point.Position, 1e-06); position += distance)
                    {
                        IShortTermLosses tmpStl;
                        if (position.IsEqual(currStl.Point.Position, 1e-06))
                        {
                            tmpStl = currStl.Clone() as IShortTermLosses;
                            res.Add(tmpStl);
                            appended = true;

                            if (i + 1 < cnt)
                            {
                                var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                                if (position.IsEqual(nextStl.Point.Position, 1e-05))
                                {
                                    currStl = nextStl;
                                    tmpStl = nextStl.Clone() as IShortTermLosses;
                                    res.Add(tmpStl);
                                    i++;
                                }
                            }
                            positions.Add(tmpStl.Point.Position);
                        }
                        else
                        {
                            // param runs from 0 at old to 1 at currStl, e.g. (1 - 0) / (2.5 - 0) =
                            // 0.4.
                            var param = (position - old.Point.Position) / (currStl.Point.Position - old.Point.Position);
                            tmpStl = ShortTermLossesOperation.Interpolation(old, currStl, param);
                            res.Add(tmpStl);
                            positions.Add(tmpStl.Point.Position);
                        }
                    }

                    var specialPointExists = false;
                    // An entry the grid did not hit is still kept when its position equals a
                    // stored characteristic point, so that point shows in the output.
                    if (i < cnt - 1 && !appended)
                    {
                        foreach (var p in characteristicPoints.Value.Values)
                        {
                            if (p.IsEqual(currStl.Point.Position, 1e-06))
                            {
                                specialPointExists = true;
                                break;
                            }
                        }
                    }

                    // The final entry is added after the grid so the output reaches the tendon
                    // end.
                    if (i + 1 == cnt || specialPointExists)
                    {
                        var tmpStl = currStl.Clone() as IShortTermLosses;
                        res.Add(tmpStl);

                        if (i + 1 < cnt)
                        {
                            var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                            if (currStl.Point.Position.IsEqual(nextStl.Point.Position, 1e-05))
                            {
                                currStl = nextStl;
                                tmpStl = nextStl.Clone() as IShortTermLosses;
                                res.Add(tmpStl);
                                i++;
                            }
                        }

                        positions.Add(tmpStl.Point.Position);
                    }
                    else if (i + 1 < cnt && !withoutJump)
                    {
                        // A jump between grid points is kept as both entries, with no value added
                        // to positions.
                        var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                        if (currStl.Point.Position.IsEqual(nextStl.Point.Position, 1e-05))
                        {
                            var tmpStl = currStl.Clone() as IShortTermLosses;
                            res.Add(tmpStl);
                            currStl = nextStl;
                            tmpStl = nextStl.Clone() as IShortTermLosses;
                            res.Add(tmpStl);
                            i++;
                        }
                    }

                    // The for loop leaves position one step past currStl; subtracting here cancels
                    // the increment at the end of the outer loop, so the next entry starts from
                    // that grid point.
                    position -= distance;
                }
                else
                {
                    // Case 3: the grid has already passed this entry; it is dropped unless it is
                    // the last one, lies on a characteristic point or, without withoutJump, starts
                    // a jump, yet it still becomes old for later interpolation.
                    if (i + 1 == cnt)
                    {
                        var tmpStl = currStl.Clone() as IShortTermLosses;
                        res.Add(tmpStl);
                        positions.Add(tmpStl.Point.Position);
                    }
                    else
                    {
                        var specialPointExists = false;
                        foreach (var p in characteristicPoints.Value.Values)
                        {
                            if (p.IsEqual(currStl.Point.Position, 1e-06))
                            {
                                specialPointExists = true;
                                break;
                            }
                        }
                        if (specialPointExists)
                        {
                            var tmpStl = currStl.Clone() as IShortTermLosses;
                            res.Add(tmpStl);

                            if (i + 1 < cnt)
                            {
                                var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                                if (currStl.Point.Position.IsEqual(nextStl.Point.Position, 1e-05))
                                {
                                    currStl = nextStl;
                                    tmpStl = nextStl.Clone() as IShortTermLosses;
                                    res.Add(tmpStl);
                                    i++;
                                }
                            }

                            positions.Add(tmpStl.Point.Position);
                        }
                        else if (i + 1 < cnt && !withoutJump)
                        {
                            var nextStl = ListShortTermLosses[i + 1] as ShortTermLosses;
                            if (currStl.Point.Position.IsEqual(nextStl.Point.Position, 1e-05))
                            {
                                var tmpStl = currStl.Clone() as IShortTermLosses;
                                res.Add(tmpStl);
                                currStl = nextStl;
                                tmpStl = nextStl.Clone() as IShortTermLosses;
                                res.Add(tmpStl);
                                i++;
                            }
                        }
                    }

                    // Cancels the increment below, since no grid step was taken for this entry.
                    position -= distance;
                }

                old = currStl;
                position += distance;
            }

            return res;
        }

        private void ResetListShortTermLosses()
        {
            // Derived caches are cleared here because they are built from this list.
            listShortTermLosses = new Lazy<IList<IShortTermLosses>>(() => { return new List<IShortTermLosses>(); });
            minShortTermStress = maxShortTermStress = null;
            stlGeometry = null;
        }

        private void ResetListShortTermLossesInfo()
        {
            listShortTermLossesInfo = new Lazy<IList<string>>(() => { return new List<string>(); });
        }

        private void ResetListShortTermLossesRelaxationInfo()
        {
            listShortTermLossesRelaxationInfo = new Lazy<IList<string>>(() => { return new List<string>(); });
        }

        private void ResetListLongTermLosses()
        {
            listLongTermLosses = new Lazy<IList<ILongTermLosses>>(() => { return new List<ILongTermLosses>(); });
        }

        private void ResetCharacteristicPoints()
        {
            characteristicPoints = new Lazy<IDictionary<CharacteristicPoint, double>>(() =>
            { return new Dictionary<CharacteristicPoint, double>(); });
        }

        #endregion Methods
    }
}
