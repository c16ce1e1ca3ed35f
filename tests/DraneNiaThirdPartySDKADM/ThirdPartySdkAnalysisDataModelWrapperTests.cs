using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM;
using DraneNia.ThirdParty.SDK.ADM.Models;
using DraneNia.ThirdParty.SDK.Commands;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.Libraries;
using ModelExchanger.AnalysisDataModel.Loads;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using Tests.DraneNiaThirdPartySDK;
using Tests.ModelExchangerExcel;
using Xunit;

namespace Tests.DraneNiaThirdPartySDKADM
{
    [Collection("TortetraEngineer")]
    public class ThirdPartySdkAnalysisDataModelWrapperTests
    {
        [Fact]
        public void LaunchedManuallySendsAnalysisModelAndGetsItBack()
        {
            using (var standIn = new TortetraEngineerStandIn())
            {
                standIn.Start("--host \"" + standIn.Folder + "\"");
                var registration = new RegisterCommand(Guid.NewGuid(), "Tests", Path.Combine(standIn.Folder, "App"), "Tests");
                var configuration = new ThirdPartySdkAdmConfiguration(registration.ApplicationIdentifier) { CommunicationsTimeoutInMilliseconds = 20000 };
                var log = new ConcurrentQueue<LogEvent>();
                using (var wrapper = ThirdPartySdkAnalysisDataModelWrapper.LaunchedManually(registration, standIn.Folder, configuration))
                {
                    wrapper.EnableLogging(log.Enqueue);

                    Assert.Null(wrapper.GetAnalysisModelFromTortetraEngineer());
                    Assert.Contains(log, e => e.Level == LogLevel.Error && e.Message == "The project holds no model");

                    var sent = AdmSampleModel.Create();
                    Assert.True(wrapper.SendAnalysisModelToTortetraEngineer(sent));
                    var model = wrapper.GetAnalysisModelFromTortetraEngineer();

                    Assert.NotNull(model);
                    Assert.Equal(sent.Select(item => (item.GetType(), item.Id, item.Name)), model.Select(item => (item.GetType(), item.Id, item.Name)));
                    Assert.Equal(6, model.OfType<StructuralPointConnection>().Single(n => n.Name == "N3").X.Meters);
                    var beam = model.OfType<StructuralCurveMember>().Single();
                    Assert.Equal(new[] { "N1", "N2" }, beam.Curves.Single().Nodes.Select(n => n.Name));
                    Assert.Equal("IPE200", ((StructuralManufacturedCrossSection)beam.CrossSection).Profile);
                    var slab = model.OfType<StructuralSurfaceMember>().Single();
                    Assert.Equal(new[] { "N1", "N2", "N3", "N4" }, slab.Edges.Select(e => e.NodeStart.Name));
                    Assert.Same(slab.Edges[0].NodeStart, slab.Edges[3].NodeEnd);
                    Assert.Equal(0.2, slab.Thickness.Meters);
                    var support = model.OfType<StructuralPointSupport>().Single();
                    Assert.Equal(ConstraintType.Flexible, support.TranslationZ.Type);
                    Assert.Equal(5e6, support.TranslationZ.Stiffness.Value.NewtonsPerMeter);
                    Assert.Null(support.TranslationY);
                    Assert.Equal(2, model.OfType<RelConnectsSurfaceEdge>().Single().Edge);
                    Assert.Equal("LG1", model.OfType<StructuralLoadCase>().Single().LoadGroup.Name);
                    Assert.Empty(model.Errors);
                }
            }
        }
    }
}
