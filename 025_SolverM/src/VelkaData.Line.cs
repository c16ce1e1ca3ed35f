/*
 * Builds the text record that describes one geometric line for mesh input, and reports the start
 * and end nodes of a line. GetTypeKeyForMesh checks the runtime subtype of the current Line and
 * writes a shared header with the line id. It then adds a subtype keyword and the subtype's own
 * data: node ids, extra node entries, an optional INS list of nodes lying on the line, and extra
 * numbers for conics, NURBS, surface, trajectory and intersection lines. The nested subclasses
 * below are built from parsed XML records through the Line base constructors, and Conical_line
 * also copies its local frame, curve kind, parameters and constants. GetStartAndEndNodes and
 * GetStartAndEndNodesInts read the same node list and treat an ellipse as ending at its first
 * node.
 */
using System;
using System.Linq;
using System.Windows;
using System.Xml.Serialization;
using static SolverM.VelkaData;

#pragma warning disable CA2211 // Non-constant fields should not be visible

namespace SolverM
{
#pragma warning restore CA2211 // Non-constant fields should not be visible
    public partial class VelkaData
    {
        public partial class Line
        {
            /// <summary>
            /// Returns one record ending in Environment.NewLine; every subtype except the conic
            /// fits on a single line, while a conic spans six lines. Numbers are written with
            /// ToString(), so they follow the current culture's number format. Each branch only
            /// appends to the header, so every record starts with the padded id.
            /// </summary>
            public string GetTypeKeyForMesh()
            {
                // The header pads "LINE" on the right to five characters and the id on the left to
                // five, then adds a space. For id 12 it reads "LINE    12 ", and a straight line
                // with nodes 3 and 7 continues as "LINE    12 STRL    3    7". An id longer than
                // five digits is not cut; it only widens the header.
                var returnedString = string.Format("{0,-5}{1,5} ", "LINE", id);
                // Holds the INS list of a closed conic so that it can be written on the line after
                // the header; the other branches never assign it.
                string strBuilder;

                // The branches are tested in order with pattern matching, so if one subtype ever
                // derived from another, the first matching branch would choose the keyword. A type
                // matched by no branch reaches the final throw and produces no record.
                if (this is Duplicated_line DL)
                {
                    // The header already ends in a space, so this gives two spaces before DUPL,
                    // then the id of the copied line and the word USES, and then the duplicate's
                    // own nodes.
                    returnedString += " DUPL   " + DL.originalId.ToString() + "    USES";
                    for (int i = 0; i < DL.node.Count(); i++)
                    {
                        returnedString += "    " + DL.node[i].GetId().ToString();

                        if (i == 0 && DL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < DL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + DL.addnodes[j].ToString();
                            }
                        }

                    }
                    // The INS keyword is written only when nodes lie on the line; otherwise the
                    // record ends right after the node list and its extra entries.
                    if (DL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        // A duplicated line, like the other line types, writes addnodes only
                        // after the first node.
                        for (int j = 0; j < DL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + DL.node_on_line[j].GetId().ToString();
                        }

                    }
                }
                else if (this is Straight_line SL)
                {
                    returnedString += "STRL";
                    for (int i = 0; i < SL.node.Count(); i++)
                    {
                        returnedString += "    " + SL.node[i].GetId().ToString();
                        // For nodes {3, 7} with two extra entries a and b, the output reads "    3
                        // a    b    7". Extra entries are written with their own ToString() rather
                        // than through GetId().
                        if (i == 0 && SL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < SL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + SL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (SL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < SL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + SL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Poly_line PL)
                {
                    returnedString += "POLY";
                    for (int i = 0; i < PL.node.Count(); i++)
                    {
                        returnedString += "    " + PL.node[i].GetId().ToString();
                        if (i == 0 && PL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < PL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + PL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (PL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < PL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + PL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Arc_line AL)
                {
                    returnedString += "ARCH";
                    for (int i = 0; i < AL.node.Count(); i++)
                    {
                        returnedString += "    " + AL.node[i].GetId().ToString();
                        if (i == 0 && AL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < AL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + AL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (AL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < AL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + AL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Circle_line CL)
                {
                    returnedString += "CIRC";
                    for (int i = 0; i < CL.node.Count(); i++)
                    {
                        returnedString += "    " + CL.node[i].GetId().ToString();
                        if (i == 0 && CL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < CL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + CL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (CL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < CL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + CL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Conical_line CoL)
                {
                    // Reset here so the checks further down can tell whether the closed-curve path
                    // filled it.
                    strBuilder = string.Empty;
                    returnedString += "CNCS";
                    // The curve kind becomes a numeric code in the header: ellipse 1, parabola 2,
                    // hyperbola 3, spline 4. An enum value outside these throws before anything
                    // else is appended.
                    switch (CoL.type)
                    {
                        case Conical_line.conicalLineType.Ellipse:
                            returnedString += " 1";
                            break;
                        case Conical_line.conicalLineType.Parabola:
                            returnedString += " 2";
                            break;
                        case Conical_line.conicalLineType.Hyperbola:
                            returnedString += " 3";
                            break;
                        case Conical_line.conicalLineType.Spline:
                            returnedString += " 4";
                            break;
                        default:
                            throw new Exception("Unknown conical_line_type: \"" + CoL.type.ToString() + "\".");
                    }

                    // Only the start id is written here; the end id chosen below depends on
                    // whether the sweep is closed.
                    returnedString += "    " + CoL.node.First().GetId().ToString() + "    ";
                    // Closed-conic test: a sweep of exactly 2π, for example parameters {0,
                    // 6.283185307179586}, writes the first node as both start and end and moves
                    // the other nodes into an INS list. A sweep that differs from 2π only by
                    // rounding is also written as a closed curve.
                    if (Math.Abs(Math.Abs(CoL.parameters.Last() - CoL.parameters.First()) - 2 * Math.PI) < 1e-9)
                    {
                        // In the closed case the start id is repeated as the end id, and every
                        // node after the first, including the last one, moves to the INS list.
                        // With nodes {5, 8, 9} this writes "5    5" here and later "    INS    8
                        // 9".
                        returnedString += CoL.node.First().GetId().ToString();
                        strBuilder = "    INS";
                        for (int i = 1; i < CoL.node.Count(); i++)
                        {
                            strBuilder += "    " + CoL.node[i].GetId().ToString();
                        }
                    }
                    else
                    {
                        // An open conic ends at its last node.
                        returnedString += CoL.node.Last().GetId().ToString();
                    }
                    // Unlike the single-line subtypes, a conic writes all its extra node entries
                    // after both end ids, not after the first node.
                    for (int i = 0; i < CoL.addnodes.Count(); i++)
                    {
                        returnedString += "    " + CoL.addnodes[i].ToString();
                    }
                    // The first line of the record ends here; any INS list and the start point
                    // share the second line.
                    returnedString += Environment.NewLine;
                    if (strBuilder != string.Empty)
                    {
                        returnedString += strBuilder;
                    }
                    if (CoL.node_on_line.Count() > 0)
                    {
                        // If the closed path already wrote INS, the on-line nodes join that same
                        // list without a second keyword; otherwise the keyword is written here. A
                        // closed conic with nodes {5, 8, 9} and on-line node 12 gives "    INS
                        // 8    9    12".
                        if (strBuilder == string.Empty)
                        {
                            returnedString += "    INS";
                        }
                        for (int i = 0; i < CoL.node_on_line.Count(); i++)
                        {
                            returnedString += "    " + CoL.node_on_line[i].GetId().ToString();
                        }
                    }

                    // The start point, local x axis and local y axis each take one line of three
                    // components, read from indices 0 to 2.
                    returnedString += "    " + CoL.start_point[0].ToString() + "    " + CoL.start_point[1].ToString() + "    " + CoL.start_point[2].ToString();
                    returnedString += Environment.NewLine;
                    returnedString += "    " + CoL.xAxis[0].ToString() + "    " + CoL.xAxis[1].ToString() + "    " + CoL.xAxis[2].ToString();
                    returnedString += Environment.NewLine;
                    returnedString += "    " + CoL.yAxis[0].ToString() + "    " + CoL.yAxis[1].ToString() + "    " + CoL.yAxis[2].ToString();
                    returnedString += Environment.NewLine;
                    // Ellipse and hyperbola parameters are stored in radians and written in
                    // degrees, so a sweep {0, π/2} becomes "0    90". Parabola and spline
                    // parameters are written unchanged. Only the first and last entries are
                    // written, so any values between them do not appear in the record.
                    switch (CoL.type)
                    {
                        case Conical_line.conicalLineType.Ellipse:
                        case Conical_line.conicalLineType.Hyperbola:
                            returnedString += "    " + (CoL.parameters.First() / Math.PI * 180).ToString() + "    " + (CoL.parameters.Last() / Math.PI * 180).ToString();
                            break;
                        case Conical_line.conicalLineType.Parabola:
                        case Conical_line.conicalLineType.Spline:
                            returnedString += "    " + CoL.parameters.First().ToString() + "    " + CoL.parameters.Last().ToString();
                            break;
                        default:
                            throw new Exception("Unknown conical_line_type: \"" + CoL.type.ToString() + "\".");
                    }
                    returnedString += Environment.NewLine;
                    // The last line holds the first and last constants; with a single constant,
                    // that value is written twice. An empty parameters or constants array makes
                    // First() or Last() throw InvalidOperationException, so this branch needs both
                    // arrays to be non-empty.
                    returnedString += "    " + CoL.constants.First().ToString() + "    " + CoL.constants.Last().ToString();
                }
                else if (this is Spline_line SpL)
                {
                    // Spline_line uses "LINE" as its keyword, so its record starts "LINE    12
                    // LINE".
                    returnedString += "LINE";
                    for (int i = 0; i < SpL.node.Count(); i++)
                    {
                        returnedString += "    " + SpL.node[i].GetId().ToString();
                        if (i == 0 && SpL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < SpL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + SpL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (SpL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < SpL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + SpL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is B_spline_line BpL)
                {
                    // The degree follows the keyword, so a degree-3 B-spline starts "BSPL 3" and
                    // then lists its nodes.
                    returnedString += "BSPL " + BpL.degree.ToString();
                    for (int i = 0; i < BpL.node.Count(); i++)
                    {
                        returnedString += "    " + BpL.node[i].GetId().ToString();
                        if (i == 0 && BpL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < BpL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + BpL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (BpL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < BpL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + BpL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Bezier_spline_line Bez)
                {
                    // The keyword carries its own trailing spaces, so it takes five characters
                    // like the "BSPL " and "NRBS " prefixes.
                    returnedString += "BEZ  ";
                    for (int i = 0; i < Bez.node.Count(); i++)
                    {
                        returnedString += "    " + Bez.node[i].GetId().ToString();
                        if (i == 0 && Bez.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < Bez.addnodes.Count(); j++)
                            {
                                returnedString += "    " + Bez.addnodes[j].ToString();
                            }
                        }
                    }
                    if (Bez.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < Bez.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + Bez.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is Nurbs_line NL)
                {
                    // As with B-splines, the degree follows the keyword, for example "NRBS 2".
                    returnedString += "NRBS " + NL.degree.ToString();
                    for (int i = 0; i < NL.node.Count(); i++)
                    {
                        returnedString += "    " + NL.node[i].GetId().ToString();
                        // NURBS lines take their extra entries from node_nurbs instead of addnodes
                        // and write each entry's id field, still directly after the first node id.
                        if (i == 0 && NL.node_nurbs.Count() > 0)
                        {
                            for (int j = 0; j < NL.node_nurbs.Count(); j++)
                            {
                                returnedString += "    " + NL.node_nurbs[j].id.ToString();
                            }
                        }
                    }
                    if (NL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < NL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + NL.node_on_line[j].GetId().ToString();
                        }
                    }
                    // Knots and weights stay on the same line as the nodes, each after its own
                    // keyword. When a list is empty, only its keyword is written.
                    returnedString += "    KNOT";
                    for (int j = 0; j < NL.knot.Count(); j++)
                    {
                        returnedString += "    " + NL.knot[j].ToString();
                    }
                    returnedString += "    WGHT";
                    for (int j = 0; j < NL.node_weight.Count(); j++)
                    {
                        returnedString += "    " + NL.node_weight[j].ToString();
                    }
                }
                else if (this is Local_cubic_spline_line CsL)
                {
                    returnedString += "CSPL";
                    for (int i = 0; i < CsL.node.Count(); i++)
                    {
                        returnedString += "    " + CsL.node[i].GetId().ToString();
                        if (i == 0 && CsL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < CsL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + CsL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (CsL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int j = 0; j < CsL.node_on_line.Count(); j++)
                        {
                            returnedString += "    " + CsL.node_on_line[j].GetId().ToString();
                        }
                    }
                }
                else if (this is On_surface_line OsL)
                {
                    // MessageBox.Show is modal, so each call for this subtype blocks until the
                    // user closes the warning, and only then is the record finished.
                    MessageBox.Show("[WARNING]: On_surface_line is NOT tested.");
                    // The surface value and all start and end parametric coordinates come before
                    // any node. After them, only the first and last node ids are written, followed
                    // by every extra entry.
                    returnedString += "ONSF " + OsL.surface.ToString();
                    for (int i = 0; i < OsL.parametric_coordinate_start.Count(); i++)
                    {
                        returnedString += "    " + OsL.parametric_coordinate_start[i].ToString();
                    }
                    for (int i = 0; i < OsL.parametric_coordinate_end.Count(); i++)
                    {
                        returnedString += "    " + OsL.parametric_coordinate_end[i].ToString();
                    }

                    returnedString += "    " + OsL.node.First().GetId().ToString() + "    " + OsL.node.Last().GetId().ToString();
                    for (int i = 0; i < OsL.addnodes.Count(); i++)
                    {
                        returnedString += "    " + OsL.addnodes[i].ToString();
                    }

                    if (OsL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int i = 0; i < OsL.node_on_line.Count(); i++)
                        {
                            returnedString += "    " + OsL.node_on_line[i].GetId().ToString();
                        }
                    }
                }
                else if (this is Traject_line TrL)
                {
                    // Same modal warning as the surface branch: the record is finished only after
                    // the dialog closes.
                    MessageBox.Show("[WARNING]: Traject_line is NOT tested.");
                    // The rotation angle and the trajectory definition come before the node list;
                    // the nodes, extra entries and INS list then follow the common layout.
                    returnedString += "TRAJ " + TrL.angle_rotation.ToString() + "    " + TrL.definition_trajectory.ToString();
                    for (int i = 0; i < TrL.node.Count(); i++)
                    {
                        returnedString += "    " + TrL.node[i].GetId().ToString();
                        if (i == 0 && TrL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < TrL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + TrL.addnodes[j].ToString();
                            }
                        }
                    }
                    if (TrL.node_on_line.Count() > 0)
                    {
                        returnedString += "    INS";
                        for (int i = 0; i < TrL.node_on_line.Count(); i++)
                        {
                            returnedString += "    " + TrL.node_on_line[i].GetId().ToString();
                        }
                    }
                }
                else if (this is Inter_section_line IsL)
                {
                    // Only the first and last entries of surfaces are written, so with one surface
                    // the same value appears twice. After the accuracy and the surfaces come the
                    // nodes and extra entries; this branch writes no INS list.
                    returnedString += "SECT " + IsL.accuracy_penetration.ToString() + "    " + IsL.surfaces[0].ToString() + "    " + IsL.surfaces.Last().ToString();
                    for (int i = 0; i < IsL.node.Count(); i++)
                    {
                        returnedString += "    " + IsL.node[i].GetId().ToString();
                        if (i == 0 && IsL.addnodes.Count() > 0)
                        {
                            for (int j = 0; j < IsL.addnodes.Count(); j++)
                            {
                                returnedString += "    " + IsL.addnodes[j].ToString();
                            }
                        }
                    }
                }
                else throw new Exception("Unknown line type \"" + this.GetType().ToString() + "\"!");
                // Every branch that does not throw ends with this newline, so records can be
                // joined one after another.
                returnedString += Environment.NewLine;
                return returnedString;
            }

            /// <summary>
            /// For an ellipse the end is reported as the start node, so the result treats each
            /// ellipse as closed at its first node.
            /// </summary>
            public (Node Start, Node End) GetStartAndEndNodes()
            {
                // First() and Last() throw InvalidOperationException on an empty node list. With a
                // single node, start and end are the same node.
                var returnTuple = (Start: node.First(), End: node.Last());
                // Only a Conical_line of kind Ellipse takes this path. A conic of another kind
                // keeps its last node here, even when GetTypeKeyForMesh writes it as closed
                // because its sweep is 2π.
                if (this is Conical_line CoL && CoL.type == Conical_line.conicalLineType.Ellipse)
                {
                    returnTuple.End = returnTuple.Start;
                }
                return returnTuple;
            }
            public (int start, int end) GetStartAndEndNodesInts()
            {
                // Returns each node's id field rather than the node. The same empty-list rule
                // applies, since First() and Last() are called before any check.
                var returnTuple = (Start: node.First().id, End: node.Last().id);

                // Like GetStartAndEndNodes, this maps the end back to the start only for
                // ellipses. Other conic subtypes report the last node's id.
                if (this is Conical_line CoL)
                {
                    if (CoL.type == Conical_line.conicalLineType.Ellipse)
                    {
                        returnTuple.End = returnTuple.Start;
                    }
                }
                return returnTuple;
            }
        }



        /// <summary>
        /// A duplicate stores the id of the line it copies; its nodes and extra entries come from
        /// the shared Line constructors.
        /// </summary>
        [Serializable()]
        public class Duplicated_line : Line
        {
            /// <summary>
            /// Id of the original Duplicated_line object.
            /// </summary>
            public int originalId { get; private set; }
            /// <summary>
            /// The checked conversion throws OverflowException when the original id lies outside
            /// int range, rather than wrapping to a different id.
            /// </summary>
            public Duplicated_line(ref SolverMi.XML.duplicate_line l, ref VelkaData Vd, int index) : base(l, ref Vd, index) { originalId = checked((int)l.original); }
            public Duplicated_line(ref SolverMi.XML.duplicate_line l, ref Section_geometry VdSg, int index) : base(l, ref VdSg, index) { originalId = checked((int)l.original); }
            /// <summary>
            /// This overload receives the Nodes object by ref but passes it to the base constructor
            /// by value, the same as the Nodes overloads of the other subtypes.
            /// </summary>
            public Duplicated_line(ref SolverMi.XML.duplicate_line l, ref Nodes VdSg, int index) : base(l, VdSg, index) { originalId = checked((int)l.original); }
        }
        /// <summary>
        /// Straight, poly, arc and circle lines add no data of their own. Each only forwards its
        /// XML record to one of three Line base constructors, which take a VelkaData, a
        /// Section_geometry or a Nodes object.
        /// </summary>
        [Serializable()]
        public class Straight_line : Line
        {
            public Straight_line(ref SolverMi.XML.line_base RFL, ref VelkaData Vd, int index) : base(RFL, ref Vd, index) { }
            public Straight_line(ref SolverMi.XML.line_base RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index) { }
            public Straight_line(ref SolverMi.XML.line_base RFL, Nodes VdSg, int index) : base(RFL, VdSg, index) { }
        }
        [Serializable()]
        public class Poly_line : Line
        {
            public Poly_line(ref SolverMi.XML.line_base RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index) { }
            public Poly_line(ref SolverMi.XML.line_base RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index) { }
            public Poly_line(ref SolverMi.XML.line_base RFL, Nodes VdSg, int index) : base(RFL, VdSg, index) { }
        }
        [Serializable()]
        public class Arc_line : Line
        {
            public Arc_line(ref SolverMi.XML.line_base RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index) { }
            public Arc_line(ref SolverMi.XML.line_base RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index) { }
            public Arc_line(ref SolverMi.XML.line_base RFL, Nodes VdSg, int index) : base(RFL, VdSg, index) { }
        }
        [Serializable()]
        public class Circle_line : Line
        {
            public Circle_line(ref SolverMi.XML.line_base RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index) { }
            public Circle_line(ref SolverMi.XML.line_base RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index) { }
            public Circle_line(ref SolverMi.XML.line_base RFL, Nodes VdSg, int index) : base(RFL, VdSg, index) { }
        }
        /// <summary>
        /// Adds a local frame, a curve kind, parameters and constants to the base nodes. Its two
        /// constructors run the same body and differ only in the base constructor they call.
        /// </summary>
        [Serializable()]
        public class Conical_line : Line
        {
            /// <summary>
            /// GetTypeKeyForMesh names each member in its switch statements, so reordering these
            /// members does not change the written codes 1 to 4.
            /// </summary>
            public enum conicalLineType { Ellipse, Parabola, Hyperbola, Spline };
            /// <summary>
            /// Assigned only in the constructors, from the XML line_type.
            /// </summary>
            public conicalLineType type { get; private set; }
            /// <summary>
            /// Center of absolute coordinate system.
            /// </summary>
            public double[] start_point { get; private set; } = new double[3];
            /// <summary>
            /// Local x axis.
            /// </summary>
            public double[] xAxis { get; private set; } = new double[3];
            /// <summary>
            /// Local y axis.
            /// </summary>
            public double[] yAxis { get; private set; } = new double[3];
            /// <summary>
            /// For ellispses and hyperbolas in radians, for parabolas and splines in absolute size.
            /// </summary>
            public double[] parameters { get; private set; } = new double[0];
            /// <summary>
            /// For ellipses and hyperbolas semiaxes (size in x and in y direction), 
            /// for parabolas unused,
            /// for splines two control points of the curve.
            /// </summary>
            public double[] constants { get; private set; } = new double[0];

            public Conical_line(ref SolverMi.XML.conical_line RFL, ref VelkaData VD, int index) : base(RFL, ref VD, index)
            {
                // The default three-element arrays are replaced by whatever ConvertPoint and
                // ConvertVector return. The writer reads three components from each result.
                start_point = (ConvertPoint(RFL.start_point));
                xAxis = ConvertVector(RFL.local_axis_x);
                yAxis = ConvertVector(RFL.local_axis_y);
                // The four XML kinds map by name onto the enum. Any other value throws, so no
                // Conical_line is built with an unrecognised kind.
                switch (RFL.line_type)
                {
                    case SolverMi.XML.line_type.ELLIPSE:
                        type = conicalLineType.Ellipse;
                        break;
                    case SolverMi.XML.line_type.HYPERBOLA:
                        type = conicalLineType.Hyperbola;
                        break;
                    case SolverMi.XML.line_type.PARABOLA:
                        type = conicalLineType.Parabola;
                        break;
                    case SolverMi.XML.line_type.SPLINE:
                        type = conicalLineType.Spline;
                        break;
                    default:
                        throw new Exception("Unknown line_type: \"" + RFL.line_type.ToString() + "\".");
                }
                // When the XML omits parameters or constants, the empty default arrays stay in
                // place, so neither property is null after construction.
                if (RFL.parameters != null)
                {
                    parameters = RFL.parameters;
                }
                // The assignment shares the XML object's array rather than copying it, so a later
                // change to either object's array shows in both.
                if (RFL.constants != null)
                {
                    constants = RFL.constants;
                }
            }
            /// <summary>
            /// Runs the same body as the VelkaData overload; keep the two in step when changing how
            /// fields are read from the XML.
            /// </summary>
            public Conical_line(ref SolverMi.XML.conical_line RFL, ref Section_geometry VdSg, int index) : base(RFL, ref VdSg, index)
            {
                start_point = (ConvertPoint(RFL.start_point));
                xAxis = ConvertVector(RFL.local_axis_x);
                yAxis = ConvertVector(RFL.local_axis_y);
                switch (RFL.line_type)
                {
                    case SolverMi.XML.line_type.ELLIPSE:
                        type = conicalLineType.Ellipse;
                        break;
                    case SolverMi.XML.line_type.HYPERBOLA:
                        type = conicalLineType.Hyperbola;
                        break;
                    case SolverMi.XML.line_type.PARABOLA:
                        type = conicalLineType.Parabola;
                        break;
                    case SolverMi.XML.line_type.SPLINE:
                        type = conicalLineType.Spline;
                        break;
                    default:
                        throw new Exception("Unknown line_type: \"" + RFL.line_type.ToString() + "\".");
                }
                if (RFL.parameters != null)
                {
                    parameters = RFL.parameters;
                }
                if (RFL.constants != null)
                {
                    constants = RFL.constants;
                }
            }
        }

        [Serializable()]
        public partial class Nurbs_line : Line
        {
            /// <summary>
            /// Degree.
            /// </summary>
            public int degree { get; private set; }
        }
    }
}
