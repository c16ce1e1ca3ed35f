using System.IO;
using System.Linq;
using System.Text;
using SolverMc;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// Info files of SolverMc (part 078): a section's info file brings the sections worked out
    /// from it (interpolated, modified), which the solver reloads instead of computing again.
    /// </summary>
    public class AnalysesInfoTests
    {
        [Fact]
        public void Section_info_reads_its_reference_files_and_is_deleted()
        {
            string root = Path.Combine(Path.GetTempPath(), "aninfo." + Guid.NewGuid().ToString("N"));
            try
            {
                string info = Path.Combine(root, "Info", AnalysesInfo.GetSectionInfoFileName("m", 1));
                Directory.CreateDirectory(Path.GetDirectoryName(info));
                File.WriteAllText(info, "1\nS1\n1\nDefinedInInput\n", Encoding.Unicode);
                string seRe = Path.Combine(root, "S1", "SeRe");
                Directory.CreateDirectory(seRe);
                Guid g1 = Guid.NewGuid(), g2 = Guid.NewGuid();
                File.WriteAllText(Path.Combine(seRe, "m." + g1), "1\nS7\n7\nSectionOrgCalc1_7_INTERPOLATED1_2_" + 0.5.ToString("N3") + "\n", Encoding.Unicode);
                File.WriteAllText(Path.Combine(seRe, "m." + g2), "1\nS8\n8\nSectionOrgCalc1_8_MODIFIED\n", Encoding.Unicode);

                Assert.True(AnalysesInfo.AnInfo.TryLoadAnInfo(root, AnalysesInfo.e_type.Section, "m", 1, out var ai));
                Assert.Equal("", ai.tag);
                var interpolated = ai.references.Single(x => x.Item3 == g1.ToString());
                Assert.Equal((1, 7, false, ((int, double)?)(2, 0.5)), interpolated.Item1);
                Assert.Equal("S7", interpolated.Item2);
                var modified = ai.references.Single(x => x.Item3 == g2.ToString());
                Assert.Equal((1, 8, true, ((int, double)?)null), modified.Item1);

                ai.DeleteAnInfoFile();
                Assert.False(File.Exists(info));
            }
            finally
            {
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
