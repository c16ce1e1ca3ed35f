// Stands in for a Sentry server (the service the Sentry package reports events to), which can't
// be had here. It listens on 127.0.0.1, takes the envelopes (POST /api/<project>/envelope/) and
// the events (POST /api/<project>/store/) the Sentry package posts, answers 200 with the event id
// and keeps each request for whoever started it (a test, or Program, which prints them).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SentryServer
{
	/// <summary>One request the stand-in took: the project, the endpoint and the body.</summary>
	public class ReceivedRequest
	{
		public string Project { get; set; }

		public string Endpoint { get; set; }

		public string Body { get; set; }
	}

	public class SentryStandIn : IDisposable
	{
		private static readonly Regex route = new Regex(@"^/api/(?<project>[^/]+)/(?<endpoint>envelope|store)/?$");
		private static readonly Regex eventId = new Regex(@"""event_id""\s*:\s*""(?<id>[0-9a-fA-F-]+)""");

		private readonly HttpListener listener = new HttpListener();
		private readonly List<ReceivedRequest> received = new List<ReceivedRequest>();
		private readonly Thread thread;

		public SentryStandIn(int port)
		{
			Port = port;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "Sentry stand-in" };
			thread.Start();
		}

		public int Port { get; }

		/// <summary>Called for each request taken, on the listening thread.</summary>
		public event Action<ReceivedRequest> RequestReceived;

		public IReadOnlyList<ReceivedRequest> Received
		{
			get
			{
				lock (received)
				{
					return received.ToArray();
				}
			}
		}

		/// <summary>Waits until a request whose body holds the text has come, or the time is up.</summary>
		public ReceivedRequest WaitFor(string text, TimeSpan timeout)
		{
			DateTime end = DateTime.UtcNow + timeout;
			lock (received)
			{
				while (true)
				{
					ReceivedRequest found = received.Find(r => r.Body.Contains(text));
					TimeSpan left = end - DateTime.UtcNow;
					if (found != null || left <= TimeSpan.Zero)
					{
						return found;
					}
					Monitor.Wait(received, left);
				}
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
				Handle(context);
			}
		}

		private void Handle(HttpListenerContext context)
		{
			Match match = route.Match(context.Request.Url.AbsolutePath);
			if (context.Request.HttpMethod != "POST" || !match.Success)
			{
				Answer(context, 404, "{\"detail\":\"not found\"}");
				return;
			}
			string body = ReadBody(context.Request);
			var request = new ReceivedRequest
			{
				Project = match.Groups["project"].Value,
				Endpoint = match.Groups["endpoint"].Value,
				Body = body
			};
			lock (received)
			{
				received.Add(request);
				Monitor.PulseAll(received);
			}
			RequestReceived?.Invoke(request);
			Match id = eventId.Match(body);
			string answerId = id.Success ? id.Groups["id"].Value.Replace("-", "") : Guid.NewGuid().ToString("N");
			Answer(context, 200, "{\"id\":\"" + answerId + "\"}");
		}

		private static string ReadBody(HttpListenerRequest request)
		{
			Stream stream = request.InputStream;
			string encoding = request.Headers["Content-Encoding"];
			if (string.Equals(encoding, "gzip", StringComparison.OrdinalIgnoreCase))
			{
				stream = new GZipStream(stream, CompressionMode.Decompress);
			}
			else if (string.Equals(encoding, "deflate", StringComparison.OrdinalIgnoreCase))
			{
				stream = new DeflateStream(stream, CompressionMode.Decompress);
			}
			using (var reader = new StreamReader(stream, Encoding.UTF8))
			{
				return reader.ReadToEnd();
			}
		}

		private static void Answer(HttpListenerContext context, int status, string json)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(json);
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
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
