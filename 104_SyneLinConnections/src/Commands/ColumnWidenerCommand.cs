/*
 * Creates column widener plates for one column. It first settles which plate the wideners refer
 * to: a plate passed in directly, or a plate looked up among the plates of a referenced beam. It
 * then runs PlateWidenerCommand once for each column plate whose type matches the requested flags,
 * passing that plate in with the chosen reference plate. The created plates are collected, given
 * weld thickness and returned. ExecuteCommand only forwards to the static Execute. A
 * ConnectionException is thrown when no reference plate is found, when the column is concrete, or
 * when no plate is produced.
 */
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.Connections.Commands
{
    [Guid("C95777E9-C5D6-4701-97AE-CC28A9BF7AD1")]
    public class ColumnWidenerCommand : ConnectionCommandBase
    {
        public ColumnWidenerCommand()
        {
        }

        /// <summary>
        /// Override entry point; the IPlate[] from Execute comes back typed as object.
        /// </summary>
        public override object ExecuteCommand(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            return Execute(context, param, model);
        }

        /// <summary>
        /// Creates column widener
        /// </summary>
        /// <param name="param">Reference to the baseplate, or reference to the column</param>
        public static IPlate[] Execute(IScriptExecutionContext context, object param, IConnectionModel model)
        {
            // The as cast gives null for any other type, so a parameter of the wrong type is also
            // reported as ArgumentNullException.
            var colWidenerParam = param as IColumnWidenerParam;

            if (colWidenerParam == null)
            {
                throw new ArgumentNullException(nameof(IColumnWidenerParam));
            }

            // Rejects a base reference that is the column itself. If BasePlateRef is a plate, the
            // cast gives null, so a null BeamRef also fails here.
            if (colWidenerParam.BeamRef == colWidenerParam.BasePlateRef as IConnectedBeam)
            {
                throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_SelectBaseplateOrColumn"));
            }

            ConnectedBeamTools.ValidateUniqueBeams(new[] { colWidenerParam.BeamRef });

            // When BasePlateRef is already a plate, the whole search below is skipped and that
            // plate is used.
            var basePlate = colWidenerParam.BasePlateRef as IPlate;

            if (basePlate == null)
            {
                var basePlateBeam = colWidenerParam.BasePlateRef as IConnectedBeam;

                if (basePlateBeam != null)
                {
                    ConnectedBeamTools.ValidateUniqueBeams(new[] { basePlateBeam });

                    var columnRef = colWidenerParam.BeamRef;

                    // Column case: pick one of the reference beam's plates by geometry. Non-column
                    // case: ask for the plates at the connection point.
                    if (ConnectedBeamTools.IsColumn(columnRef))
                    {
                        var columnLine = columnRef.GetLocalCenterLine();

                        var colPlates = new List<IPlate>();

                        //select bottom
                        foreach (var plate in basePlateBeam.ColumnPlates.Values)
                        {
                            // Only plates for which IsColumnRefPlate returns false stay as
                            // candidates. The column centre line is passed by ref.
                            if (!ColumnWidenerTools.IsColumnRefPlate(plate.GetBottomLineSegment(), ref columnLine))
                            {
                                colPlates.Add(plate);
                            }
                        }

                        if (colPlates.Count > 0)
                        {
                            var beamPlates = columnRef.ColumnPlates.Values;

                            // Starting at infinity lets the first intersection found become the
                            // first choice.
                            var minDist = Double.PositiveInfinity;

                            foreach (var colPlate in colPlates)
                            {
                                foreach (var bPlate in beamPlates)
                                {
                                    //get intersection point
                                    var intersectionPnts = bPlate.Lines
                                        .Where(lin => lin is ILineSegment3D)
                                        .Intersect(colPlate.GetBottomLineSegment(), 1e-06);//bottomLineSegment

                                    // Pairs whose lines do not meet within the 1e-06 tolerance add
                                    // nothing to the choice.
                                    if (intersectionPnts != null && intersectionPnts.Count > 0)
                                    {
                                        var col = intersectionPnts.First();

                                        // Distance from the start point of the candidate's bottom
                                        // segment to the first intersection point. For example,
                                        // with distances of 40 for candidate A and 25 for
                                        // candidate B, B wins. Only a distance judged smaller than
                                        // the best so far replaces it.
                                        var dist = colPlate.GetBottomLineSegment().Point.DistanceTo(col != null ? col.Point : null);

                                        if (MathExtensions.LessNotEq(dist, minDist))
                                        {
                                            basePlate = colPlate;
                                            minDist = dist;
                                        }
                                    }
                                }
                            }

                            // There were candidates, but none of their bottom segments met any
                            // line of the column's plates.
                            if (basePlate == null)
                            {
                                throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_SelectBaseplateOrColumn"));
                            }
                        }
                        else
                        {
                            // Every plate of the reference beam was filtered out as a column
                            // reference plate.
                            throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_SelectBaseplateOrColumn"));
                        }
                    }
                    else
                    {
                        Plane3D startingPoint;

                        // Finds the connection plane between the two beams and the reference
                        // plates nearest to it. The call fails when the beams are not connected.
                        if (!ConnectedBeamTools.IsPointConnectedTo(basePlateBeam, colWidenerParam.BeamRef, true, true, out startingPoint, out ICollection<IPlate> itsClosestRefPlates))
                        {
                            throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_SelectBaseplateOrColumn"));
                        }

                        if (itsClosestRefPlates == null || itsClosestRefPlates.Count < 1)
                        {
                            // Fallback: search from the column centre line, along its direction,
                            // for the closest plates of the reference beam, starting from the
                            // connection plane.
                            var columnLine = colWidenerParam.BeamRef.GetLocalCenterLine();

                            ConnectedBeamTools.GetClosestPoint(columnLine.Point, columnLine.Direction, basePlateBeam, startingPoint, out itsClosestRefPlates, false);
                        }

                        if (itsClosestRefPlates == null || itsClosestRefPlates.Count < 1)
                        {
                            throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_PlateGeometrlorlaNexProblem"));
                        }

                        if (itsClosestRefPlates.Count > 0)
                        {
                            // With several closest plates, only the first one becomes the
                            // reference plate.
                            basePlate = itsClosestRefPlates.First();
                        }
                        else
                        {
                            throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_PlateGeometrlorlaNexProblem"));
                        }
                    }

                }
                else
                {
                    throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_SelectBaseplateOrColumn"));
                }
            }

            var crossSection = colWidenerParam.BeamRef.GetActualCrossSection();

            // A null cross-section passes this check. Only a known concrete type is rejected.
            if (crossSection?.Type == CrossSectionType.Concrete)
            {
                throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_ColumnTypeNotSupportedException"));
            }

            var plates = new List<IPlate>();

            foreach (var plateRef in colWidenerParam.BeamRef.ColumnPlates)
            {
                // Bitwise flag test: a plate counts when its type shares any bit with the
                // requested type. For example, a plate type of 0b010 and a requested type of 0b110
                // give 2, which passes.
                if (((int)plateRef.Value.PlateType & (int)colWidenerParam.PlateType) >= 1)
                {
                    var parameter = new PlateWidenerParam();

                    //set the parameter
                    parameter.AngleCut = colWidenerParam.AngleCut;
                    parameter.CreateHoles = colWidenerParam.CreateHoles;
                    // The upper-step increment becomes the increment for every step other than the
                    // lower ones.
                    parameter.IncrementForOtherSteps = colWidenerParam.IncrementForUpperSteps;
                    // Every widener call gets the same reference plate chosen above.
                    parameter.ColumnRef = basePlate;
                    parameter.PlateRef = plateRef.Value;
                    parameter.Direction = colWidenerParam.Direction;
                    parameter.IncrementForLowerSteps = colWidenerParam.IncrementForLowerSteps;
                    parameter.InnerHole = colWidenerParam.InnerHole;
                    parameter.Material = colWidenerParam.Material;
                    parameter.NoIncrement = colWidenerParam.NoIncrement;
                    parameter.OnlyFirstWidener = colWidenerParam.OnlyFirstWidener;
                    parameter.OnlyHoles = colWidenerParam.OnlyHoles;
                    parameter.SimpleLowerStep = colWidenerParam.SimpleLowerStep;
                    parameter.Thickness = colWidenerParam.Thickness;

                    // The column is passed separately, so each widener is built against this
                    // column.
                    var widenerResult = PlateWidenerCommand.Execute(context, parameter, model, colWidenerParam.BeamRef);

                    if (widenerResult != null)
                    {
                        // Null entries in a widener result are dropped, so the returned array
                        // holds no nulls.
                        plates.AddRange(widenerResult.Where(p=>p!=null));
                    }
                }
            }

            // Reached when no plate type matched, or when every matching call returned nothing
            // usable.
            if (plates.Count < 1)
            {
                throw new SyneLin.Connections.Model.ConnectionException(ResStrings.ResourceManager.GetString("Res_ColumnTypeNotSupportedException"));
            }


            // Weld thickness is set on the whole collected set before it is copied into the
            // returned array.
            plates.SetWeldThickness();

            return plates.ToArray();
        }
    }
}
