/*
 * Registers the service's data types under their TypeIdent names, once, when the static
 * constructor runs.
 */
using SyneLin.Common;
using SyneLin.UserDefinedForces.Service.Data;

namespace SyneLin.UserDefinedForces.Service
{
  public class TypeTable : WsDataRecorderTypeTable
  {
    static TypeTable()
    {
      RegistreType(TypeIdent.LoadCases.ToString(), typeof(LoadCaseData));
      RegistreType(TypeIdent.UserForces.ToString(), typeof(UserDefinedForcesDataItem));
    }
  }
}
