/*
 * Reads the optional solver settings into a core count and a run identifier. A given identifier
 * must work as a folder name, and it is appended to the working folder of the VelkaData passed in,
 * so this constructor changes that object.
 */
using System;

namespace SolverM
{
    public partial class VelkaData
    {
        [Serializable()]
        public class CalculationSettings
        {
            public int number_of_cores { get; private set; }
            public string uuid { get; private set; }
            public byte[] b_uuid { get; private set; } = new byte[16];

            public CalculationSettings(SolverMi.XML.solver_input si, VelkaData vd)
            {
                if (si.settings != null)
                {
                    if (!string.IsNullOrWhiteSpace(si.settings.guid))
                    {
                        this.uuid = si.settings.guid;
                    }

                    if (this.uuid != null)
                    {
                        if (!IsFolderName(this.uuid))
                        {
                            throw new Exception("Guid \"" + this.uuid + "\" (settings) is not a valid folder name.");
                        }
                        vd.workingFolder = System.IO.Path.Combine(vd.workingFolder, this.uuid);
                    }

                    if (si.settings.number_of_coresSpecified)
                    {
                        this.number_of_cores = si.settings.number_of_cores;
                    }
                }
            }

            /// <summary>
            /// True only when the value has no character that is invalid in a file name and
            /// something other than dots and spaces remains after trimming. So "run1" passes, while
            /// "..", " . " and "a/b" fail and make the constructor throw.
            /// </summary>
            private static bool IsFolderName(string value)
            {
                return (value.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) < 0) &&
                       (value.Trim('.', ' ').Length > 0);
            }
        }
    }
}
