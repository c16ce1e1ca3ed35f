/*
 * Check position type with no members of its own, marked obsolete.
 */
using System;
using GALVENO.StructModel.Structure;

namespace GALVENO.Services.Common
{	
	[Obsolete("XYZ - nikde jsem to nenasel - je to k něčemu?")]
	public class CheckZoneOnMember2D : CheckPositionBase
	{
		public CheckZoneOnMember2D()
		{			
		}
	}
}
