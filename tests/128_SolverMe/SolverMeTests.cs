using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using SolverMe;
using Xunit;

namespace Tests.SolverMe
{
    public class SolverMeTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "SolverMeTests_" + Guid.NewGuid().ToString("N"));

        public SolverMeTests() { Directory.CreateDirectory(root); }

        public void Dispose() { if (Directory.Exists(root)) Directory.Delete(root, true); }

        [Fact]
        public unsafe void XmlExportsReadValuesByPath()
        {
            string xml = Path.Combine(root, "in.xml");
            File.WriteAllText(xml, "<solver><settings cores='4' factor='1.5'/><list>1.5 2 -3e2</list><n>7</n><n>8.25</n></solver>");
            int err = -1, count = 0, i = 0;
            double d = 0;
            XmlReaderExport.XmlDocumentOpen(xml, &err);
            Assert.Equal(0, err);
            XmlReaderExport.XmlGetNodeInteger("/solver/settings/@cores", &i, &err);
            Assert.Equal((0, 4), (err, i));
            XmlReaderExport.XmlGetNodeReal("/solver/settings/@factor", &d, &err);
            Assert.Equal((0, 1.5), (err, d));

            XmlReaderExport.XmlGetNodeRealArrayCount("/solver/list", " ", &count, &err);
            Assert.Equal(3, count);
            double[] arr = new double[count];
            fixed (double* p = arr) XmlReaderExport.XmlGetNodeRealArray("/solver/list", " ", &count, p, &err);
            Assert.Equal(new[] { 1.5, 2, -300 }, arr);

            XmlReaderExport.XmlGetNodesCount("/solver/n", &count, &err);
            double[] nodes = new double[count];
            fixed (double* p = nodes) XmlReaderExport.XmlGetNodesReal("/solver/n", &count, p, &err);
            Assert.Equal(new[] { 7, 8.25 }, nodes);

            XmlReaderExport.XmlGetNodeReal("/solver/missing", &d, &err);
            Assert.Equal(2, err);
            XmlReaderExport.XmlDocumentClose(&err);
            XmlReaderExport.XmlGetNodeReal("/solver/n", &d, &err);
            Assert.Equal(1, err);
        }

        // Info file as SolverM.AnalysesInfo.Write leaves it for a linear analysis (FEM base type 1).
        private string WriteAnalysis(int id, bool error)
        {
            string folder = Path.Combine(root, "An" + id);
            Directory.CreateDirectory(folder);
            Directory.CreateDirectory(Path.Combine(root, "Info"));
            string info = Path.Combine(root, "Info", SolverMc.AnalysesInfo.GetAnalysisInfoFileName("model", id));
            File.WriteAllText(info, "1\r\nAn" + id + "\r\n1\r\ntag\r\n", Encoding.Unicode);
            if (error) File.WriteAllText(info + "_ERR", "log", Encoding.Unicode);
            File.WriteAllText(Path.Combine(folder, "model.RO" + id.ToString("D6")), "results");
            return folder;
        }

        private uint Manage(SolverMc.ManageFiles.e_action action, uint num)
        {
            IntPtr r = Marshal.StringToHGlobalUni(root), n = Marshal.StringToHGlobalUni("model");
            try { return ManageFilesE.ManageFiles(r, n, (uint)action, num, 6); }
            finally { Marshal.FreeHGlobal(r); Marshal.FreeHGlobal(n); }
        }

        [Fact]
        public void ManageFilesTestsAndDeletesAnalysisResults()
        {
            string an1 = WriteAnalysis(1, false);
            string an2 = WriteAnalysis(2, true);

            Assert.Equal(1u, Manage(SolverMc.ManageFiles.e_action.FB_TEST_RESULTS, 1));
            Assert.Equal(0u, Manage(SolverMc.ManageFiles.e_action.FB_TEST_RESULTS, 2));

            Assert.Equal(1u, Manage(SolverMc.ManageFiles.e_action.FB_DEL_RESULTS, 1));
            Assert.False(Directory.Exists(an1));
            Assert.True(Directory.Exists(an2));
            Assert.Equal(0u, Manage(SolverMc.ManageFiles.e_action.FB_TEST_RESULTS, 1));

            // num 0 stands for all analyses
            Assert.Equal(1u, Manage(SolverMc.ManageFiles.e_action.FB_DEL_RESULTS, 0));
            Assert.False(Directory.Exists(an2));
            Assert.Empty(Directory.GetFiles(Path.Combine(root, "Info")));
            Assert.Equal(0u, Manage((SolverMc.ManageFiles.e_action)99, 0));
        }

        [Fact]
        public void VacatkoListPairsExampleAndWorkingAnalyses()
        {
            string examples = root;
            WriteAnalysis(1, false);
            WriteAnalysis(2, false);
            string working = Path.Combine(root, "work");
            Directory.CreateDirectory(Path.Combine(working, "Info"));
            Directory.CreateDirectory(Path.Combine(working, "W1"));
            File.WriteAllText(Path.Combine(working, "Info", SolverMc.AnalysesInfo.GetAnalysisInfoFileName("model", 1)), "1\r\nW1\r\n1\r\n\r\n", Encoding.Unicode);

            var list = ManageFilesE.GetVacatkoInfoList("model", examples, working);
            Assert.Equal(2, list.Count);
            Assert.False(list[0].workingCrash);
            Assert.Equal(Path.Combine(working, "W1"), list[0].workingFolder);
            Assert.Contains("RO000001", list[0].resultExts);
            Assert.True(list[1].workingCrash);
        }

        [Fact]
        public void VacatkoCopyBackKeepsTheExampleWhenTheWorkingFolderHasNoResults()
        {
            string examples = Path.Combine(root, "examples");
            string working = Path.Combine(root, "work");
            Directory.CreateDirectory(Path.Combine(examples, "case"));
            Directory.CreateDirectory(Path.Combine(working, "case"));
            File.WriteAllText(Path.Combine(examples, "Vacatko.xml"),
                "<VACATKO><TASKS><TASK type='SolverM' arguments=\"'-input_file' 'model.xml' '-working_folder' '" + Path.Combine("$(WorkingDir)", "case") + "'\" /></TASKS></VACATKO>");
            string reference = Path.Combine(examples, "case", "model.RO000001");
            File.WriteAllText(reference, "reference results");

            ManageFilesE.PrepisCelehoPrikladuProVacatkoSolverM(examples, working);

            Assert.Equal("reference results", File.ReadAllText(reference));
        }
    }
}
