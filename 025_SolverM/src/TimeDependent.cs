/*
 * Holds a start time, an end time and an increase value, each settable only from inside the class.
 */
using System;

namespace SolverM
{
	public partial class VelkaData
	{
		[Serializable]
		public partial class TimeDependent
		{
			public double time_start { get; private set; }
			public double time_end { get; private set; }
			public double increase { get; private set; }

			public TimeDependent()
			{

			}
		}
	}
}
