using System.Diagnostics;
using Microsoft.AspNetCore.SignalR.Client;
using PrideZa.Api.RCS.Model;
using Xunit;

namespace RcsRestApi.Tests
{
	/// <summary>
	/// The routes of the RCS REST API over HTTP, behind the licence check: a project opened from an
	/// open model in the program's project cache (the program has no route that opens one).
	/// </summary>
	public class RcsRestApiTests
	{
		[Fact]
		public async Task Sections_are_listed_and_changed_and_a_change_to_a_missing_cross_section_is_refused()
		{
			await using RcsApiHost host = await RcsApiHost.StartAsync();
			Guid id = host.Open(RcsApiHost.OneSectionModel());

			var (status, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/sections");
			Assert.Equal(200, status);
			RcsSection section = Assert.Single(RcsApiHost.Read<List<RcsSection>>(body));
			Assert.Equal((1, "S 1", 1, 1), (section.Id, section.Name, section.RCSId, section.CheckMemberId));

			section.Name = "S 1 at support";
			(status, body) = await host.SendAsync(HttpMethod.Put, $"projects/{id}/sections", section);
			Assert.Equal(200, status);
			Assert.Equal("S 1 at support", RcsApiHost.Read<RcsSection>(body).Name);
			(_, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/sections");
			Assert.Equal("S 1 at support", RcsApiHost.Read<List<RcsSection>>(body)[0].Name);

			section.RCSId = 7;
			(status, body) = await host.SendAsync(HttpMethod.Put, $"projects/{id}/sections", section);
			Assert.Equal(400, status);
			Assert.Contains("no reinforced cross-section 7", body);

			(_, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/cross-sections/reinforced-cross-sections");
			Assert.Equal("R 300x500 4R20", Assert.Single(RcsApiHost.Read<List<RcsReinforcedCrossSection>>(body)).Name);
		}

		[Fact]
		public async Task Calculate_reports_its_progress_on_the_hub_and_its_results_are_read()
		{
			await using RcsApiHost host = await RcsApiHost.StartAsync();
			Guid id = host.Open(RcsApiHost.OneSectionModel());
			var progress = new List<(string Message, int Percent)>();
			HubConnection hub = new HubConnectionBuilder().WithUrl(host.Address + "/progresshub").Build();
			hub.On<string, int>("ReceiveProgressUpdate", (message, percent) => { lock (progress) { progress.Add((message, percent)); } });
			await hub.StartAsync();

			var (status, body) = await host.SendAsync(HttpMethod.Post, $"projects/{id}/calculate", new RcsCalculationParameters());
			Assert.Equal(200, status);
			Assert.Equal(1, Assert.Single(RcsApiHost.Read<List<RcsSectionResultOverview>>(body)).SectionId);
			for (int i = 0; i < 50 && !Completed(); i++)
			{
				await Task.Delay(100);
			}

			lock (progress)
			{
				Assert.Contains(("Progress: 1/1 sections calculated.", 100), progress);
				Assert.Equal(("Process complete.", 100), progress.Last());
			}

			bool Completed()
			{
				lock (progress)
				{
					return progress.Any(p => p.Message == "Process complete.");
				}
			}

			await hub.DisposeAsync();

			(status, body) = await host.SendAsync(HttpMethod.Post, $"projects/{id}/get-results", new RcsResultParameters { Sections = [1] });
			Assert.Equal(200, status);
			RcsSectionResultDetailed result = Assert.Single(RcsApiHost.Read<List<RcsSectionResultDetailed>>(body));
			// one result of each extreme of the section; no check values (the checks per code are not in the build)
			Assert.Equal(1, result.SectionResult.SectionId);
			Assert.Single(result.SectionResult.ExtremeResults);
			Assert.Empty(result.Issues);

			(status, body) = await host.SendAsync(HttpMethod.Post, $"projects/{id}/get-results", new RcsResultParameters());
			Assert.Equal(400, status);
			Assert.Contains("Please specify section ids.", body);
		}

		[Fact]
		public async Task Internal_forces_of_a_section_are_read_and_changed()
		{
			await using RcsApiHost host = await RcsApiHost.StartAsync();
			Guid id = host.Open(RcsApiHost.OneSectionModel());

			var (status, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/sections/1/internal-forces");
			Assert.Equal(200, status);
			string xml = RcsApiHost.Read<string>(body);
			Assert.Contains("<My>150000</My>", xml);

			(status, body) = await host.SendAsync(HttpMethod.Post, $"projects/{id}/sections/1/internal-forces",
				new RcsSectionLoading { LoadingXml = xml.Replace("<My>150000</My>", "<My>210000</My>") });
			Assert.Equal(200, status);
			(_, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/sections/1/internal-forces");
			Assert.Contains("<My>210000</My>", RcsApiHost.Read<string>(body));

			(status, body) = await host.SendAsync(HttpMethod.Get, $"projects/{id}/sections/9/internal-forces");
			Assert.Equal(400, status);
			Assert.Contains("no section 9", body);
		}

		[Fact]
		public async Task A_project_that_does_not_exist_is_answered_with_bad_request()
		{
			await using RcsApiHost host = await RcsApiHost.StartAsync();
			Guid missing = Guid.NewGuid();

			var (status, body) = await host.SendAsync(HttpMethod.Get, $"projects/{missing}/sections");

			Assert.Equal(400, status);
			Assert.Contains($"Project Id '{missing}' is not stored in cache.", body);
		}

		[Fact]
		public void Started_as_users_start_it_the_program_reports_the_missing_licence_and_stops()
		{
			var psi = new ProcessStartInfo("dotnet") { RedirectStandardError = true, RedirectStandardOutput = true };
			psi.ArgumentList.Add(ProgramDll());
			psi.ArgumentList.Add("-port");
			psi.ArgumentList.Add("0");
			using Process process = Process.Start(psi);
			Task<string> error = process.StandardError.ReadToEndAsync();
			Task<string> output = process.StandardOutput.ReadToEndAsync();

			Assert.True(process.WaitForExit(60000));
			Assert.NotEqual(0, process.ExitCode);
			Assert.Contains("The licence check failed: No seat is available: not licensed.", error.Result);
			Assert.DoesNotContain("Now listening", output.Result);
		}

		private static string ProgramDll()
		{
			string dir = AppContext.BaseDirectory;
			while (dir != null && !File.Exists(Path.Combine(dir, "Parts.slnx")))
			{
				dir = Path.GetDirectoryName(dir);
			}

			string tfm = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory + "x"));
			string config = Path.GetFileName(Path.GetDirectoryName(Path.GetDirectoryName(AppContext.BaseDirectory + "x")));
			return Path.Combine(dir, "023_PrideZa", "bin", config, tfm, "PrideZa.RcsRestApi.dll");
		}
	}
}
