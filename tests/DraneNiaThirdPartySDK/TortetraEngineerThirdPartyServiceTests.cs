using System;
using System.IO;
using System.Linq;
using System.Threading;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.Business.Implementation.Models.EndPoint;
using DraneNia.ThirdParty.Business.Implementation.Models.Input;
using DraneNia.ThirdParty.Business.Implementation.Services.EndPoint;
using DraneNia.ThirdParty.SDK.Models.Commands;
using DraneNia.ThirdParty.SDK.Services.Factory;
using Xunit;

namespace Tests.DraneNiaThirdPartySDK
{
    [Collection("TortetraEngineer")]
    public class TortetraEngineerThirdPartyServiceTests
    {
        [Fact]
        public void EndPointStartsConnectorAndQueuesApplicationRequest()
        {
            using (var folder = new TortetraEngineerStandIn())
            using (var service = TortetraEngineerThirdPartyServiceFactory.Create(new EventService()))
            {
                var context = service.Initialize(new TortetraEngineerThirdPartyServiceSettings(folder.Folder, TortetraEngineerStandIn.ExeFolder));
                Assert.False(context.IsRecreationNeeded);
                string session = Path.GetDirectoryName(context.ApiConfiguration.ReadFolder);
                Assert.True(SpinWait.SpinUntil(() => File.Exists(Path.Combine(session, "ThirdPartyConnector.ready")), 20000));

                var app = new ExternalAppConfig { ThirdPartyId = Guid.NewGuid(), ThirdPartyName = "Tests", ExeFullPath = "/bin/true" };
                Assert.True(service.StartExternalApp(app));
                string exeInput = Path.Combine(session, "ThirdParties", "Tests", "ThirdPartyExeInput.json");
                Assert.True(SpinWait.SpinUntil(() => File.Exists(exeInput), 20000));

                using (var integrator = ApiFactory.CreateSdkIntegrator())
                {
                    Assert.NotNull(integrator.InitializeThroughTortetraEngineer(exeInput));
                    string id = integrator.ExecuteReadAllSaf(new ApiFileInfo(folder.Folder, "model.xlsx"), new ApiResultSetting(false, false, false, false, new string[0], new string[0]));
#pragma warning disable CS0618
                    Assert.True(SpinWait.SpinUntil(() => service.HasPendingRequests(), 20000));
                    var request = service.TryDequeue();
#pragma warning restore CS0618
                    Assert.Equal(app.ThirdPartyId, request.ThirdPartyId);
                    Assert.Equal(id, request.Api.Identification.Id);
                    Assert.Equal(ApiCommandType.ReadSafAll, request.Api.Identification.Type);
                }
                Assert.False(service.StartExternalApp(new ExternalAppConfig { ExeFullPath = Path.Combine(folder.Folder, "missing.exe") }));
            }
        }
    }
}
