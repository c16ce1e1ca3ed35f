using DraneNia.ThirdParty.SDK.Commands;

namespace DraneNia.ThirdParty.SDK.ADM.Interfaces
{
    /// <summary>
    /// Sends commands to Tortetra Engineer; with a timeout it waits until Tortetra Engineer reports
    /// the command handled.
    /// </summary>
    public interface IThirdPartySdkCommandService
    {
        bool SendCommandToTortetraEngineer<TCommand>(TCommand command) where TCommand : class, IApiMessage;

        bool SendCommandToTortetraEngineer<TCommand>(TCommand command, int timeoutInMilliseconds) where TCommand : class, IApiMessage;
    }
}
