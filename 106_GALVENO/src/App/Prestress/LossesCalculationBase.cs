/*
 * Runs the prestress-loss calculation for one tendon and copies the outcome into a tendon result.
 * The static factory picks a concrete subclass from the stressing procedure. For pretensioned
 * tendons it uses the prestressing bed's procedure when a bed is given. The constructor builds the
 * relaxation data, the pretensioned-loss helper, the tendon geometry and the loss solver, and it
 * marks the outcome NOK when the geometry is not merged. CalculateLosses and
 * CalculateLossesAlternate first resolve a calculation alternative, which resets and refills the
 * shared TendonGeometry, and then run a LongTermLossesCalculator on this object. WriteResultValues
 * rebuilds the loss points from the geometry segments, scales them over the transmission zones,
 * and adds elongation, geometry totals, messages and characteristic points.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using GALVENO.Services.Prestress;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Results.Checks;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.Geometry3D;
using GALVENO.Common.Prestress;
using GALVENO.Math;

namespace App.Prestress
{
    /// <summary>
    /// Subclasses supply the section-specific stresses, strains, areas and eccentricities through
    /// the abstract members. The shared state below is filled once in the constructor and is later
    /// changed by the alternative-resolution, calculation and distribution methods.
    /// </summary>
    internal abstract class LossesCalculationBase
    {
        private ITendonCalculationData tendon;
        private RelaxationLoss relaxation;
        /// <summary>
        /// Built by PretensionedLossBase.CreateLoss in the constructor. DistributeShortTermLosses
        /// and FillPretensionedElongation accept null here, but the Get accessors further down read
        /// it without a check.
        /// </summary>
        private PretensionedLossBase pretensionedLoss;
        private LongTermLossesCalculator calculation;
        /// <summary>
        /// Shared geometry. Both Resolve methods reset it and then store slip limits, slip lengths
        /// and segment indices on it. DistributeShortTermLosses writes the transmission lengths
        /// back to it, and WriteResultValues reads its segments and characteristic lengths.
        /// </summary>
        private TendonGeometry sectionData;
        private PrestressLossCalculator solver;
        /// <summary>
        /// Both lists are created empty by FillMessages, and WriteResultValues copies their
        /// contents into the result.
        /// </summary>
        private List<string> checkNotes;
        private List<string> checkMessages;
        /// <summary>
        /// Starts as NotCalculated. FillSectionData can set it to NOK, and WriteResultValues copies
        /// loss values only when it is OK.
        /// </summary>
        private CheckResult outcome = CheckResult.NotCalculated;
        private string errorMessage = string.Empty;
        private TypeErrorInfo errorInfo = TypeErrorInfo.OK;
        private ILossesCalculationSetup setup;

        public abstract bool TryApplyResult(ITendonResult result);

        public abstract bool CanCalculate();

        /// <summary>
        /// ApplySectionContribution calls this with only the normal force set (both moments and the
        /// offset are zero) and reads tendonValue as the result at the coordinate given in
        /// referenceInput.
        /// </summary>
        public abstract void ComputeStressCoefficients(double normalForce, double bendingMomentY, double bendingMomentZ, double offset, StressCalculationInput referenceInput, ref double topValue, ref double bottomValue, ref double tendonValue);

        public abstract void ComputeStrains(double normalForce, double bendingMomentY, double bendingMomentZ, ref double topValue, ref double bottomValue);

        public abstract double GetStressAt(StressCalculationInput input);

        public abstract double GetStressDifference(StressCalculationInput input, StressCalculationInput referenceInput);

        /// <summary>
        /// Used as a divisor for the slip load in ResolveRelaxationAlternate and passed to the
        /// solver's slip-limit search.
        /// </summary>
        public abstract double GetEffectiveArea();

        /// <summary>
        /// Also passed to the slip-limit search. In ResolveRelaxationAlternate it divides the
        /// end-side load.
        /// </summary>
        public abstract double GetSecondMoment();

        public abstract double GetEccentricityTop();

        public abstract double GetEccentricityBottom();

        public abstract bool IsPrestressed();

        /// <summary>
        /// tendon and setup are stored before the fill steps because each step reads the tendon
        /// field. FillSectionData may set an NOK outcome before any calculation runs.
        /// </summary>
        protected LossesCalculationBase(ITendonCalculationData tendonData, IPretensionedCalculationData pretensionedData, ILossesCalculationSetup setup)
        {
            this.setup = setup;
            tendon = tendonData;
            FillRelaxationLoss(setup);
            FillAnchorageData(pretensionedData);
            FillSectionData(setup.StartOffset, setup.EndOffset);
            FillSolver(setup);
            FillMessages();
        }

        public ITendonCalculationData Tendon => tendon;

        public RelaxationLoss Relaxation => relaxation;

        public LongTermLossesCalculator Calculation => calculation;

        public TendonGeometry SectionData => sectionData;

        public List<string> CheckMessages => checkMessages;

        public List<string> CheckNotes => checkNotes;

        public PrestressLossCalculator Solver => solver;
        public CheckResult Outcome { get => outcome;
            set => outcome = value; }
        public string ErrorMessage { get => errorMessage;
            set => errorMessage = value; }
        public TypeErrorInfo ErrorInfo { get => errorInfo; set => errorInfo = value; }
        /// <summary>
        /// Gives subclasses read access to the setup passed at construction.
        /// </summary>
        protected ILossesCalculationSetup Setup => setup;

        /// <summary>
        /// Chooses the concrete calculation for a tendon. The choice depends only on the procedure
        /// type.
        /// </summary>
        public static LossesCalculationBase CreateCalculation(ITendonCalculationData tendonData, IPretensionedCalculationData pretensionedData, ILossesCalculationSetup setup)
        {
            LossesCalculationBase calculationBase;

            IStressingProcedureType procedure = tendonData.StressingProcedure;
            // The bed's procedure replaces the tendon's own one only for pretensioned tendons that
            // have both pretensionedData and a prestressing bed. In every other case the tendon's
            // procedure decides.
            if (tendonData is IPretensionedTendon)
            {
                if (pretensionedData != null)
                {
                    if (pretensionedData.PrestressingBed != null)
                        procedure = pretensionedData.PrestressingBed.StressingProcedure;
                }
            }

            // Each supported procedure type maps to exactly one subclass. Any other value throws
            // NotSupportedException, so a returned value is never null.
            switch (procedure.ProcedureType)
            {
                case ProcedureType.ITT:
                    calculationBase = new TendonLossCalculator(tendonData, pretensionedData, setup);
                    break;
                case ProcedureType.ILT:
                    calculationBase = new PretensionedTendon(tendonData, pretensionedData, setup);
                    break;
                case ProcedureType.ITP:
                    calculationBase = new PosttensionedTendon(tendonData, pretensionedData, setup);
                    break;
                case ProcedureType.ELT:
                    calculationBase = new PretensionedLossesCalculation(tendonData, pretensionedData, setup);
                    break;
                case ProcedureType.ITC:
                    calculationBase = new PosttensionedLossesCalculation(tendonData, pretensionedData, setup);
                    break;
                case ProcedureType.ITTDoubleStressing:
                    calculationBase = new TendonLossCalculation(tendonData, pretensionedData, setup);
                    break;
                default:
                    calculationBase = null;
                    throw new NotSupportedException(MessageCatalog.GetString(109));
            }

            return calculationBase;
        }

        /// <summary>
        /// OnlyUnbonded and BondedUnbonded select UnbondedForce. OnlyBonded and UnbondedBonded
        /// select BondedForce.
        /// </summary>
        public double GetInitialForce()
        {
            if (Tendon.TendonIndication == TendonIndication.OnlyUnbonded || Tendon.TendonIndication == TendonIndication.BondedUnbonded)
            {
                return Tendon.UnbondedForce;
            }
            return Tendon.BondedForce;
        }
        /// <summary>
        /// Pairs the same two indications with BondedForce here and all others with UnbondedForce,
        /// the reverse of GetInitialForce.
        /// </summary>
        public double GetFinalForce()
        {
            if (Tendon.TendonIndication == TendonIndication.OnlyUnbonded || Tendon.TendonIndication == TendonIndication.BondedUnbonded)
            {
                return Tendon.BondedForce;
            }
            return Tendon.UnbondedForce;
        }

        public LossesCalculationAlternateType ResolveLossAlternate()
        {//Stanovení alternativ výpočtu ztrát
            // The reset comes first so that slip values from an earlier resolution on the same
            // geometry cannot leak into this one.
            sectionData.ResetState();

            LossesCalculationAlternateType alternate;
            // Single-type tendons take Alternate1 without calling the solver, and their geometry
            // stays in the reset state.
            if (Tendon.TendonIndication == TendonIndication.OnlyBonded || Tendon.TendonIndication == TendonIndication.OnlyUnbonded)
            {//Pouze přilnavé nebo pouze nepřilnavé kabely
                alternate = LossesCalculationAlternateType.Alternate1;
            }
            else
            {
                double slipLimitStart;
                double slipLimitEnd;

                // When no slip limit can be found, the alternative stays undetermined.
                if (!solver.TryComputeSlipLimit(sectionData, GetEffectiveArea(), GetSecondMoment(), out slipLimitStart, out slipLimitEnd))
                {
                    return LossesCalculationAlternateType.AlternateNotDetermined;
                }

                // The limits are stored only after a successful search. On failure the method has
                // already returned and left the geometry reset.
                sectionData.SlipLimitStart = slipLimitStart;
                sectionData.SlipLimitEnd = slipLimitEnd;

                alternate = LossesCalculationAlternateType.Alternate2;
                // Records the segment that contains the start slip limit, so the later calculator
                // can locate the decoupling point.
                sectionData.DecouplingSegmentIndex = sectionData.FindSegmentIndex(slipLimitStart);
            }
            return alternate;
        }

        public LossesCalculationAlternateType ResolveRelaxationAlternate()
        {//Stanovení alternativ výpočtu zpětné deformace
            // Resets the same shared geometry as ResolveLossAlternate, so whichever Resolve method
            // ran last decides its contents.
            sectionData.ResetState();

            LossesCalculationAlternateType alternate;
            if (Tendon.TendonIndication == TendonIndication.OnlyBonded || Tendon.TendonIndication == TendonIndication.OnlyUnbonded)
            {//Pouze přilnavé nebo pouze nepřilnavé kabely
                alternate = LossesCalculationAlternateType.Alternate1;

                bool slipBeyond;

                // Scales the initial force by relaxation area over effective area. For example,
                // area 0.0015, force 2000 and effective area 0.003 give a load of 1000.
                double load = relaxation.Area * GetInitialForce() / GetEffectiveArea();

                double slipLoss;
                // Switch Off gives the values stored as start-side slip length, slip loss and the
                // flag telling whether the slip reaches beyond.
                double slipLength = solver.SolveAnchorageSlip(SwitchState.Off, sectionData, load, out slipLoss, out slipBeyond);

                sectionData.SlipLengthStart = slipLength;
                sectionData.SlipLossStart = slipLoss;
                sectionData.IsSlipBeyondStart = slipBeyond;

                // The start limit spans the full length and the end limit is zero, so the whole
                // tendon lies on the start side.
                sectionData.SlipLimitStart = sectionData.Length;
                sectionData.SlipLimitEnd = 0d;
            }
            else
            {
                bool startBeyond;

                double load = relaxation.Area * GetInitialForce() / GetEffectiveArea();

                double startLoss;
                // Same start-side solve as in the single-type branch. Its results are held locally
                // until the slip-limit search succeeds.
                double startLength = solver.SolveAnchorageSlip(SwitchState.Off, sectionData, load, out startLoss, out startBeyond);

                load = relaxation.Area * GetFinalForce() / GetSecondMoment();

                bool endBeyond;
                double endLoss;
                // Switch On gives the end-side values. Here the load uses the final force divided
                // by GetSecondMoment.
                double endLength = solver.SolveAnchorageSlip(SwitchState.On, sectionData, load, out endLoss, out endBeyond);

                double slipLimitStart, slipLimitEnd;
                // If the search fails, the method returns before any slip value is stored, and the
                // geometry keeps its reset state.
                if (!solver.TryComputeSlipLimit(sectionData, GetEffectiveArea(), GetSecondMoment(), out slipLimitStart, out slipLimitEnd))
                {
                    return LossesCalculationAlternateType.AlternateNotDetermined;
                }

                sectionData.SlipLengthStart = startLength;
                sectionData.SlipLossStart = startLoss;
                sectionData.IsSlipBeyondStart = startBeyond;

                sectionData.SlipLengthEnd = endLength;
                sectionData.SlipLossEnd = endLoss;
                sectionData.IsSlipBeyondEnd = endBeyond;
                sectionData.SlipLimitStart = slipLimitStart;
                sectionData.SlipLimitEnd = slipLimitEnd;

                // Compares each limit with its slip length. For example, limits 12 and 8 with slip
                // lengths 5 and 3 give Alternate2. A start limit of 4 with start slip 5 gives
                // Alternate3. Limits 12 and 2 with lengths 5 and 3 give Alternate4. A tie between
                // a limit and its slip length ends in AlternateNotDetermined unless the start
                // limit is below its slip.
                if (slipLimitStart > startLength && slipLimitEnd > endLength)
                {
                    alternate = LossesCalculationAlternateType.Alternate2;
                }
                else if (slipLimitStart < startLength)
                {
                    alternate = LossesCalculationAlternateType.Alternate3;
                }
                else if (slipLimitStart > startLength && slipLimitEnd < endLength)
                {
                    alternate = LossesCalculationAlternateType.Alternate4;
                }
                else
                {
                    alternate = LossesCalculationAlternateType.AlternateNotDetermined;
                }

                // Set even when the alternative is undetermined, using the segment that holds the
                // start limit.
                sectionData.DeformationSegmentIndex = sectionData.FindSegmentIndex(slipLimitStart);
            }

            return alternate;
        }

        public bool CalculateLosses()
        {
            bool calculated = true;

            if (!CanCalculate())
            {
                return calculated;
            }

            // Resolving the alternative also fills sectionData, so it must run before the
            // calculator is created.
            LossesCalculationAlternateType alternate = ResolveLossAlternate();

            if (alternate == LossesCalculationAlternateType.AlternateNotDetermined)
            {
                // No usable alternative means no calculator is created, and any earlier calculator
                // is kept.
                return false;
            }

            // Replaces any calculator from an earlier run. Its short-term result is then reported
            // through IsShortTermRequired.
            calculation = LongTermLossesCalculator.Create(alternate, this);

            calculation.CalculateShortTermLosses();
            calculated = calculation.IsShortTermRequired();

            return calculated;
        }

        /// <summary>
        /// Unlike CalculateLosses, this method neither checks CanCalculate nor stops on
        /// AlternateNotDetermined. The undetermined value is passed on to
        /// LongTermLossesCalculator.Create.
        /// </summary>
        public bool CalculateLossesAlternate()
        {
            LossesCalculationAlternateType alternate = ResolveRelaxationAlternate();
            calculation = LongTermLossesCalculator.Create(alternate, this);
            calculation.CalculateLongTermLosses();
            return calculation.IsLongTermRequired();
        }

        public bool DistributeShortTermLosses(ITendonResult result)
        {
            if (tendon is IBondedTendon)
            {//Pro přilnavé kabely tohle neplatí
                return true;
            }

            // Without the pretensioned helper no transmission lengths can be computed, so the
            // losses stay unscaled and the method reports success.
            if (pretensionedLoss == null)
            {
                return true;
            }

            IList<IShortTermLosses> losses = result.ShortTermLosses;
            if (losses.Count < 1)
            {
                return true;
            }

            ITransmissionLength startTransmission;
            // Computes transmission lengths from the stress at the first and last loss points,
            // which are the two tendon ends in list order.
            pretensionedLoss.CalculateTransmissionLength(losses.First().Stress, out startTransmission);
            (result as TendonResultBase).StartTransmissionLength = startTransmission;

            ITransmissionLength endTransmission;
            pretensionedLoss.CalculateTransmissionLength(losses.Last().Stress, out endTransmission);
            (result as TendonResultBase).EndTransmissionLength = endTransmission;

            double initialLoss = sectionData.InitialLossLength;
            double delayedLoss = sectionData.DelayedLossLength;
            double lossLength = initialLoss + delayedLoss;

            // When the initial and delayed loss lengths together reach the tendon length, they are
            // scaled down in proportion. For example, length 10 with 6 and 8 gives about 4.29 and
            // 5.71, which sum to exactly 10.
            if (SectionData.Length.IsLessOrEqual(lossLength, 1e-10))
            {
                // The zero-sum guard prevents a division by zero when both loss lengths are zero.
                if (!lossLength.IsZero(1e-9))
                {
                    initialLoss = SectionData.Length * (initialLoss / lossLength);
                    delayedLoss = SectionData.Length * (delayedLoss / lossLength);
                    lossLength = initialLoss + delayedLoss;
                }
            }

            // A missing transmission result counts as zero length at that end.
            double relaxationPart = startTransmission != null ? startTransmission.Length : 0d;
            double endPart = endTransmission != null ? endTransmission.Length : 0d;
            double remaining = SectionData.Length - lossLength;

            // A negative remaining length empties the loss list and returns false, so the result
            // has no points.
            if (remaining.IsLess(0d, 1e-6))
            {
                losses.Clear();
                return false;
            }

            // Transmission lengths that do not fit into the remaining length are shrunk in
            // proportion. For example, remaining 4 with 3 and 5 gives 1.5 and 2.5.
            if (remaining.IsLessOrEqual(relaxationPart + endPart, 1e-10))
            {
                double transmissionSum = relaxationPart + endPart;
                relaxationPart = remaining * (relaxationPart / transmissionSum);
                endPart = remaining * (endPart / transmissionSum);
            }

            // Takes the last point strictly inside the initial loss length, by absolute position.
            // If it is not exactly at that length, a point interpolated at that position
            // overwrites the following list entry. For example, points at 2 and 5 with initialLoss
            // 3 give a ratio of 1/3.
            IShortTermLosses startPoint = losses.Where(x => Math.Abs(x.Position).IsLess(initialLoss, 1e-6)).OrderBy(x => Math.Abs(x.Position)).LastOrDefault();

            if (!initialLoss.IsZero(1e-6) && startPoint != null)
            {
                if (!Math.Abs(startPoint.Position).IsEqual(initialLoss, 1e-6))
                {
                    int startIndex = losses.IndexOf(startPoint);
                    if (startIndex + 1 < losses.Count)
                    {
                        IShortTermLosses nextPoint = losses[startIndex + 1];
                        double ratio = (initialLoss - Math.Abs(startPoint.Position)) / (Math.Abs(nextPoint.Position) - Math.Abs(startPoint.Position));
                        startPoint = PrestressLossHelper.InterpolateLosses(startPoint, nextPoint, ratio);
                        losses[startIndex + 1] = startPoint;
                    }
                }
            }

            // Stores the possibly shrunk transmission lengths so that later readers of the
            // geometry see the values used here.
            sectionData.StartTransmissionLength = relaxationPart;
            sectionData.EndTransmissionLength = endPart;

            // Repeats the same snapping at the end of the start transmission zone, at initialLoss
            // plus the start transmission length. Without any point before that position the
            // distribution returns false.
            IShortTermLosses relaxationPoint = losses.Where(x => Math.Abs(x.Position).IsLess(relaxationPart + initialLoss, 1e-6)).OrderBy(x => Math.Abs(x.Position)).LastOrDefault();
            if (relaxationPoint == null)
            {
                return false;
            }

            int pointIndex = losses.IndexOf(relaxationPoint);
            if (!Math.Abs(relaxationPoint.Position).IsEqual(relaxationPart + initialLoss, 1e-6))
            {
                if (pointIndex + 1 < losses.Count)
                {
                    IShortTermLosses nextPoint = losses[pointIndex + 1];
                    double ratio = (relaxationPart + initialLoss - Math.Abs(relaxationPoint.Position)) / (Math.Abs(nextPoint.Position) - Math.Abs(relaxationPoint.Position));
                    relaxationPoint = PrestressLossHelper.InterpolateLosses(relaxationPoint, nextPoint, ratio);
                    losses[pointIndex + 1] = relaxationPoint;
                }
            }

            // The start factor divides by the unshrunk start transmission length, even though the
            // zone uses the shrunk one.
            double transmission = startTransmission != null ? startTransmission.Length : 0d;
            ShortTermLosses lastDistributed = null;

            // Points inside the start zone are scaled by zero within the initial loss length and
            // otherwise by (|position| - initialLoss) / transmission. For example, initialLoss 1,
            // transmission 4 and a point at 3 give 0.5.
            if (transmission.IsGreater(0d, 1e-6) || initialLoss.IsGreater(0d, 1e-6))
            {
                foreach (IShortTermLosses item in losses.Where(x => Math.Abs(x.Position).IsLess(relaxationPart + initialLoss, 1e-6)))
                {
                    ShortTermLosses sectionLosses = (ShortTermLosses)item;

                    double factor = transmission.IsZero(1e-9) ? 0d : (Math.Abs(sectionLosses.Position) - initialLoss) / transmission;

                    if (Math.Abs(sectionLosses.Position).IsLess(initialLoss, 1e-10))
                    {
                        factor = 0d;
                    }

                    sectionLosses.Stress = sectionLosses.Stress * factor;
                    sectionLosses.Force = sectionLosses.Force * factor;
                    // Remembers the last scaled point so that the end loop does not scale it a
                    // second time where the two zones meet.
                    lastDistributed = sectionLosses;
                    // Recomputes the section stress and force from the scaled stress, so those
                    // values must follow the scaling.
                    ApplySectionContribution(sectionLosses);
                }
            }

            // Marks the start of the delayed loss zone, measured from the tendon start.
            double targetInitial = SectionData.Length - delayedLoss;

            // Takes the first point at or beyond that start. If it is off the target, it is
            // replaced by a point interpolated from its predecessor. For example, points at 6 and
            // 9 with target 7 give a ratio of 1 - 2/3 = 1/3.
            IShortTermLosses endStartPoint = losses.Where(x => Math.Abs(x.Position).IsGreaterOrEqual(targetInitial, 1e-6)).OrderBy(x => Math.Abs(x.Position)).FirstOrDefault();

            if (!delayedLoss.IsZero(1e-6) && endStartPoint != null)
            {
                int endStartIndex = losses.IndexOf(endStartPoint);
                if (!Math.Abs(endStartPoint.Position).IsEqual(targetInitial, 1e-6) && endStartIndex > 0)
                {
                    IShortTermLosses previousPoint = losses[endStartIndex - 1];
                    double ratio = 1d - (Math.Abs(endStartPoint.Position) - targetInitial) / (Math.Abs(endStartPoint.Position) - Math.Abs(previousPoint.Position));
                    endStartPoint = PrestressLossHelper.InterpolateLosses(previousPoint, endStartPoint, ratio);
                    losses[endStartIndex] = endStartPoint;
                }
            }

            double targetDelayed = SectionData.Length - endPart;

            // The search starts at Length - endPart - delayedLoss, which is the start of the end
            // transmission zone. No point there means failure.
            IShortTermLosses endPoint = losses.Where(x => Math.Abs(x.Position).IsGreaterOrEqual(targetDelayed - delayedLoss, 1e-6)).OrderBy(x => Math.Abs(x.Position)).FirstOrDefault();
            if (endPoint == null)
            {
                return false;
            }

            pointIndex = losses.IndexOf(endPoint);
            if (!Math.Abs(endPoint.Position).IsEqual(targetDelayed - delayedLoss, 1e-6) && pointIndex > 0)
            {
                IShortTermLosses previousPoint = losses[pointIndex - 1];
                double ratio = 1d - (Math.Abs(endPoint.Position) - (targetDelayed - delayedLoss)) / (Math.Abs(endPoint.Position) - Math.Abs(previousPoint.Position));
                endPoint = PrestressLossHelper.InterpolateLosses(previousPoint, endPoint, ratio);
                losses[pointIndex] = endPoint;
            }

            // The end factor uses the unshrunk end transmission length.
            transmission = endTransmission != null ? endTransmission.Length : 0d;

            if (transmission.IsGreater(0d, 1e-6) || delayedLoss.IsGreater(0d, 1e-6))
            {
                foreach (IShortTermLosses item in losses.Where(x => Math.Abs(x.Position).IsGreaterOrEqual(targetDelayed - delayedLoss, 1e-6)))
                {
                    ShortTermLosses sectionLosses = (ShortTermLosses)item;
                    if (!ReferenceEquals(lastDistributed, sectionLosses))
                    {
                        // The factor falls from endPart/transmission at the zone start to zero at
                        // Length - delayedLoss. For example, length 20, delayed loss 1, endPart 4
                        // and transmission 4 put the zone start at 15, so a point at 17 gives (4 -
                        // 2) / 4 = 0.5.
                        double factor = transmission.IsZero(1e-9) ? 0d : (endPart - (Math.Abs(sectionLosses.Position) - (targetDelayed - delayedLoss))) / transmission;

                        // Points inside the delayed loss length at the far end carry no share of
                        // the loss.
                        if (Math.Abs(sectionLosses.Position).IsGreaterOrEqual(SectionData.Length - delayedLoss, 1e-10))
                        {
                            factor = 0d;
                        }

                        sectionLosses.Stress = sectionLosses.Stress * factor;
                        sectionLosses.Force = sectionLosses.Force * factor;
                        ApplySectionContribution(sectionLosses);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Treats the scaled stress as a pure normal force. The tendon value becomes the section
        /// stress, and multiplying it by the relaxation area gives the force. For example, 50 times
        /// 0.002 gives 0.1.
        /// </summary>
        private void ApplySectionContribution(ShortTermLosses sectionLosses)
        {
            double stress = sectionLosses.Stress;

            StressCalculationInput input = new StressCalculationInput();
            input.Coordinate = sectionLosses.Coordinate;

            double topValue = 0d;
            double bottomValue = 0d;
            double tendonValue = 0d;

            ComputeStressCoefficients(stress, 0d, 0d, 0d, input, ref topValue, ref bottomValue, ref tendonValue);

            sectionLosses.SectionStress = tendonValue;
            sectionLosses.SectionForce = tendonValue * relaxation.Area;
        }

        public void WriteResultValues(ITendonResult result)
        {
            //zkopirovani vysledku
            TendonResultBase resultBase = result as TendonResultBase;
            // The status fields are copied before the OK check, so a failed outcome still carries
            // its message and error info. The cast requires a TendonResultBase.
            resultBase.Result = outcome;
            resultBase.ErrorMessage = errorMessage;
            // Appended rather than replaced, so each call adds another entry.
            resultBase.Errors.Add(errorInfo);

            if (outcome != CheckResult.OK) //je-li chyba, vrat vysledky TendonResult tak jak je
            {
                resultBase.IsCalculated = false;
                return;
            }

            resultBase.IsCalculated = true;

            IList<IShortTermLosses> losses = result.ShortTermLosses;

            // Segments are visited forward normally and in reverse for OnlyUnbonded and
            // BondedUnbonded. For example, three segments reversed are visited as 2, 1, 0, and -1
            // is the stop value.
            int first = 0;
            int last = SectionData.Segments.Count;
            int step = 1;

            if (Tendon.TendonIndication == TendonIndication.OnlyUnbonded || Tendon.TendonIndication == TendonIndication.BondedUnbonded)
            {
                first = SectionData.Segments.Count - 1;
                last = -1;
                step = -1;
            }

            // The old loss points are dropped so that the list holds exactly one entry per
            // segment, in visiting order.
            losses.Clear();

            for (int i = first; i != last; i += step)
            {
                // The segment updates its tendon point for the direction and length before its
                // losses are read.
                SectionData.Segments[i].UpdateTendonPoint(step < 0, SectionData.Length);
                losses.Add(SectionData.Segments[i].Losses);
            }

            // Distribution scales the freshly built list in place. Its return value is not used
            // here.
            DistributeShortTermLosses(result);

            // Elongation is computed after distribution, so it integrates the scaled strains.
            FillElongation(result);

            FillGeometryValues(result);

            IList<string> messages = result.Messages;
            // Messages are always replaced, while notes are replaced only when there are some, so
            // earlier notes otherwise stay.
            messages.Clear();

            foreach (string message in checkMessages)
            {
                messages.Add(message);
            }

            if (checkNotes != null && checkNotes.Any())
            {
                IList<string> notes = result.Notes;
                notes.Clear();
                foreach (string note in checkNotes)
                {
                    notes.Add(note);
                }
            }

            // The start and end displacements and deviations swap roles when the segment order was
            // reversed.
            if (Tendon.TendonIndication == TendonIndication.OnlyUnbonded || Tendon.TendonIndication == TendonIndication.BondedUnbonded)
            {
                result.AddCharacteristicPoint(CharacteristicPoint.Kl,
                    sectionData.StartDisplacement);
                result.AddCharacteristicPoint(CharacteristicPoint.KlFB,
                    sectionData.Length - sectionData.EndDisplacement);
                result.AddCharacteristicPoint(CharacteristicPoint.KlFO,
                    sectionData.StartDeviation);
            }
            else
            {
                result.AddCharacteristicPoint(CharacteristicPoint.Kl,
                    sectionData.EndDisplacement);
                result.AddCharacteristicPoint(CharacteristicPoint.KlFB,
                    sectionData.Length - sectionData.StartDisplacement);
                result.AddCharacteristicPoint(CharacteristicPoint.KlFO,
                    sectionData.EndDeviation);
            }

            // The optional characteristic points are added only when their lengths are non-zero.
            if (!sectionData.JackingLength.IsZero(1e-9))
            {
                result.AddCharacteristicPoint(CharacteristicPoint.KlInitial,
                    sectionData.JackingLength + sectionData.InitialLossLength);
            }

            if (!sectionData.FrictionLength.IsZero(1e-9))
            {
                result.AddCharacteristicPoint(CharacteristicPoint.KlIndicated,
                    sectionData.Length - sectionData.FrictionLength - sectionData.DelayedLossLength);
            }

            if (!sectionData.InitialLossLength.IsZero(1e-9))
            {
                result.AddCharacteristicPoint(CharacteristicPoint.KlWedging,
                    sectionData.InitialLossLength);
            }

            if (!sectionData.DelayedLossLength.IsZero(1e-9))
            {
                result.AddCharacteristicPoint(CharacteristicPoint.KlFriction,
                    sectionData.Length - sectionData.DelayedLossLength);
            }
        }

        /// <summary>
        /// These accessors, up to GetRelaxationType, delegate to pretensionedLoss and require it to
        /// be non-null.
        /// </summary>
        public double GetPretensionForce()
        {
            return pretensionedLoss.CalculateElasticShortening();
        }

        public double GetStrainValue()
        {
            return pretensionedLoss.CalculateThermalLoss();
        }

        public double GetAnchorageSlip()
        {
            return pretensionedLoss.CalculateShrinkageLoss();
        }

        public IStressingProcedureType GetProcedureType()
        {
            return pretensionedLoss.StressingProcedure;
        }

        public double GetSteelArea()
        {
            return pretensionedLoss.BedFactorOne;
        }

        public double GetSteelModulus()
        {
            return pretensionedLoss.BedFactorTwo;
        }

        public double GetYieldStress()
        {
            return pretensionedLoss.BedFactorThree;
        }

        public TypeOfRelaxationCalculation GetRelaxationType()
        {
            return pretensionedLoss.RelaxationCalculationType;
        }

        protected bool HasValidInputs()
        {
            //Provádí jen základní kontroly přítomnosti sil ve svazku, nikoli kontrolu procesu zakotvení
            if (Tendon.Area.IsLessOrEqual(0d, 1e-6) || Tendon.ElasticModulus.IsLessOrEqual(0d, 1e-8))
            {//Hodnota je nevalidní
                return false;
            }

            // hasBonded holds for every indication except OnlyUnbonded, and hasUnbonded holds for
            // every indication except OnlyBonded.
            bool hasBonded = !(Tendon.TendonIndication == TendonIndication.OnlyUnbonded);
            bool hasUnbonded = Tendon.TendonIndication != TendonIndication.OnlyBonded;

            if (hasBonded)
            {
                if (Tendon.BondedForce.IsLessOrEqual(0d, 1e-6))
                {
                    return false;
                }
            }
            if (hasUnbonded)
            {
                if (Tendon.BondedForce.IsLessOrEqual(0d, 1e-6))
                {
                    return false;
                }
            }

            return true;
        }

        private void FillRelaxationLoss(ILossesCalculationSetup setup)
        {
            // The tendon data must also implement ITendon, because the cast has no fallback.
            IMatPrestressSteel material = ((ITendon)tendon).Material;
            relaxation = RelaxationLoss.Create(material, setup);
        }

        private void FillAnchorageData(IPretensionedCalculationData pretensionedData)
        {
            // The cross section is taken from the first element of the first member. If any link
            // is missing, CreateLoss receives null.
            ITendon tendonItem = tendon as ITendon;

            ITendonSolverData solverData = tendonItem as ITendonSolverData;
            ICrossSection crossSection = null;
            if (solverData != null)
            {
                IMember1D member = solverData.Members.FirstOrDefault() as IMember1D;
                if (member != null)
                {
                    IElement1D element = member.Elements.FirstOrDefault();
                    if (element != null)
                    {
                        crossSection = element.CrossSection;
                    }
                }
            }

            pretensionedLoss = PretensionedLossBase.CreateLoss(tendonItem, crossSection, pretensionedData);
        }

        private void FillSectionData(double startOffset, double endOffset)
        {
            // An unmerged geometry sets the NOK outcome and error, but construction still
            // continues.
            sectionData = new TendonGeometry(tendon, startOffset, endOffset);
            if (!sectionData.IsMerged)
            {
                errorMessage = Resources.NoTendonsMessage;
                errorInfo = TypeErrorInfo.NoTendons;
                outcome = CheckResult.NOK;
            }
        }

        private void FillSolver(ILossesCalculationSetup setup)
        {
            solver = new PrestressLossCalculator(tendon, setup);
        }

        private void FillMessages()
        {
            checkMessages = new List<string>();
            checkMessages.Clear();
            checkNotes = new List<string>();
            CheckNotes.Clear();
        }

        private void FillElongation(ITendonResult result)
        {
            // The branch depends on the result's tendon type, not on the stressing procedure
            // chosen by the factory.
            if (result.Tendon is IPretensionedTendon)
            {
                FillPretensionedElongation(result);
            }
            else
            {
                FillPosttensionedElongation(result);
            }
        }

        private void FillPosttensionedElongation(ITendonResult result)
        {
            double elongation = 0d;

            // Integrates strain along the tendon with the trapezoid rule over absolute positions.
            // For example, points at 0 and 2 with strains 0.001 and 0.003 add 0.004.
            for (int n = 1; n < result.ShortTermLosses.Count; n++)
            {
                double length = Math.Abs(Math.Abs(result.ShortTermLosses[n].Position) - Math.Abs(result.ShortTermLosses[n - 1].Position));
                elongation += (result.ShortTermLosses[n].Strain + result.ShortTermLosses[n - 1].Strain) * (length / 2d);
            }

            double totalElongation = elongation;

            switch (Tendon.TendonIndication)
            {
                case TendonIndication.OnlyBonded:
                    totalElongation += Tendon.BondedForce;
                    break;

                case TendonIndication.OnlyUnbonded:
                    totalElongation += Tendon.UnbondedForce;
                    break;

                case TendonIndication.UnbondedBonded:
                case TendonIndication.BondedUnbonded:
                    totalElongation += Tendon.BondedForce;
                    totalElongation += Tendon.UnbondedForce;
                    break;
            }
            (result as TendonResultBase).Elongation = elongation;

            (result as TendonResultBase).TotalElongation = totalElongation;
        }

        private void FillPretensionedElongation(ITendonResult result)
        {
            double frictionLength = 0d;
            double elongation = 0d;

            // Without the pretensioned helper both elongations stay zero. Otherwise elongation is
            // the friction length minus the helper's total loss.
            if (pretensionedLoss != null)
            {
                frictionLength = pretensionedLoss.CalculateFrictionLength();
                elongation = frictionLength - pretensionedLoss.TotalLoss;
            }

            (result as TendonResultBase).Elongation = elongation;

            (result as TendonResultBase).TotalElongation = frictionLength;
        }

        private void FillGeometryValues(ITendonResult result)
        {
            double modulus = SectionData.ElasticModulus;
            double straightLength = 0d;
            double curvedLength = 0d;
            double minimumRadius = double.MaxValue;

            foreach (PrestressSegment segment in SectionData.Segments)
            {
                // Line segments add to the straight length, and every other segment type adds to
                // the curved length.
                if (segment.SegmentType == SegmentType.Line)
                {
                    straightLength += segment.Length;
                }
                else
                {
                    curvedLength += segment.Length;

                    // Only curvatures in the range (0, 100] give a radius. For example, curvature
                    // 0.05 gives a radius of 20.
                    if (segment.Curvature.IsGreater(0d, 1e-10))
                    {
                        if (segment.Curvature.IsLessOrEqual(100d, 1e-10))
                        {
                            minimumRadius = Math.Min(minimumRadius, 1d / segment.Curvature);
                        }
                    }
                }
            }

            // No qualifying curved segment leaves MaxValue, which is reported as a radius of zero.
            if (minimumRadius.IsEqual(double.MaxValue, 0.1))
            {
                minimumRadius = 0d;
            }

            (result as TendonResultBase).CurvedLength = curvedLength;
            (result as TendonResultBase).StraightLength = straightLength;
            (result as TendonResultBase).MinimumRadius = minimumRadius;
            (result as TendonResultBase).ElasticModulus = modulus;
        }
    }
}
