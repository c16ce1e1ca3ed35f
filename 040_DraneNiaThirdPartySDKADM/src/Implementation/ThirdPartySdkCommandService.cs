using System;
using System.Threading;
using CSInfrastructure.CodeContracts;
using CSInfrastructure.Events;
using DraneNia.ThirdParty.SDK.ADM.Interfaces;
using DraneNia.ThirdParty.SDK.Commands;
using DraneNia.ThirdParty.SDK.Commands.Enums;
using DraneNia.ThirdParty.SDK.Services.Integration;

namespace DraneNia.ThirdParty.SDK.ADM.Implementation
{
    /// <summary>
    /// Without a timeout a command is only sent; with one, the call waits for Tortetra Engineer's
    /// answer to that command (same identifier) and is true when the answer says Handled.
    /// </summary>
    internal sealed class ThirdPartySdkCommandService : IThirdPartySdkCommandService
    {
        private readonly IEventService eventService;
        private readonly IThirdPartySdkIntegrator thirdPartySdkIntegrator;

        internal ThirdPartySdkCommandService(IEventService eventService, IThirdPartySdkIntegrator thirdPartySdkIntegrator)
        {
            this.eventService = Guard.IsNotNull(eventService, nameof(eventService));
            this.thirdPartySdkIntegrator = Guard.IsNotNull(thirdPartySdkIntegrator, nameof(thirdPartySdkIntegrator));
        }

        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage
        {
            eventService.Publish(LogEvent.Info($"Sending {command}"));
            return thirdPartySdkIntegrator.SendCommandToTortetraEngineer(command);
        }

        public bool SendCommandToTortetraEngineer<TCommand>(TCommand command, int timeoutInMilliseconds) where TCommand : class, IApiMessage
        {
            IApiMessage answer = null;
            using (var answered = new ManualResetEvent(false))
            {
                Delegates.MessageReceivedFromConnectorHandler handler = (sender, message) =>
                {
                    if (message.Identifier == command.Identifier && message.Type == ApiMessageType.Response)
                    {
                        answer = message;
                        answered.Set();
                    }
                };
                thirdPartySdkIntegrator.MessageReceivedFromConnector += handler;
                try
                {
                    if (!SendCommandToTortetraEngineer(command))
                    {
                        return false;
                    }
                    if (!answered.WaitOne(timeoutInMilliseconds))
                    {
                        eventService.Publish(LogEvent.Error($"Tortetra Engineer did not answer {command.GetType().Name} within {timeoutInMilliseconds} ms"));
                        return false;
                    }
                }
                finally
                {
                    thirdPartySdkIntegrator.MessageReceivedFromConnector -= handler;
                }
            }

            eventService.Publish(LogEvent.Info($"Tortetra Engineer answered: {answer.Message}"));
            return answer.Status == ApiMessageStatus.Handled;
        }
    }
}
