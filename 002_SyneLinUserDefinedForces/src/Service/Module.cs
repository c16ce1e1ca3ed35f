/*
 * Plugs the user-defined forces service into the host container by mapping
 * IUserDefinedForcesService to UserDefinedForcesService.
 */
using SyneLin.Common;
using Unity;
using SyneLin.UserDefinedForces.Service.Service;

namespace SyneLin.UserDefinedForces.Service
{
  public class Module : IWsServiceModule
  {
    public Module() { }

    public void Registre(WsServiceContainer wsContainer)
    {
      wsContainer.RegisterType<IUserDefinedForcesService, UserDefinedForcesService>();
    }

  }
}
