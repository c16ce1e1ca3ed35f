using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Grpc.Core;
using Newtonsoft.Json;
using SyneLin.OpenModel;

namespace PrideZa.Plugin
{
	/// <summary>
	/// Makes hostings that serve the link application over gRPC: the link program is the server
	/// (on a free port of 127.0.0.1), the connection app it starts calls it. One messaging queue
	/// is shared by the factory's hostings.
	/// </summary>
	public class GrpcBimHostingFactory : IBimHostingFactory
	{
		private GrpcProgressMessaging messaging;

		public IBIMPluginHosting Create(IBIMPluginFactory factory, IPluginLogger logger)
		{
			return new GrpcBimPluginHosting(factory, GetMessaging(logger), logger);
		}

		public IProgressMessaging InitGrpcClient(IPluginLogger logger)
		{
			return GetMessaging(logger);
		}

		private GrpcProgressMessaging GetMessaging(IPluginLogger logger)
		{
			return messaging ??= new GrpcProgressMessaging(logger);
		}
	}

	/// <summary>
	/// The calls the connection app makes on a link (service "PrideZa.Plugin.BimApplication"):
	/// requests and answers are UTF-8 text, the arguments JSON, the models XML.
	/// </summary>
	public static class GrpcBimService
	{
		public const string ServiceName = "PrideZa.Plugin.BimApplication";

		private static readonly Marshaller<string> text = Marshallers.Create(s => Encoding.UTF8.GetBytes(s ?? string.Empty), b => Encoding.UTF8.GetString(b));

		/// <summary>Answers the link program's name.</summary>
		public static readonly Method<string, string> GetApplicationName = Unary("GetApplicationName");

		/// <summary>Request {"CountryCode": name, "RequestedType": name}; answers the models (XML of a ModelBIM list).</summary>
		public static readonly Method<string, string> ImportActive = Unary("ImportActive");

		/// <summary>Request {"CountryCode": name, "Items": XML of a BIMItemsGroup list}; answers the models.</summary>
		public static readonly Method<string, string> ImportSelection = Unary("ImportSelection");

		/// <summary>Request: XML of a BIMItemId list (empty: clear the selection).</summary>
		public static readonly Method<string, string> ActivateInBIM = Unary("ActivateInBIM");

		/// <summary>Answers the XML of the selected items (a BIMItemId list).</summary>
		public static readonly Method<string, string> GetActiveSelection = Unary("GetActiveSelection");

		/// <summary>Answers the progress messages sent since the last call (JSON list of GrpcProgressMessage).</summary>
		public static readonly Method<string, string> GetMessages = Unary("GetMessages");

		private static Method<string, string> Unary(string name) => new Method<string, string>(MethodType.Unary, ServiceName, name, text, text);

		internal class ImportRequest
		{
			public string CountryCode { get; set; }

			public string RequestedType { get; set; }

			public string Items { get; set; }
		}

		/// <summary>
		/// The service bound to a link application.
		/// </summary>
		public static ServerServiceDefinition Bind(IApplicationBIM application, GrpcProgressMessaging messaging, IPluginLogger logger)
		{
			return ServerServiceDefinition.CreateBuilder()
				.AddMethod(GetApplicationName, (UnaryServerMethod<string, string>)((request, context) => Run(logger, "GetApplicationName", () => application.GetApplicationName())))
				.AddMethod(ImportActive, (UnaryServerMethod<string, string>)((request, context) => Run(logger, "ImportActive", () =>
				{
					var args = JsonConvert.DeserializeObject<ImportRequest>(request);
					var countryCode = ParseCountryCode(args.CountryCode);
					var requested = (RequestedItemsType)Enum.Parse(typeof(RequestedItemsType), args.RequestedType, true);
					return ModelBIMSerializer.ToXml(application.ImportActive(countryCode, requested));
				})))
				.AddMethod(ImportSelection, (UnaryServerMethod<string, string>)((request, context) => Run(logger, "ImportSelection", () =>
				{
					var args = JsonConvert.DeserializeObject<ImportRequest>(request);
					var items = ModelBIMSerializer.FromXml<List<BIMItemsGroup>>(args.Items);
					return ModelBIMSerializer.ToXml(application.ImportSelection(ParseCountryCode(args.CountryCode), items));
				})))
				.AddMethod(ActivateInBIM, (UnaryServerMethod<string, string>)((request, context) => Run(logger, "ActivateInBIM", () =>
				{
					var items = string.IsNullOrEmpty(request) ? new List<BIMItemId>() : ModelBIMSerializer.FromXml<List<BIMItemId>>(request);
					application.ActivateInBIM(items);
					return string.Empty;
				})))
				.AddMethod(GetActiveSelection, (UnaryServerMethod<string, string>)((request, context) => Run(logger, "GetActiveSelection", () =>
				{
					var serializer = new System.Xml.Serialization.XmlSerializer(typeof(List<BIMItemId>));
					using (var writer = new StringWriter())
					{
						serializer.Serialize(writer, application.GetActiveSelection());
						return writer.ToString();
					}
				})))
				.AddMethod(GetMessages, (UnaryServerMethod<string, string>)((request, context) => Task.FromResult(JsonConvert.SerializeObject(messaging.Drain()))))
				.Build();
		}

		private static CountryCode ParseCountryCode(string name)
		{
			return string.IsNullOrEmpty(name) ? default : (CountryCode)Enum.Parse(typeof(CountryCode), name, true);
		}

