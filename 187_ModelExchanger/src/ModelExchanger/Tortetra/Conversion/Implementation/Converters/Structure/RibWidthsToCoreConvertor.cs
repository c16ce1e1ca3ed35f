/*
 * Converts Sen-side rib widths into per-side widths on the analysis-side rib. The Sen side has one
 * width for check and one for forces, plus separate left and right values. Convert first zeroes
 * all eight targets. It then uses EffectiveWidth to choose whether to fill the Length-typed fields
 * from meters or the plain double fields, and sets the other group to null so that only one form
 * carries values. Within that group, Position decides which sides are filled.
 * SwitchLeftRigthAndBottomTop mirrors a rib that is already converted by flipping Top and Bottom
 * and exchanging each left/right pair.
 */
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Interfaces;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.Tortetra.DataAccess.Models.Interfaces;
using System;
using UnitsNet;

namespace ModelExchanger.Tortetra.Conversion.Implementation.Converters.Structure
{
    public class RibWidthsToCoreConvertor
    {
        /// <summary>
        /// Splits a TSymaetric rib's single width evenly between the sides: WidthForCheck 0.8 gives
        /// 0.4 left and 0.4 right. RibWidthsToSenConvertor multiplies by 2 in the other direction,
        /// so 0.4 becomes 0.8 again.
        /// </summary>
        public double TsymCoef { get; } = 0.5;

        /// <summary>
        /// Mirrors the rib in place: Top and Bottom swap through SwitchSide, then all four
        /// left/right pairs are exchanged. A null rib is ignored, and calling this twice restores
        /// the original values.
        /// </summary>
        public void SwitchLeftRigthAndBottomTop(StructuralCurveMemberRib destination)
        {
            if (destination is null)
            {
                return;
            }
            SwitchSide(destination);

            // The left value is held in a local so it survives being overwritten by the right
            // value; the same pattern repeats for each pair below.
            var widthLeftForCheck = destination.WidthLeftForCheck;
            destination.WidthLeftForCheck = destination.WidthRightForCheck;
            destination.WidthRightForCheck = widthLeftForCheck;

            var widthLeftForForces = destination.WidthLeftForForces;
            destination.WidthLeftForForces = destination.WidthRightForForces;
            destination.WidthRightForForces = widthLeftForForces;

            var widthLeftForCheckLength = destination.WidthLeftForCheckLength;
            destination.WidthLeftForCheckLength = destination.WidthRightForCheckLength;
            destination.WidthRightForCheckLength = widthLeftForCheckLength;

            var widthLeftForForcesLength = destination.WidthLeftForForcesLength;
            destination.WidthLeftForForcesLength = destination.WidthRightForForcesLength;
            destination.WidthRightForForcesLength = widthLeftForForcesLength;
        }

