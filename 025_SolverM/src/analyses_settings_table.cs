/*
 * Manages the list set of analysis settings together with analyses_settings_table, whose
 * dictionaries map ids or sequence numbers to positions in set. Each new entry gets ix = set.Count
 * just before it is appended, so every table value equals the entry's list index. Copies of static
 * settings made for imperfection or linear-phase processing are created once per base id,
 * registered under a fresh negative id and cached. Later requests for the same base id and reason
 * get the cached copy back. Spectral analyses are appended with a sequential key in
 * SpectralSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace SolverM
{
    public partial class VelkaData
    {
        public partial class AnalysesSettings
        {
            /// <summary>
            /// Returns the cached copy for this reason when there is one. Otherwise it clones the
            /// base settings, gives the clone a new id below every existing key, appends and
            /// registers it, records it in the cache for the reason, and applies the matching fix.
            /// The lookup at the start throws when id is unknown, so StaticalSettings is never
            /// empty when Min is taken further down.
            /// </summary>
            public StaticAnalysisSettings GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase(int id, e_copyReason reason)
            {
                StaticAnalysisSettings baseSettings = table.GetStaticAnalysisSettingsById(set, id);
                int baseId = id; // The id of the settings to copy

                int copyId;
                if (reason == e_copyReason.imperfection && table.StaticalSettingsImpCopy.TryGetValue(baseId, out copyId))
                {
                    baseSettings = table.GetStaticAnalysisSettingsById(set, copyId);
                }
                else if (reason == e_copyReason.linPhase && table.StaticalSettingsLinPhaseCopy.TryGetValue(baseId, out copyId))
                {
                    baseSettings = table.GetStaticAnalysisSettingsById(set, copyId);
                }
                else
                {
                    // SetId below saves the clone's current id in idOrg if idOrg is still null.
                    baseSettings = DeepClone(baseSettings);

                    // Set negative id to make sure that such id isn't in use now or in future 
                    int newId = Math.Min(table.StaticalSettings.Keys.Min(), 0) - 1;
                    baseSettings.SetId(newId);

                    // Set the copy index
                    baseSettings.SetIx(set.Count);

                    // Add copied setting to the list
                    set.Add(baseSettings);

                    // add position of the analysis to the lookup table
                    table.StaticalSettings.Add(baseSettings.id, baseSettings.ix);

                    // The cache key is the requested id, not the copy's id. The Fix call runs on
                    // the same reference that was just added to set, so the listed entry is the
                    // one changed.
                    if (reason == e_copyReason.imperfection)
                    {
                        // Save the imperfection copy
                        table.StaticalSettingsImpCopy.Add(baseId, baseSettings.id);
                        // Fix this copy
                        baseSettings.FixDueToTheImperfection();
                    }
                    else if (reason == e_copyReason.linPhase)
                    {
                        // Save the linPhase copy
                        table.StaticalSettingsLinPhaseCopy.Add(baseId, baseSettings.id);
                        // Fix this copy
                        baseSettings.FixDueToTheLinPhase();
                    }
                }

                return baseSettings;
            }

            /// <summary>
            /// The SpectralSettings key is a running count, not an analysis id. Example: with 4
            /// entries in set and 1 in SpectralSettings, the new analysis gets key 1 and ix 4. The
            /// method returns set.Last(), which is the analysis just appended.
            /// </summary>
            public AnalysisSettings AddSpectralAnalysis(
                (Function function, SpectralAnalysis.e_spectrumType type) spectrum,
                int modalAnalysisId,
                List<int> mode_shapes, // setting
                List<double> damping_of_shapes, // setting
                SpectralAnalysis.MethodClass method, // setting
                direction? direction, // OPTIONAL
                double scale_factor, // setting
                double? rotationZ, // OPTIONAL
                (double x, double y, double z)? spacialCoeffs, // OPTIONAL
                (double? x, double? y) ecc, // OPTIONAL
                double? filter_total_modal_mass_ratio, // OPTIONAL
                double? filter_min_modal_mass_ratio)
            {
                var ix = set.Count;

                // Same approach for time analysis and for spectral analysis
                var indexOfSpectralSettings = table.SpectralSettings.Count;
                // Count is used as the next key, which stays unique only while the keys run 0..n-1
                // without gaps. Otherwise Add throws on a duplicate key.
                table.SpectralSettings.Add(indexOfSpectralSettings, ix);

                SpectralAnalysis spectralAnalysis = new SpectralAnalysis(
                    spectrum,
                    modalAnalysisId,
                    mode_shapes,
                    damping_of_shapes,
                    method,
                    direction,
                    scale_factor,
                    rotationZ,
                    spacialCoeffs,
                    ecc,
                    filter_total_modal_mass_ratio,
                    filter_min_modal_mass_ratio,
                    indexOfSpectralSettings,
                    ix);

                set.Add(spectralAnalysis);

                return set.Last();
            }

            /// <summary>
            /// Most dictionaries map an analysis id to its index in the settings list. The two copy
            /// dictionaries map a base static id to the id of its copy, and SpectralSettings maps a
            /// sequence number to an index.
            /// </summary>
            [Serializable]
            public class analyses_settings_table
            {
                Dictionary<int, int> staticalSettings = new Dictionary<int, int>(); // Need for processing imperfection items
                Dictionary<int, int> staticalSettingsImpCopy = new Dictionary<int, int>(); // Need for processing imperfection items
                Dictionary<int, int> staticalSettingsLinPhaseCopy = new Dictionary<int, int>(); // Need for processing LinPhase limit values
                Dictionary<int, int> modalSettings { get; set; } = new Dictionary<int, int>(); // References the modal analysis. Need for processing imperfection items
                Dictionary<int, int> stabilitySettings { get; set; } = new Dictionary<int, int>(); // Need for get information about ix of stability lvl1 setting 
                Dictionary<int, int> pushOverSettings { get; set; } = new Dictionary<int, int>(); // Need for processing imperfection items
                Dictionary<int, int> spectralSettings { get; set; } = new Dictionary<int, int>(); // References the position of response spectrum analyses
                Dictionary<int, int> timeSettings { get; set; } = new Dictionary<int, int>(); // References the position of time history analyses
                public Dictionary<int, int> StaticalSettings { get { return staticalSettings; } set { staticalSettings = value; } }
                public Dictionary<int, int> StaticalSettingsImpCopy { get { return staticalSettingsImpCopy; } set { staticalSettingsImpCopy = value; } }
                public Dictionary<int, int> StaticalSettingsLinPhaseCopy { get { return staticalSettingsLinPhaseCopy; } set { staticalSettingsLinPhaseCopy = value; } }
                public Dictionary<int, int> ModalSettings { get { return modalSettings; } set { modalSettings = value; } }
                public Dictionary<int, int> StabilitySettings { get { return stabilitySettings; } set { stabilitySettings = value; } }
                public Dictionary<int, int> PushOverSettings { get { return pushOverSettings; } set { pushOverSettings = value; } }
                public Dictionary<int, int> SpectralSettings { get { return spectralSettings; } set { spectralSettings = value; } }
                public Dictionary<int, int> TimeSettings { get { return timeSettings; } set { timeSettings = value; } }
                /// <summary>
                /// Throws from the id lookup when i is unknown. Throws InvalidCastException when
                /// the entry at that index is not a StaticAnalysisSettings.
                /// </summary>
                public StaticAnalysisSettings GetStaticAnalysisSettingsById(List<AnalysisSettings> set, int i)
                {
                    return (StaticAnalysisSettings)set[IdToIxStaticAnalysisSettings(i)];
                }

                /// <summary>
                /// Each IdToIx method looks up one dictionary and throws with the missing id in the
                /// message instead of returning a sentinel index.
                /// </summary>
                public int IdToIxStaticAnalysisSettings(int i)
                {
                    if (StaticalSettings.TryGetValue(i, out int ix))
                        return ix;
                    else
                        throw new Exception($"Statical analysis \"{i}\" was not found!");
                }

                public int IdToIxModalAnalysisSettings(int i)
                {
                    if (ModalSettings.TryGetValue(i, out int ix))
                        return ix;
                    else
                        throw new Exception($"Modal analysis settings \"{i}\" was not found!");
                }

                public int IdToIxStabilityAnalysisSettings(int i)
                {
                    if (StabilitySettings.TryGetValue(i, out int ix))
                        return ix;
                    else
                        throw new Exception($"Stability analysis \"{i}\" was not found!");
                }

                public int IdToIxPushoverAnalysisSettings(int i)
                {
                    if (PushOverSettings.TryGetValue(i, out int ix))
                        return ix;
                    else
                        throw new Exception($"Pushover analysis \"{i}\" was not found!");
                }

                public int IdToIxTimeAnalysisSettings(int i)
                {
                    if (TimeSettings.TryGetValue(i, out int ix))
                        return ix;
                    else
                        throw new Exception($"Spectrum analysis \"{i}\" was not found!");
                }

            }

            /// <summary>
            /// Selects which cache dictionary and which Fix method
            /// GetCopyOfStaticAnalysisSettingDueToImperfectionOrLinPhase uses.
            /// </summary>
            public enum e_copyReason { imperfection, linPhase }

        }
    }
}
