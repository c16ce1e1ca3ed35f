/*
 * Import non-conformity issue whose severity is set to Error in the constructor and whose
 * description text is read from the resource string of the same name.
 */
using System;
using System.Runtime.InteropServices;
using GALVENO.ServicesCommon.Properties;

namespace GALVENO.Services.NonConformity
{
	[Guid("671236F5-87F6-4B6D-82AA-35E6AA08DF54")]
	public class NoDesignSituationSelelected : NonConformityImportIssue
	{
		/// <summary>
		/// Ctor
		/// </summary>
		public NoDesignSituationSelelected()
		{
			Severity = NonConformitySeverity.Error;
		}
		/// <summary>
		/// Gets the error description.
		/// </summary>
		public override string Description
		{
			get
			{
				return Resources.NoDesignSituationSelelected;
			}
		}

		/// <summary>
		/// Returns the Guid declared in the class's Guid attribute, read back through
		/// typeof(...).GUID.
		/// </summary>
		protected override Guid GetMyGuid()
		{
			return typeof(NoDesignSituationSelelected).GUID;
		}
	}
}
