using System;

namespace Zennefen.RFEM5
{
  /// <summary>
  /// Area load distribution type
  /// </summary>
  public enum AreaLoadDistributionType
  { 
	  /// <summary>
	  /// From itemName="API Object Model" subitemName="Loading in 3D" file="api_cso_loading_3d";
	  /// </summary>
	  AxesOfAnglesType,
	  /// <summary>
	  /// From itemName="API Object Model" subitemName="Loading in 3D" file="api_cso_loading_3d";
	  /// </summary>
	  ConstantType,
	  /// <summary>
	  /// From itemName="API Object Model" subitemName="Loading in 3D" file="api_cso_loading_3d";
	  /// </summary>
	  CombinedType
  }
}
