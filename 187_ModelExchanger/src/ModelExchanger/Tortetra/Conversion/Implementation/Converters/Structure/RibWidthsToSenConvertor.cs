/*
 * Converts analysis-side rib widths back into the Sen shape. That shape holds a shared
 * check/forces pair plus left and right pairs, each in a plain form and a Length form in meters.
 * Convert chooses the source side from Position. The two GetValue overloads let only the form that
 * matches EffectiveWidth through, so the other form is written as 0 everywhere. SetAllLength and
 * SetAllNonLength copy one check/forces pair into the shared, left and right fields alike.
 */
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using ModelExchanger.Tortetra.DataAccess.Models.Model;
using System;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Structure
{
    public class RibWidthsToSenConvertor
    {
        /// <summary>
        /// Turns a per-side TSymaetric width back into a total: a left width of 0.4 becomes 0.8 in
        /// every field.
        /// </summary>
        public double TsymCoef { get; } = 2d;

        /// <summary>
        /// Mirrors a converted rib in place by flipping Top and Bottom and exchanging each
        /// left/right pair. A null rib is ignored.
        /// </summary>
        public void SwitchLeftRigthAndBottomTop(SenStructuralCurveMemberRib destination)
        {
            if (destination is null)
            {
                return;
            }
            // A single temporary is reused for all four swaps.
            double tmp;
            // Convert sets the shared pair equal to the left pair for Upside_Down_T. The right
            // values become the new left after the swap, so the shared pair is updated to them
            // first to keep that relation.
            if (destination.Position == RibShape.Upside_Down_T)
            {
                destination.WidthForCheckLength = destination.WidthRightForCheckLength;
                destination.WidthForForcesLength = destination.WidthRightForForcesLength;
                destination.WidthForCheck = destination.WidthRightForCheck;
                destination.WidthForForces = destination.WidthRightForForces;
            }
            // For a rib filled by Convert with any shape other than Upside_Down_T, left and right
            // are already equal, so the swaps below leave the widths unchanged and only this
            // position flip has an effect.
            SwitchSide(destination);

            tmp = destination.WidthRightForCheckLength;
            destination.WidthRightForCheckLength = destination.WidthLeftForCheckLength;
            destination.WidthLeftForCheckLength = tmp;

            tmp = destination.WidthRightForForcesLength;
            destination.WidthRightForForcesLength = destination.WidthLeftForForcesLength;
            destination.WidthLeftForForcesLength = tmp;

            tmp = destination.WidthRightForCheck;
            destination.WidthRightForCheck = destination.WidthLeftForCheck;
            destination.WidthLeftForCheck = tmp;

            tmp = destination.WidthRightForForces;
            destination.WidthRightForForces = destination.WidthLeftForForces;
            destination.WidthLeftForForces = tmp;
        }

        /// <summary>
        /// Only Top and Bottom change, and the rib must be non-null.
        /// </summary>
        public static void SwitchSide(SenStructuralCurveMemberRib destination)
        {
            if (destination.Position == RibShape.Top)
            {
                destination.Position = RibShape.Bottom;
            }
            else if (destination.Position == RibShape.Bottom)
            {
                destination.Position = RibShape.Top;
            }
        }

        /// <summary>
        /// Returns with nothing changed if either argument is null. Every handled case writes all
        /// twelve destination fields, so no reset is needed. An unknown position throws before
        /// anything is written.
        /// </summary>
        public void Convert(IHasRibWidth source, IHasSenRibWidth destination)
        {
            if (source == null || destination == null)
            {
                return;
            }
            switch (source.Position)
            {
                // Blade reads only the left pair; the Core converter writes equal sides for Blade,
                // so either side gives the same number.
                case RibShape.Blade:
                    {
                        SetAllLength(destination, GetValue(source.WidthLeftForCheckLength, source.EffectiveWidth), GetValue(source.WidthLeftForForcesLength, source.EffectiveWidth));
                        SetAllNonLength(destination, GetValue(source.WidthLeftForCheck, source.EffectiveWidth), GetValue(source.WidthLeftForForces, source.EffectiveWidth));
                        break;
                    }
                case RibShape.TSymaetric:
                    {
                        SetAllLength(destination, TsymCoef * GetValue(source.WidthLeftForCheckLength, source.EffectiveWidth), TsymCoef * GetValue(source.WidthLeftForForcesLength, source.EffectiveWidth));
                        SetAllNonLength(destination, TsymCoef * GetValue(source.WidthLeftForCheck, source.EffectiveWidth), TsymCoef * GetValue(source.WidthLeftForForces, source.EffectiveWidth));

                        break;
                    }
                // Top reads the left side and Bottom reads the right side, matching the side the
                // Core converter fills for each shape.
                case RibShape.Top:
                    {
                        SetAllLength(destination,
                            GetValue(source.WidthLeftForCheckLength, source.EffectiveWidth),
                            GetValue(source.WidthLeftForForcesLength, source.EffectiveWidth));
                        SetAllNonLength(destination,
                            GetValue(source.WidthLeftForCheck, source.EffectiveWidth),
                            GetValue(source.WidthLeftForForces, source.EffectiveWidth));
                        break;
                    }
                case RibShape.Bottom:
                    {
                        SetAllLength(destination,
                            GetValue(source.WidthRightForCheckLength, source.EffectiveWidth),
                            GetValue(source.WidthRightForForcesLength, source.EffectiveWidth));
                        SetAllNonLength(destination,
                            GetValue(source.WidthRightForCheck, source.EffectiveWidth),
                            GetValue(source.WidthRightForForces, source.EffectiveWidth));
                        break;
                    }
                // The sides stay distinct here, and the shared pair takes the left values.
                case RibShape.Upside_Down_T:
                    {
                        destination.WidthForCheckLength = GetValue(source.WidthLeftForCheckLength, source.EffectiveWidth);
                        destination.WidthForForcesLength = GetValue(source.WidthLeftForForcesLength, source.EffectiveWidth);
                        destination.WidthRightForCheckLength = GetValue(source.WidthRightForCheckLength, source.EffectiveWidth);
                        destination.WidthRightForForcesLength = GetValue(source.WidthRightForForcesLength, source.EffectiveWidth);
                        destination.WidthLeftForCheckLength = GetValue(source.WidthLeftForCheckLength, source.EffectiveWidth);
                        destination.WidthLeftForForcesLength = GetValue(source.WidthLeftForForcesLength, source.EffectiveWidth);

                        destination.WidthForCheck = GetValue(source.WidthLeftForCheck, source.EffectiveWidth);
                        destination.WidthForForces = GetValue(source.WidthLeftForForces, source.EffectiveWidth);
                        destination.WidthRightForCheck = GetValue(source.WidthRightForCheck, source.EffectiveWidth);
                        destination.WidthRightForForces = GetValue(source.WidthRightForForces, source.EffectiveWidth);
                        destination.WidthLeftForCheck = GetValue(source.WidthLeftForCheck, source.EffectiveWidth);
                        destination.WidthLeftForForces = GetValue(source.WidthLeftForForces, source.EffectiveWidth);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Returns 0 when the value is missing or the rib is in Length mode, so a plain width of
        /// 0.3 on a Length rib comes out as 0.
        /// </summary>
        private double GetValue(double? value, RibWidth effectiveWidth)
        {
            if (!value.HasValue || effectiveWidth == RibWidth.Length)
            {
                return 0;
            }
            return value.Value;
        }

        /// <summary>
        /// Returns meters only in Length mode: a 250 mm value becomes 0.25, while any value on a
        /// non-Length rib, or a missing one, comes out as 0.
        /// </summary>
        private double GetValue(UnitsNet.Length? value, RibWidth effectiveWidth)
        {
            if (!value.HasValue || effectiveWidth != RibWidth.Length)
            {
                return 0;
            }
            return value.Value.Meters;
        }

        /// <summary>
        /// Writes one pair of plain widths to the shared, left and right fields, which gives the
        /// symmetric shapes equal sides.
        /// </summary>
        private void SetAllNonLength(IHasSenRibWidth destination, double checkValue, double forceValue)
        {
            destination.WidthForCheck = checkValue;
            destination.WidthForForces = forceValue;

            destination.WidthLeftForCheck = checkValue;
            destination.WidthLeftForForces = forceValue;
            destination.WidthRightForCheck = checkValue;
            destination.WidthRightForForces = forceValue;
        }

        /// <summary>
        /// Writes one pair of Length widths in meters to the shared, left and right fields alike.
        /// </summary>
        private void SetAllLength(IHasSenRibWidth destination, double checkValue, double forceValue)
        {
            destination.WidthForCheckLength = checkValue;
            destination.WidthForForcesLength = forceValue;

            destination.WidthLeftForCheckLength = checkValue;
            destination.WidthLeftForForcesLength = forceValue;
            destination.WidthRightForCheckLength = checkValue;
            destination.WidthRightForForcesLength = forceValue;
        }
    }
}
