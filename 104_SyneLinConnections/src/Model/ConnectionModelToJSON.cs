/*
 * Serializes a connection model into indented JSON-style text, written by hand into one shared
 * StringBuilder. Write emits the model name and then, in order, the beams, the plate parts, the
 * welds, the fastener grids and, when present, the dissipative zones; each collection is sorted by
 * its dictionary key and handed to a writer for that kind of item. The writers nest: beams write
 * their own plates, plates write regions, regions and welds write polylines, and beams and
 * polylines format points through FormatPoint. Every writer takes an indent and adds one more
 * Indent for its children. The static Indent, PointFormat and PointRoundDigits settings are shared
 * by every call, and many fixed pieces of text come from StringTable.ReadPackedString.
 */
namespace SyneLin.Connections.Model
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Text;
    using GALVENO.Geometry3D;
    using Singletons;

    public class ConnectionModelToJSON
    {
        /// <summary>
        /// Added once per nesting level. Each writer appends it to the indent it receives to get
        /// the indent for its children, so with two spaces the top-level keys sit at two spaces and
        /// array items at four.
        /// </summary>
        public static string Indent = "  ";
        /// <summary>
        /// Used for point coordinates, connector diameters, plate thickness and beam rotation. With
        /// invariant culture, "F" with no precision prints two decimals, so 1.2345678 is first
        /// rounded to 1.234568 and then written as 1.23.
        /// </summary>
        public static string PointFormat = "F"; // F is fixed notation F4 is Fixed notation with 4 decimals, R is roundtrip
        /// <summary>
        /// Number of digits Math.Round keeps before point and position coordinates are formatted.
        /// Plate thickness uses its own literal 6, and beam rotation uses 8.
        /// </summary>
        public static int PointRoundDigits = 6;

        /// <summary>
        /// Reads each model collection once, except the dissipative zones, which are queried twice.
        /// A null model name is written as an empty string.
        /// </summary>
        public static string Write(IConnectionModel model)
        {
            var sb = new StringBuilder();
            sb.AppendLine("{");

            string indent = ConnectionModelToJSON.Indent;
            sb.Append(indent);
            sb.AppendLine($@"""name"": ""{(model.Name != null ? model.Name : string.Empty)}"",");

            sb.Append(indent);
            sb.AppendLine(@"""beams"": [");
            // Sorting by key makes the output order independent of dictionary enumeration order.
            // The same pattern is used for every collection below.
            var beams = model.GetBeams().OrderBy(c => c.Key).Select(c => c.Value).ToList();
            for (int i = 0; i < beams.Count; i++)
            {
                // The comma is written before every item except the first. The AppendLine after
                // the loop ends the last item's line, because the item writers finish without a
                // newline.
                if (i > 0) sb.AppendLine(",");
                WriteConnectedBeam(beams[i], indent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();

            sb.Append(indent);
            sb.AppendLine("],");
            sb.Append(indent);
            sb.AppendLine(@"""parts"": [");

            // OfType<IPlate> drops every part that is not a plate, so only plates appear in this
            // array.
            var plates = model.GetParts().OrderBy(c => c.Key).Select(c => c.Value).OfType<IPlate>().ToList();
            for (int i = 0; i < plates.Count; i++)
            {
                var plate = plates[i];
                if (i > 0) sb.AppendLine(",");
                WritePlate(plate, indent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();
            sb.Append(indent);
            sb.AppendLine("],");
            sb.Append(indent);
            // A string-table line comes before the weld entries. The welds follow it with the same
            // separator pattern.
            sb.AppendLine(StringTable.ReadPackedString(21585));

            var welds = model.GetWelds().OrderBy(c => c.Key).Select(c => c.Value).ToList();
            for (int i = 0; i < welds.Count; i++)
            {
                var weld = welds[i];
                if (i > 0) sb.AppendLine(",");
                WriteWeld(weld, indent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();
            sb.Append(indent);
            sb.AppendLine("],");
            sb.Append(indent);
            sb.AppendLine(StringTable.ReadPackedString(21606));

            // Fastener grids come from GetConnectors and are written by WriteFastenerGrid.
            var fastenerGrids = model.GetConnectors().OrderBy(c => c.Key).Select(c => c.Value).ToList();
            for (int i = 0; i < fastenerGrids.Count; i++)
            {
                var fastenerGrid = fastenerGrids[i];
                if (i > 0) sb.AppendLine(",");
                WriteFastenerGrid(fastenerGrid, indent + ConnectionModelToJSON.Indent, sb);
            }

            sb.AppendLine();
            sb.Append(indent);
            sb.AppendLine(StringTable.ReadPackedString(21645));

            // The dissipative zone section is written only when GetDissipativeZones returns a
            // non-null, non-empty collection. Otherwise the model object ends right after the
            // fastener grids.
            if (model.GetDissipativeZones()?.Any() == true)
            {
                sb.Append(indent);
                sb.AppendLine(StringTable.ReadPackedString(21648));
                var dissipativeZones = model.GetDissipativeZones().OrderBy(c => c.Key).Select(c => c.Value).ToList();
                for (int i = 0; i < dissipativeZones.Count; i++)
                {
                    var dissZone = dissipativeZones[i];
                    if (i > 0) sb.AppendLine(",");
                    WriteDissipativeZone(dissZone, indent + ConnectionModelToJSON.Indent, sb);
                }
                sb.AppendLine();
                sb.Append(indent);
                sb.AppendLine(StringTable.ReadPackedString(21645));
            }

            sb.AppendLine("}");

            return sb.ToString();
        }

        /// <summary>
        /// Writes one zone object that refers to its parts instead of repeating them: plates by
        /// connection part guid and plate index, connected beams by id and model bar tag.
        /// GetParts() is called on every iteration, so it must return a list in a stable order.
        /// </summary>
        private static void WriteDissipativeZone(IDissipativeZone dissZone, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendLine(@"""parts"":[");
            for (int i = 0; i < dissZone.GetParts().Count; i++)
            {
                var part = dissZone.GetParts()[i];
                if (i > 0) sb.AppendLine(",");
                // The IPlate test comes first, so an object that implements both interfaces is
                // written as a plate.
                if (part is IPlate)
                {
                    sb.AppendFormat(StringTable.ReadPackedString(21739), ((IPlate)part).ConnectionPartGuid, Environment.NewLine);
                    sb.Append(subIndent + ConnectionModelToJSON.Indent);
                    sb.AppendFormat(StringTable.ReadPackedString(21792), ((IPlate)part).PlateIndex, Environment.NewLine);
                }
                else if (part is IConnectedBeam)
                {
                    sb.AppendFormat(StringTable.ReadPackedString(21835), ((IConnectedBeam)part).Id, Environment.NewLine);
                    sb.Append(subIndent + ConnectionModelToJSON.Indent);
                    sb.AppendFormat(StringTable.ReadPackedString(21886), ((IConnectedBeam)part).ModelBarTag, Environment.NewLine);
                }
            }
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine(@"],");
            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes the grid id, then the grid parts through WriteConnectorGridPart and the
        /// connectors through WriteConnector, each list one indent deeper than the grid keys. An
        /// empty list produces only its header and closing lines.
        /// </summary>
        internal static void WriteFastenerGrid(IFastenerGrid grid, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21929), grid.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(21956));
            for (int i = 0; i < grid.GetGridParts().Count; i++)
            {
                var gridPart = grid.GetGridParts()[i];
                if (i > 0) sb.AppendLine(",");
                WriteConnectorGridPart(gridPart, subIndent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine("],");
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(21995));
            for (int i = 0; i < grid.GetConnectors().Count; i++)
            {
                var connector = grid.GetConnectors()[i];
                if (i > 0) sb.AppendLine(",");
                WriteConnector(connector, subIndent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(21645));

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes the id, the connector type name via ToString, the diameter formatted with
        /// PointFormat but not rounded, and the X and Y of the position. The Z coordinate is not
        /// written.
        /// </summary>
        internal static void WriteConnector(IConnector connector, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21929), connector.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22026), connector.GetConnectorType().ToString(), Environment.NewLine);
            sb.Append(subIndent);
            double diameter = connector.Diameter;
            sb.AppendFormat(StringTable.ReadPackedString(22085), diameter.ToString(PointFormat, CultureInfo.InvariantCulture), Environment.NewLine);
            sb.Append(subIndent);
            // With PointRoundDigits at 6, an X of 0.12345678 is rounded to 0.123457 before
            // PointFormat is applied.
            double x = Math.Round(connector.Position.X, PointRoundDigits);
            string xs = x.ToString(PointFormat, CultureInfo.InvariantCulture);
            double y = Math.Round(connector.Position.Y, PointRoundDigits);
            sb.AppendFormat(StringTable.ReadPackedString(22120), xs, y.ToString(PointFormat, CultureInfo.InvariantCulture), Environment.NewLine);

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Identifies the grid part's plate by its id, connection part guid and plate index. It
        /// then writes the part's X and Y position, rounded the same way as connector positions.
        /// </summary>
        internal static void WriteConnectorGridPart(IConnectorGridPart part, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22207), part.Plate.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22244), part.Plate.ConnectionPartGuid, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21792), part.Plate.PlateIndex, Environment.NewLine);
            sb.Append(subIndent);
            double x = Math.Round(part.Position.X, PointRoundDigits);
            string xs = x.ToString(PointFormat, CultureInfo.InvariantCulture);
            double y = Math.Round(part.Position.Y, PointRoundDigits);
            sb.AppendFormat(StringTable.ReadPackedString(22293), xs, y.ToString(PointFormat, CultureInfo.InvariantCulture), Environment.NewLine);

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes the weld's id, part guid, type, size, kind and material, then the two welded
        /// parts, each followed by its weld line: Parts[0] with WeldLines.Line1 and Parts[1] with
        /// WeldLines.Line2. The weld must have at least two parts. A missing material gives id 0
        /// and an empty name.
        /// </summary>
        internal static void WriteWeld(IWeld weld, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21929), weld.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendLine($@"""partGuid"":{weld.ConnectionPartGuid},");
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22419), weld.WeldType, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22462), weld.Size, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22507), weld.Kind, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22552), weld.Material != null ? weld.Material.Id : 0, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22595), weld.Material == null ? string.Empty : weld.Material.Name, Environment.NewLine);

            // Writes the reference to one welded part and captures sb and subIndent. Plates and
            // connected beams are identified the same way as in WriteDissipativeZone. Any other
            // IWeldable throws NotSupportedException, which leaves sb partly written.
            Action<IWeldable> writeWeldable = weldable =>
            {
                if (weldable is IPlate)
                {
                    sb.AppendFormat(StringTable.ReadPackedString(21739), ((IPlate)weldable).ConnectionPartGuid, Environment.NewLine);
                    sb.Append(subIndent + ConnectionModelToJSON.Indent);
                    sb.AppendFormat(StringTable.ReadPackedString(21792), ((IPlate)weldable).PlateIndex, Environment.NewLine);
                    return;
                }

                if (weldable is IConnectedBeam)
                {
                    sb.AppendFormat(StringTable.ReadPackedString(21835), ((IConnectedBeam)weldable).Id, Environment.NewLine);
                    sb.Append(subIndent + ConnectionModelToJSON.Indent);
                    sb.AppendFormat(StringTable.ReadPackedString(21886), ((IConnectedBeam)weldable).ModelBarTag, Environment.NewLine);
                    return;
                }

                throw new NotSupportedException();
            };

            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(22646));
            sb.Append(subIndent + ConnectionModelToJSON.Indent);
            writeWeldable(weld.Parts[0]);
            // The weld line is written one indent deeper, under the same string-table name that
            // the second weld line uses.
            WritePolyLine(StringTable.ReadPackedString(490), weld.WeldLines.Line1, subIndent + ConnectionModelToJSON.Indent, sb);
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(22685));
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(22690));
            sb.Append(subIndent + ConnectionModelToJSON.Indent);
            writeWeldable(weld.Parts[1]);
            WritePolyLine(StringTable.ReadPackedString(490), weld.WeldLines.Line2, subIndent + ConnectionModelToJSON.Indent, sb);
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine(@"}");

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes the plate's identity, kind, role and material, its thickness rounded to six
        /// digits, its plate index, an optional external position, the base and minimum outlines,
        /// and the ids of its welds. The weld ids are joined with commas, so a plate without welds
        /// leaves an empty string in that slot.
        /// </summary>
        internal static void WritePlate(IPlate plate, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21929), plate.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendLine($@"""partGuid"":{plate.ConnectionPartGuid},");
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22507), plate.Kind, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22729), plate.Role, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22552), plate.Material != null ? plate.Material.Id : 0, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22595), plate.Material == null ? string.Empty : plate.Material.Name, Environment.NewLine);
            sb.Append(subIndent);
            double thickness = Math.Round(plate.GetThickness(), 6);
            sb.AppendFormat(StringTable.ReadPackedString(22780), thickness.ToString(PointFormat, CultureInfo.InvariantCulture), Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21792), plate.PlateIndex.ToString(), Environment.NewLine);
            // externalPosition is written only when the projection position is a Matrix44.
            // point44ToJson rounds its elements to six digits and writes them in e6 exponent
            // notation.
            if (plate.GetProjectionPosition() is Matrix44 matrix)
            {
                sb.Append(subIndent);
                sb.AppendLine(@"""externalPosition"": " + point44ToJson(matrix, 6, "e6") + ",");
            }

            WriteRegion("baseOutline", plate.GetBaseOutline(), subIndent, sb);
            sb.AppendLine(",");
            // "minimumOutline" is the base outline transformed by the projection matrix into a new
            // Region3D; without a Matrix44 projection it is the base outline itself.
            Region3D projectedOutline = new Region3D(plate.GetBaseOutline());
            if (plate.GetProjectionPosition() is Matrix44 projection)
            {
                GeomOperation.Transform(projection, projectedOutline);
            }
            WriteRegion("minimumOutline", projectedOutline, subIndent, sb);
            sb.AppendLine(",");

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22911), string.Join(",", plate.GetWelds().Select(w => w.Id)), Environment.NewLine);

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes the beam's identity, kind and role, its cross-section (id 0 and an empty name
        /// when there is none), reference point, rotation, optional external position, polyline,
        /// supported edges, connection axis and the plates that belong to it. This writer ends its
        /// closing brace with a newline.
        /// </summary>
        internal static void WriteConnectedBeam(IConnectedBeam beam, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendLine(@"{");
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(21929), beam.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22507), beam.Kind, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22729), beam.Role, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22946), beam.CrossSection == null ? 0 : beam.CrossSection.Id, Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(22979), beam.CrossSection != null ? beam.CrossSection.Name : string.Empty, Environment.NewLine);
            sb.Append(subIndent);
            // A solid beam without a reference point gets a fixed line from the string table. For
            // any other beam, FormatPoint writes the point, or the literal null when RefPoint is
            // null.
            if (beam.BeamType == BeamType.Solid && beam.RefPoint == null)
            {
                sb.AppendLine(StringTable.ReadPackedString(23020));
            }
            else
            {
                sb.AppendFormat(StringTable.ReadPackedString(23105), FormatPoint(beam.RefPoint), Environment.NewLine);
            }

            sb.Append(subIndent);
            // Rounding keeps eight digits of the rotation, but the PointFormat output decides how
            // many of them are printed.
            double rotation = Math.Round(beam.Rotation, 8);
            sb.AppendFormat(StringTable.ReadPackedString(23166), rotation.ToString(PointFormat, CultureInfo.InvariantCulture), Environment.NewLine);
            if (beam.GetProjectionPosition() is Matrix44 matrix)
            {
                sb.Append(subIndent);
                sb.AppendLine(@"""externalPosition"": " + point44ToJson(matrix, 6, "e6") + ",");
            }

            WritePolyLine(StringTable.ReadPackedString(23223), beam.Polyline, subIndent, sb);
            sb.AppendLine(",");
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(23250));
            // Supported edges are built in a separate builder and then copied in. When the beam
            // has none, the array body is empty.
            sb.Append(WriteSupportedEdges(subIndent + ConnectionModelToJSON.Indent, beam).ToString());
            sb.Append(subIndent);
            sb.AppendLine("],");
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(23289));
            sb.Append(subIndent + ConnectionModelToJSON.Indent);
            sb.AppendFormat(StringTable.ReadPackedString(23332), FormatPoint(beam.ConnectionAxis.Begin), Environment.NewLine);
            sb.Append(subIndent + ConnectionModelToJSON.Indent);
            sb.AppendFormat(StringTable.ReadPackedString(23387), FormatPoint(beam.ConnectionAxis.End), Environment.NewLine);
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(22685));
            sb.Append(subIndent);
            sb.AppendLine(@"""parts"": [");

            // The beam's own plates are nested one level deeper than its keys and sorted by key,
            // like the top-level collections.
            var plates = beam.GetPlates().OrderBy(c => c.Key).Select(c => c.Value).ToList();
            for (int i = 0; i < plates.Count; i++)
            {
                var plate = plates[i];
                if (i > 0) sb.AppendLine(",");
                WritePlate(plate, subIndent + ConnectionModelToJSON.Indent, sb);
            }
            sb.AppendLine();
            sb.Append(subIndent);
            sb.AppendLine(StringTable.ReadPackedString(23440));

            sb.Append(indent);
            sb.AppendLine(@"}");
        }

        /// <summary>
        /// Builds the supported-edge entries in a new builder, one per line with commas between
        /// them, and returns it with a trailing newline. Returns an empty builder when
        /// GetSupportedEdges is null.
        /// </summary>
        private static StringBuilder WriteSupportedEdges(string indent, IConnectedBeam beam)
        {
            var sb = new StringBuilder();
            string subIndent = indent + ConnectionModelToJSON.Indent;
            if (beam.GetSupportedEdges() == null)
            {
                return sb;
            }

            for (int i = 0; i < beam.GetSupportedEdges().Count; i++)
            {
                SupportedEdge edge = beam.GetSupportedEdges()[i];
                if (i > 0)
                {
                    sb.AppendLine(@",");
                }
                // segmentIndex stays -1 unless the edge's plate id is a key of the beam's plates.
                // In that case it becomes the position of edge.Segment among that plate's base
                // outline segments, where IndexOf also gives -1 if the segment is absent. For
                // example, the third segment of the outline gives 2.
                int segmentIndex = -1;
                if (beam.GetPlates().ContainsKey(edge.Plate.Id))
                {
                    // The cast requires Segments to be an IList<ISegment3D> at run time; otherwise
                    // it throws InvalidCastException.
                    segmentIndex = ((IList<ISegment3D>)beam.GetPlates()[edge.Plate.Id].GetBaseOutline().Outline.Segments).IndexOf(edge.Segment);
                }

                sb.Append(subIndent);
                // Doubled braces are literal braces in the format string. The edge id goes under
                // polylineId, the plate id under pointId, the segment index under systemPointIndex
                // and the edge position under relativePosition.
                sb.AppendFormat(@"{{""polylineId"":{0}, ""pointId"":{1}, ""systemPointIndex"":{2}, ""relativePosition"":{3}}}", edge.EdgeId, edge.Plate.Id, segmentIndex, edge.Position);
            }

            sb.AppendLine();
            return sb;
        }

        /// <summary>
        /// Turns the matrix elements into a comma-separated sequence in enumeration order. Each
        /// element is rounded to digits, printed with format in invariant culture and wrapped by a
        /// string-table format. For example, 1.5 with "e6" becomes 1.500000e+000.
        /// </summary>
        private static string point44ToJson(Matrix44 matrix, int digits, string format = "e6")
        {
            StringBuilder b = new StringBuilder();
            var e = matrix.MatrixElements.GetEnumerator();
            // s records that an element has already been written, so a comma goes before every
            // element except the first.
            bool s = false;
            while (e.MoveNext())
            {
                if (s)
                    b.Append(",");
                var v = System.Math.Round((double)e.Current, digits);
                b.Append(string.Format(StringTable.ReadPackedString(23583), v.ToString(format, CultureInfo.InvariantCulture)));
                s = true;
            }

            return b.ToString();
        }

        /// <summary>
        /// Returns the literal null for a missing point. Otherwise it returns an object with x, y
        /// and z, each rounded to PointRoundDigits and formatted with PointFormat in invariant
        /// culture, so the decimal separator is always a dot.
        /// </summary>
        internal static string FormatPoint(GALVENO.Geometry3D.IPoint3D point)
        {
            if (point == null) return @"null";

            string format = @"{{""x"":{0},""y"":{1},""z"":{2}}}";
            double x = Math.Round(point.X, PointRoundDigits);
            string xs = x.ToString(PointFormat, CultureInfo.InvariantCulture);
            // x is reused for Y and then Z, which is possible because each earlier value has
            // already been turned into a string.
            x = Math.Round(point.Y, PointRoundDigits);
            string ys = x.ToString(PointFormat, CultureInfo.InvariantCulture);
            x = Math.Round(point.Z, PointRoundDigits);
            return string.Format(format, xs, ys, x.ToString(PointFormat, CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Writes a named region object holding its outline polyline. When Openings is non-null and
        /// non-empty, it adds an array of unnamed opening polylines one level deeper; otherwise it
        /// just ends the outline's line. The closing brace has no newline, so callers write the
        /// separator.
        /// </summary>
        internal static void WriteRegion(string name, IRegion3D region, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            sb.AppendFormat(StringTable.ReadPackedString(23674), name);
            sb.AppendLine();
            string subIndent = indent + ConnectionModelToJSON.Indent;

            WritePolyLine(StringTable.ReadPackedString(23693), region.Outline, subIndent, sb);
            if (region.Openings != null && region.Openings.Any())
            {
                sb.AppendLine(",");
                sb.Append(subIndent);
                sb.AppendLine(StringTable.ReadPackedString(23708));
                // The loop uses OpeningsCount and GetOpening, not the Openings sequence tested
                // above.
                for (int i = 0; i < region.OpeningsCount; i++)
                {
                    if (i > 0) sb.AppendLine(",");
                    IPolyLine3D opening = region.GetOpening(i);
                    WritePolyLine(null, opening, subIndent + ConnectionModelToJSON.Indent, sb);
                }
                sb.AppendLine();
                sb.Append(subIndent);
                sb.AppendLine(StringTable.ReadPackedString(21645));
            }
            else
            {
                sb.AppendLine();
            }

            sb.Append(indent);
            sb.Append(@"}");
        }

        /// <summary>
        /// Writes a polyline as its start point followed by one entry per segment. A null or blank
        /// polyLineType gives the unnamed form used inside arrays; otherwise the type is formatted
        /// into the header. The polyline must have a segment at index 0 to supply the start point.
        /// </summary>
        internal static void WritePolyLine(string polyLineType, IPolyLine3D polyline, string indent, StringBuilder sb)
        {
            sb.Append(indent);
            if (string.IsNullOrWhiteSpace(polyLineType))
            {
                sb.Append(StringTable.ReadPackedString(23735));
            }
            else
            {
                sb.AppendFormat(StringTable.ReadPackedString(23738), polyLineType);
            }
            sb.AppendLine();
            string subIndent = indent + ConnectionModelToJSON.Indent;

            sb.Append(subIndent);
            sb.AppendFormat(StringTable.ReadPackedString(23755), FormatPoint(polyline.GetSegment(0).P0));

            // Each line segment adds its end point, and each arc adds its center and then its end
            // point. A line-arc-line polyline therefore writes P0 plus four entries. Segments of
            // any other type add nothing.
            foreach (var segment in polyline.Segments)
            {
                if (segment is ILineSegment3D line)
                {
                    sb.AppendLine(",");
                    sb.Append(subIndent);
                    sb.AppendFormat(StringTable.ReadPackedString(23755), FormatPoint(line.P1));
                }
                else if (segment is IArcSegment3D arc)
                {
                    sb.AppendLine(",");
                    sb.Append(subIndent);
                    sb.AppendFormat(StringTable.ReadPackedString(23770), FormatPoint(arc.Center));
                    sb.AppendFormat(StringTable.ReadPackedString(23755), FormatPoint(arc.P1));
                }
            }
            sb.AppendLine();
            sb.Append(indent);
            sb.Append(StringTable.ReadPackedString(21645));
        }
    }
}
