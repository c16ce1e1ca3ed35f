// Stands in for the cloud connection library service (the web service of published connection
// designs that 026's ConnectionLibraryCloudClient calls), which can't be had here. It listens on
// 127.0.0.1, keeps in memory what was published to it and answers the calls of the client from it:
//   GET  /api/1.0/ConnectionLibrary/status
//        200 while the service runs.
//   GET  /api/1.0/ConnectionLibrary/DesignSets
//        the design sets (JSON list: Id, Name, Description, ReadOnly, OwnerId, Created, Modified,
//        Type by name); Modified is the time of the last publish into the set.
//   GET  /api/1.0/ConnectionLibrary/DesignSets/<set id>/DesignItems
//        the design items published into the set, as published, without their template
//        (DesignData.Manufacture.ConnectionTemplate is null); 404 for an unknown set.
//   GET  /api/1.0/ConnectionLibrary/DesignItems/<item id>/Picture
//   GET  /api/1.0/ConnectionLibrary/DesignItems/<item id>/Template
//        the picture published with the item, its connection template (the Base64 ConnectionTemplate
//        of the published item, decoded); 404 when the item has none.
//   POST /api/9.0/ConnectionLibrary/PublishFromDesktop?designSetType=<type name>
//        body: {"Cdi": design item, "Picture": Base64, "Project": Base64, "Scene3D": ..}. The item goes
//        into the set its ConDesignSetId names; when there is no such set, into the first set of the
//        given type, which is created (named after the type) when there is none. An item without an
//        id gets one; one published again under its id replaces the earlier one. 400 when the item, its
//        name or the type is missing, or the template, the picture or the project is not Base64.
//        Answers the stored item.
// Each call is kept for whoever started it (a test, or Program, which prints them).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ConnectionLibraryServer
{
	/// <summary>One call the stand-in answered.</summary>
	public class ConnectionLibraryRequest
	{
		public string Method { get; set; }

		public string Path { get; set; }

		public string Query { get; set; }

		public int StatusCode { get; set; }
	}

	public class ConnectionLibraryStandIn : IDisposable
	{
		private static readonly Regex statusRoute = new Regex(@"^/api/1\.0/ConnectionLibrary/status/?$", RegexOptions.IgnoreCase);
		private static readonly Regex setsRoute = new Regex(@"^/api/1\.0/ConnectionLibrary/DesignSets/?$", RegexOptions.IgnoreCase);
		private static readonly Regex itemsRoute = new Regex(@"^/api/1\.0/ConnectionLibrary/DesignSets/(?<id>[^/]+)/DesignItems/?$", RegexOptions.IgnoreCase);
		private static readonly Regex fileRoute = new Regex(@"^/api/1\.0/ConnectionLibrary/DesignItems/(?<id>[^/]+)/(?<file>Picture|Template)/?$", RegexOptions.IgnoreCase);
		private static readonly Regex publishRoute = new Regex(@"^/api/9\.0/ConnectionLibrary/PublishFromDesktop/?$", RegexOptions.IgnoreCase);

		private readonly HttpListener listener = new HttpListener();
		private readonly List<ConnectionLibraryRequest> received = new List<ConnectionLibraryRequest>();
		private readonly object data = new object();
		private readonly List<JObject> designSets = new List<JObject>();
		private readonly List<JObject> designItems = new List<JObject>();
		private readonly Dictionary<Guid, byte[]> pictures = new Dictionary<Guid, byte[]>();
		private readonly Dictionary<Guid, byte[]> templates = new Dictionary<Guid, byte[]>();
		private readonly Dictionary<Guid, byte[]> projects = new Dictionary<Guid, byte[]>();
		private readonly Thread thread;
		private DateTime lastModified = DateTime.MinValue;

		public ConnectionLibraryStandIn(int port)
		{
			Port = port;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "Connection library stand-in" };
			thread.Start();
		}

		public int Port { get; }

		/// <summary>Address to give the client as its base address.</summary>
		public string BaseAddress => "http://127.0.0.1:" + Port + "/";

		/// <summary>Called for each call answered, on the listening thread.</summary>
		public event Action<ConnectionLibraryRequest> RequestReceived;

		public IReadOnlyList<ConnectionLibraryRequest> Received
		{
			get
			{
				lock (received)
				{
					return received.ToArray();
				}
			}
		}

		/// <summary>The project published with the item, or null.</summary>
		public byte[] GetProject(Guid designItemId)
		{
			lock (data)
			{
				return projects.TryGetValue(designItemId, out byte[] project) ? project : null;
			}
		}

		private void Serve()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (HttpListenerException)
				{
					return;
				}
				catch (ObjectDisposedException)
				{
					return;
				}
				catch (InvalidOperationException)
				{
					return;
				}
				try
				{
					Handle(context);
				}
				catch (HttpListenerException)
				{
					// the client went away
				}
			}
		}

		private void Handle(HttpListenerContext context)
		{
			string method = context.Request.HttpMethod;
			string path = context.Request.Url.AbsolutePath;
			Match match;
			int status;
			byte[] answer;
			string contentType = "application/json";
			if (method == "GET" && statusRoute.IsMatch(path))
			{
				status = 200;
				answer = Json(new JObject { ["status"] = "ok" });
			}
			else if (method == "GET" && setsRoute.IsMatch(path))
			{
				status = 200;
				lock (data)
				{
					answer = Json(new JArray(designSets));
				}
			}
			else if (method == "GET" && (match = itemsRoute.Match(path)).Success)
			{
				lock (data)
				{
					if (!Guid.TryParse(match.Groups["id"].Value, out Guid setId) || !designSets.Any(s => (Guid)s["Id"] == setId))
					{
						status = 404;
						answer = Detail("design set not found");
					}
					else
					{
						status = 200;
						answer = Json(new JArray(designItems.Where(i => (Guid)i["ConDesignSetId"] == setId)));
					}
				}
			}
			else if (method == "GET" && (match = fileRoute.Match(path)).Success)
			{
				Dictionary<Guid, byte[]> files = string.Equals(match.Groups["file"].Value, "Picture", StringComparison.OrdinalIgnoreCase) ? pictures : templates;
				byte[] content = null;
				lock (data)
				{
					if (Guid.TryParse(match.Groups["id"].Value, out Guid itemId))
					{
						files.TryGetValue(itemId, out content);
					}
				}
				if (content == null)
				{
					status = 404;
					answer = Detail("no " + match.Groups["file"].Value.ToLowerInvariant() + " for the design item");
				}
				else
				{
					status = 200;
					answer = content;
					contentType = files == pictures ? "image/png" : "application/octet-stream";
				}
			}
			else if (method == "POST" && publishRoute.IsMatch(path))
			{
				string body;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					body = reader.ReadToEnd();
				}
				answer = Publish(body, context.Request.QueryString["designSetType"], out status);
			}
			else
			{
				status = statusRoute.IsMatch(path) || setsRoute.IsMatch(path) || itemsRoute.IsMatch(path) || fileRoute.IsMatch(path) || publishRoute.IsMatch(path) ? 405 : 404;
				answer = Detail(status == 405 ? "method not allowed" : "not found");
			}

			var request = new ConnectionLibraryRequest { Method = method, Path = path, Query = context.Request.Url.Query, StatusCode = status };
			lock (received)
			{
				received.Add(request);
			}
			RequestReceived?.Invoke(request);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			context.Response.ContentLength64 = answer.Length;
			context.Response.OutputStream.Write(answer, 0, answer.Length);
			context.Response.Close();
		}

		private byte[] Publish(string body, string designSetType, out int status)
		{
			JObject publishData;
			try
			{
				publishData = JsonConvert.DeserializeObject<JObject>(body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
			}
			catch (JsonException)
			{
				publishData = null;
			}
			JObject item = publishData?["Cdi"] as JObject;
			if (item == null || string.IsNullOrWhiteSpace((string)item["Name"]) || string.IsNullOrWhiteSpace(designSetType))
			{
				status = 400;
				return Detail("the design item, its name and the design set type are required");
			}

			JToken manufacture = item.SelectToken("DesignData.Manufacture");
			string template = (string)manufacture?["ConnectionTemplate"];
			byte[] templateBytes = null;
			if (!string.IsNullOrEmpty(template))
			{
				try
				{
					templateBytes = Convert.FromBase64String(template);
				}
				catch (FormatException)
				{
					status = 400;
					return Detail("the connection template is not Base64");
				}
				manufacture["ConnectionTemplate"] = null;
			}

			byte[] picture;
			byte[] project;
			try
			{
				picture = ReadBytes(publishData["Picture"]);
				project = ReadBytes(publishData["Project"]);
			}
			catch (FormatException)
			{
				status = 400;
				return Detail("the picture or the project is not Base64");
			}

			lock (data)
			{
				Guid itemId = ReadGuid(item["ConDesignItemId"]);
				if (itemId == Guid.Empty)
				{
					itemId = Guid.NewGuid();
				}
				Guid setId = ReadGuid(item["ConDesignSetId"]);
				JObject set = designSets.FirstOrDefault(s => (Guid)s["Id"] == setId)
					?? designSets.FirstOrDefault(s => string.Equals((string)s["Type"], designSetType, StringComparison.OrdinalIgnoreCase));
				DateTime now = Now();
				if (set == null)
				{
					set = new JObject
					{
						["Id"] = Guid.NewGuid(),
						["Name"] = designSetType,
						["Description"] = null,
						["ReadOnly"] = false,
						["OwnerId"] = null,
						["Created"] = now,
						["Modified"] = now,
						["Type"] = designSetType
					};
					designSets.Add(set);
				}
				set["Modified"] = now;

				item["ConDesignItemId"] = itemId;
				item["ConDesignSetId"] = set["Id"];
				designItems.RemoveAll(i => (Guid)i["ConDesignItemId"] == itemId);
				designItems.Add(item);
				Keep(pictures, itemId, picture);
				Keep(projects, itemId, project);
				Keep(templates, itemId, templateBytes);
			}
			status = 200;
			return Json(item);
		}

		private static void Keep(Dictionary<Guid, byte[]> files, Guid itemId, byte[] content)
		{
			if (content == null)
			{
				files.Remove(itemId);
			}
			else
			{
				files[itemId] = content;
			}
		}

		/// <summary>The time of a publish: never the same as the one before, so each publish changes the set.</summary>
		private DateTime Now()
		{
			DateTime now = DateTime.UtcNow;
			lastModified = now > lastModified ? now : lastModified.AddTicks(1);
			return lastModified;
		}

		private static Guid ReadGuid(JToken token)
		{
			return token != null && token.Type != JTokenType.Null && Guid.TryParse((string)token, out Guid id) ? id : Guid.Empty;
		}

		private static byte[] ReadBytes(JToken token)
		{
			return token == null || token.Type == JTokenType.Null ? null : Convert.FromBase64String((string)token);
		}

		private static byte[] Json(JToken token)
		{
			return Encoding.UTF8.GetBytes(token.ToString(Formatting.None));
		}

		private static byte[] Detail(string detail)
		{
			return Json(new JObject { ["detail"] = detail });
		}

		public void Dispose()
		{
			if (listener.IsListening)
			{
				listener.Stop();
			}
			listener.Close();
		}
	}
}
