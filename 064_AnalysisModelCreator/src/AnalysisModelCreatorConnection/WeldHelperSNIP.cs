/*
 * Maps weld UniqueIds to the combined length of the welds sharing one connected beam, for beams
 * that are uncoiled or cold-formed open sections. Each weld is first paired with a beam, either
 * through a welded rod or through the beam that owns its second connected part. Welds are then
 * filtered to MPC welds on edges not parallel to the beam axis and grouped per beam and per
 * operation. Every weld in a group receives the summed Line1 length of all grouped welds on its
 * beam; welds that are null, not MPC, multiwelding or fail a filter get no entry.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.Connections.Data;
using SyneLin.Connections.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AnalysisModelCreatorConnection
{
    [Obsolete("see commentary")]
    internal static class WeldHelperSNIP
    {
        internal static IDictionary<int, double> GetWeldLengthsSNIP(IConnectionModel connectionModel)
        {

            //sorted weld is dictionary of
            //key: connected beam
            //value: dictionary
            //      key: connectionModel.welds OperationID
            //      value: List of IWelds belonging to the (compound) welding operation

            IList<IWeld> unsortedWelds = new List<IWeld>();
            // unsortedWelds collects the welds that GetSortedWelds leaves out; the length map is
            // built from the sorted welds only.
            IDictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>> sortedWeldsBeams = GetSortedWelds(connectionModel, unsortedWelds);

            IDictionary<int, double> uniqueWeldData = new Dictionary<int, double>();

            foreach (KeyValuePair<IConnectedBeam, IDictionary<int, IList<IWeld>>> kvp in sortedWeldsBeams)
            {
                var weldsOfOneBeam = kvp.Value.SelectMany(w => w.Value).ToList();

                // The sum spans all operation groups of the beam, so welds of 0.2 and 0.3 on one
                // beam both get 0.5.
                double lengthOfUncoiledWeld = weldsOfOneBeam.Select(w => w.Geometry.Line1.GetLength()).Sum();

                foreach (var w in weldsOfOneBeam)
                {
                    // If a weld id occurs under two beams, the first beam enumerated keeps it, and
                    // later beams do not overwrite it.
                    if (!uniqueWeldData.TryGetValue(w.UniqueId, out _))
                    {
                        uniqueWeldData.Add(w.UniqueId, lengthOfUncoiledWeld);
                    }
                }
            }


            return uniqueWeldData;
        }

        private static IDictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>> GetSortedWelds(IConnectionModel connectionModel, IList<IWeld> unsortedWelds)
        {
            IDictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>> sortedWelds = new Dictionary<IConnectedBeam, IDictionary<int, IList<IWeld>>>();

            IDictionary<IWeld, IConnectedBeam> weldBeam = GetWeldBeamPairs(connectionModel);

            foreach (KeyValuePair<int, IWeld> kvp in connectionModel.Welds)
            {
                if (kvp.Value == null)
                    continue;

                IWeld wld = kvp.Value;

                // GetWeldBeamPairs applies the same MPC filter, so every weld reaching the beam
                // lookup was also considered for pairing.
                if (!wld.UseMPC)
                    continue;

                // Multiwelding operations are set aside before the beam lookup, whether or not
                // they have a beam.
                if (kvp.Value.WeldType.HasFlag(WeldTypeCode.Multiwelding))
                {
                    unsortedWelds.Add(kvp.Value);
                    continue;
                }


                if (weldBeam.TryGetValue(kvp.Value, out IConnectedBeam beamKey))
                {
                    if (GetIsEdgeWeld(kvp.Value, beamKey))
                    {
                        if (beamKey.IsUncoiled || IsColdFormed(beamKey))
                        {
                            // Groups are created on first use, first by beam and then by the
                            // weld's OperationId, so the welds of one compound operation share a
                            // list.
                            if (!sortedWelds.TryGetValue(beamKey, out IDictionary<int, IList<IWeld>> welds))
                            {
                                welds = new Dictionary<int, IList<IWeld>>();
                                sortedWelds.Add(beamKey, welds);
                            }

                            if (!welds.TryGetValue(wld.OperationId, out IList<IWeld> operationWelds))
                            {
                                operationWelds = new List<IWeld>();
                                welds.Add(wld.OperationId, operationWelds);
                            }
                            operationWelds.Add(wld);
                            continue;
                        }
                    }
                }
                unsortedWelds.Add(kvp.Value);
            }

            return sortedWelds;
        }



        private static bool GetIsEdgeWeld(IWeld weld, IConnectedBeam beam)
        {
// the connected beam needs to be either uncoiled or cold-formed
            if (beam.IsUncoiled || IsColdFormed(beam))
            {
			// if there is no edge, return true
                if (weld.Geometry.RelatedPltEdge != null)
                {
                    // A weld whose plate edge runs along the beam's X axis, within 1e-10, is not
                    // treated as an edge weld.
                    if (weld.Geometry.RelatedPltEdge.GetVectorX().IsCollinear(beam.LCS.AxisX, 1e-10))
                        return false;
                }
                return true;
            }

            return false;
        }



        private static bool IsColdFormed(IConnectedBeam edgeBeam)
        {
            // Only the ColdFormedOpen cross-section type counts.
            if (edgeBeam.CrossSection.CrossSectionType == CrossSectionType.ColdFormedOpen)
                return true;
            return false;
        }


        private static IDictionary<IWeld, IConnectedBeam> GetWeldBeamPairs(IConnectionModel connectionModel)
        {
            IDictionary<IWeld, IConnectedBeam> beamData = new Dictionary<IWeld, IConnectedBeam>();


            foreach (KeyValuePair<int, IWeld> kvpWeld in connectionModel.Welds)
            {
                // Same null and MPC filter as GetSortedWelds, so both passes see the same welds.
                if (kvpWeld.Value == null || !kvpWeld.Value.UseMPC)
                    continue;

                if (RodWelded(kvpWeld.Value))
                {
                    IConnectedBeam beam = null;
                    IPlate plate = null;
                    // Rod welds are paired only when GetRODparts reports success, and only the
                    // beam it returns is stored.
                    if (AnalysisModelCreatorOperations.GetRODparts(kvpWeld.Value, ref beam, ref plate))
                    {
                        beamData.Add(kvpWeld.Value, beam);
                    }
                }
                else
                {
                    // Index 1 is taken as the plate, so a weld with fewer than two connected parts
                    // throws here, and a part that is not a plate passes null to GetPlateBeam.
                    IConnectedBeam edgeBeam = AnalysisModelCreatorOperations.GetPlateBeam(kvpWeld.Value.ConnectedParts[1] as IPlate, connectionModel);
                    if (edgeBeam != null)
                    {
                        beamData.Add(kvpWeld.Value, edgeBeam);
                    }
                }

            }

            return beamData;
        }


        private static bool RodWelded(IWeld wld)
        {
            // Any beam among the connected parts marks the weld as rod-welded.
            foreach (IWeldable welded in wld.ConnectedParts)
            {
                // RodBeam
                if (welded is IConnectedBeam)
                    return true;
            }

            return false;
        }
    }
}
