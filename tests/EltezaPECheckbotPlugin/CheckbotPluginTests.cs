using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Elteza.PE.Checkbot.Plugin;
using Newtonsoft.Json.Linq;
using PartnerApiServer;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.CheckbotPlugin.Services;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Connection;
using Xunit;

namespace Tests.EltezaPECheckbotPlugin
{
    [CollectionDefinition("Checkbot plug-in", DisableParallelization = true)]
    public class CheckbotPluginCollection
    {
    }

    /// <summary>
    /// 041's plug-in started as the runner starts it (Entrypoint with the host's services) under
    /// Mono and Xvfb: the browser form (CefSharp stand-in) opens, the sign-in kept in the host's
    /// storage is taken, and on EventOpenCheckApplication the design goes to the partner API
    /// stand-in named by appsettings.elteza.json (read from the current folder, as the runner
    /// sets it).
    /// </summary>
    [Collection("Checkbot plug-in")]
    public class CheckbotPluginTests
    {
        private sealed class Host : IServiceProvider, IProjectService, IEventService, IKeyValueStorage, IApplicationService
        {
            public readonly Dictionary<string, string> Storage = new Dictionary<string, string>();
            public readonly ManualResetEventSlim Subscribed = new ManualResetEventSlim();
            public IEventListener Listener;

            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

            public string GetObjects(ModelObject[] objects, ModelExportOptions options = null)
            {
                var container = new OpenModelContainer { OpenModel = new OpenModel() };
                container.OpenModel.ConnectionPoint.Add(new ConnectionPoint { Id = 7, Name = "CON7" });
                using (var text = new StringWriter())
                {
                    new XmlSerializer(typeof(OpenModelContainer)).Serialize(text, container);
                    return text.ToString();
                }
            }

            public Task<ProjectInfo> GetInfo() => Task.FromResult(new ProjectInfo { Name = "Hall" });

            public void Subscribe(IEventListener listener)
            {
                Listener = listener;
                Subscribed.Set();
            }

            public string GetValue(string key) => Storage.TryGetValue(key, out var v) ? v : null;

            public void SetValue(string key, string value) => Storage[key] = value;

            public Task<IReadOnlyCollection<SettingsValue>> GetAllSettings()
                => Task.FromResult<IReadOnlyCollection<SettingsValue>>(new[] { new SettingsValue { Key = "Units", Value = "mm" } });
        }

        [Fact]
        public void Open_check_application_posts_the_design_to_the_partner_api()
        {
            var xvfb = Process.Start(new ProcessStartInfo("Xvfb", "-displayfd 1 -nolisten tcp") { RedirectStandardOutput = true, UseShellExecute = false });
            // the plug-in reads its setting file from the current folder (the runner makes it the plug-in's)
            string settings = Path.Combine(Environment.CurrentDirectory, "appsettings.elteza.json");
            try
            {
                Environment.SetEnvironmentVariable("DISPLAY", ":" + xvfb.StandardOutput.ReadLine());
                using (var partner = new PartnerApiStandIn())
                {
                    File.WriteAllText(settings,
                        "{\"Environment\":\"Local\",\"Local_PROFIS_URL\":\"" + partner.BaseUrl + "\",\"Local_PROFIS_API_CHECKBOT\":\"" + partner.BaseUrl + "checkbotintegration/v1/\"}");

                    var host = new Host();
                    host.Storage["EltezaLoginData"] = "{\"accessToken\":\"tok\",\"userId\":\"u1\",\"userName\":\"Ann\",\"license\":\"L1\"}";
                    var posted = new ManualResetEventSlim();
                    partner.RequestRecorded += r => { if (r.Method == "POST") posted.Set(); };

                    Exception pluginError = null;
                    var pluginThread = new Thread(() =>
                    {
                        try { new EltezaCheckbotClient().Entrypoint(host); }
                        catch (Exception e) { pluginError = e; }
                    });
                    pluginThread.SetApartmentState(ApartmentState.STA);
                    pluginThread.Start();

                    Assert.True(host.Subscribed.Wait(30000), "plug-in did not subscribe: " + pluginError);
                    host.Listener.OnEvent(new EventOpenCheckApplication(new ModelObject(ModelObjectType.ConnectionPoint, 7)));
                    bool arrived = posted.Wait(30000);

                    var form = System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault();
                    form?.Invoke((Action)form.Close);
                    Assert.True(pluginThread.Join(30000));
                    Assert.Null(pluginError);
                    Assert.True(arrived, "no design posted");

                    var post = partner.Requests.Single(r => r.Method == "POST");
                    Assert.Equal("/checkbotintegration/v1/design", post.Path);
                    Assert.Equal("Bearer tok", post.Headers["Authorization"]);
                    Assert.Equal("u1", post.Headers["HC-UID"]);
                    Assert.Equal("L1", post.Headers["HC-License"]);
                    var body = JObject.Parse(post.Body);
                    Assert.Equal("7", (string)body["Id"]);
                    var details = JObject.Parse(Encoding.Unicode.GetString(Convert.FromBase64String((string)body["DesignDetails"])));
                    Assert.Contains("CON7", (string)details["DesignXML"]);
                    Assert.Equal("Hall", (string)details["ProjectInfo"]["Name"]);
                    Assert.Equal("mm", (string)details["ApplicationSettingValues"][0]["Value"]);
                }
            }
            finally
            {
                File.Delete(settings);
                xvfb.Kill();
            }
        }
    }
}
