using System;
using System.Diagnostics;
using System.IO;
using DesignData.SDS2.Database;
using DesignData.SDS2.Model;
using DesignData.SDS2.Primitives;
using SyneLin.OpenModel;
using Xunit;

namespace Tests.PrideZaSDS2Plugin
{
	public class ExportModeTests : IDisposable
	{
		private readonly string dir = Path.Combine(Path.GetTempPath(), "sds2plugin-" + Guid.NewGuid());

		public ExportModeTests()
		{
			Directory.CreateDirectory(dir);
		}

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>Saves the job in the jobs folder and runs the plug-in as the host starts it.</summary>
		private (int exitCode, string output) Run(Job job, params string[] args) => Start(job, null, args);

		private (int exitCode, string output) Start(Job job, string currentJob, params string[] args)
		{
			Job.JobsDirectory = Path.Combine(dir, "jobs");
			job.Save();
			string exe = Path.Combine(Path.GetDirectoryName(typeof(ExportModeTests).Assembly.Location), "PrideZaSDS2Plugin.exe");
			var start = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
				RedirectStandardInput = true,
			};
			start.EnvironmentVariables["SDS2_JOBS"] = Job.JobsDirectory;
			start.EnvironmentVariables["TMPDIR"] = dir;
			start.EnvironmentVariables["DisableIdeaTracking"] = "1";
			if (currentJob != null)
			{
				start.EnvironmentVariables["SDS2_CURRENT_JOB"] = currentJob;
			}

			using (Process process = Process.Start(start))
			{
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEnd();
				Assert.True(process.WaitForExit(60000));
				return (process.ExitCode, output);
			}
		}

		/// <summary>Export mode writes the job's whole model (here a job without members) as the open model XML.</summary>
		[Fact]
		public void ExportModeWritesTheJobsModel()
		{
			string outFile = Path.Combine(dir, "empty.xml");

			var (exitCode, output) = Run(new Job { Name = "empty" }, "-Name", "empty", "-OutFile", outFile);

			Assert.Equal(0, exitCode);
			Assert.Contains("Write WholeModel in to", output);
			var model = (ModelBIM)new System.Xml.Serialization.XmlSerializer(typeof(ModelBIM)).Deserialize(new StringReader(File.ReadAllText(outFile)));
			Assert.Equal("empty", model.Model.OriginSettings.ProjectName);
			Assert.Equal(CountryCode.CHN, model.Model.OriginSettings.CountryCode);
		}

		/// <summary>
		/// A job with members: they are read, then the export stops at the members' import, whose
		/// importers are in no part (exit code 1); no job name: exit code 1 before anything is read.
		/// </summary>
		[Fact]
		public void MembersStopAtTheMissingImportersAndNoNameIsRefused()
		{
			var job = new Job { Name = "frame" };
			job.Add(new Member { Piecemark = "B1", Ends = new[] { new MemberEnd { Location = new Point3D(0, 0, 0) }, new MemberEnd { Location = new Point3D(120, 0, 0) } } });

			var (exitCode, output) = Run(job, "-Name", "frame", "-OutFile", Path.Combine(dir, "frame.xml"));
			Assert.Equal(1, exitCode);
			Assert.Contains("No importer is registered for items of type IIdeaMember1D", output);
			Assert.False(File.Exists(Path.Combine(dir, "frame.xml")));

			(exitCode, output) = Run(job, "-OutFile", Path.Combine(dir, "frame.xml"));
			Assert.Equal(1, exitCode);
			Assert.Contains("Missing name of project", output);
		}

		/// <summary>
		/// Started without arguments by the host with a job open, the plug-in serves the job to the
		/// connection app through the BIM hosting (the app, stubs/IdeaApps/IdeaCheckbot beside it,
		/// asks for the connections and records what it got in the link's project folder).
		/// </summary>
		[Fact]
		public void LinkModeServesTheOpenJobToTheConnectionApp()
		{
			var (exitCode, _) = Start(new Job { Name = "open" }, "open");

			Assert.Equal(0, exitCode);
			string[] record = File.ReadAllLines(Path.Combine(dir, "jobs", "open", "PrideZa", "IdeaCheckbot.started.txt"));
			Assert.Contains("bim application: SDS2", record);
			Assert.True(File.Exists(Path.Combine(dir, "jobs", "open", "PrideZa", "IdeaCheckbot.model.xml")));
		}
	}
}
