using System;
using GALVENO.Services.Concrete;
using System.ComponentModel;

namespace GALVENO.Services.Concrete
{
    /// <summary>
    /// Handler for the event raised when the actually selected time point changes.
    /// </summary>
    public delegate void PlayHandler(Object sender);

	/// <summary>
	/// One construction stage or loading condition in a time-dependent analysis; cloneable so
	/// stages can be copied.
	/// </summary>
	public interface ITimePoint:ICloneable
	{
        event PlayHandler EventChangeActualSelectedTimePoint;
		#region Properties
        // Name of construction stage or loading condition
		string Name {get; set;}
		/// <summary>
        /// Age in days indicating time of beginning of the construction step or loading condition
		/// </summary>
		double Time { get; set; }
						
        // description of construction step, loading condition
		string Description {get; set;}
		
		/// <summary>
		/// This property is obsolete
		/// </summary>
		bool Stage { get; set; }
		
		/// <summary>
		/// Age in days of concrete. 
		/// Used for calculation of concrete creep in time dependent analysis
		/// </summary>
		double Age { get; set; }
		
		/// <summary>
		/// Whether it is time point of application of prestressing or starting point of time dependent cretp and shrinkage evaluation
		/// </summary>
		bool Prestressing { get; set; }
		
		/// <summary>
		/// This property is obsolete
		/// </summary>
		bool LastConstructionStage { get; set; }

        /// <summary>
        /// Nullable, so null means the setting was not given rather than false.
        /// </summary>
        bool? AllowCheckInAgeLess3Days { get; set; }
        /// <summary>
        /// Nullable like the flag above; null stands for no value set.
        /// </summary>
        bool? Fix2DRotation { get; set; }
		#endregion
	}
}
