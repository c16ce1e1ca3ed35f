// Stand-in for the connection app's side of the BIM hosting (the link program serves its model
// over gRPC, see 238_PrideZaBimApiLink/src/Plugin/GrpcBimHosting.cs): started with
// -grpcPort:<port>, the app asks the link for its name and for the model of what is selected
// (ImportActive, connections, country code ECEN, or as -requestedType:/-countryCode: say), then
// for the progress messages sent meanwhile. The model is written to "<app>.model.xml" in the
// record's folder; the record gets the link's name, the model file and the message count.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Grpc.Core;
using Newtonsoft.Json;

namespace IdeaApps
{
	internal static class BimHostingClient
	{
		private const string ServiceName = "PrideZa.Plugin.BimApplication";

		private static readonly Marshaller<string> text = Marshallers.Create(s => Encoding.UTF8.GetBytes(s ?? string.Empty), b => Encoding.UTF8.GetString(b));

		internal static IEnumerable<string> Run(string[] args, string app, string folder)
		{
			string port = Argument(args, "-grpcPort:");
			if (port == null)
			{
				yield break;
			}
			var channel = new Channel("127.0.0.1:" + port, ChannelCredentials.Insecure);
			var invoker = new DefaultCallInvoker(channel);
			string Call(string method, string request) => invoker.BlockingUnaryCall(new Method<string, string>(MethodType.Unary, ServiceName, method, text, text), null, new CallOptions(deadline: DateTime.UtcNow.AddMinutes(2)), request);

			yield return "bim application: " + Call("GetApplicationName", string.Empty);
			string request = JsonConvert.SerializeObject(new
			{
				CountryCode = Argument(args, "-countryCode:") ?? "ECEN",
				RequestedType = Argument(args, "-requestedType:") ?? "Connections",
			});
			string model = Call("ImportActive", request);
			string modelFile = Path.Combine(folder, app + ".model.xml");
			File.WriteAllText(modelFile, model);
			yield return "bim model: " + modelFile;
			var messages = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(Call("GetMessages", string.Empty));
			yield return "bim messages: " + messages.Count;
			channel.ShutdownAsync().Wait();
		}

		private static string Argument(string[] args, string name)
		{
			return args.Where(a => a.StartsWith(name, StringComparison.OrdinalIgnoreCase)).Select(a => a.Substring(name.Length).Trim('"')).FirstOrDefault();
		}
	}
}