		/// <summary>
		/// Runs a call off the gRPC thread; its error goes back to the caller as the call's status.
		/// </summary>
		private static async Task<string> Run(IPluginLogger logger, string name, Func<string> call)
		{
			logger?.LogDebug("BIM hosting call " + name);
			try
			{
				return await Task.Run(call).ConfigureAwait(false);
			}
			catch (Exception ex)
			{
				logger?.LogError("BIM hosting call " + name + " failed", ex);
				throw new RpcException(new Status(StatusCode.Internal, ex.Message));
			}
		}
	}

	/// <summary>
	/// A progress message kept for the connection app.
	/// </summary>
	public class GrpcProgressMessage
	{
		public string Kind { get; set; }

		public string Severity { get; set; }

		public string Text { get; set; }

		public double Value { get; set; }
	}

	/// <summary>
	/// Progress messaging over the hosting: the messages wait in a queue until the connection app
	/// reads them (GetMessages).
	/// </summary>
	public class GrpcProgressMessaging : IProgressMessaging
	{
		private readonly ConcurrentQueue<GrpcProgressMessage> messages = new ConcurrentQueue<GrpcProgressMessage>();
		private readonly IPluginLogger logger;

		public GrpcProgressMessaging(IPluginLogger logger)
		{
			this.logger = logger;
		}

		public void SendMessage(MessageSeverity severity, string text)
		{
			Add(new GrpcProgressMessage { Kind = "Message", Severity = severity.ToString(), Text = text });
		}

		public void SendMessageLocalised(MessageSeverity severity, LocalisedMessage message, string details)
		{
			Add(new GrpcProgressMessage { Kind = "Localised", Severity = severity.ToString(), Text = string.IsNullOrEmpty(details) ? message.ToString() : message + ": " + details });
		}

		public void SetStage(int stage, int maxStage, string name)
		{
			Add(new GrpcProgressMessage { Kind = "Stage", Text = $"{stage}/{maxStage} {name}", Value = stage });
		}

		public void SetStageProgress(double progress)
		{
			Add(new GrpcProgressMessage { Kind = "Progress", Value = progress });
		}

		public void HideProgressDialog()
		{
			Add(new GrpcProgressMessage { Kind = "Hide" });
		}

		/// <summary>
		/// The messages sent since the last call, oldest first.
		/// </summary>
		public List<GrpcProgressMessage> Drain()
		{
			var list = new List<GrpcProgressMessage>();
			while (messages.TryDequeue(out GrpcProgressMessage message))
			{
				list.Add(message);
			}
			return list;
		}

		private void Add(GrpcProgressMessage message)
		{
			logger?.LogTrace($"Progress {message.Kind} {message.Severity} {message.Text} {message.Value}");
			messages.Enqueue(message);
		}
	}

	/// <summary>
	/// Serves one link application: starts the gRPC server, starts the connection app with the
	/// server's port (arguments <c>-grpcPort:&lt;port&gt; -id:&lt;id&gt; -project:&lt;folder&gt;</c>, working
	/// directory the link's project folder) and serves it until the app ends.
	/// </summary>
	public class GrpcBimPluginHosting : IBIMPluginHosting
	{
		private readonly IBIMPluginFactory factory;
		private readonly GrpcProgressMessaging messaging;
		private readonly IPluginLogger logger;

		public GrpcBimPluginHosting(IBIMPluginFactory factory, GrpcProgressMessaging messaging, IPluginLogger logger)
		{
			this.factory = factory ?? throw new ArgumentNullException(nameof(factory));
			this.messaging = messaging;
			this.logger = logger;
		}

		public event ISEventHandler AppStatusChanged;

		public IApplicationBIM Service { get; private set; }

		/// <summary>
		/// Port the server listens on while the hosting runs.
		/// </summary>
		public int Port { get; private set; }

		public async Task RunAsync(string id, string workingDirectory)
		{
			Service = factory.Create();
			var server = new Server
			{
				Services = { GrpcBimService.Bind(Service, messaging, logger) },
				Ports = { new ServerPort("127.0.0.1", 0, ServerCredentials.Insecure) },
			};
			server.Start();
			Port = server.Ports.First().BoundPort;
			logger?.LogInformation($"BIM hosting of {factory.FeaAppName} listens on port {Port}");
			try
			{
				if (!string.IsNullOrEmpty(workingDirectory))
				{
					Directory.CreateDirectory(workingDirectory);
				}
				var startInfo = new ProcessStartInfo(factory.PrideZaAppPath)
				{
					Arguments = $"-grpcPort:{Port} -id:{id} -project:\"{workingDirectory}\"",
					UseShellExecute = false,
					WorkingDirectory = string.IsNullOrEmpty(workingDirectory) ? Environment.CurrentDirectory : workingDirectory,
				};
				logger?.LogInformation($"Starting {startInfo.FileName} {startInfo.Arguments}");
				using (Process app = Process.Start(startInfo))
				{
					OnStatus(AppStatus.Started);
					await Task.Run(() => app.WaitForExit()).ConfigureAwait(false);
					logger?.LogInformation($"{factory.PrideZaAppPath} exited with {app.ExitCode}");
				}
				OnStatus(AppStatus.Exited);
			}
			finally
			{
				await server.ShutdownAsync().ConfigureAwait(false);
				OnStatus(AppStatus.Finished);
			}
		}

		private void OnStatus(AppStatus status)
		{
			AppStatusChanged?.Invoke(this, new ISEventArgs { Status = status });
		}
	}
}
