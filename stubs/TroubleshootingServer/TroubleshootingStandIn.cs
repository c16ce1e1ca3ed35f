// Stands in for the cloud troubleshooting service (the web service 001's
// CloudTroubleshootingApiService asks), which can't be had here. It listens on 127.0.0.1 and
// answers the two calls of the client:
//   GET /api/1.0/Troubleshooting/<application>/?appVersion=<v>&sentryId=<id>
//       the issue of the failure reported to Sentry under the id, as JSON {"Status":n,"ReleaseVersion":".."}
//       (Status numbered as the client's ErrorStatus: 0 Open, 1 InProgress, 2 Resolved). An id that
//       was set with SetIssue answers its issue; any other well-formed id is a new failure: Open.
//       A missing or malformed id answers 400.
//   GET /api/1.0/SupportCenter/SupportCenter?tags[0].Name=..&tags[0].Type=..&exceptionType=..&exceptionMessage=..
//       the address of the support center page of the tags (plain text): <support center>/search?q=<tag names>.
// Each call is kept for whoever started it (a test, or Program, which prints them).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;

namespace TroubleshootingServer
{
	/// <summary>States of an issue, numbered as the client reads them.</summary>
	public enum IssueStatus
	{
		Open = 0,
		InProgress = 1,
		Resolved = 2
	}

	/// <summary>One call the stand-in answered.</summary>
	public class TroubleshootingRequest
	{
		public string Path { get; set; }

		public NameValueCollection Query { get; set; }

		public int StatusCode { get; set; }

		public string Answer { get; set; }
	}

	public class TroubleshootingStandIn : IDisposable
	{
		private static readonly Regex troubleshootingRoute = new Regex(@"^/api/1\.0/Troubleshooting/(?<app>[^/]+)/?$");
		private static readonly Regex supportCenterRoute = new Regex(@"^/api/1\.0/SupportCenter/SupportCenter/?$");
		private static readonly Regex sentryId = new Regex("^[0-9a-fA-F]{32}$");

		private readonly HttpListener listener = new HttpListener();
		private readonly List<TroubleshootingRequest> received = new List<TroubleshootingRequest>();
		private readonly Dictionary<string, KeyValuePair<IssueStatus, string>> issues = new Dictionary<string, KeyValuePair<IssueStatus, string>>(StringComparer.OrdinalIgnoreCase);
		private readonly Thread thread;

		public TroubleshootingStandIn(int port, string supportCenterAddress = "https://support.example")
		{
			Port = port;
			SupportCenterAddress = supportCenterAddress.TrimEnd('/');
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			thread = new Thread(Serve) { IsBackground = true, Name = "Troubleshooting stand-in" };
			thread.Start();
		}

		public int Port { get; }

		public string SupportCenterAddress { get; }

		/// <summary>Address to give the client as its base address.</summary>
		public string BaseAddress => "http://127.0.0.1:" + Port + "/";

		/// <summary>Called for each call answered, on the listening thread.</summary>
		public event Action<TroubleshootingRequest> RequestReceived;

		public IReadOnlyList<TroubleshootingRequest> Received
		{
			get
			{
				lock (received)
				{
					return received.ToArray();
				}
			}
		}

		/// <summary>Sets the issue the failure reported under the Sentry id belongs to.</summary>
		public void SetIssue(string sentryIdText, IssueStatus status, string releaseVersion = null)
		{
			lock (issues)
			{
				issues[sentryIdText.Replace("-", "")] = new KeyValuePair<IssueStatus, string>(status, releaseVersion);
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
			string path = context.Request.Url.AbsolutePath;
			NameValueCollection query = HttpUtility.ParseQueryString(context.Request.Url.Query);
			int status;
			string answer;
			string contentType = "application/json";
			if (context.Request.HttpMethod != "GET")
			{
				status = 405;
				answer = "{\"detail\":\"method not allowed\"}";
			}
			else if (troubleshootingRoute.IsMatch(path))
			{
				string id = (query["sentryId"] ?? string.Empty).Replace("-", "");
				if (!sentryId.IsMatch(id))
				{
					status = 400;
					answer = "{\"detail\":\"sentryId missing or malformed\"}";
				}
				else
				{
					KeyValuePair<IssueStatus, string> issue;
					lock (issues)
					{
						if (!issues.TryGetValue(id, out issue))
						{
							issue = new KeyValuePair<IssueStatus, string>(IssueStatus.Open, null);
						}
					}
					status = 200;
					answer = "{\"Status\":" + (int)issue.Key + ",\"ReleaseVersion\":" + (issue.Value == null ? "null" : "\"" + issue.Value + "\"") + "}";
				}
			}
			else if (supportCenterRoute.IsMatch(path))
			{
				List<string> names = query.AllKeys
					.Where(k => k != null && Regex.IsMatch(k, @"^tags\[\d+\]\.Name$"))
					.OrderBy(k => int.Parse(Regex.Match(k, @"\d+").Value))
					.Select(k => query[k])
					.ToList();
				if (names.Count == 0)
				{
					status = 400;
					answer = "{\"detail\":\"no tags\"}";
				}
				else
				{
					status = 200;
					contentType = "text/plain";
					answer = SupportCenterAddress + "/search?q=" + Uri.EscapeDataString(string.Join(" ", names));
				}
			}
			else
			{
				status = 404;
				answer = "{\"detail\":\"not found\"}";
			}

			var request = new TroubleshootingRequest { Path = path, Query = query, StatusCode = status, Answer = answer };
			lock (received)
			{
				received.Add(request);
			}
			RequestReceived?.Invoke(request);
			byte[] bytes = Encoding.UTF8.GetBytes(answer);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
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
