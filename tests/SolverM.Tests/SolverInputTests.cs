using System.IO;
using System.Linq;
using System.Xml.Serialization;
using SolverMi;
using Xunit;
using static SolverMi.XML;

namespace SolverM.Tests
{
    /// <summary>The solver input (SolverMi, part 073): the small model reads and writes back equal.</summary>
    public class SolverInputTests
    {
        static string ModelPath => Path.Combine(AppContext.BaseDirectory, "Models", "frame2.xml");

        [Fact]
        public void Serializer_of_the_whole_schema_can_be_built()
        {
            var xs = new XmlSerializer(typeof(solver_input));
            Assert.NotNull(xs);
        }

        [Fact]
        public void Small_model_reads_its_structure_and_load_case()
        {
            string path = ModelPath;
            solver_input input = null;
            Assert.True(XML.Load(ref path, ref input, out var error), error?.ToString());

            Assert.Equal("frame2", input.structure.global_settings.project_name);
            Assert.Equal(3, input.structure.nodes.Length);
            var n3 = Assert.IsType<normal_node>(input.structure.nodes[2]);
            Assert.Equal(4.0, n3.x);
            Assert.Equal(-3.0, n3.z);
            Assert.Equal(2, input.structure.members.member.Length);
            Assert.All(input.structure.members.member, m => Assert.IsType<member_type_beam>(m));
            var lc = Assert.Single(input.loading.load_case);
            var force = Assert.IsType<nodal_force_moment>(Assert.Single(lc.nodal_load));
            Assert.Equal(new uint[] { 3 }, force.nodes);
            Assert.Equal(10000.0, Assert.Single(force.force).value);
            Assert.Equal(new[] { typeof(task_mesh_generation), typeof(task_analysis) }, input.tasks.Select(t => t.GetType()));
        }

        [Fact]
        public void Small_model_writes_back_equal()
        {
            string path = ModelPath;
            solver_input input = null;
            Assert.True(XML.Load(ref path, ref input, out var error), error?.ToString());

            string copy = Path.Combine(Path.GetTempPath(), "frame2." + Guid.NewGuid().ToString("N") + ".xml");
            try
            {
                Assert.True(XML.Save(copy, input, out error), error?.ToString());
                Assert.Equal(File.ReadAllText(ModelPath).Replace("\r\n", "\n").TrimEnd(), File.ReadAllText(copy).Replace("\r\n", "\n").TrimEnd());
            }
            finally
            {
                File.Delete(copy);
            }
        }

        [Fact]
        public void Missing_file_is_reported_not_thrown()
        {
            string path = Path.Combine(Path.GetTempPath(), "no-such-model-" + Guid.NewGuid().ToString("N") + ".xml");
            solver_input input = null;
            Assert.False(XML.Load(ref path, ref input, out var error));
            Assert.NotNull(error);
        }
    }
}
