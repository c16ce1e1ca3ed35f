using System.Collections.Generic;
using System.IO;
using SolverMc;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>The result readers of SolverMc (part 078) and the .PRO records it writes.</summary>
    public class SolverResultTests
    {
        static string Temp(string ext) => Path.Combine(Path.GetTempPath(), "smres." + Guid.NewGuid().ToString("N") + ext);

        [Fact]
        public void Result_file_reads_back_nodes_and_line_element_forces()
        {
            string path = Temp(".RO001");
            try
            {
                var r = new SolverResultFile { femBaseType = 1, analysisId = 1 };
                r.nodes[3] = new[] { 0.001, 0, -0.004, 0, 0.0002, 0 };
                r.elements1d[1] = (new float[] { 0, 0, -10000, 0, 40000, 0 }, new float[] { 0, 0, -10000, 0, 10000, 0 });
                r.elements1d[2] = (new float[] { 0, 0, -10000, 0, 40000, 0 }, new float[] { 0, 0, -10000, 0, 0, 0 });
                r.Write(path);

                Assert.True(SolverResultFile.TryRead(path, out var back));
                Assert.Equal(1, back.analysisId);
                Assert.Equal(-0.004, back.nodes[3][2]);

                Assert.True(Results.TryLoadResults1DINTERNAL_FORCE_1D(new List<string> { Temp(".missing"), path }, new List<int> { 2, 1 }, out var forces));
                Assert.Equal(2, forces.Count);
                Assert.Equal(40000f, forces[0].Item1[4]);
                Assert.Equal(10000f, forces[1].Item2[4]);
                Assert.False(Results.TryLoadResults1DINTERNAL_FORCE_1D(new List<string> { path }, new List<int> { 7 }, out _));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Rxc_file_lists_its_items_and_skips_comments()
        {
            string path = Temp(".RXC");
            try
            {
                File.WriteAllText(path, "# analysis list\n1 1 1 0 0 0\n\n2\t1\t0\t0\t0\t1\n");
                Results.LoadRxcFile(path, out var items);
                Assert.Equal(new[] { (1, 1, 1, 0, 0, 0), (2, 1, 0, 0, 0, 1) }, items);
                Results.LoadRxcFile(Temp(".none"), out var none);
                Assert.Empty(none);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Pro_list_record_joins_values_and_wraps_long_lines()
        {
            var tcase = new Functions.StringProValues("TCASE = ", 79);
            tcase.AddValue(1);
            tcase.AddValue(2);
            Assert.Equal("TCASE = 1, 2", tcase.ToString());

            var tfunc = new Functions.StringProValues("TFUNC = ", 79, "real_functions ");
            tfunc.AddValue(1);
            tfunc.AddComment(", wind");
            Assert.Equal("TFUNC = real_functions 1 wind", tfunc.ToString());

            var cases = new Functions.StringProValues("CASE = ", 20);
            for (int i = 1; i <= 6; i++) cases.AddValue(i * 100);
            string[] lines = cases.ToString().Split(Environment.NewLine);
            Assert.True(lines.Length > 1);
            Assert.All(lines, l => Assert.True(l.Length <= 20, l));
            Assert.StartsWith("CASE = 100, ", lines[0]);
        }
    }
}
