using System.Diagnostics;
using System.IO;
using Xunit;

namespace SolverM.Tests
{
    /// <summary>
    /// FileLX.FillData writes member loads: frame2 with a uniform global force and a concentrated
    /// local force on beam 2 (4 m, one element) and a rotary motion of it about the z axis, run
    /// headless; the analysis' load file holds their element records (element, load type, force
    /// type, direction, degree, value, distance, value, distance).
    /// </summary>
    public class MemberLoadTests
    {
        [Fact]
        public void Member_force_and_rotary_motion_loads_are_written_to_the_load_file()
        {
            string dir = Path.Combine(Path.GetTempPath(), "smml" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"))
                .Replace("area_for_self_weight=\"0\"", "area_for_self_weight=\"0.005\"")
                .Replace("</nodal_load>", "</nodal_load><member_load xsi:type=\"member_force_moment\" id=\"2\" members=\"2\">"
                    + "<uniform_force value=\"5000\" direction=\"Z\" on=\"ELEMENT\" /><concentrated_local_force direction=\"Z\" values=\"2000\" distances=\"1\" type=\"M\" />"
                    + "</member_load><member_load xsi:type=\"member_rotary_motion\" id=\"3\" members=\"2\"><rotary_motion velocity=\"2 0 0\" acceleration=\"0 0 0\">"
                    + "<axisnode1 x=\"0\" y=\"0\" z=\"0\" /><axisnode2 x=\"0\" y=\"0\" z=\"1\" /></rotary_motion></member_load>");
            File.WriteAllText(input, xml);
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { ProgramStartTests.SolverMDll(), "-input_file", input, "-caller", "RFEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
            Assert.DoesNotContain("is not written", err.Result);
            string lx = Convert.ToHexString(File.ReadAllBytes(Path.Combine(dir, "RO_1", "frame2.LX000001")));
            // global z (-3), uniform (2): 5000 N/m over the whole element
            Assert.Contains(Record(2, -3, 2, 5000, 0, 5000, 1), lx);
            // local z (+3), concentrated (1): 2000 N at 1 m of 4 m
            Assert.Contains(Record(2, 3, 1, 2000, 0.25f, 0, 0), lx);
            // rotary motion: global x (-1), linear (3) from 0 on the axis to r w^2 q / g = 4 * 4 * 392.5 / 10
            Assert.Contains(Record(2, -1, 3, 0, 0, 628, 1), lx);
        }

        [Fact]
        public void Uniform_load_with_varying_eccentricity_takes_the_mean_eccentricity_of_its_element()
        {
            string lx = LoadFile(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"))
                .Replace("</nodal_load>", "</nodal_load><member_load xsi:type=\"member_force_moment\" id=\"2\" members=\"2\">"
                    + "<eccentricity_start y=\"0\" z=\"0\" /><eccentricity_end y=\"0.2\" z=\"0\" /><uniform_local_force value=\"5000\" direction=\"Z\" />"
                    + "</member_load>"));
            // local z (+3), uniform (2) over the one element of beam 2 (0 to 4 m), eccentricity y
            // going from 0 at the start to 0.2 at the end: the element's mean, 0.1
            Assert.Contains(Record(2, 3, 2, 5000, 0, 5000, 1) + Convert.ToHexString(BitConverter.GetBytes(0.1f)) + Convert.ToHexString(BitConverter.GetBytes(0f)), lx);
        }

        /// <summary>
        /// A nodal force given in a rotated system (a 90 degree turn about y, which takes local z
        /// to global x) is written in global directions: the 10 kN force of frame2's node 3 is
        /// the record node 3, direction 1 (x), 10000 (int32, int16, float32), none in z.
        /// </summary>
        [Fact]
        public void Rotated_nodal_force_is_written_in_global_directions()
        {
            string lx = LoadFile(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml"))
                .Replace("<force value=\"10000\" direction=\"Z\" />", "<force value=\"10000\" direction=\"Z\" />"
                    + "<rotation xsi:type=\"rotation_matrix\" r11=\"0\" r12=\"0\" r13=\"1\" r21=\"0\" r22=\"1\" r23=\"0\" r31=\"-1\" r32=\"0\" r33=\"0\" />"));
            Assert.Contains(NodalRecord(3, 1, 10000), lx);
            Assert.DoesNotContain(NodalRecord(3, 3, 10000), lx);
        }

        /// <summary>Runs frame2 edited to <paramref name="xml"/> headless; the analysis' load file in hex.</summary>
        private static string LoadFile(string xml)
        {
            string dir = Path.Combine(Path.GetTempPath(), "smml" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string input = Path.Combine(dir, "frame2.xml");
            File.WriteAllText(input, xml);
            var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
            foreach (string a in new[] { ProgramStartTests.SolverMDll(), "-input_file", input, "-caller", "RFEM" }) psi.ArgumentList.Add(a);
            using var p = Process.Start(psi);
            _ = p.StandardError.ReadToEndAsync();
            p.StandardOutput.ReadToEnd();
            Assert.True(p.WaitForExit(120000));
            Assert.Equal(0, p.ExitCode);
            return Convert.ToHexString(File.ReadAllBytes(Path.Combine(dir, "RO_1", "frame2.LX000001")));
        }

        private static string NodalRecord(int node, short direction, float value)
        {
            var b = new List<byte>(BitConverter.GetBytes(node));
            b.AddRange(BitConverter.GetBytes(direction));
            b.AddRange(BitConverter.GetBytes(value));
            return Convert.ToHexString(b.ToArray());
        }

        private static string Record(int element, sbyte direction, sbyte degree, float v1, float d1, float v2, float d2)
        {
            var b = new List<byte>(BitConverter.GetBytes(element)) { 0, 0, (byte)direction, (byte)degree };
            foreach (float f in new[] { v1, d1, v2, d2 }) b.AddRange(BitConverter.GetBytes(f));
            return Convert.ToHexString(b.ToArray());
        }
    }
}
