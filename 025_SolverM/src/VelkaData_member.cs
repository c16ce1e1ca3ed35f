/*
 * Splits one member read from the XML model into a list of MemberPart pieces along its relative
 * length from 0.0 to 1.0. Each piece has its own sections, boundary nodes and start and end
 * eccentricities. Member_beam objects are built from beam and rigid XML elements on top of that
 * split. The member-level wrapper TryCreateMemberParts first builds one master part over the whole
 * line, then splits it either by XML segments, each split again by its own section and
 * eccentricity data, or by part sections and eccentricity ranges directly. The section and
 * eccentricity split runs in four stages: section pieces, eccentricity ranges, interpolation of
 * missing eccentricity values, and a sweep that cuts both lists at every boundary. Every Try
 * method reports failure by returning false, which the Member_beam constructors turn into an
 * exception naming the member id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SolverMi.XML;



namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// ABSTRAKTNÍ TŘÍDA: NO
        /// </summary>
        public partial class MemberPart
        {

            /// <summary>
            /// vytvoření masterMemberPart v XML souboru není zadána část prutu
            /// </summary>
            public static Boolean TryCreateMasterMemberPart(VelkaData vd, MemberSection memberSection, Line line, MemberEccentricity start_ecc, MemberEccentricity end_ecc, out MemberPart part)
            {
                Boolean ret = false;
                part = null;

                // The master part spans the full relative length, from 0.0 at the line's start
                // node to 1.0 at its end node.
                Double start_distance = 0.0;
                Double end_distance = 1.0;
                // A missing section or a line without nodes leaves part null and returns false,
                // which makes the member-level wrapper fail and the constructor throw.
                if (memberSection != null && line.node.Count >= 1)
                {
                    (Int32, Int32) seNodes = line.GetStartAndEndNodesInts();
                    // Id 0 and the same section at both ends give a part with a constant section;
                    // the member-level eccentricities sit only at its two ends and are later
                    // spread over sub-ranges by TryCreateMemberParts.
                    part = new MemberPart(0, start_distance, end_distance, memberSection, memberSection, seNodes.Item1, seNodes.Item2, start_ecc, end_ecc);
                    ret = true;
                }

                return ret;
            }

            /// <summary>
            /// vytvoření member_part v XML souboru je zadáno segmenty
            /// </summary>
            public static Boolean TryCreateSegmentsMemberParts(VelkaData vd, MemberPart masterPart, Line line, segment_type[] segment, out List<MemberPart> parts)
            {
                Boolean ret = false;
                parts = new List<MemberPart>();
                // A null or empty segment array returns false with an empty list.
                if (segment != null && segment.Count() > 0)
                {
                    int noOfParts = segment.Count();
                    for (int i = 0; i < noOfParts; i++)
                    {
                        // Segment end nodes are resolved through the model's node lookup, and the
                        // id of the found node is what the part stores as its boundary node.
                        int node_start_id = ConvertUint(segment[i].start_node);
                        int node_start_int = vd.nodes.GetNodeById(node_start_id).id;
                        int node_end_id = ConvertUint(segment[i].end_node);
                        int node_end_int = vd.nodes.GetNodeById(node_end_id).id;
                        // Segments give only end distances, so each segment starts where the
                        // previous one ended; for example end distances 0.4 and 1.0 give ranges
                        // [0.0, 0.4] and [0.4, 1.0].
                        Double part_start_distance;
                        if (i == 0)
                        {
                            part_start_distance = 0.0;
                        }
                        else
                        {
                            part_start_distance = segment[i - 1].distance_end;
                        }
                        double part_end_distance = segment[i].distance_end;
                        // Without its own section a segment inherits the master part's start and
                        // end sections; a specified section replaces both ends, so it is constant
                        // along the segment.
                        MemberSection start_section = masterPart.start_section;
                        MemberSection end_section = masterPart.end_section;
                        if (segment[i].sectionSpecified == true)
                        {
                            start_section = vd.sections.GetMemberSectionById(ConvertUint(segment[i].section));
                            end_section = start_section;
                        }
                        // The segment part carries no eccentricities, so only eccentricity ranges
                        // given inside the segment reach its pieces; the master part's end
                        // eccentricities are not passed on here.
                        MemberPart mp_new = new MemberPart(0, part_start_distance, part_end_distance, start_section, end_section, node_start_int, node_end_int, null, null);
                        // The first segment always passes, since its start was set to 0.0. A later
                        // segment is rejected when both its start node and the previous piece's
                        // end node are known (above 0) and differ, so consecutive segments must
                        // meet at the same node.
                        if ((i == 0 && part_start_distance == 0.0) || (i > 0 && !(mp_new.start_node > 0 && (parts.Last().end_node > 0 && parts.Last().end_node != mp_new.start_node))))
                        {
                            // Each segment is split again by its own part sections and
                            // eccentricity ranges, with the segment as master; pieces are appended
                            // in order, so the list stays sorted by distance.
                            if (TryCreateMemberParts(vd, mp_new, segment[i].sections, segment[i].member_eccentricities, out List<MemberPart> partsMP) == true)
                            {
                                parts.AddRange(partsMP);
                            }
                            else
                            {
                                return ret;
                            }
                        }
                        else
                        {
                            return ret;
                        }
                    }
                    // The last segment must end at 1.0; a list ending earlier, for example at 0.8,
                    // returns false even though every segment was accepted.
                    if (parts.Last().end_distance == 1.0)
                    {
                        ret = true;
                    }
                }

                return ret;
            }

            /// <summary>
            /// vytvoření member_part v XML souboru je zadáno  rozdělení prutu na částí části
            /// </summary>
            public static Boolean TryCreateMemberParts(VelkaData vd, MemberPart masterPart, part_section[] sections, member_eccentricities_base eccs, out List<MemberPart> parts)
            {
                // var_bool stays false on every early return and is set to true only when the
                // final sweep reaches the master end.
                bool var_bool = false;
                parts = new List<MemberPart>();
                List<MemberPart> _parts = new List<MemberPart>();
                // Stage one builds _parts, section pieces that cover the master range without
                // holes, filling uncovered stretches with pieces that use the master part's
                // sections.
                if (((sections != null) && (Enumerable.Count(sections) > 0)))
                {
                    int noOfParts = Enumerable.Count(sections);
                    for (int i = 0; (i < noOfParts); i++)
                    {
                        // A section without its own start begins where the previous section piece
                        // ended, and the first one at the master start; for example, after a piece
                        // ending at 0.3 an unspecified start becomes 0.3.
                        double section_start_distance = 0.0;
                        if (sections[i].distance_startSpecified)
                        {
                            section_start_distance = sections[i].distance_start;
                        }
                        else if ((i > 0))
                        {
                            section_start_distance = Enumerable.Last(_parts).end_distance;
                        }
                        else
                        {
                            section_start_distance = masterPart.start_distance;
                        }
                        int id;
                        id = ConvertUint(sections[i].id);
                        double end_distance = sections[i].distance_end;
                        MemberSection start_section = default(MemberSection);
                        start_section = vd.sections.GetMemberSectionById(ConvertUint(sections[i].section_start));
                        MemberSection end_section = default(MemberSection);
                        end_section = vd.sections.GetMemberSectionById(ConvertUint(sections[i].section_end));
                        // New section pieces get no nodes and no eccentricities; nodes go only to
                        // pieces touching the master ends, and eccentricities come from stage two.
                        MemberPart mpNew = new MemberPart(0, section_start_distance, end_distance, start_section, end_section, 0, 0, null, null);
                        if ((i == 0))
                        {
                            // When the first section begins after the master start, a leading
                            // piece fills the gap with the master start section at both ends and
                            // takes over the master start node and start eccentricity; otherwise
                            // the first section piece takes the start node itself.
                            if ((masterPart.start_distance < mpNew.start_distance))
                            {
                                MemberPart mpNewZ = new MemberPart(0, masterPart.start_distance, mpNew.start_distance, masterPart.start_section, masterPart.start_section, masterPart.start_node, 0, masterPart.start_ecc, null);
                                _parts.Add(mpNewZ);
                            }
                            else
                            {
                                mpNew.SetStartNode(masterPart.start_node);
                            }
                        }
                        else
                        {
                            // A gap between two sections, where the previous end differs from the
                            // next start, gets a filler piece running from the master start
                            // section to the master end section, with no nodes.
                            if (((i > 0) && (Enumerable.Last(_parts).end_distance != mpNew.start_distance)))
                            {
                                MemberPart mpNewZ = new MemberPart(0, Enumerable.Last(_parts).end_distance, mpNew.start_distance, masterPart.start_section, masterPart.end_section, 0, 0, null, null);
                                _parts.Add(mpNewZ);
                            }
                        }
                        _parts.Add(mpNew);
                    }
                    // The far end follows the same rule: a tail piece with the master end section,
                    // end node and end eccentricity, or else the last section piece takes the
                    // master end node.
                    if ((masterPart.end_distance > Enumerable.Last(_parts).end_distance))
                    {
                        MemberPart mpNewK = new MemberPart(0, Enumerable.Last(_parts).end_distance, masterPart.end_distance, masterPart.end_section, masterPart.end_section, 0, masterPart.end_node, null, masterPart.end_ecc);
                        _parts.Add(mpNewK);
                    }
                    else
                    {
                        Enumerable.Last(_parts).SetEndNode(masterPart.end_node);
                    }
                }
                else
                {
                    // With no part sections the master part is the only section piece.
                    _parts.Add(masterPart);
                }
                // Stage two builds _eccs, eccentricity ranges over the master range, using the
                // same gap-filling idea as stage one.
                List<MemberPartEccentricity> _eccs = new List<MemberPartEccentricity>();
                if (((eccs != null) && (eccs.part != null) && (Enumerable.Count(eccs.part) > 0)))
                {
                    int noOfEccs = Enumerable.Count(eccs.part);
                    // All ranges of one element share one coordinate system: local only when the
                    // XML element is the local eccentricity type, global otherwise.
                    MemberEccentricity.CoordinateSystem ecc_system = MemberEccentricity.CoordinateSystem.Global;
                    if (((eccs is member_eccentricities_local) == true))
                    {
                        ecc_system = MemberEccentricity.CoordinateSystem.Local;
                    }
                    for (int i = 0; (i < noOfEccs); i++)
                    {
                        MemberPartEccentricity mpeNew = new MemberPartEccentricity(eccs.part[i], ecc_system);
                        if ((i == 0))
                        {
                            // A first range starting after the master start gets a leading range.
                            // Its start value is the master start eccentricity, or a new zero
                            // eccentricity (three zero components, hinge location Original) when
                            // the master has none, and its end value is the first range's start
                            // value.
                            if ((masterPart.start_distance < mpeNew.start_distance))
                            {
                                MemberEccentricity mpee = masterPart.start_ecc;
                                if (mpee == null)
                                {
                                    mpee = new MemberEccentricity(0, -1, new double[3], ecc_system, MemberEccentricity.HingeLocation.Original);
                                }
                                MemberPartEccentricity mpeNewZ = new MemberPartEccentricity(masterPart.start_distance, mpeNew.start_distance, mpee, mpeNew.start_ecc);
                                _eccs.Add(mpeNewZ);
                            }
                            else if (masterPart.start_ecc != null)
                            {
                                // A first range starting at the master start keeps its own values
                                // but takes the hinge location of the master start eccentricity,
                                // if there is one.
                                mpeNew.SetStartEccHingeLocation(masterPart.start_ecc.hingeLocation);
                            }
                        }
                        else if ((i > 0))
                        {
                            // Ranges that touch share a boundary value: a missing value on one
                            // side is copied from the other side, and when both sides are set both
                            // stay as they are.
                            if ((Enumerable.Last(_eccs).end_distance == mpeNew.start_distance))
                            {
                                if (Enumerable.Last(_eccs).end_ecc != null)
                                {
                                    if (mpeNew.start_ecc == null)
                                    {
                                        mpeNew.SetStartEcc(Enumerable.Last(_eccs).end_ecc);
                                    }
                                }
                                else if (mpeNew.start_ecc != null)
                                {
                                    Enumerable.Last(_eccs).SetEndEcc(mpeNew.start_ecc);
                                }
                            }
                            else if ((Enumerable.Last(_eccs).end_distance < mpeNew.start_distance))
                            {
                                // A gap between ranges gets a filler range whose ends are the
                                // neighbours' boundary values; either may still be null and is
                                // left for stage three.
                                MemberPartEccentricity mpeNewZ = new MemberPartEccentricity(Enumerable.Last(_eccs).end_distance, mpeNew.start_distance, Enumerable.Last(_eccs).end_ecc, mpeNew.start_ecc);
                                _eccs.Add(mpeNewZ);
                            }
                            else
                            {
                                // Overlapping ranges, where the next start lies before the
                                // previous end, make the whole split fail.
                                return var_bool;
                            }
                        }
                        _eccs.Add(mpeNew);
                    }
                    // Past the last range a tail range reaches the master end, ending at the
                    // master end eccentricity or a zero one; otherwise the last range only takes
                    // the master end hinge location.
                    if ((masterPart.end_distance > Enumerable.Last(_eccs).end_distance))
                    {
                        MemberEccentricity mpee = masterPart.end_ecc;
                        if (mpee == null)
                        {
                            mpee = new MemberEccentricity(0, -1, new double[3], ecc_system, MemberEccentricity.HingeLocation.Original);
                        }
                        MemberPartEccentricity mpeNewK = new MemberPartEccentricity(Enumerable.Last(_eccs).end_distance, masterPart.end_distance, Enumerable.Last(_eccs).end_ecc, mpee);
                        _eccs.Add(mpeNewK);
                    }
                    else if ((masterPart.end_ecc != null))
                    {
                        Enumerable.Last(_eccs).SetEndEccHingeLocation(masterPart.end_ecc.hingeLocation);
                    }
                }
                else
                {
                    // Without eccentricity ranges a single range carries the master's two end
                    // values, which may be null.
                    MemberPartEccentricity mpeNew = new MemberPartEccentricity(masterPart.start_distance, masterPart.end_distance, masterPart.start_ecc, masterPart.end_ecc);
                    _eccs.Add(mpeNew);
                }
                // Stage three fills null boundary values from the nearest set values on either
                // side. The index tracks the latest range with a set start value. Once a later
                // range has a set end value, a span from that start to this end is built, and
                // every boundary in between is set from it.
                if ((_eccs.Count > 0))
                {
                    int index_start_start_ecc_not_null = 0;
                    int noOfEccs = _eccs.Count;
                    for (int i = 0; (i < noOfEccs); i++)
                    {
                        // A zero-length range fails the split, including ranges created by the gap
                        // fills.
                        if ((_eccs[i].end_distance == _eccs[i].start_distance))
                        {
                            return var_bool;
                        }
                        if (_eccs[i].start_ecc != null)
                        {
                            index_start_start_ecc_not_null = i;
                        }
                        if (index_start_start_ecc_not_null < i)
                        {
                            if (_eccs[i].end_ecc != null)
                            {
                                // Example: ranges [0, 0.2] starting at e0, [0.2, 0.5] with no
                                // values and [0.5, 1.0] ending at e2; at i = 2 the index is 0, and
                                // the span runs from 0 to 1.0 between e0 and e2.
                                MemberPartEccentricity mpeNew = new MemberPartEccentricity(_eccs[index_start_start_ecc_not_null].start_distance, _eccs[i].end_distance, _eccs[index_start_start_ecc_not_null].start_ecc, _eccs[i].end_ecc);
                                // j moves by two because each pass sets the boundary before range
                                // j and, while j is below i, the boundary after it. In the example
                                // j = 1 interpolates over [0.2, 0.5], sets the 0.2 boundary of
                                // ranges 0 and 1 and the 0.5 boundary of ranges 1 and 2, then
                                // stops at j = 3.
                                for (int j = index_start_start_ecc_not_null + 1; (j < (i + 1)); j = (j + 2))
                                {
                                    MemberPartEccentricity mpeCalc;
                                    if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(mpeNew, _eccs[j].start_distance, _eccs[j].end_distance, out mpeCalc) == false)
                                    {
                                        return var_bool;
                                    }
                                    _eccs[(j - 1)].SetEndEcc(mpeCalc.start_ecc);
                                    _eccs[j].SetStartEcc(mpeCalc.start_ecc);
                                    if ((i > j))
                                    {
                                        _eccs[j].SetEndEcc(mpeCalc.end_ecc);
                                        _eccs[(j + 1)].SetStartEcc(mpeCalc.end_ecc);
                                    }
                                }
                            }
                        }
                    }
                }
                // Stage four sweeps both lists together, cutting at every section and eccentricity
                // boundary, so each output piece lies within one section piece and one
                // eccentricity range.
                double start = 0.0;
                int index_parts = 0;
                int index_eccs = 0;
                int id_parts = 0;
                int noOfPartsMP = _parts.Count;
                int noOfEccsMP = _eccs.Count;
                int noOfPartsAll = (noOfPartsMP + noOfEccsMP);
                // Example: master [0, 1], constant-section pieces [0, 0.5] and [0.5, 1], ranges
                // [0, 0.3] and [0.3, 1]. Pass 1 emits [0, 0.3] and moves to range 2. Pass 2 finds
                // the range starting inside piece 1, interpolates over [0.3, 0.5] and moves to
                // piece 2. Pass 3 finds the range starting before 0.5, interpolates over [0.5, 1]
                // and ends with start at 1.0.
                while ((start < masterPart.end_distance))
                {
                    // id_parts counts emitted pieces. Exceeding both list lengths together, or
                    // running out of ranges before the master end, stops the sweep with failure.
                    if (((id_parts > noOfPartsAll) || (index_eccs == noOfEccsMP)))
                    {
                        return var_bool;
                    }
                    // Both current items start together. Equal ends give one piece with the
                    // section piece's data and the range's values and advance both lists; this is
                    // the only case that keeps the section piece's id.
                    if ((_parts[index_parts].start_distance == _eccs[index_eccs].start_distance))
                    {
                        MemberPart mpNew = null;
                        if ((_eccs[index_eccs].end_distance == _parts[index_parts].end_distance))
                        {
                            mpNew = new MemberPart(_parts[index_parts].id, _parts[index_parts].start_distance, _parts[index_parts].end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, _parts[index_parts].end_node, _eccs[index_eccs].start_ecc, _eccs[index_eccs].end_ecc);
                            start = _eccs[index_eccs].end_distance;
                            index_eccs = (index_eccs + 1);
                            index_parts = (index_parts + 1);
                        }
                        else if ((_eccs[index_eccs].end_distance < _parts[index_parts].end_distance))
                        {
                            // A range ending inside the section piece cuts off only a prefix while
                            // keeping the piece's section references unchanged. The section must
                            // therefore be constant (same start and end section id), and a tapered
                            // piece fails here; the other cuts below apply the same check.
                            if ((_parts[index_parts].start_section.id != _parts[index_parts].end_section.id))
                            {
                                return var_bool;
                            }
                            mpNew = new MemberPart(0, _parts[index_parts].start_distance, _eccs[index_eccs].end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, 0, _eccs[index_eccs].start_ecc, _eccs[index_eccs].end_ecc);
                            start = _eccs[index_eccs].end_distance;
                            index_eccs = (index_eccs + 1);
                        }
                        else if ((_eccs[index_eccs].end_distance > _parts[index_parts].end_distance))
                        {
                            MemberPartEccentricity mpeCalc = null;
                            // A range ending past the section piece is interpolated over the
                            // piece's range, so the output piece takes the values at the piece's
                            // two ends, and the sweep moves to the next section piece.
                            if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(_eccs[index_eccs], _parts[index_parts].start_distance, _parts[index_parts].end_distance, out mpeCalc) == false)
                            {
                                return var_bool;
                            }
                            mpNew = new MemberPart(0, mpeCalc.start_distance, mpeCalc.end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, _parts[index_parts].end_node, mpeCalc.start_ecc, mpeCalc.end_ecc);
                            start = _parts[index_parts].end_distance;
                            index_parts = (index_parts + 1);
                        }
                        else
                        {
                            return var_bool;
                        }
                        parts.Add(mpNew);
                    }
                    else if ((_eccs[index_eccs].start_distance > _parts[index_parts].start_distance))
                    {
                        // The range starts inside the section piece, after an earlier range ended
                        // there. This is therefore a later cut of that piece: it takes no start
                        // node, and every sub-case needs a constant section.
                        MemberPart mpNew = null;
                        if ((_eccs[index_eccs].end_distance == _parts[index_parts].end_distance))
                        {
                            if ((_parts[index_parts].start_section.id != _parts[index_parts].end_section.id))
                            {
                                return var_bool;
                            }
                            mpNew = new MemberPart(0, _eccs[index_eccs].start_distance, _parts[index_parts].end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, 0, _parts[index_parts].end_node, _eccs[index_eccs].start_ecc, _eccs[index_eccs].end_ecc);
                            start = _eccs[index_eccs].end_distance;
                            index_eccs = (index_eccs + 1);
                            index_parts = (index_parts + 1);
                        }
                        else if ((_eccs[index_eccs].end_distance < _parts[index_parts].end_distance))
                        {
                            if ((_parts[index_parts].start_section.id != _parts[index_parts].end_section.id))
                            {
                                return var_bool;
                            }
                            // A range lying wholly inside the section piece gives an interior
                            // piece with no nodes.
                            mpNew = new MemberPart(0, _eccs[index_eccs].start_distance, _eccs[index_eccs].end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, 0, 0, _eccs[index_eccs].start_ecc, _eccs[index_eccs].end_ecc);
                            start = _eccs[index_eccs].end_distance;
                            index_eccs = (index_eccs + 1);
                        }
                        else if ((_eccs[index_eccs].end_distance > _parts[index_parts].end_distance))
                        {
                            if ((_parts[index_parts].start_section.id != _parts[index_parts].end_section.id))
                            {
                                return var_bool;
                            }
                            MemberPartEccentricity mpeCalc = null;
                            // Interpolating from the range start to the piece end gives the values
                            // at the cut; the piece's end node is kept.
                            if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(_eccs[index_eccs], _eccs[index_eccs].start_distance, _parts[index_parts].end_distance, out mpeCalc) == false)
                            {
                                return var_bool;
                            }
                            mpNew = new MemberPart(0, mpeCalc.start_distance, mpeCalc.end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, 0, _parts[index_parts].end_node, mpeCalc.start_ecc, mpeCalc.end_ecc);
                            start = _parts[index_parts].end_distance;
                            index_parts = (index_parts + 1);
                        }
                        else
                        {
                            return var_bool;
                        }
                        parts.Add(mpNew);
                    }
                    else if ((_eccs[index_eccs].start_distance < _parts[index_parts].start_distance))
                    {
                        // pripad kdy delka eccentricity zacina driv jak uv nazanceni delky casti prutu, pak vzdy prvniho zadani delka casti je ovlivnena kummulativne s tim ze je vzdy pocitana z excentricity, kdy je aploikovana e: (0.0,1.0) a ostatni
                        if ((id_parts != 0))
                        {
                            // Allowed only after a first piece was emitted. The section piece
                            // starts inside the current range, which was already cut at the
                            // previous section boundary, so the range values are interpolated over
                            // the shared stretch.
                            MemberPart mpNew = null;
                            if ((_eccs[index_eccs].end_distance == _parts[index_parts].end_distance))
                            {
                                // Equal ends emit the whole section piece with both nodes; no
                                // constant-section check is needed because nothing of it is cut.
                                MemberPartEccentricity mpeCalc = null;
                                if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(_eccs[index_eccs], _parts[index_parts].start_distance, _parts[index_parts].end_distance, out mpeCalc) == false)
                                {
                                    return var_bool;
                                }
                                mpNew = new MemberPart(0, _parts[index_parts].start_distance, _parts[index_parts].end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, _parts[index_parts].end_node, mpeCalc.start_ecc, mpeCalc.end_ecc);
                                start = _eccs[index_eccs].end_distance;
                                index_eccs = (index_eccs + 1);
                                index_parts = (index_parts + 1);
                            }
                            else if ((_eccs[index_eccs].end_distance < _parts[index_parts].end_distance))
                            {
                                // A range ending inside the section piece cuts off a prefix, which
                                // needs a constant section, and keeps only the start node.
                                if ((_parts[index_parts].start_section.id != _parts[index_parts].end_section.id))
                                {
                                    return var_bool;
                                }
                                MemberPartEccentricity mpeCalc = null;
                                if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(_eccs[index_eccs], _parts[index_parts].start_distance, _eccs[index_eccs].end_distance, out mpeCalc) == false)
                                {
                                    return var_bool;
                                }
                                mpNew = new MemberPart(0, mpeCalc.start_distance, mpeCalc.end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, 0, mpeCalc.start_ecc, mpeCalc.end_ecc);
                                start = _eccs[index_eccs].end_distance;
                                index_eccs = (index_eccs + 1);
                            }
                            else if ((_eccs[index_eccs].end_distance > _parts[index_parts].end_distance))
                            {
                                MemberPartEccentricity mpeCalc = null;
                                if (MemberPartEccentricity.TryCalcLinearInterpolationOfPartEccentricity(_eccs[index_eccs], _parts[index_parts].start_distance, _parts[index_parts].end_distance, out mpeCalc) == false)
                                {
                                    return var_bool;
                                }
                                mpNew = new MemberPart(0, mpeCalc.start_distance, mpeCalc.end_distance, _parts[index_parts].start_section, _parts[index_parts].end_section, _parts[index_parts].start_node, _parts[index_parts].end_node, mpeCalc.start_ecc, mpeCalc.end_ecc);
                                start = _parts[index_parts].end_distance;
                                index_parts = (index_parts + 1);
                            }
                            else
                            {
                                return var_bool;
                            }
                            parts.Add(mpNew);
                        }
                        else
                        {
                            return var_bool;
                        }
                    }
                    else
                    {
                        // Reached only when a distance comparison fails all three orders, as with
                        // NaN values.
                        return var_bool;
                    }
                    id_parts = (id_parts + 1);
                }
                // Success means the pieces cover the master range in order, up to its end.
                var_bool = true;
                return var_bool;
            }

            public static Boolean TryCreateMemberParts(VelkaData vd, Int32 id, MemberSection memberSection, Line line, MemberEccentricity start_ecc, MemberEccentricity end_ecc, segment_type[] segments, part_section[] sections, member_eccentricities_base eccs, out List<MemberPart> parts, out List<(Int32 sid, Int32 eid, Rotation1d rot)> sub_rotations)
            {
                bool var_bool = false;
                parts = new List<MemberPart>();
                sub_rotations = new List<(Int32 sid, Int32 eid, Rotation1d rot)>();
                // Only segments alone, or part sections and eccentricity ranges without segments,
                // are accepted; segments combined with either of them return false with empty
                // lists.
                if (segments == null || (sections == null && eccs == null))
                {
                    MemberPart masterPart = default(MemberPart);
                    if (TryCreateMasterMemberPart(vd, memberSection, line, start_ecc, end_ecc, out masterPart))
                    {
                        // With segments, the master part supplies only default sections to the
                        // segment split.
                        if ((segments != null))
                        {
                            List<MemberPart> _parts = new List<MemberPart>();
                            if (TryCreateSegmentsMemberParts(vd, masterPart, line, segments, out _parts) == false)
                            {
                                return var_bool;
                            }
                            parts = _parts;
                            // Each segment with axis vectors records a rotation keyed by its raw
                            // XML start and end node ids, not the looked-up ids stored in the
                            // parts.
                            foreach (segment_type seg in segments)
                            {
                                if (seg.axis_vectors != null)
                                {
                                    sub_rotations.Add((ConvertUint(seg.start_node), ConvertUint(seg.end_node), ConvertRotation(seg.axis_vectors)));
                                }
                            }
                        }
                        else
                        {
                            List<MemberPart> _parts = new List<MemberPart>();
                            if (TryCreateMemberParts(vd, masterPart, sections, eccs, out _parts) == false)
                            {
                                return var_bool;
                            }
                            parts.AddRange(_parts);
                        }
                        // A split with no pieces still counts as failure.
                        if ((parts.Count >= 1))
                        {
                            var_bool = true;
                        }
                    }
                }
                return var_bool;
            }

        }
    }
    public partial class VelkaData
    {
        /// <summary>
        /// Člen mezi 2 uzly
        /// </summary>
        [Serializable]
        public partial class Member_beam : Member
        {
            /// <summary>
            /// Člen je prut může být v konstrukci také kabel
            /// </summary>
            public Boolean truss;
            // Podloží
            public MemberSubsoil subsoil { get; private set; }
            // Počáteční kloub na prutu
            public MemberHinge start_hinge { get; private set; }

            // Koncový kloub na prutu
            public MemberHinge end_hinge { get; private set; }
            public MemberNonlinearity nonlinearity { get; private set; }
            /// <summary>
            /// Starts as an empty list rather than null.
            /// </summary>
            public List<NodeOnMember> nodes_on_member { get; set; } = new List<NodeOnMember>(0);
            public Member_beam(Member_Cable c) : base(c)
            {

            }
            /// <summary>
            /// A truss converted from a Member_TrussN keeps its nonlinearity only when
            /// isNonlinearityBeamType is false; otherwise nonlinearity stays null.
            /// </summary>
            public Member_beam(Member_TrussN c) : base(c)
            {
                // pro truss z XML prvku neni nutne nastavovat dalsi parametry
                if (c.isNonlinearityBeamType == false)
                {
                    nonlinearity = c.nonlinearity;
                }
            }
            public Member_beam(Member_Spring c) : base(c)
            {

            }
            /// <summary>
            /// Reads a beam element. Subsoil, section, end eccentricities, hinges and nonlinearity
            /// are looked up by id in the model, and the checked casts throw OverflowException for
            /// values outside the Int32 range.
            /// </summary>
            public Member_beam(SolverMi.XML.member_type_beam MB, VelkaData VD, int index) : base(MB, VD, index)
            {
                // truss is set true for every beam built from this element; the rigid constructor
                // does not set it.
                truss = true;
                if (MB.subsoilSpecified)
                {
                    subsoil = VD.supports.GetMemberSubsoilById(checked((int)MB.subsoil));
                }
                if (subsoil != null)
                {
                    // The subsoil's member list is indexed by subsoil.id, so the member is
                    // registered with the subsoil it was just looked up by.
                    VD.supports.member_subsoil[subsoil.id].members.Add(checked((int)MB.id));
                }
                MemberSection sect = VD.sections.GetMemberSectionById(checked((int)MB.section));
                MemberEccentricity start = null;
                MemberEccentricity end = null;
                if (MB.start_eccentricitySpecified)
                {
                    start = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
                }
                if (MB.end_eccentricitySpecified)
                {
                    end = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));
                }
                // Warping comes from the section and affects both the hinge lookup and where a
                // hinge sits on an eccentricity.
                Boolean warping = sect.IsWarpingActive();

                (Int32 SNode, Int32 ENode) seNodes = line.GetStartAndEndNodesInts();
                // id and line are read here after the base constructor has run. An unspecified
                // hinge is passed as null, and each hinge is tied to this member and its own end
                // node.
                start_hinge = GetMemberHinge(MB.start_hingeSpecified ? MB.start_hinge : default(uint?), VD, warping, (id, seNodes.SNode));
                end_hinge = GetMemberHinge(MB.end_hingeSpecified ? MB.end_hinge : default(uint?), VD, warping, (id, seNodes.ENode));
                if (MB.nonlinearitySpecified)
                {
                    nonlinearity = VD.GetMemberNonlinearityById(checked((int)MB.nonlinearity));
                }
                // Segments, part sections and eccentricity ranges are all passed through; the
                // wrapper rejects segments combined with either of the others.
                if (MemberPart.TryCreateMemberParts(VD, id, sect, line, start, end, MB.segment, MB.sections, MB.member_eccentricities, out List<MemberPart> parts, out List<(Int32 sid, Int32 eid, Rotation1d rot)> sub_rotations))
                {
                    // Hinge flags count only when they are specified in the XML; hinge locations
                    // are set on the parts' eccentricities before the parts are stored.
                    SetHingesLocation(parts, start_hinge, start, MB.member_hinge_eccentricity_startSpecified && MB.member_hinge_eccentricity_start, end_hinge, end, MB.member_hinge_eccentricity_endSpecified && MB.member_hinge_eccentricity_end, warping);
                    SetParts(parts);
                    SetSubRotations(sub_rotations);
                }
                else
                {
                    // Any failed split aborts construction with a plain Exception naming the
                    // member id.
                    throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
                }
            }
            /// <summary>
            /// Only a member with a subsoil whose first part starts with a Section_stiffness
            /// section is affected; at least one part is needed, since First throws on an empty
            /// list.
            /// </summary>
            public void ModifySubsoilDueToSectionRotation(VelkaData VD)
            {
                if (subsoil != null)
                {
                    if ((parts.First().start_section is Section_stiffness section))
                    {
                        // Angles within 1.0E-06 of zero count as no rotation and keep the current
                        // subsoil; otherwise the subsoil reference is replaced by the one returned
                        // for this member and angle.
                        if ((Math.Abs(section.alfa_12) > 1.0E-06))
                        {
                            subsoil = VD.supports.ModifySubsoilDueToSectionRotation(subsoil.id, GetId(), section.alfa_12);
                        }
                    }
                }
            }

            /// <summary>
            /// Pokud nejsou lokální excentricity definovány pak se nastavuje poloha kloubu Original v bodě excentricity
            /// </summary>
            public static void SetHingesLocation(List<MemberPart> parts, MemberHinge start_hinge, MemberEccentricity start_ecc, Boolean member_hinge_eccentricity_start, MemberHinge end_hinge, MemberEccentricity end_ecc, Boolean member_hinge_eccentricity_end, Boolean warping)
            {
                // Acts only on the two outer ends: the first part's start eccentricity and the
                // last part's end eccentricity.
                if (parts != null && parts.Count > 0)
                {
                    // je-li na prutu kloub ale former.XML nezada se poloha kloubu na konec excentricity a je u sekce definovana excentricita
                    if (start_hinge != null && start_ecc == null && parts.First().start_ecc != null)
                    {
                        // A location is chosen only when there is a hinge, no member-level start
                        // eccentricity was given, and the first part still has one from
                        // eccentricity ranges. OnEccentricity applies when the XML flag is set or
                        // the section has warping, Original otherwise.
                        if (member_hinge_eccentricity_start)
                        {
                            parts.First().start_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
                        }
                        else
                        {
                            if (warping)
                            {
                                parts.First().start_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
                            }
                            else
                            {
                                parts.First().start_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.Original);
                            }
                        }
                    }
                    // The end is handled the same way, using the end hinge, the end eccentricity
                    // flag and the last part.
                    if (end_hinge != null && end_ecc == null && parts.Last().end_ecc != null)
                    {
                        if (member_hinge_eccentricity_end)
                        {
                            parts.Last().end_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
                        }
                        else
                        {
                            if (warping)
                            {
                                parts.Last().end_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.OnEccentricity);
                            }
                            else
                            {
                                parts.Last().end_ecc.SetHingeLocation(MemberEccentricity.HingeLocation.Original);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// rigid member
            /// </summary>
            public Member_beam(SolverMi.XML.member_type_rigid MB, VelkaData VD, int index) : base(MB, VD, index)
            {
                // Builds a rigid member the same way as a beam, but the section is the fixed
                // rigid-member section id, truss is not set, and only eccentricity ranges are
                // passed to the split.
                if (MB.subsoilSpecified)
                {
                    subsoil = VD.supports.GetMemberSubsoilById(checked((int)MB.subsoil));
                }
                if (subsoil != null)
                {
                    VD.supports.member_subsoil[subsoil.id].members.Add(checked((int)MB.id));
                }
                MemberSection sect = VD.sections.GetMemberSectionById(IntStr.id_rigid_member_section);
                MemberEccentricity start = null;
                MemberEccentricity end = null;
                if (MB.start_eccentricitySpecified)
                {
                    start = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.start_eccentricity));
                }
                if (MB.end_eccentricitySpecified)
                {
                    end = VD.eccentricities.GetMemberEccentricityById(ConvertUint(MB.end_eccentricity));
                }
                Boolean warping = sect.IsWarpingActive();

                (Int32 SNode, Int32 ENode) seNodes = line.GetStartAndEndNodesInts();
                start_hinge = GetMemberHinge(MB.start_hingeSpecified ? MB.start_hinge : default(uint?), VD, warping, (id, seNodes.SNode));
                end_hinge = GetMemberHinge(MB.end_hingeSpecified ? MB.end_hinge : default(uint?), VD, warping, (id, seNodes.ENode));
                if (MB.nonlinearitySpecified)
                {
                    nonlinearity = VD.GetMemberNonlinearityById(checked((int)MB.nonlinearity));
                }
                // With segments and sections passed as null, the wrapper goes straight to the
                // section and eccentricity split.
                if (MemberPart.TryCreateMemberParts(VD, id, sect, line, start, end, null, null, MB.member_eccentricities, out List<MemberPart> parts, out List<(Int32 sid, Int32 eid, Rotation1d rot)> sub_rotations))
                {
                    SetHingesLocation(parts, start_hinge, start, MB.member_hinge_eccentricity_startSpecified && MB.member_hinge_eccentricity_start, end_hinge, end, MB.member_hinge_eccentricity_endSpecified && MB.member_hinge_eccentricity_end, warping);
                    SetParts(parts);
                    SetSubRotations(sub_rotations);
                }
                else
                {
                    throw new Exception("Error in Member \"" + MB.id.ToString() + "\"!");
                }
            }

        }
    }
}
