/*
 * Starts the RCS REST service. Main initialises the licence check and keeps its background jobs
 * and seat reservation in static fields. It then builds the app with CreateApp and runs it until
 * shutdown, when the stopping hook disposes both. CreateApp registers MVC with XML and Newtonsoft
 * JSON, API versioning, Swagger documents, the MPRL manager, the controller factory and project
 * cache, CORS, SignalR, licence services and a file logger in the temp folder. It then chooses the
 * listening URL and wires the middleware, the progress hub and a /home liveness path.
 */
namespace IdeaRcsRestApi
{
	using SyneLin.MprlModel.StorageManager;
	using SyneLin.WsLibCssService;
	using PrideZa.Api.Utilities;
	using PrideZa.Diagnostics;
	using PrideZa.License.Seat;
	using PrideZa.License.Tools;
	using PrideZa.RcsRestApi;
	using PrideZa.RcsRestApi.Helpers;
	using PrideZa.RcsRestApi.Services;
	using Microsoft.AspNetCore.Cors.Infrastructure;
	using Microsoft.AspNetCore.Mvc;
	using Microsoft.AspNetCore.Mvc.ApiExplorer;
	using Microsoft.AspNetCore.Mvc.Formatters;
	using Microsoft.AspNetCore.Mvc.Versioning;
	using Microsoft.OpenApi.Models;
	using Newtonsoft.Json;
	using StructuralModelTools.Creator;
	using Swashbuckle.AspNetCore.Newtonsoft;
	using System;
	using System.Reflection.Metadata;
	using System.Xml.Serialization;
	using SyneLin.OpenModel;
	using PrideZa.RcsController;
	using Sentry;
	using System.IO;
	using IdeaRcsRestApi.Resources;
	using Microsoft.Extensions.FileProviders;
	using Microsoft.AspNetCore.StaticFiles;
	using System.Runtime.InteropServices;
	using IdeaRcsRestApi.Controllers;

	using CheckLicense;

	public class Program
	{
		/// <summary>
		/// Static so the ApplicationStopping callback in CreateApp can dispose it.
		/// </summary>
		private static IBackgroundJobs BackgroundLicenseJobs;

		private static ISeatReservation ReservedSeat;

		/// <summary>
		/// The main method.
		/// </summary>
		/// <param name="args">The input arguments.</param>
		/// <returns>Zero.</returns>
		public async static Task<int> Main(string[] args)
		{
			// Initialize must run before the two properties are read, and the whole licence setup
			// happens before the app is built.
			ProgramLicense checkLicense = new ProgramLicense();

			checkLicense.Initialize();
			BackgroundLicenseJobs = checkLicense.BackgroundLicenseJobs;
			ReservedSeat = checkLicense.ReservedSeat;

			WebApplication app = CreateApp(args);

			await app.RunAsync();

			// Reached only after RunAsync completes, that is, once the host has shut down.
			return 0;
		}

		/// <summary>
		/// The program's web application with its services, controllers, progress hub and routes, as
		/// Main runs it once the licence is checked.
		/// </summary>
		/// <param name="args">The input arguments ("-port &lt;port&gt;": the port on 127.0.0.1).</param>
		public static WebApplication CreateApp(string[] args)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
			// One temp folder serves both AppSettings and the log path below.
			string appTempDir = FolderCleaner.GetTempFolderToCleanUp();
			builder.Services.AddSingleton<IAppSettings, AppSettings>(c => new AppSettings() { AppTempDir = appTempDir });

			builder.Services.AddControllersWithViews();

			var xmlOptions = builder.Services.AddControllers(xmlOptions =>
			{
				// The XML formatters sit alongside JSON. With RespectBrowserAcceptHeader set, a
				// browser's Accept header can select XML output instead of being ignored.
				xmlOptions.InputFormatters.Add(new XmlSerializerInputFormatter(new MvcOptions()));
				xmlOptions.OutputFormatters.Add(new XmlSerializerOutputFormatter());
				xmlOptions.RespectBrowserAcceptHeader = true;
			});

			// Add services to the container.
			builder.Services.AddControllers().AddNewtonsoftJson(options =>
			{
				// using Newtownsoft and idea's own settings
				JsonTools.SetForIdea(options.SerializerSettings);
			});
			// Built on first resolve. ConvTable is called once on the new creator before it is
			// handed out.
			builder.Services.AddSingleton<OpenModelCreator>((c) =>
			{
				OpenModel model = new();
				var creator = new OpenModelCreator(model);
				creator.ConvTable();
				return creator;
			});

