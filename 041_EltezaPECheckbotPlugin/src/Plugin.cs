/*
 * Connects the host application to a web portal. The constructor resolves host services, reads
 * environment URLs and subscribes to host events. BrowserFormLoaded attaches an authentication
 * handler, whose login response is stored in loginResponse. When the host raises
 * EventOpenCheckApplication, OnEvent exports the model, packs it with project info and settings,
 * waits for a login, posts it to the portal API and then navigates the browser to the result page.
 * The constructor must run before the form is built, because the form title reads PROFIS_ENV and
 * BrowserFormLoaded reads the resolved URLs.
 */
using Elteza.PE.Checkbot.Plugin.CheckbotProjectMemory;
using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW;
using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Models;
using Elteza.PE.Checkbot.Plugin.Elteza.AuthenticateNSW.Services;
using SyneLin.OpenModel;
using PrideZa.CheckbotPlugin.Models;
using PrideZa.CheckbotPlugin.Services;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Elteza.PE.Checkbot.Plugin
{
    internal class Plugin : IEventListener
    {
        /// <summary>
        /// Assigned in BrowserFormLoaded; OnEvent uses it to navigate after a successful post.
        /// </summary>
        private BrowserForm _form = null;
        readonly PluginConfig _pluginConfig;
        private AuthenticateHandler _authenticationHandler;
        private readonly ICheckbotProjectMemory _checkbotEltezaLoginDataHandler;

        // PE urls
        public static string PROFIS_ENV = "";
        /// <summary>
        /// These defaults stay in effect when the settings file is absent or cannot be read;
        /// otherwise GetEnvironmentSpecificUrls replaces them.
        /// </summary>
        string PROFIS_URL = "https://portal.example/";
        string PROFIS_AUTH_URL = "https://portal.example/oauth_callback";
        string PROFIS_API_CHECKBOT = "https://api.example/checkbotintegration/v1/";
        /// <summary>
        /// This is a relative name, so File.Exists and ReadAllText resolve it against the process's
        /// current working directory.
        /// </summary>
        const string SETTINGS_FILE_NAME = "appsettings.elteza.json";

        readonly IServiceProvider _serviceProvider;
        /// <summary>
        /// Set by LoginResponseRecieved and polled by OnEvent, which posts nothing until it is
        /// non-null.
        /// </summary>
        LoginResponse loginResponse = null;

        IProjectService projectService = null;
        IEventService eventService = null;
        IKeyValueStorage keyValueStorage = null;
        IApplicationService applicationService = null;

        public ProjectInfo ProjectInfo { get; set; }

        /// <summary>
        /// _pluginConfig is assigned before the first Log call because Log reads its Debug flag.
        /// When run from the host, each service is resolved by type. When run standalone, a mock
        /// login data handler is used and no events are subscribed.
        /// </summary>
        public Plugin(PluginConfig config, IServiceProvider _serviceProvider)
        {
            _pluginConfig = config;
            Log("PE plugin started");

            this._serviceProvider = _serviceProvider;
            if (this._serviceProvider == null)
            {
                Log("serviceProvider is NULL!");
            }

            if (_pluginConfig.RanFromCheckbot)
            {
                projectService = this._serviceProvider.GetService(typeof(IProjectService)) as IProjectService;
                projectService.GetObjects(new ModelObject[] { new ModelObject(ModelObjectType.Model, 1) });

                eventService = this._serviceProvider.GetService(typeof(IEventService)) as IEventService;

                keyValueStorage = this._serviceProvider.GetService(typeof(IKeyValueStorage)) as IKeyValueStorage;

                applicationService = this._serviceProvider.GetService(typeof(IApplicationService)) as IApplicationService;

                // Runs inside the constructor, so PROFIS_URL, PROFIS_AUTH_URL and PROFIS_ENV
                // already hold their environment values when the form title and BrowserFormLoaded
                // read them.
                GetEnvironmentSpecificUrls();

                _checkbotEltezaLoginDataHandler = new CheckbotEltezaLoginDataHandler(keyValueStorage, this);
                Log("Initialized checkbot LoginDataHandler");

                // Subscribing comes last, so the services and login handler that OnEvent uses are
                // already in place when events start arriving.
                eventService.Subscribe(this);
            }
            else
            {
                _checkbotEltezaLoginDataHandler = new LoginDataHandlerMock();
                Log("Application ran from standalone thus no LoginDataHandler for AuthenticateNSW initialized");
            }
        }

        /// <summary>
        /// Called from the BrowserForm constructor after InitializeComponent, so Browser already
        /// exists; authentication waits until the underlying browser reports a change in its
        /// initialization state.
        /// </summary>
        public async Task BrowserFormLoaded(BrowserForm _form)
        {
            this._form = _form;
            Log("Initialized browser form");

            _authenticationHandler = new AuthenticateHandler(this._form.Browser, PROFIS_URL, PROFIS_AUTH_URL, _checkbotEltezaLoginDataHandler);
            Log("Initialized ELTEZA AuthenticateHandler");

            this._form.Browser.IsBrowserInitializedChanged += Browser_IsBrowserInitializedChanged;
        }

        private async void Browser_IsBrowserInitializedChanged(object sender, EventArgs e)
        {
            // The handler is attached before login data is requested, so a response raised during
            // TryToGetLoginData still reaches LoginResponseRecieved.
            _authenticationHandler.LoginResponseRecieved += LoginResponseRecieved;
            _authenticationHandler.TryToGetLoginData();
        }

        private async void LoginResponseRecieved(object source, LoginResponseEventArgs e)
        {
            Log("Login response recieved: \n" + e.loginResponse?.ToString());
            // Each response replaces the previous one; a null response keeps OnEvent waiting.
            loginResponse = e.loginResponse;
        }

        public async void OnEvent(Event evt)
        {
            // Only the open-check event is handled; every other event type is ignored.
            if (evt is EventOpenCheckApplication eventOpenCheckApplication)
            {
                var io = projectService?.GetObjects(new ModelObject[] { eventOpenCheckApplication.ModelObject }, ModelExportOptions.Default);

                OpenModelContainer iom = Tools.DeserializeModel<OpenModelContainer>(io);

                if (iom == null)
                {
                    Log("Failed to deserialize OpenModelContainer");
                    return;
                }

                // The design Id comes from the first connection point; with no connection points
                // it is null and is sent as null in the JSON body.
                var connectionId = iom.OpenModel.ConnectionPoint.FirstOrDefault()?.Id.ToString();

                var projectInfo = await projectService?.GetInfo();

                IReadOnlyCollection<SettingsValue> appSettingValues = await applicationService?.GetAllSettings();

                Log("Received projectInfo" + projectInfo?.ToString());

                Log("Received appSettingValues" + appSettingValues?.ToString());

                // Polls every 50 ms with no timeout until a login response arrives, so an event
                // that comes in before login is held rather than dropped.
                while (loginResponse is null)
                {
                    await Task.Delay(50);
                }

                // The access token goes to the client builder; user id, name and license are added
                // as default headers, so they go with every request from this client.
                var client = new CommunicationManager().BuildHttpClient(loginResponse.accessToken, "");
                client.DefaultRequestHeaders.Add("HC-UID", loginResponse.userId);
                client.DefaultRequestHeaders.Add("HC-User", loginResponse.userName);
                client.DefaultRequestHeaders.Add("HC-License", loginResponse.license);

                var designDetails = new DesignDetails()
                {
                    DesignXML = ToXmlString(iom),
                    ProjectInfo = projectInfo,
                    ApplicationSettingValues = appSettingValues?.ToList()
                };

                // DesignDetails is serialized to JSON, turned into UTF-16 bytes by
                // Encoding.Unicode and then base64-encoded. For example, the text "{}" becomes the
                // bytes 7B 00 7D 00 and the string "ewB9AA==", so a receiver must decode base64
                // and then UTF-16.
                string encoded_designDetails = Convert.ToBase64String(Encoding.Unicode.GetBytes(System.Text.Json.JsonSerializer.Serialize(designDetails)));

                var json = System.Text.Json.JsonSerializer.Serialize(new CheckbotDesign()
                {
                    Id = connectionId,
                    DesignDetails = encoded_designDetails
                });

                // With the default base ending in a slash this gives ".../v1/design"; base URLs
                // read from the settings file are joined the same way.
                string postDesignApi = PROFIS_API_CHECKBOT + "design";
                var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                var response = await client.PostAsync(postDesignApi, httpContent);

                if (response.IsSuccessStatusCode)
                {
                    Log("Checkbot design posted to PE");
                    // The browser moves to the portal result page only after a successful post.
                    string resultUrl = PROFIS_URL + "checkbot";
                    await _form.Browser.LoadUrlAsync(resultUrl);
                }
                else
                {
                    string responseBody = await response.Content.ReadAsStringAsync();
                    dynamic responseContent = null;
                    // A body that is not JSON throws and leaves responseContent null, which
                    // selects the fallback message below.
                    try
                    {
                        responseContent = JsonConvert.DeserializeObject(responseBody);
                    }
                    catch (JsonException)
                    {
                    }
                    // Shows the server's Message field when the error body is JSON that has one;
                    // otherwise it shows a generic prompt to log in again.
                    MessageBox.Show((string)(responseContent?.Message ?? "An unexpected error has occurred. Please close the window and login again to proceed."), "Error");
                    Log("Checkbot design post request failed");
                }
            }
        }

        /// <summary>
        /// Serializes the whole container into a StringWriter, so the XML declaration names utf-16
        /// as its encoding.
        /// </summary>
        private string ToXmlString(OpenModelContainer iom)
        {
            using (var stringwriter = new System.IO.StringWriter())
            {
                var serializer = new XmlSerializer(typeof(OpenModelContainer));
                serializer.Serialize(stringwriter, iom);
                return stringwriter.ToString();
            }
        }

        /// <summary>
        /// Appends one timestamped line to a file under the user's local application data folder,
        /// creating the folder on first use; nothing is written unless Debug is set. Each call
        /// opens and closes the file, and because the method is async void, callers do not wait for
        /// the write to finish.
        /// </summary>
        public async void Log(string message)
        {
            if (_pluginConfig.Debug)
            {
                message = DateTime.Now.ToString() + " -- " + message;

                string appDataPath = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "Elteza");
                string logPath = System.IO.Path.Combine(appDataPath, "Elteza_Checkbot_Logs.txt");

                if (!System.IO.Directory.Exists(appDataPath))
                {
                    System.IO.Directory.CreateDirectory(appDataPath);
                }

                using (StreamWriter file = new StreamWriter(logPath, true))
                {
                    await file.WriteLineAsync(message);
                }
            }
        }

        /// <summary>
        /// Reads a flat string-to-string JSON file and picks URL keys by its Environment value,
        /// compared in lower case. For example, "QA" selects QA_PROFIS_URL and
        /// QA_PROFIS_API_CHECKBOT and sets PROFIS_ENV to " - " followed by that URL. A missing file
        /// keeps the defaults; any exception, such as a missing key, is swallowed and leaves
        /// whatever fields were already assigned.
        /// </summary>
        private void GetEnvironmentSpecificUrls()
        {
            try
            {
                if (!File.Exists(SETTINGS_FILE_NAME))
                {
                    return;
                }

                string jsonString = File.ReadAllText(SETTINGS_FILE_NAME);
                Dictionary<string, string> dictObj = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, string>>(jsonString);

                switch (dictObj["Environment"].ToLower())
                {
                    case "local":
                        PROFIS_URL = dictObj["Local_PROFIS_URL"];
                        PROFIS_API_CHECKBOT = dictObj["Local_PROFIS_API_CHECKBOT"];
                        PROFIS_ENV = " - " + PROFIS_URL;
                        break;
                    case "dev":
                        PROFIS_URL = dictObj["Dev_PROFIS_URL"];
                        PROFIS_API_CHECKBOT = dictObj["Dev_PROFIS_API_CHECKBOT"];
                        PROFIS_ENV = " - " + PROFIS_URL;
                        break;
                    case "qa":
                        PROFIS_URL = dictObj["QA_PROFIS_URL"];
                        PROFIS_API_CHECKBOT = dictObj["QA_PROFIS_API_CHECKBOT"];
                        PROFIS_ENV = " - " + PROFIS_URL;
                        break;
                    case "prod":
                    // An unrecognized environment name falls through to the production keys, and
                    // production clears the title suffix.
                    default:
                        PROFIS_URL = dictObj["Prod_PROFIS_URL"];
                        PROFIS_API_CHECKBOT = dictObj["Prod_PROFIS_API_CHECKBOT"];
                        PROFIS_ENV = "";
                        break;
                }

                PROFIS_AUTH_URL = PROFIS_URL + "oauth_callback";

            }
            catch (Exception)
            {

            }

        }
    }
}
