namespace Zennefen.RFEM5
{
	/// <summary>
	/// Analysis method
	/// </summary>
	public enum AnalysisMethodType
	{
    	/// <summary>
    	/// unknown
     	/// </summary>
     	UnknownAnalysis,
     	/// <summary>
     	/// Geometrically linear analysis
    		/// </summary>
		GeometricallyLinearStatic,  // Geometrically linear static
		/// <summary>
    	/// Second order method
     	/// </summary>
		SecondOrder,                // Second order method
		/// <summary>
    	/// Large deformation method
     	/// </summary>
		LargeDeformation,           // Large deformation method
		/// <summary>
    	///  Postcritical analysis
		/// </summary>
		Postcritical                // Postcritical analysis
	}
}
