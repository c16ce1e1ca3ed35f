using System.Net.Http;
using System.Text;
using IdeaRcsRestApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using PrideZa.Api.Utilities;
using PrideZa.RcsRestApi.Services;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Result;

namespace RcsRestApi.Tests
{
	/// <summary>
	/// The program's application (Program.CreateApp, what Main runs once the licence is checked) on a
	/// free port of 127.0.0.1, with an HTTP client on it.
	/// </summary>
	public sealed class RcsApiHost : IAsyncDisposable
	{
		private readonly string contentRoot;

		public WebApplication App { get; }

		public HttpClient Client { get; }

		public string Address { get; }

		private RcsApiHost(WebApplication app, string contentRoot)
		{
			App = app;
			this.contentRoot = contentRoot;
			Address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First();
			Client = new HttpClient { BaseAddress = new Uri(Address + "/api/1.0/") };
		}

		public static async Task<RcsApiHost> StartAsync()
		{
			// the program serves its documents from <content root>/wwwroot/doc
			string contentRoot = Path.Combine(Path.GetTempPath(), "RcsRestApiTests", Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(contentRoot, "wwwroot", "doc"));
			// the controllers are found in the application's assembly, named as the program is (not the test host)
			WebApplication app = Program.CreateApp(["-port", "0", "--contentRoot", contentRoot, "--applicationName", typeof(Program).Assembly.GetName().Name]);
			await app.StartAsync();
			return new RcsApiHost(app, contentRoot);
		}

		/// <summary>Opens the model in the program's project cache; the id of the project.</summary>
		public Guid Open(OpenModel model)
		{
			return App.Services.GetRequiredService<IRcsProjectCache>().OpenProjectOpenModel(model);
		}

		public async Task<(int Status, string Body)> SendAsync(HttpMethod method, string route, object body = null)
		{
			var request = new HttpRequestMessage(method, route);
			if (body != null)
			{
				request.Content = new StringContent(JsonConvert.SerializeObject(body, Settings()), Encoding.UTF8, "application/json");
			}

			HttpResponseMessage response = await Client.SendAsync(request);
			return ((int)response.StatusCode, await response.Content.ReadAsStringAsync());
		}

		public static T Read<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json, Settings());
		}

		private static JsonSerializerSettings Settings()
		{
			var settings = new JsonSerializerSettings();
			JsonTools.SetForIdea(settings);
			return settings;
		}

		/// <summary>
		/// An open model of one check section on a 300 x 500 mm C30/37 rectangle with four 20 mm
		/// B500B bars, checked for one extreme (ULS fundamental N = -100 kN, My = 150 kNm, Vz = 80 kN).
		/// </summary>
		public static OpenModel OneSectionModel()
		{
			var model = new OpenModel();
			var concrete = new MatConcreteEc2 { Id = 1, Name = "C30/37", Fck = 30e6, E = 33e9 };
			var steel = new MatReinforcementEc2 { Id = 2, Name = "B500B", Fyk = 500e6, E = 200e9 };
			model.MatConcrete.Add(concrete);
			model.MatReinforcement.Add(steel);
			var css = new CrossSectionParameter { Id = 1, Name = "R 300x500", Material = new ReferenceElement(concrete) };
			CrossSectionFactory.FillRectangle(css, 0.3, 0.5);
			model.CrossSection.Add(css);
			var rcs = new ReinforcedCrossSection { Id = 1, Name = "R 300x500 4R20", CrossSection = new ReferenceElement(css) };
			foreach ((double y, double z) in new[] { (-0.1, -0.2), (0.1, -0.2), (-0.1, 0.2), (0.1, 0.2) })
			{
				rcs.Bars.Add(new ReinforcedBar { Material = new ReferenceElement(steel), Diameter = 0.02, Point = new Point2D { X = y, Y = z } });
			}

			model.ReinforcedCrossSection.Add(rcs);
			var member = new CheckMember1D { Id = 1 };
			model.CheckMember.Add(member);
			var section = new StagedCheckSection { Id = 1, Description = "S 1", CheckMember = new ReferenceElement(member), ReinfSection = new ReferenceElement(rcs) };
			section.Extremes.Add(new StagedCheckSectionExtreme
			{
				Fundamental = new LoadingULS { InternalForces = new ResultOfInternalForces { N = -100e3, My = 150e3, Qz = 80e3 } },
			});
			model.StagedCheckSection.Add(section);
			return model;
		}

		public async ValueTask DisposeAsync()
		{
			Client.Dispose();
			await App.StopAsync();
			await App.DisposeAsync();
			Directory.Delete(contentRoot, true);
		}
	}
}
