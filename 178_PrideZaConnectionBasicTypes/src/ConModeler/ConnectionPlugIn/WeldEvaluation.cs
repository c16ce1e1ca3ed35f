using System;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// Method of welds evaluation
	/// </summary>
	public enum WeldEvaluation
	{
		/// <summary>
		/// Numeric values are written explicitly so stored settings keep their meaning; existing
		/// values must not be renumbered.
		/// </summary>
		MaxForceElement = 0,
		ForceResultant = 1,
		/// <summary>
		/// Obsolete members stay in the enum so stored values 2 and 3 can still be read.
		/// </summary>
		[Obsolete]
		ForceResultantFullUncoiled = 2,
		[Obsolete]
		ForceResultantLinear = 3,
		/// <summary>
		/// Value 3 stays taken, so any new member needs a value above 4.
		/// </summary>
		ApplyPlasticWelds = 4,
	}
}