			builder.Services.AddEndpointsApiExplorer();

			builder.Services.AddApiVersioning(options =>
			{
				options.DefaultApiVersion = ApiVersion.Parse(Constants.API_VERSION_V1);
				// A request that names no API version is not mapped to 1.0 automatically.
				options.AssumeDefaultVersionWhenUnspecified = false;
			});

			// Puts the concrete version value into documented paths in place of the version route
			// parameter.
			builder.Services.AddVersionedApiExplorer(setup => setup.SubstituteApiVersionInUrl = true);

			builder.Services.AddSwaggerGen(options =>
			{
				// One Swagger document per entry in Constants.Versions, currently only "1.0".
				foreach (var version in Constants.Versions)
				{
					options.SwaggerDoc(version, new OpenApiInfo
					{
						Version = version,
						Title = "RCS Rest API " + version,
						Description = "Contoso RCS API, used for the automated design and calculation of reinforced concrete sections.",
						TermsOfService = new Uri("https://www.contoso.example/end-user-license-agreement"),
						Contact = new OpenApiContact
						{
							Name = "Contoso",
							Url = new Uri("https://www.contoso.example/rcs-public"),
							Email = "info@contoso.example",
						},
						License = new OpenApiLicense
						{
							Name = "Contoso License",
							Url = new Uri("https://www.contoso.example/rcs-public/LICENSE"),
						},
					});
				}

				options.DocumentFilter<ReplaceVersionWithExactValueInPath>();
				options.OperationFilter<CustomOperationExtensions>();
				options.OperationFilter<ExtensionMethodOperationFilter>();
				// An action appears in a document only when its API explorer group name equals
				// that document's name.
				options.DocInclusionPredicate((version, desc) => version == desc.GroupName);

				string exePath = AppContext.BaseDirectory;
				string pathToResourceFile = Path.Combine(exePath, "PrideZa.RcsRestApi.xml");
				// The XML comment files are optional. When one is missing, it is only reported on
				// the console and the documents lack its descriptions.
				if (System.IO.File.Exists(pathToResourceFile))
				{
					options.IncludeXmlComments(pathToResourceFile);
				}
				else
				{
					Console.WriteLine($"File {pathToResourceFile} not found");
				}

				string pathToResourceFileSyneLinOpenModel = Path.Combine(exePath, "SyneLin.OpenModel.xml");
				if (File.Exists(pathToResourceFileSyneLinOpenModel))
				{
					options.IncludeXmlComments(pathToResourceFileSyneLinOpenModel);
				}
				else
				{
					Console.WriteLine($"File {pathToResourceFileSyneLinOpenModel} not found");
				}
			});

			// Add other services here
			builder.Services.AddSingleton((sp) =>
			{
				// The storage type is set as the static default before the manager is created, so
				// the static create functions and this instance use the same storage.
				SyneLin.MprlModel.StorageManager.StorageType mprlStorageType = Resources.Prop.StorageType;
				// set it statically to default storage for createmprl functions
				SyneLin.MprlModel.StorageManager.StorageManager.DefaultStorageType = mprlStorageType;

				// The lambda returns IMprlManager, so it is registered under that type.
				// RcsControllerFactory receives it, and InitializeDataStorage runs once, when the
				// singleton is first resolved.
				SyneLin.MPRL.IMprlManager instance = new SyneLin.MprlManager.MprlManager(mprlStorageType);
				MprlSimpleService.InitializeDataStorage(mprlStorageType);

				return instance;
			});

			builder.Services.AddSingleton<IRcsControllerFactory, RcsControllerFactory>();
			// As singletons, the factory and the cache keep loaded projects across requests.
			builder.Services.AddSingleton<IRcsProjectCache, RcsProjectCache>();

			builder.Services.AddCors(options =>
			{
				options.AddPolicy("AllowAllOrigins", builder =>
				{
					builder.AllowAnyOrigin()
						   .AllowAnyMethod()
						   .AllowAnyHeader();
				});
			});

			bool portDefined = args.Any(arg => arg.ToLower().Contains("-port"));
			if (!portDefined)
			{
				// Without a port argument, the full URL comes from the resource settings.
				builder.WebHost.UseUrls(Resources.Prop.Url);
				Console.WriteLine($"The port was taken from configuration: {Resources.Prop.Url}");
			}
			else
			{
				// "-port <port>": the port given, on 127.0.0.1 as the configured address
				int portIndex = Array.FindIndex(args, arg => arg.ToLower().Contains("-port"));
				builder.WebHost.UseUrls($"http://127.0.0.1:{int.Parse(args[portIndex + 1])}");
			}