        /// <summary>
        /// Only Top and Bottom change; every other position keeps its value. The rib must be
        /// non-null because Position is read without a check.
        /// </summary>
        public static void SwitchSide(StructuralCurveMemberRib destination)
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
        /// Returns with nothing changed if either argument is null. A position outside the five
        /// handled cases throws ArgumentOutOfRangeException, but only after Reset has already
        /// zeroed the destination.
        /// </summary>
        public void Convert(IHasSenRibWidth source, IHasRibWidth destination)
        {
            if (source == null || destination == null)
            {
                return;
            }
            // Zeroing first means any side a shape does not set stays at 0 rather than keeping an
            // earlier value, for example the left side of a Bottom rib.
            Reset(destination);

            // In Length mode the source's *Length doubles are read as meters and wrapped in
            // UnitsNet Length; otherwise the plain doubles are copied unchanged.
            if (source.EffectiveWidth == RibWidth.Length)
            {
                switch (source.Position)
                {
                    case RibShape.Blade:
                        {
                            destination.WidthLeftForCheckLength = Length.FromMeters(source.WidthForCheckLength);
                            destination.WidthLeftForForcesLength = Length.FromMeters(source.WidthForForcesLength);
                            destination.WidthRightForCheckLength = Length.FromMeters(source.WidthForCheckLength);
                            destination.WidthRightForForcesLength = Length.FromMeters(source.WidthForForcesLength);
                            break;
                        }
                    // Each side gets half of the total, e.g. WidthForCheckLength 1.2 gives 0.6 m
                    // left and 0.6 m right.
                    case RibShape.TSymaetric:
                        {
                            destination.WidthLeftForCheckLength = Length.FromMeters(TsymCoef * source.WidthForCheckLength);
                            destination.WidthLeftForForcesLength = Length.FromMeters(TsymCoef * source.WidthForForcesLength);
                            destination.WidthRightForCheckLength = Length.FromMeters(TsymCoef * source.WidthForCheckLength);
                            destination.WidthRightForForcesLength = Length.FromMeters(TsymCoef * source.WidthForForcesLength);
                            break;
                        }
                    // Only the right side is filled; the left stays at the 0 m written by Reset.
                    case RibShape.Bottom:
                        {
                            destination.WidthRightForCheckLength = Length.FromMeters(source.WidthForCheckLength);
                            destination.WidthRightForForcesLength = Length.FromMeters(source.WidthForForcesLength);
                            break;
                        }
                    // Reads the source's left-specific widths rather than the shared
                    // WidthForCheckLength; the right side stays at 0 m.
                    case RibShape.Top:
                        {
                            destination.WidthLeftForCheckLength = Length.FromMeters(source.WidthLeftForCheckLength);
                            destination.WidthLeftForForcesLength = Length.FromMeters(source.WidthLeftForForcesLength);
                            break;
                        }
                    // The two sides can differ for this shape, so each is copied from its own
                    // source field.
                    case RibShape.Upside_Down_T:
                        {
                            destination.WidthLeftForCheckLength = Length.FromMeters(source.WidthLeftForCheckLength);
                            destination.WidthLeftForForcesLength = Length.FromMeters(source.WidthLeftForForcesLength);
                            destination.WidthRightForCheckLength = Length.FromMeters(source.WidthRightForCheckLength);
                            destination.WidthRightForForcesLength = Length.FromMeters(source.WidthRightForForcesLength);
                            break;
                        }
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Clears the plain widths so that only the Length form holds values in this mode.
                destination.WidthLeftForCheck = null;
                destination.WidthRightForCheck = null;
                destination.WidthLeftForForces = null;
                destination.WidthRightForForces = null;
            }
            else
            {
                // Follows the same per-shape rules as the Length branch, but copies plain doubles
                // with no unit wrapping.
                switch (source.Position)
                {
                    case RibShape.Blade:
                        {
                            destination.WidthLeftForCheck = source.WidthForCheck;
                            destination.WidthLeftForForces = source.WidthForForces;
                            destination.WidthRightForCheck = source.WidthForCheck;
                            destination.WidthRightForForces = source.WidthForForces;
                            break;
                        }
                    case RibShape.TSymaetric:
                        {
                            destination.WidthLeftForCheck = TsymCoef * source.WidthForCheck;
                            destination.WidthLeftForForces = TsymCoef * source.WidthForForces;
                            destination.WidthRightForCheck = TsymCoef * source.WidthForCheck;
                            destination.WidthRightForForces = TsymCoef * source.WidthForForces;
                            break;
                        }
                    case RibShape.Bottom:
                        {
                            destination.WidthRightForCheck = source.WidthForCheck;
                            destination.WidthRightForForces = source.WidthForForces;
                            break;
                        }
                    case RibShape.Top:
                        {
                            destination.WidthLeftForCheck = source.WidthLeftForCheck;
                            destination.WidthLeftForForces = source.WidthLeftForForces;
                            break;
                        }
                    case RibShape.Upside_Down_T:
                        {
                            destination.WidthLeftForCheck = source.WidthLeftForCheck;
                            destination.WidthLeftForForces = source.WidthLeftForForces;
                            destination.WidthRightForCheck = source.WidthRightForCheck;
                            destination.WidthRightForForces = source.WidthRightForForces;
                            break;
                        }
                    default:
                        throw new ArgumentOutOfRangeException();
                }
                // Clears the Length widths so that only the plain form holds values in this mode.
                destination.WidthLeftForCheckLength = null;
                destination.WidthRightForCheckLength = null;
                destination.WidthLeftForForcesLength = null;
                destination.WidthRightForForcesLength = null;
            }
        }
        /// <summary>
        /// Sets both forms on both sides to zero; Convert depends on this for sides that a shape
        /// leaves untouched.
        /// </summary>
        private void Reset(IHasRibWidth destination)
        {
            destination.WidthLeftForCheckLength = Length.FromMeters(0);
            destination.WidthLeftForForcesLength = Length.FromMeters(0);
            destination.WidthLeftForCheck = 0;
            destination.WidthLeftForForces = 0;

            destination.WidthRightForCheckLength = Length.FromMeters(0);
            destination.WidthRightForForcesLength = Length.FromMeters(0);
            destination.WidthRightForCheck = 0;
            destination.WidthRightForForces = 0;
        }
    }
}
