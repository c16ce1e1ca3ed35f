using System;
using System.Collections.Concurrent;
using System.IO;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Services.Factory;
using DraneNia.ThirdParty.SDK.Services.Infrastructure;
using Xunit;

namespace Tests.DraneNiaThirdPartySDK
{
    [Collection("TortetraEngineer")]
    public class ThirdPartySdkIntegratorTests
    {
        private static readonly ApiResultSetting AllResults = new ApiResultSetting(true, true, true, true, new string[0], new string[0]);

        [Fact]
        public void LaunchedByTortetraEngineerWritesAndReadsModelAndSendsCommand()
        {
            using (var standIn = new TortetraEngineerStandIn())
            {
                string settings = Path.Combine(standIn.Folder, "ThirdPartyExeInput.json");
                File.WriteAllText(settings, "{ \"read-folder\": " + Quote(Path.Combine(standIn.Folder, "Read")) + ", \"write-folder\": " + Quote(Path.Combine(standIn.Folder, "Write")) +
                    ", \"temp-folder\": " + Quote(Path.Combine(standIn.Folder, "Temp")) + ", \"communicator-process-id\": 1 }");
                standIn.Start("--serve \"" + settings + "\"");

                var responses = new BlockingCollection<ApiResponse>();
                var messages = new BlockingCollection<IApiMessage>();
                var switches = new BlockingCollection<string>();
                using (var integrator = ApiFactory.CreateSdkIntegrator(new ApiLoggerAction(_ => { })))
                {
                    integrator.TortetraEngineerThirdPartyApiResponseReceived += (s, r) => responses.Add(r);
                    integrator.TortetraEngineerThirdPartyProjectSwitched += (s, c) => switches.Add(c.ProjectBackUpFolderActual);
                    integrator.MessageReceivedFromConnector += (s, m) => messages.Add(m);
                    var config = integrator.InitializeThroughTortetraEngineer(settings);
                    Assert.Equal(Path.Combine(standIn.Folder, "Write"), config.WriteFolder);

                    string model = Path.Combine(config.TempFolder, "model.xlsx");
                    File.WriteAllBytes(model, new byte[] { 80, 75, 3, 4, 42 });
                    string writeId = integrator.ExecuteWriteSafAll(new ApiFileInfo(config.TempFolder, "model.xlsx"));
                    var written = TortetraEngineerStandIn.Next(responses, r => r.Source.Identification.Id == writeId);
                    Assert.Equal(ApiResponseStatus.Success, written.Status);
                    Assert.Equal(ApiCommandType.WriteSafAll, written.Source.Identification.Type);
                    Assert.Equal(Path.Combine(standIn.Folder, "Project"), TortetraEngineerStandIn.Next(switches, _ => true));
                    Assert.Equal(Path.Combine(standIn.Folder, "Project"), integrator.ActualProjectBackUpFolder);

                    string readId = integrator.ExecuteReadAllSaf(new ApiFileInfo(config.TempFolder, "export.xlsx"), AllResults);
                    Assert.Equal(ApiResponseStatus.Success, TortetraEngineerStandIn.Next(responses, r => r.Source.Identification.Id == readId).Status);
                    Assert.Equal(File.ReadAllBytes(model), File.ReadAllBytes(Path.Combine(config.TempFolder, "export.xlsx")));

                    var save = new SaveProjectCommand(Guid.NewGuid());
                    Assert.True(integrator.SendCommandToTortetraEngineer(save));
                    var answer = TortetraEngineerStandIn.Next(messages, m => m.Identifier == save.Identifier);
                    Assert.IsType<SaveProjectCommand>(answer);
                    Assert.Equal(ApiMessageStatus.Handled, answer.Status);
                    Assert.Equal(ApiMessageType.Response, answer.Type);
                    Assert.True(((SaveProjectCommand)answer).SaveProject);
                }
            }
        }

        [Fact]
        public void RegisteredApplicationSendsCommandThroughConnector()
        {
            using (var standIn = new TortetraEngineerStandIn())
            {
                standIn.Start("--host \"" + standIn.Folder + "\"");
                var messages = new BlockingCollection<IApiMessage>();
                using (var integrator = ApiFactory.CreateSdkIntegrator())
                {
                    integrator.MessageReceivedFromConnector += (s, m) => messages.Add(m);
                    var registration = new RegisterCommand(Guid.NewGuid(), "Tests", Path.Combine(standIn.Folder, "App"), "Tests");
                    var config = integrator.InitializeThroughThirdParty(registration, standIn.Folder);
                    Assert.NotEqual(-1, config.CommunicatorProcessId);

                    var calculate = new CalculateCommand(registration.ApplicationIdentifier, CalculationType.Linear, new[] { "LC1" }, null);
                    Assert.True(integrator.SendCommandToTortetraEngineer(calculate));
                    var answer = (CalculateCommand)TortetraEngineerStandIn.Next(messages, m => m.Identifier == calculate.Identifier);
                    Assert.Equal(ApiMessageStatus.Handled, answer.Status);
                    Assert.Equal(new[] { "LC1" }, answer.LoadCases);
                }
            }
        }

        [Fact]
        public void UnansweredRegistrationLeavesTheIntegratorUnregistered()
        {
            using (var standIn = new TortetraEngineerStandIn())
            {
                standIn.Start("--host \"" + standIn.Folder + "\"");
                // A session folder that no host reads: the registration is never answered.
                string quiet = Path.Combine(standIn.Folder, "Quiet");
                Directory.CreateDirectory(Path.Combine(quiet, "ThirdPartyLink", "session", "Read"));
                using (var integrator = ApiFactory.CreateSdkIntegrator())
                {
                    var registration = new RegisterCommand(Guid.NewGuid(), "Tests", Path.Combine(quiet, "App"), "Tests");
                    Assert.Null(integrator.InitializeThroughThirdParty(registration, quiet));

                    Assert.False(integrator.SendCommandToTortetraEngineer(new SaveProjectCommand(Guid.NewGuid())));
                    Assert.Equal(string.Empty, integrator.ExecuteWriteSafAll(new ApiFileInfo(quiet, "x.xlsx")));
                }
            }
        }

        [Fact]
        public void RegistrationWithoutConnectorProcessFails()
        {
            using (var integrator = ApiFactory.CreateSdkIntegrator())
            {
                var registration = new RegisterCommand(Guid.NewGuid(), "Tests", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")), "Tests");
                var error = Assert.Throws<InvalidOperationException>(() => integrator.InitializeThroughThirdParty(registration, Path.GetTempPath()));
                Assert.Contains("E_CONNECTOR_PROCESS_NOT_FOUND", error.Message);
            }
        }

        [Fact]
        public void MissingConfigurationFileThrows()
        {
            using (var integrator = ApiFactory.CreateSdkIntegrator())
            {
                Assert.Throws<FileNotFoundException>(() => integrator.InitializeThroughTortetraEngineer(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json")));
                Assert.Equal(string.Empty, integrator.ExecuteWriteSafAll(new ApiFileInfo(Path.GetTempPath(), "x.xlsx")));
            }
        }

        private static string Quote(string path) => Newtonsoft.Json.JsonConvert.ToString(path);
    }
}
