using System.Collections.Generic;
namespace ConModeler.ConnectionPlugIn;

/// <summary>
/// SelectPlatesProp.
/// </summary>
public class SelectPlatesProp : List<SelectOpCmdWithFilterSwitchProp>
{
}
