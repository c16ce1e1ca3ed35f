/*
 * Stores and presents the prestress-loss results for one tendon. A static factory picks an ECEN or
 * SIA subclass from the tendon's material, and that subclass supplies the stress limits.
 * Calculation code fills the lazily created short-term and long-term loss lists, the
 * characteristic-point positions and the scalar geometry values. The stress extremes and 3D
 * polylines built from the short-term list are cached, and those caches are dropped whenever the
 * list is re-created. Readers can then resample the losses on a regular grid for display, or look
 * them up by plane intersection, position or tendon points.
 */
namespace App.Prestress
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using GALVENO.Math;
    using Services = GALVENO.Services;
    using StructModel = GALVENO.StructModel;
    using Geometry3D = GALVENO.Geometry3D;
    using Common = GALVENO.Common;
    using Results = GALVENO.Results.Checks;

    /// <summary>
    /// Holds result state only; the two abstract limit getters are the only members a subclass must
    /// provide.
    /// </summary>
    internal abstract class TendonResultBase : GALVENO.Services.Prestress.ITendonResult
    {
        StructModel.Structure.ITendon tendon;

        /// <summary>
        /// Each collection sits behind a Lazy so that an Init method can swap in a fresh empty one;
        /// the list itself is created on first read.
        /// </summary>
        Lazy<IList<Services.Prestress.IShortTermLosses>> shortTermLosses;

        Lazy<IList<string>> shortTermLossesInfo;

        Lazy<IList<string>> shortTermLossesRelaxationInfo;

        Lazy<IList<Services.Prestress.ILongTermLosses>> longTermLosses;

        /// <summary>
        /// Maps each characteristic point to a position along the tendon, in the same units as
        /// TendonPoint.Position, since the code compares it with those positions and subtracts it
        /// from TotalLength.
        /// </summary>
        Lazy<IDictionary<Services.Prestress.CharacteristicPoint, double>> characteristicPoints;

        double tendonElongation;

        double tendonElongationBeforeTransfer;

        /// <summary>
        /// Caches for the stress extremes of the short-term list; null means not yet computed, and
        /// InitShortTermLosses resets them to null.
        /// </summary>
        double? minShortTermStress;

        double? maxShortTermStress;

        double minRadius;

        double straightLength;

        double curveLength;

        double angleTurn;

        Results.CheckResult resultSTL;

        string errorInfoSTL;

        IList<Services.Prestress.TypeErrorInfo> typeErrorInfoSTL;

        Services.Prestress.ITransmissionLength transmissionLengthBegin;

        Services.Prestress.ITransmissionLength transmissionLengthEnd;

        /// <summary>
        /// Cache of the tendon geometry rebuilt from the short-term loss points; null until
        /// TendonPolylines first finds losses to build from.
        /// </summary>
        IList<Geometry3D.IPolyLine3D> tendonPolylines;

        /// <summary>
        /// Read each time LimitTendonStress or LimitInitTendonStress is accessed, so a subclass may
        /// compute the value on demand or return null when no limit applies.
        /// </summary>
        protected abstract double? GetLimitTendonStress();
        protected abstract double? GetLimitInitTendonStress();
        /// <summary>
        /// Starts with no result and empty lazy containers, so ListShortTermLosses and the other
        /// lists never return null after construction.
        /// </summary>
        public TendonResultBase(StructModel.Structure.ITendon tendon)
        {
            isResult = false;

            this.tendon = tendon;

            InitShortTermLosses();

            InitShortTermLossesInfo();

            InitRelaxationInfo();

            InitLongTermLosses();

            InitCharacteristicPoints();

            tendonElongation = 0;

            tendonElongationBeforeTransfer = 0;

            minRadius = 0;

            straightLength = 0;

            angleTurn = 0;

            ConcreteSetup = null;

            resultSTL = Results.CheckResult.NA;

            errorInfoSTL = string.Empty;

            typeErrorInfoSTL = new List<Services.Prestress.TypeErrorInfo>();

            transmissionLengthBegin = null;

            transmissionLengthEnd = null;

            tendonPolylines = null;
        }
        /// <summary>
        /// Chooses the subclass by testing the material's interface, ECEN first and then SIA.
        /// Throws if the material is missing or is any other type, so no other prestress-steel
        /// material can get a result object.
        /// </summary>
        public static Services.Prestress.ITendonResult CreateForTendon(StructModel.Structure.ITendon tendon)
        {
            if (tendon.Material == null)
                throw new Common.Base.Exceptions.CiArgumentException(MessageCatalog.GetString(3724));
            if (tendon.Material is StructModel.Libraries.Material.ECEN.IMatPrestressSteelECEN)
                return new EcenPrestressLoss(tendon);
            if (tendon.Material is StructModel.Libraries.Material.SIA.IMatPrestressSteelSIA)
                return new SiaPrestressLoss(tendon);
            throw new Common.Base.Exceptions.CiArgumentException(MessageCatalog.GetString(3809));
        }
        public StructModel.Structure.ITendon Tendon
        {
            get
            {
                return tendon;
            }
        }
        public IList<Services.Prestress.IShortTermLosses> ListShortTermLosses
        {
            get
            {
                return shortTermLosses.Value;
            }
        }
        public IList<string> ListShortTermLossesInfo
        {
            get
            {
                return shortTermLossesInfo.Value;
            }
        }
        public IList<string> ListShortTermLossesRelaxationInfo
        {
            get
            {
                return shortTermLossesRelaxationInfo.Value;
            }
        }
        public IList<Services.Prestress.ILongTermLosses> ListLongTermLosses
        {
            get
            {
                return longTermLosses.Value;
            }
        }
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
        /// Computed once from the current short-term list and then cached. Losses added to the list
        /// after the first read do not change the value until the list is re-created. An empty list
        /// gives 0.
        /// </summary>
        public double MinShortTermStress
        {
            get
            {
                if (!minShortTermStress.HasValue)
                {
                    if (this.ListShortTermLosses.Any())
                        minShortTermStress = this.ListShortTermLosses.Min(losses => losses.Stress);
                    else
                        minShortTermStress = 0;
                }
                return minShortTermStress.Value;
            }
        }
        public double LengthAffectedByAnchorageSetBegin
        {
            get
            {
                double l;
                if (GetCharacteristicPointValue(Services.Prestress.CharacteristicPoint.Tendon_BeginningOfAffectedLengthByAnchorageSet, out l))
                    return l;
                return 0.0;
            }
        }
        /// <summary>
        /// The characteristic point stores a position measured from the start, so subtracting it
        /// from TotalLength gives the affected length measured from the far end. For example, a
        /// total of 30 and a stored point at 26 give 4. If the point is missing, the result is 0.
        /// </summary>
        public double LengthAffectedByAnchorageSetEnd
        {
            get
            {
                double l;
                if (GetCharacteristicPointValue(Services.Prestress.CharacteristicPoint.Tendon_EndOfAffectedLengthByAnchorageSet, out l))
                    return TotalLength - l;
                return 0.0;
            }
        }
        public double LengthFrictionRangeBegin
        {
            get
            {
                double l;
                if (GetCharacteristicPointValue(Services.Prestress.CharacteristicPoint.Tendon_BeginningOfRangeOfFriction, out l))
                    return l;
                return 0.0;
            }
        }
        /// <summary>
        /// Cached the same way as MinShortTermStress; an empty list gives 0.
        /// </summary>
        public double MaxShortTermStress
        {
            get
            {
                if (!maxShortTermStress.HasValue)
                {
                    if (this.ListShortTermLosses.Any())
                        maxShortTermStress = this.ListShortTermLosses.Max(losses => losses.Stress);
                    else
                        maxShortTermStress = 0;
                }
                return maxShortTermStress.Value;
            }
        }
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
        /// Derived on each read, so it follows later changes to StraightLength and CurveLength.
        /// Both are 0 after ClearShortTermLosses.
        /// </summary>
        public double TotalLength
        {
            get
            {
                return StraightLength + CurveLength;
            }
        }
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

        StructModel.Loading.ILoadCase equivalentLoad;
        public StructModel.Loading.ILoadCase EquivalentLoad
        {
            get
            {
                return equivalentLoad;
            }
            set
            {
                equivalentLoad = value;
            }
        }


        /// <summary>
        /// True only when at least one short-term loss point exists.
        /// </summary>
        public bool IsShortTermLossesCalculated
        {
            get
            {
                if (ListShortTermLosses == null)
                    return false;
                return ListShortTermLosses.Any();
            }
        }

        /// <summary>
        /// Needs both load collections to exist; after that, a single point load or a single line
        /// load is enough to count as calculated.
        /// </summary>
        public bool IsEquivalentLoadCalculated
        {
            get
            {
                if (EquivalentLoad == null)
                    return false;
                if (EquivalentLoad.LoadInPoints == null || EquivalentLoad.LoadsOnLines == null)
                    return false;
                if (!EquivalentLoad.LoadInPoints.Any())
                    return EquivalentLoad.LoadsOnLines.Any();
                return true;
            }
        }
        /// <summary>
        /// Assignments are discarded; the getter always asks the subclass.
        /// </summary>
        public double? LimitTendonStress
        {
            get
            {
                return GetLimitTendonStress();
            }
            set
            {
            }
        }
        public double? LimitInitTendonStress
        {
            get
            {
                return GetLimitInitTendonStress();
            }
            set
            {
            }
        }

        Services.Setup.ICalculationSetup concreteSetup;
        /// <summary>
        /// Setting the check result also sets IsResult, which becomes true only for OK. Any other
        /// outcome, including NA, clears it.
        /// </summary>
        public Results.CheckResult ResultSTL
        {
            get
            {
                return resultSTL;
            }
            set
            {
                resultSTL = value;
                isResult = resultSTL == Results.CheckResult.OK;
            }
        }

        bool isResult;
        /// <summary>
        /// Can also be set directly from inside the assembly, independently of ResultSTL;
        /// ClearShortTermLosses resets it to false.
        /// </summary>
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
        public IList<Services.Prestress.TypeErrorInfo> TypeErrorInfoSTL
        {
            get
            {
                return typeErrorInfoSTL;
            }
        }
        protected Services.Setup.ICalculationSetup ConcreteSetup
        {
            get
            {
                return concreteSetup;
            }
            set
            {
                concreteSetup = value;
            }
        }
        public Services.Prestress.ITransmissionLength TransmissionLengthBegin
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
        public Services.Prestress.ITransmissionLength TransmissionLengthEnd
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
        /// <summary>
        /// Builds the tendon's 3D shape from consecutive short-term loss points and caches it. If
        /// the list is empty, nothing is cached and null is returned, so the build is tried again
        /// on the next read.
        /// </summary>
        IList<Geometry3D.IPolyLine3D> TendonPolylines
        {
            get
            {
                if (tendonPolylines == null)
                {
                    //tendon has shorttermlosses
                    if ((this.ListShortTermLosses != null) && (this.ListShortTermLosses.Any()))
                    {
                        tendonPolylines = new List<Geometry3D.IPolyLine3D>();
                        Geometry3D.PolyLine3D polyLine = new Geometry3D.PolyLine3D();
                        Services.Prestress.IShortTermLosses prevPoint = null;
                        foreach (Services.Prestress.IShortTermLosses aPoint in ListShortTermLosses)
                        {
                            // The first point only seeds prevPoint. A new polyline starts when two
                            // neighbours share a tendon position (within 1e-5) but lie apart in
                            // space, which marks a jump in the geometry. A nonempty polyline is
                            // closed off, and the next segment starts from the later point.
                            if (prevPoint != null)
                            {
                                //adjacent tendon part
                                if (CiMath.IsZero(prevPoint.TendonPoint.Position - aPoint.TendonPoint.Position, 1e-05)
                                    && !CiMath.IsZero(Geometry3D.GeomOperation.Distance(prevPoint.TendonPoint.Point, aPoint.TendonPoint.Point), 1e-05))
                                {
                                    //konec předcházející křivky
                                    //add to contour
                                    if (polyLine.PointsCount > 0)
                                        tendonPolylines.Add(polyLine);
                                    polyLine = new Geometry3D.PolyLine3D();
                                    prevPoint = aPoint;
                                    continue;
                                }
                                // Any other pair of neighbours adds a straight segment, so each
                                // polyline is a chain of chords between loss points.
                                Geometry3D.LineSegment3D line = GALVENO.Geometry3D.MathUtils.PointsToLine(prevPoint.TendonPoint.Point, aPoint.TendonPoint.Point);
                                polyLine.AddSegment(line);
                            }
                            prevPoint = aPoint;
                        }
                        // Adds the last open polyline; empty ones are never added.
                        if (polyLine.PointsCount > 0)
                            tendonPolylines.Add(polyLine);
                    }
                }
                return tendonPolylines;
            }
        }

        #region interface
        /// <summary>
        /// A null argument is ignored, so this method cannot clear an existing setup.
        /// </summary>
        public void SetConcreteSetup(Services.Setup.ICalculationSetup concrSetup)
        {
            if (concrSetup != null)
                ConcreteSetup = concrSetup;
        }

        /// <summary>
        /// Resets everything derived from the short-term calculation and re-creates the lists,
        /// which also drops the cached extremes and polylines. Long-term losses, angleTurn,
        /// transmission lengths, the equivalent load and ConcreteSetup keep their values.
        /// </summary>
        public void ClearShortTermLosses()
        {
            resultSTL = Results.CheckResult.NA;
            isResult = false;

            InitShortTermLosses();

            InitShortTermLossesInfo();

            InitRelaxationInfo();

            InitCharacteristicPoints();

            tendonElongation = 0;

            tendonElongationBeforeTransfer = 0;

            minRadius = 0;

            straightLength = 0;

            curveLength = 0;
        }
        public void ClearLongTermLosses()
        {
            InitLongTermLosses();
        }
        /// <summary>
        /// Empties the load collections in place but keeps the load case object, so
        /// IsEquivalentLoadCalculated then reports false.
        /// </summary>
        public void ClearEquivalentLoad()
        {
            if (EquivalentLoad != null)
            {
                if (EquivalentLoad.LoadInPoints != null)
                    EquivalentLoad.LoadInPoints.Clear();

                if (EquivalentLoad.LoadsOnLines != null)
                    EquivalentLoad.LoadsOnLines.Clear();
            }
        }
        /// <summary>
        /// Clears in the order short-term, long-term, then equivalent load.
        /// </summary>
        public void Clear()
        {
            ClearShortTermLosses();
            ClearLongTermLosses();
            ClearEquivalentLoad();
        }

        public bool GetCharacteristicPointValue(Services.Prestress.CharacteristicPoint point, out double value)
        {
            return characteristicPoints.Value.TryGetValue(point, out value);
        }
        /// <summary>
        /// Replaces any existing value for the same point, so each point keeps one position. The
        /// call is skipped without notice if the dictionary reports itself read-only.
        /// </summary>
        public void AddCharacteristicPointValue(Services.Prestress.CharacteristicPoint point, double value)
        {
            if (characteristicPoints.Value.IsReadOnly)
                return;
            double currentValue;
            if (characteristicPoints.Value.TryGetValue(point, out currentValue))
                characteristicPoints.Value.Remove(point);
            characteristicPoints.Value.Add(point, value);
        }
        /// <summary>
        /// Returns positions in the dictionary's enumeration order, without sorting, as a new list.
        /// </summary>
        public IList<double> CharacteristicPointPositions
        {
            get
            {
                return characteristicPoints.Value.Select(pair => pair.Value).ToList();
            }
        }
        /// <summary>
        /// Returns null until something has created the dictionary. After that it returns a
        /// read-only view over the live dictionary, which reflects later additions.
        /// </summary>
        public IReadOnlyDictionary<Services.Prestress.CharacteristicPoint, double> CharacteristicPoints
        {
            get
            {
                if (characteristicPoints.IsValueCreated)
                    return new ReadOnlyDictionary<Services.Prestress.CharacteristicPoint, double>(characteristicPoints.Value);
                return null;
            }
        }
        /// <summary>
        /// Without a setting, the caller gets the stored list itself with no positions. Otherwise
        /// the losses are resampled on the setting's interval.
        /// </summary>
        public IList<Services.Prestress.IShortTermLosses> GetPresentedShortTermLosses(Services.Prestress.ITendonResultSetting setting, out IList<double> positions)
        {
            if (setting == null)
            {
                positions = new List<double>();
                return ListShortTermLosses;
            }
            return GetPresentedLosses(setting.IntervalOfTendonPoint, setting.OnlyIntervalPoints, out positions);
        }

        public IList<Services.Prestress.IShortTermLosses> GetLossesByTendonPoints(IList<Services.Prestress.ITendonPoint3D> points)
        {
            // Delegates to the helper with the current short-term list; results depend on that
            // list being filled.
            return PrestressLossHelper.ComputeLossesAtPoints(ListShortTermLosses, points);
        }

        public Services.Prestress.IShortTermLosses[] GetLossesByTendonPosition(double position, double tolerance = 1e-06)
        {
            return PrestressLossHelper.FindBracketingLosses(ListShortTermLosses, position, tolerance);
        }

        /// <summary>
        /// Intersects the plane through p0 with normal n with the tendon polylines. The hit is
        /// converted to a tendon position, and the losses around that position are returned in
        /// actLosses. Returns false and leaves the ref arguments unchanged when the plane misses.
        /// </summary>
        public bool GetIntersection(Geometry3D.IPoint3D n, Geometry3D.IPoint3D p0, ref Geometry3D.IPoint3D intersection, ref double relativiePosition, ref Services.Prestress.IShortTermLosses[] actLosses, double tolerance, bool save = false)
        {
            var d = new Geometry3D.Vector3D(n.X, n.Y, n.Z);
            Geometry3D.PlaneIntersectionOperation.PlaneIntersection pi = null;
            if (Geometry3D.PlaneIntersectionOperation.IntersectWith(this.TendonPolylines, d, p0, ref pi, tolerance))
            {
                intersection = pi.Path3d;
                double pos = 0.0;
                double totalLength = 0.0;
                // Turns the hit into an arc-length position. For polylines of lengths 4 and 6 and
                // a hit halfway along the second one, pos = 4 + 6 × 0.5 = 7 and totalLength = 10.
                foreach (var shape3d in this.TendonPolylines)
                {
                    double length = shape3d.ArcLength();
                    // The matching polyline is found by reference, so pi.Path must be one of the
                    // cached instances.
                    if (Object.ReferenceEquals(shape3d, pi.Path))
                    {
                        pos = totalLength + length * pi.RelativePosition;
                    }
                    totalLength += length;
                }
                // Rescales geometric arc length to the loss list's position scale, using the last
                // loss position. In the example above, a last position of 10.2 gives a ratio of
                // 1.02 and pos = 7.14.
                var lastLoss = this.ListShortTermLosses.LastOrDefault();
                if (lastLoss != null)
                {
                    var ratio = lastLoss.TendonPoint.Position / totalLength;
                    pos *= ratio;
                }
                // Looks up the losses with a fixed 1e-6 tolerance.
                actLosses = GetLossesByTendonPosition(pos, 1e-06);
                return true;
            }
            return false;
        }

        #endregion

        /// <summary>
        /// Walks the sorted short-term list alongside a grid position that starts at 0 and grows by
        /// interval. Grid points between two losses are interpolated linearly, and grid points that
        /// coincide with a loss (within 1e-6) copy it. A loss that shares its position with the
        /// next one (within 1e-5) is treated as a jump pair, and both entries are emitted. The last
        /// loss and losses at characteristic points are always emitted. The interval must be
        /// positive, because the grid advances only by adding it. positions gets one entry per
        /// emitted point or pair, but no entry for pairs added only because onlyIntervalPoints is
        /// false. So positions can be shorter than the returned list.
        /// </summary>
        IList<Services.Prestress.IShortTermLosses> GetPresentedLosses(double interval, bool onlyIntervalPoints, out IList<double> positions)
        {
            IList<Services.Prestress.IShortTermLosses> presented = new List<Services.Prestress.IShortTermLosses>();
            positions = new List<double>();

            double position = 0;

            int totalCntPoints = this.ListShortTermLosses.Count;

            if (totalCntPoints < 1)
                return presented;

            // Seeds the interpolation start with the first loss; the grid begins at 0, so for a
            // list starting at 0 the first pass takes the exact-match branch.
            Services.Prestress.IShortTermLosses previousLosses = this.ListShortTermLosses[0];

            for (int i = 0; i < totalCntPoints; i++)
            {
                Common.Prestress.ShortTermLosses lossesTemp = this.ListShortTermLosses[i] as Common.Prestress.ShortTermLosses;
                // Exact hit of the grid on a loss point: copy it rather than interpolate.
                if (CiMath.AreEqual(position, lossesTemp.TendonPoint.Position, 1e-06))
                {
                    Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                    presented.Add(r);

                    // Emits the second entry of a jump pair and skips it in the loop. Only one
                    // position is recorded for the pair.
                    if ((i + 1) < totalCntPoints)
                    {
                        Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                        if (CiMath.AreEqual(position, nextLosses.TendonPoint.Position, 1e-05))
                        {
                            lossesTemp = nextLosses;
                            r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                            presented.Add(r);
                            i++;
                        }
                    }
                    positions.Add(r.TendonPoint.Position);
                }
                else if (CiMath.IsLess(position, lossesTemp.TendonPoint.Position, 1e-06))
                {
                    // Emits every grid point up to and including this loss. For interval 1 and
                    // losses at 0, 2.5 and 4, the pass for the loss at 2.5 emits interpolated
                    // points at 1 and 2, with ratios 0.4 and 0.8, and stops at 3. The next pass
                    // emits 3 with ratio (3 − 2.5) / 1.5 ≈ 0.33, then copies the loss at 4.
                    bool pointAdded = false;
                    while (CiMath.IsLessOrEqual(position, lossesTemp.TendonPoint.Position, 1e-06))
                    {
                        Services.Prestress.IShortTermLosses r;
                        if (CiMath.AreEqual(position, lossesTemp.TendonPoint.Position, 1e-06))
                        {
                            r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                            presented.Add(r);
                            pointAdded = true;
                            if ((i + 1) < totalCntPoints)
                            {
                                Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                                if (CiMath.AreEqual(position, nextLosses.TendonPoint.Position, 1e-05))
                                {
                                    lossesTemp = nextLosses;
                                    r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                                    presented.Add(r);
                                    i++;
                                }
                            }
                            positions.Add(r.TendonPoint.Position);
                        }
                        else
                        {
                            // Linear fraction between the previous loss and this one, passed to
                            // the helper to build the interpolated loss.
                            double ratio = (position - previousLosses.TendonPoint.Position) / (lossesTemp.TendonPoint.Position - previousLosses.TendonPoint.Position);
                            r = PrestressLossHelper.InterpolateLosses(previousLosses, lossesTemp, ratio);
                            presented.Add(r);
                            positions.Add(r.TendonPoint.Position);
                        }
                        // When the loop ends, position is the first grid value beyond this loss.
                        position += interval;
                    }

                    // The characteristic-point check runs only if the grid did not hit this loss
                    // and it is not the last one. Characteristic points are matched by position
                    // within 1e-6, whatever their key.
                    bool isCharacteristicPoint = false;
                    if (i < totalCntPoints - 1 && !pointAdded)
                    {
                        foreach (double characteristicPosition in this.characteristicPoints.Value.Values)
                        {
                            if (CiMath.AreEqual(characteristicPosition, lossesTemp.TendonPoint.Position, 1e-06))
                            {
                                isCharacteristicPoint = true;
                                break;
                            }
                        }
                    }

                    // Keeps the final loss and characteristic-point losses even when they fall
                    // between grid points, so the ends and key points always appear.
                    if ((i + 1 == totalCntPoints && !pointAdded) || isCharacteristicPoint)
                    {
                        Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                        presented.Add(r);
                        if ((i + 1) < totalCntPoints)
                        {
                            Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                            if (CiMath.AreEqual(lossesTemp.TendonPoint.Position, nextLosses.TendonPoint.Position, 1e-05))
                            {
                                lossesTemp = nextLosses;
                                r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                                presented.Add(r);
                                ++i;
                            }
                        }
                        positions.Add(r.TendonPoint.Position);
                    }
                    else if ((i + 1) < totalCntPoints && !onlyIntervalPoints)
                    {
                        // Outside interval-only mode, a jump pair that falls between grid points
                        // is kept as two entries, without a recorded position.
                        Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                        if (CiMath.AreEqual(lossesTemp.TendonPoint.Position, nextLosses.TendonPoint.Position, 1e-05))
                        {
                            Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                            presented.Add(r);
                            lossesTemp = nextLosses;
                            r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                            presented.Add(r);
                            ++i;
                        }
                    }
                    // Cancels the increment at the end of the loop, so the next loss continues
                    // from the grid value that is still pending.
                    position -= interval;
                }
                else
                {
                    // The grid has already passed this loss. The loss is emitted only if it is the
                    // last one, a characteristic point, or a jump pair outside interval-only mode.
                    if (i + 1 == totalCntPoints)
                    {
                        Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                        presented.Add(r);
                        positions.Add(r.TendonPoint.Position);
                    }
                    else
                    {
                        bool isCharacteristicPoint = false;
                        foreach (double characteristicPosition in this.characteristicPoints.Value.Values)
                        {
                            if (CiMath.AreEqual(characteristicPosition, lossesTemp.TendonPoint.Position, 1e-06))
                            {
                                isCharacteristicPoint = true;
                                break;
                            }
                        }
                        if (isCharacteristicPoint)
                        {
                            Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                            presented.Add(r);

                            if ((i + 1) < totalCntPoints)
                            {
                                Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                                if (CiMath.AreEqual(lossesTemp.TendonPoint.Position, nextLosses.TendonPoint.Position, 1e-05))
                                {
                                    lossesTemp = nextLosses;
                                    r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                                    presented.Add(r);
                                    ++i;
                                }
                            }
                            positions.Add(r.TendonPoint.Position);
                        }
                        else if ((i + 1) < totalCntPoints && !onlyIntervalPoints)
                        {
                            Common.Prestress.ShortTermLosses nextLosses = this.ListShortTermLosses[i + 1] as Common.Prestress.ShortTermLosses;
                            if (CiMath.AreEqual(lossesTemp.TendonPoint.Position, nextLosses.TendonPoint.Position, 1e-05))
                            {
                                Services.Prestress.IShortTermLosses r = lossesTemp.Clone() as Services.Prestress.IShortTermLosses;
                                presented.Add(r);
                                lossesTemp = nextLosses;
                                r = nextLosses.Clone() as Services.Prestress.IShortTermLosses;
                                presented.Add(r);
                                ++i;
                            }
                        }
                    }
                    // Leaves the grid position unchanged across this pass, as in the branch above.
                    position -= interval;
                }

                // The next interpolation starts from this loss, or from the second entry of a jump
                // pair if one was consumed.
                previousLosses = lossesTemp;
                position += interval;
            }
            return presented;
        }

        /// <summary>
        /// Re-creates the list and drops every cache derived from it, namely the stress extremes
        /// and the polylines, so they are rebuilt from the new data.
        /// </summary>
        void InitShortTermLosses()
        {
            this.shortTermLosses = new Lazy<IList<Services.Prestress.IShortTermLosses>>(() => new List<Services.Prestress.IShortTermLosses>());
            this.maxShortTermStress = minShortTermStress = null;
            tendonPolylines = null;
        }
        void InitShortTermLossesInfo()
        {
            this.shortTermLossesInfo = new Lazy<IList<string>>(() => new List<string>());
        }
        void InitRelaxationInfo()
        {
            this.shortTermLossesRelaxationInfo = new Lazy<IList<string>>(() => new List<string>());
        }
        void InitLongTermLosses()
        {
            this.longTermLosses = new Lazy<IList<Services.Prestress.ILongTermLosses>>(() => new List<Services.Prestress.ILongTermLosses>());
        }
        /// <summary>
        /// The new dictionary is created only on first use, so CharacteristicPoints returns null
        /// until a read or an add touches it.
        /// </summary>
        void InitCharacteristicPoints()
        {
            this.characteristicPoints = new Lazy<IDictionary<Services.Prestress.CharacteristicPoint, double>>(() => new Dictionary<Services.Prestress.CharacteristicPoint, double>());
        }
    }
}
