using System;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Area load application type
  /// </summary>
  public enum AreaLoadApplicationType
  {
	  /// <summary>
	  /// The first member has value 0; inserting members before it shifts every later value.
	  /// </summary>
	  FullyClosedPlaneType,
     /// <summary>
     /// From itemName="API Object Model" subitemName="Loading in 3D" file="api_cso_loading_3d";
     /// </summary>
     OnMembersOnlyType
  }
}
