/*
 * Reads member internal forces from the connected structural model and feeds them into an
 * InternalForcesBuilder for each requested member and each load case or combination. GetResults
 * lists the loads, fetches result rows per member and load through GetInternalForces, converts
 * them to section results keyed by relative position, fills gaps with InterpolateMissingResults,
 * and hands the values to GetResultsForMember. GetResultsForMember flips signs according to the
 * import parameters. The extreme-label fields are instance state shared by every GetInternalForces
 * call, so a label found for one member also ends the row reading for later members and loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zennefen.WS.Rstab9.Model;
using PrideZa.Plugin;
using PrideZa.ZennefenLink.Api;
using PrideZa.ZennefenLink.BimApi;
using PrideZa.ZennefenLink.Identifiers;
using PrideZa.ZennefenLink.UserData;
using PrideZa.ZennefenLink.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Results;
using SyneLin.OpenModel.Result;
using MathNet.Numerics;

namespace PrideZa.ZennefenLink.Importers
{
    internal class ResultsImporter : BimLinkObject, IInternalForcesImporter<Member1D>
    {
        /// <summary>
        /// Tolerance for treating two result positions as the same, and the relative offset used to
        /// separate coincident positions.
        /// </summary>
        public const double ResultsPrecision = 1e-5;

        private readonly ApiConnector _connector;
        private readonly IProgressMessaging _messaging;
        
        /// <summary>
        /// Stays false until a row description matches one of extremeStrings; after that only
        /// extremeToCompare is checked.
        /// </summary>
        private bool isExtremeSet = false;
        private readonly List<string> extremeStrings = new() { "Extrêmes", "Wartości ekstremalne", "Valores extremos", "Extrema", "Extremos", "Extr. hod.", "Extremes", "Estremi", "Экстремумы", "极值" };
        private string extremeToCompare = "";

        /// <summary>
        /// Matches section positions within ResultsPrecision, so positions that differ only by
        /// rounding share one key in PairStorage; the hash rounds to 5 decimals.
        /// </summary>
        private class DoubleApproximateEquals : IEqualityComparer<double>
        {
            public bool Equals(double x, double y) => Precision.AlmostEqual(x, y, ResultsPrecision);
            public int GetHashCode(double x) => Precision.Round(x, 5).GetHashCode();
        }

        private static readonly DoubleApproximateEquals _doubleApproximateEquals = new();

        /// <summary>
        /// Bits start at 1 &lt;&lt; 1, so None stays 0 and any combination from ParseLocationFlags
        /// can be built with bitwise OR.
        /// </summary>
        [Flags]
        private enum LocationFlag
        {
            None = 0,
            Node = 1 << 1, // M, 2
            L = 1 << 2, // L, 4
            R = 1 << 3, // R, 8
            E = 1 << 4, // E, 16
            Ignore = 1 << 5, // I, 32
        }

        public ResultsImporter(ApiConnector connector, IProgressMessaging messaging)
        {
            _connector = connector;
            _messaging = messaging;
        }

        public IEnumerable<ResultsData<Member1D>> GetResults(IReadOnlyList<Member1D> objects)
        {
            RstabModelClient model = GetModel();

            // Returns an empty sequence when the model has no results at all, before any progress
            // stage is opened.
            if (!model.has_any_results())
            {
                return Enumerable.Empty<ResultsData<Member1D>>();
            }
            _messaging.SetStage(1, 0, "Importing internal forces");
            InternalForcesBuilder<Member1D> results = new(default(ResultLocalSystemType));

            // Load cases and combinations are gathered together; entries with a non-positive Id
            // are dropped.
            List<LoadIdentifier> loads = GetLoadCases().Concat(GetLoadCombinations())
                .Where(x => x.Id > 0).ToList();

            _messaging.SetStageProgress(0);
            int counter = 0;
            foreach (Member1D member in objects)
            {
                double length = member.Length;
                // sectionResults maps relative position to result, and loadResults maps the same
                // position to the loads already seen there, which lets the code spot duplicates
                // and gaps.
                PairStorage<double, RFEMSectionResult> sectionResults = new(_doubleApproximateEquals, EqualityComparer<RFEMSectionResult>.Default);
                PairStorage<double, LoadIdentifier> loadResults = new(_doubleApproximateEquals, EqualityComparer<LoadIdentifier>.Default);

                // read the results
                foreach (LoadIdentifier load in loads)
                {
                    // Loads without results are skipped, so no rows are stored for them and the
                    // later interpolation never sees them.
                    if (!HasLoadResults(model, load))
                    {
                        continue;
                    }

                    foreach (members_internal_forces row in GetInternalForces(member, load, length).ToList())
                    {
                        // Position is normalized by member length, so a row at 1.5 on a 3.0 member
                        // becomes section 0.5. NaN force components are stored as 0.
                        RFEMSectionResult section = new()
                                                    {
                                                        Section = row.location / length,
                                                        Loading = load,
                                                        N = double.IsNaN(row.internal_force_n) ? 0 : row.internal_force_n,
                                                        Vy = double.IsNaN(row.internal_force_vy) ? 0 : row.internal_force_vy,
                                                        Vz = double.IsNaN(row.internal_force_vz) ? 0 : row.internal_force_vz,
                                                        Mt = double.IsNaN(row.internal_force_mt) ? 0 : row.internal_force_mt,
                                                        My = double.IsNaN(row.internal_force_my) ? 0 : row.internal_force_my,
                                                        Mz = double.IsNaN(row.internal_force_mz) ? 0 : row.internal_force_mz,
                                                    };

                        // Only the first row for a given position and load is kept; a repeated row
                        // at the same approximate position is ignored.
                        if (!loadResults.Contains(section.Section, section.Loading))
                        {
                            sectionResults.Add(section.Section, section);
                            loadResults.Add(section.Section, section.Loading);
                        }
                    }
                }

                InterpolateMissingResults(sectionResults, loadResults);

                foreach (LoadIdentifier load in loads)
                {
                    // Every load gets a Sections entry from the builder, even one that produced no
                    // rows for this member.
                    InternalForcesBuilder<Member1D>.Sections sections = results.For(member, load);
                    List<(double section, RFEMSectionResult res)> internalForces = sectionResults.Where(s => s.right.Loading == load).ToList();
                    GetResultsForMember(sections, internalForces);
                }
                
                counter++;
                // Progress is the fraction of members processed, e.g. 3 of 12 gives 0.25.
                _messaging.SetStageProgress(1.0f * counter / objects.Count);
            }

            return results;
        }

        /// <summary>
        /// Fills in results for a load at positions where other loads have results but this one
        /// does not. It uses linear interpolation between the load's neighbouring known positions.
        /// </summary>
        private static void InterpolateMissingResults(PairStorage<double, RFEMSectionResult> sectionResults, PairStorage<double, LoadIdentifier> loadResults)
        {
            List<double> orderedSections = new(sectionResults.GetLefts());
            orderedSections.Sort();
            foreach (LoadIdentifier load in loadResults.GetRights()) // should be all
            {
                // A load is processed only when it has fewer positions than the union of all
                // positions.
                if (loadResults.GetLefts(load).Count() != orderedSections.Count) // there are some missing results
                {
                    List<double> orderedLoadResults = new(loadResults.GetLefts(load));
                    orderedLoadResults.Sort();

                    // Both indices start at 1, and i stops before the last position, so the first
                    // and last sections are never interpolated. Example: union [0, 0.5, 1] and
                    // load positions [0, 1]. At i=1, j=1 the value 0.5 differs from 1, so a result
                    // is interpolated between 0 and 1 and stored at 0.5.
                    int i = 1;
                    int j = 1;
                    while (i < orderedSections.Count - 1 && j < orderedLoadResults.Count)
                    {
                        double location = orderedSections[i];
                        if (location == orderedLoadResults[j])
                        {
                            // section already with results
                            i++;
                            j++;
                        }
                        else
                        {
                            // get neighborhood results
                            RFEMSectionResult start = sectionResults.GetRights(orderedLoadResults[j - 1]).FirstOrDefault(x => x.Loading == load);
                            RFEMSectionResult end = sectionResults.GetRights(orderedLoadResults[j]).FirstOrDefault(x => x.Loading == load);
                            // When no result for this load is found at either neighbour, no value
                            // is added for that position.
                            if (start != null && end != null)
                            {
                                sectionResults.Add(location, RFEMSectionResult.Interpolate(start, end, location));
                            }

                            // Only i advances here, so the same pair of known neighbours serves
                            // every consecutive missing position.
                            i++;
                        }
                    }
                }
            }
        }

        private void GetResultsForMember(InternalForcesBuilder<Member1D>.Sections sections, List<(double, RFEMSectionResult)> internalForces)
        {
            foreach ((double location, RFEMSectionResult res) vals in internalForces)
            {
                double N = vals.res.N;
                double Vy = vals.res.Vy;
                double Vz = vals.res.Vz;
                double Mt = vals.res.Mt;
                double My = vals.res.My;
                double Mz = vals.res.Mz;
                // Sign convention depends on the chosen local axes. YLeftZTop negates torsion and
                // Mz; any other orientation negates both shears and My. N is never changed.
                if (GetImportParams().LocalAxesOrientation == AppLocalAxesOrientation.YLeftZTop)
                {
                    Mt *= -1;
                    Mz *= -1;
                }
                else
                {
                    Vy *= -1;
                    Vz *= -1;
                    My *= -1;
                }

                sections.Add(vals.location, N, Vy, Vz, Mt, My, Mz);
            }
        }

        private static bool HasLoadResults(RstabModelClient model, LoadIdentifier load)
        {
            case_object_types type = load.IsLoadCase ? case_object_types.E_TYPE_LOADCASE : case_object_types.E_TYPE_COMBINATION;
            return model.has_results(type, load.Id);
        }

        private IEnumerable<members_internal_forces> GetInternalForces(Member1D member, LoadIdentifier load, double length)
        {
            case_object_types type = load.IsLoadCase ? case_object_types.E_TYPE_LOADCASE : case_object_types.E_TYPE_COMBINATION;
            return GetInternalForces(member.No, load.Id, length, type);
        }

        /// <summary>
        /// Rows are yielded until a description matches an extremes label. That label is
        /// remembered, and on later calls reading also stops at it.
        /// </summary>
        private IEnumerable<members_internal_forces> GetInternalForces(int memberNo, int no, double length, case_object_types type)
        {
            RstabModelClient model = GetModel();

            object_location[] locations = new object_location[1];
            locations[0] = new object_location { no = memberNo, type = object_types.E_TYPE_MEMBER };
            members_internal_forces_row[] rows = model.get_results_for_members_internal_forces(type, no, locations);

            members_internal_forces_row prev = null;

            foreach (members_internal_forces_row forces in rows)
            {
                LocationFlag flags = ParseLocationFlags(forces.row.location_flags);
                if (!isExtremeSet)
                {
                    isExtremeSet = extremeStrings.Contains(forces.description);
                    if (isExtremeSet)
                    {
                        extremeToCompare = forces.description;
                        // The first time a label is recognised, reading stops immediately, so only
                        // the rows before the extremes block are returned.
                        yield break;
                    }
                }
                else if (forces.description == extremeToCompare)
                {
                    yield break;
                }
                
                // Check if prev is not near the current member internal force --> this problem appears in multiple segmented beams
                if (prev != null && Precision.AlmostEqual(prev.row.location, forces.row.location, ResultsPrecision))
                {
                    prev.row.location -= length * ResultsPrecision * .5;
                    forces.row.location += length * ResultsPrecision * .5;
                }
                
                prev = forces;

                yield return forces.row;
            }
        }

        private LoadIdentifier[] GetLoadCases()
        {
            return GetModel()
                   .get_all_object_numbers_by_type(object_types.E_TYPE_LOADCASE)
                   .Select(x => new LoadIdentifier(x.no, true)).ToArray();
        }

        private LoadIdentifier[] GetLoadCombinations()
        {
            return GetModel()
                   .get_all_object_numbers_by_type(object_types.E_TYPE_COMBINATION)
                   .Select(x => new LoadIdentifier(x.no, false)).ToArray();
        }

        private ImportParameters GetImportParams()
        {
            // UserData is cast directly, so it must hold an ImportParameters instance when results
            // are imported.
            return (ImportParameters)UserData;
        }

        private RstabModelClient GetModel()
        {
            return _connector.Client;
        }

        private static LocationFlag ParseLocationFlags(string input)
        {
            // Flags come as a '|'-separated list such as "M | L". Each part is trimmed and OR-ed
            // in.
            string[] parts = input.Split('|');
            LocationFlag flags = LocationFlag.None;
            foreach (string part in parts)
            {
                flags |= ConvertLocationFlag(part.Trim());
            }

            return flags;
        }

        private static LocationFlag ConvertLocationFlag(string input)
        {
            return input switch
            {
                "M" => LocationFlag.Node,
                "L" => LocationFlag.L,
                "R" => LocationFlag.R,
                "E" => LocationFlag.E,
                "I" => LocationFlag.Ignore,
                _ => LocationFlag.None
            };
        }
    }
}
