using CSInfrastructure.Events;
using DraneNia.ThirdParty.Business.Implementation.Services.Communication;
using DraneNia.ThirdParty.Business.Implementation.Services.Utils;
using DraneNia.ThirdParty.SDK.Services.Factory;

namespace DraneNia.ThirdParty.Business.Implementation.Services.EndPoint
{
    /// <summary>
    /// Builds the end point with its communicators, as ApiFactory builds the third party side.
    /// </summary>
    public static class TortetraEngineerThirdPartyServiceFactory
    {
        public static ITortetraEngineerThirdPartyService Create(IEventService eventService)
        {
            var logger = ApiFactory.CreateApiLogger();
            var worker = ApiFactory.CreateUntilConditionWorker();
            var jsonService = ApiFactory.CreateJsonService();
            var processService = ApiFactory.CreateProcessService();
            var pathMaker = new EndPointPathMaker();

            return new TortetraEngineerThirdPartyService(
                new ObsoleteCommunicatorForTortetraEngineerWithConnector(ApiFactory.CreateFolderMonitor(worker, logger, jsonService), ApiFactory.CreateApiMessageFileWriter(worker, jsonService)),
                new TortetraEngineerApiCommunicator(ApiFactory.CreateFolderMonitor(worker, logger, jsonService), ApiFactory.CreateApiMessageFileWriter(worker, jsonService), logger),
                pathMaker,
                new ThirdPartyConnectorStarter(jsonService, pathMaker, new ThirdPartyConstants(), eventService, processService),
                processService,
                eventService,
                jsonService,
                new MarkerFileService());
        }
    }
}