			// Reports whether any .html file exists anywhere under the application folder.
			Console.WriteLine(@$"Contains SWAGGER files: {Directory.EnumerateFiles(AppContext.BaseDirectory, "*.html", SearchOption.AllDirectories).Any()}");

			builder.Services.AddSignalR();

			// what UseExceptionHandler() answers an unhandled exception with (it needs a handler or this to start)
			builder.Services.AddProblemDetails();

			// Register the services
			InitLicense(builder.Services);

			// Logs are written to <temp folder>/RestApiLogs/logfiles.
			string loggingPath = Path.Combine(appTempDir, @"RestApiLogs/logfiles");

			// Built before Build so that the same instance logs the startup entry below and is the
			// registered singleton.
			IIdeaLogger logger = new IdeaLogger(loggingPath)
				.AddEnricher(new IdeaLogEnricherTimeToRunext())
				.AddEnricher(new IdeaLogEnricherTimeToRunSpan());
			// the logger of the controllers and the project cache
			builder.Services.AddSingleton<IIdeaLogger>(logger);

			WebApplication app = builder.Build();

			// One startup entry with App=Starting, written once the app is built.
			IdeaAppender appBeg = new(null);
			appBeg.Add("App", "Starting");
			logger.LogInformation(attachment: appBeg);

			if (app.Environment.IsDevelopment())
			{
				app.UseDeveloperExceptionPage();
			}

			// Add SignalR:
			app.UseRouting();

			// Relies on AddProblemDetails above.
			app.UseExceptionHandler();
			app.MapControllers();

			// Serves <web root>/doc under /doc. PhysicalFileProvider requires that folder to exist
			// when the app is created.
			app.UseStaticFiles(new StaticFileOptions()
			{
				FileProvider = new PhysicalFileProvider(
						Path.Combine(builder.Environment.WebRootPath, "doc")),
				RequestPath = "/doc"
			});

			// The condition is always true, so Swagger JSON and UI are served in every
			// environment.
			if (app.Environment.IsDevelopment() || true)
			{
				app.UseSwagger();
				app.UseSwaggerUI(c =>
				{
					foreach (var version in Constants.Versions)
					{
						// A relative path such as "swagger/1.0/swagger.json", resolved from the UI
						// page.
						c.SwaggerEndpoint($"swagger/{version}/swagger.json", $"RCS RestAPI v{version}");
					}

					// An empty prefix puts the Swagger UI at the site root.
					c.RoutePrefix = string.Empty;
				});
			}

			// Disposes the seat reservation and background jobs from Main when the host stops; ?.
			// skips either one that is null.
			app.Lifetime.ApplicationStopping.Register(() =>
			{
				// Perform cleanup tasks
				Console.WriteLine("Application is stopping. Performing cleanup...");

				ReservedSeat?.Dispose();
				BackgroundLicenseJobs?.Dispose();
			});

			app.UseEndpoints(endpoints =>
			{
				// The endpoint clients connect to for ReceiveProgressUpdate messages.
				endpoints.MapHub<ProgressHub>("/progresshub");
			});

			// Add a default "home" path handle to solve the "Not found index.html" error
			app.Map("/home", homeApp =>
			{
				// Ends the branch with a plain-text reply and never calls the rest of the
				// pipeline.
				homeApp.Run(async context =>
				{
					await context.Response.WriteAsync("API is alive");
				});
			});

			app.UseCors(builder => builder
			   .AllowAnyOrigin()
			   .AllowAnyMethod()
			   .AllowAnyHeader());

			return app;
		}

		/// <summary>
		/// Both services come from LicenseObjectFactory. Seat reservation is transient, so each
		/// resolve creates a new instance, while background jobs is a single shared instance.
		/// </summary>
		private static void InitLicense(IServiceCollection serviceCollection)
		{
			// Register the services
			serviceCollection.AddTransient<ISeatReservationService>(_ => LicenseObjectFactory.CreateInstance<ISeatReservationService>());
			serviceCollection.AddSingleton<IBackgroundJobs>(_ => LicenseObjectFactory.CreateInstance<IBackgroundJobs>());
		}
	}
}
