/*
 * Builds connectors for a fastener grid, either from row and column coordinates or from
 * plate-editor bolt data, and computes the placing matrix for a connection plate.
 * AddConnectorsAlongPath expands the column list with midpoints and staggers alternate rows for
 * patterned layouts. AdaptConnectorGrid first applies mini or slotted-hole settings to the grid's
 * existing connectors and then appends one new connector per editor bolt. Both create connectors
 * through ConnectionFactory.Factory with a count of 1. Overridable connectors are used for
 * overridable or anchor grids, and ConnectionConnector otherwise.
 */
using GALVENO;
using SyneLin.Connections.Data.PlateEditor;
using SyneLin.OpenModel;
using PrideZa.ConnectionBasicTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Geometry3D;
using GALVENO.Common;
using Parameters = SyneLin.OpenModel.Parameters;

namespace SyneLin.Connections.Model
{
    public partial class ConnectionFactory : IConnectionFactory
    {
        /// <summary>
        /// Adds one connector per chosen (x, y) pair to connectorGrid.Connectors. For every layout
        /// except LeftRight, columns come from a doubled list and are taken every second entry,
        /// with the starting entry alternating by row.
        /// </summary>
        private void AddConnectorsAlongPath(FastenerGrid connectorGrid, IAnchoring anchoring, List<double> yPositions, List<double> xPositions, bool isOverridable)
        {
            // With no rows nothing is added, even when columns exist.
            if (yPositions.Count == 0)
                return;

            // cross position list
            List<double> xPositions2;
            if (anchoring.PlacementType != Parameters.ConnectorGridType.LeftRight
                && xPositions.Count > 0
            )
            {
                // Sorts the caller's list in place, so the caller sees the reordered columns
                // afterwards.
                xPositions.Sort();

                // Interleaves midpoints between neighbouring columns: [0, 100, 200] becomes [0,
                // 50, 100, 150, 200].
                xPositions2 = new List<double>(xPositions.Count * 2);

                xPositions2.Add(xPositions[0]);
                for (int i = 1; i < xPositions.Count; i++)
                {
                    xPositions2.Add((xPositions[i - 1] + xPositions[i]) / 2.0);
                    xPositions2.Add(xPositions[i]);
                }

                if (xPositions.Count > 1)
                {
                    // HasFlag on the combined mask is true when every bit of the placement type
                    // lies within the two 2X flags. A half-spacing column is then appended: 200 +
                    // 50 = 250.
                    if ((Parameters.ConnectorGridType.SingleConnectors2X | Parameters.ConnectorGridType.MultiConnectors2X).HasFlag(anchoring.PlacementType))
                    {
                        var halfSpacing = (xPositions[xPositions.Count - 1] - xPositions[xPositions.Count - 2]) / 2.0;
                        xPositions2.Add(xPositions2.Last() + halfSpacing);
                    }
                }
                else if (yPositions.Count > 1)
                {
                    // A single column borrows the first row spacing to form a second column: x
                    // [10] with y [0, 40] gives [10, 50].
                    var lastSpacing = yPositions[1] - yPositions[0];
                    xPositions2.Add(xPositions2[0] + lastSpacing);
                }
            }
            else
                xPositions2 = xPositions;

            // A stride of 2 over the doubled list keeps connectors off adjacent entries, so each
            // row alternates between real columns and midpoints.
            int dx = (anchoring.PlacementType == Parameters.ConnectorGridType.LeftRight) ? 1 : 2;
            for (int j = 0; j < yPositions.Count; j++)
            {
                var yPos = yPositions[j];
                int i0 = 0;
                if (anchoring.PlacementType != Parameters.ConnectorGridType.LeftRight)
                {
                    if (Parameters.ConnectorGridType.DoubleConnector.HasFlag(anchoring.PlacementType))
                    {
                        // Double layouts start even rows on entry 0 and odd rows on entry 1. With
                        // [0, 50, 100, 150, 200] that gives 0, 100, 200 and then 50, 150.
                        i0 = (j % 2 == 0) ? 0 : 1;
                    }
                    else if (Parameters.ConnectorGridType.Cross.HasFlag(anchoring.PlacementType))
                    {
                        // Cross layouts use the opposite phase, starting even rows on the midpoint
                        // entry.
                        i0 = (j % 2 == 0) ? 1 : 0;
                    }
                }

                for (int i = i0; i < xPositions2.Count; i += dx)
                {
                    var xPos = xPositions2[i];
                    ConnectorBase connectorBase;
                    if (isOverridable)
                    {
                        connectorBase = ConnectionFactory.Factory.CreateClass<OverridableConnector>(this, 1, anchoring.AnchoringProperties, xPos, yPos);
                    }
                    else
                    {
                        connectorBase = ConnectionFactory.Factory.CreateClass<ConnectionConnector>(this, 1, anchoring.AnchoringProperties, xPos, yPos);
                    }
                    // Every connector inherits the anchoring's elasticity height.
                    connectorBase.ElasticityHeight = anchoring.ElasticityHeight;
                    connectorGrid.Connectors.Add(connectorBase);
                }
            }
        }

        /// <summary>
        /// Translates the placing plane to the center point
        /// </summary>
        /// <returns>Translated matrix</returns>
        private static GALVENO.Geometry3D.Matrix44 ComputePlateMatrix(IPlate baseSurface, IList<IPlate> plates, GALVENO.Geometry3D.IMatrix44 placingPlane, bool isOverridable)
        {
            // plates must contain at least one plate, and the first one is treated as the base
            // plate.
            var basePlate = plates[0];

            var pt = placingPlane.GetTranslation().ToPoint();
            // For non-overridable connections where the base plate is a different object from
            // baseSurface, the origin is moved to its projection onto the base plate along the
            // plane's Y axis.
            if (!isOverridable && basePlate != baseSurface)
            {
                var connPoint = basePlate.WorldMatrix.ProjectPointAlongDirection(pt, placingPlane.ExtractYAxis().ToVector3D());
                pt = pt + (connPoint - pt);
            }

            Vector3D normal;
            // A single plate, or an overridable connection, uses the reversed Y axis as the
            // normal.
            if (isOverridable || plates.Count == 1)
            {
                normal = placingPlane.ExtractYAxis() * -1;
            }
            else
            {
                // Otherwise the normal points from the origin toward its projection onto the last
                // plate.
                var distanceFromCenterToBasePlate = plates.Last().WorldMatrix.ProjectPointAlongDirection(pt, placingPlane.ExtractYAxis().ToVector3D());
                var direction = (distanceFromCenterToBasePlate - pt).ToVector();
                normal = direction.GetNormalized();
            }

            // The result keeps the placing plane's X and Z axes, with the computed normal as its Y
            // axis at the adjusted origin.
            return MatrixExtensions.CalculateMatrixWithYAxis(pt, placingPlane.ExtractXAxis(), placingPlane.ExtractZAxis(), normal);
        }

        /// <summary>
        /// Nothing is changed when there is no editor data or the parameter option is Contact.
        /// </summary>
        public void AdaptConnectorGrid(IFastenerGrid connectorGrid, BoltGridEditorData editorData, IConnectorGridParam param = null)
        {
            if (editorData == null || (param != null && param.Option == Data.Fastener.Contact))
            {
                return;
            }

            bool isMiniConnectorEnabled = editorData.EditorFlags.HasFlag(BoltGridEditorData.Flags.Explode);
            if (isMiniConnectorEnabled)
            {
                foreach (var conn in connectorGrid.Connectors)
                {
                    // Marks each connector as mini through the anchoring of GetConnectorGrid(),
                    // not through the grid that was passed in.
                    this.GetConnectorGrid().Anchoring.SetIsMini(conn.Id);
                }
            }
            else
            {
                if (editorData.SlottedHoles != null)
                {
                    int i = 0;
                    foreach (var connector in connectorGrid.Connectors)
                    {
                        // Slotted holes are matched to connectors by index. Extra connectors keep
                        // their properties, and extra holes are ignored.
                        if (i < editorData.SlottedHoles.Count)
                        {
                            var sh = editorData.SlottedHoles[i];
                            // Cloning before editing leaves the original properties object
                            // unchanged for anything else that references it.
                            connector.Anchoring = (connector.Anchoring as ICloneable).Clone() as IConnectorProperties;
                            connector.Anchoring.LengthOverDiameter = sh.LengthOverDiameter;
                            connector.Anchoring.SlotAngle = sh.SlotAngle;
                        }

                        ++i;
                    }
                }
            }

            ((FastenerGrid)connectorGrid).IsMini = isMiniConnectorEnabled;

            bool isAnchoring = connectorGrid is IAnchorGrid;
            double e = 0;
            if (connectorGrid.Connectors.Any())
            {
                // The first existing connector's elasticity height is copied to the new bolts, or
                // 0 when the grid is empty.
                e = connectorGrid.Connectors[0].ElasticityHeight;
            }

            foreach (var bolt in editorData.Bolts)
            {
                var position = bolt.Position;
                IConnectorProperties properties = connectorGrid.ConnectorProperties;
                // Only a length over diameter above 1.0 gives a bolt its own cloned properties.
                // Round holes share the grid's properties object.
                if (bolt.SlottedHole.LengthOverDiameter > 1.0)
                {
                    properties = (properties as ICloneable).Clone() as IConnectorProperties;
                    properties.SlotAngle = bolt.SlottedHole.SlotAngle;
                    properties.LengthOverDiameter = bolt.SlottedHole.LengthOverDiameter;
                }

                ConnectorBase connectorBase = isAnchoring
                    ? (ConnectorBase)ConnectionFactory.Factory.CreateClass<OverridableConnector>(this, 1, properties, position.X, position.Y)
                    : ConnectionFactory.Factory.CreateClass<ConnectionConnector>(this, 1, properties, position.X, position.Y);
                connectorBase.ElasticityHeight = e;
                // New connectors go into ConnectorBases, and the existing Connectors list is left
                // as it was.
                connectorGrid.ConnectorBases.Add(connectorBase);
            }
        }
    }
}
