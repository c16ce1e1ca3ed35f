/*
 * Describes solids as a base record plus contact and gas variants. The base holds the number,
 * material, surface list, type, comment and ID. Each variant embeds the base whole as its first
 * field, general, then adds its own settings, so any change to RF_SOLID shifts every later field
 * of both variants.
 */
using System.Runtime.InteropServices;

namespace Zennefen.RFEM3
{
	public enum RF_SOLID_TYPE
	{
		ST_SOLID = 0,
		ST_CONTACT,
		ST_GAS
	};
	public enum RF_SOLID_CONTACT_PERPENDICULAR
	{
		CPER_FULL_FORCE = 0,
		CPER_NO_TENSION,
		CPER_NO_COMPRESSION
	};
	public enum RF_SOLID_CONTACT_PARALLEL
	{
		CPAR_FULL_FORCE = 0,
		CPAR_ELASTIC_FRICTION,
		CPAR_ELASTIC_CFRICTION,
		CPAR_ELASTIC_CFRICTION_L,
		CPAR_RIGID_FRICTION,
		CPAR_RIGID_FRICTION_L
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_SOLID
	{
		public int					iNo;
		public int					iMaterialNo;
		[MarshalAs(UnmanagedType.BStr)]
		public string				strSurfacesList;
		public RF_SOLID_TYPE		type;				
		[MarshalAs(UnmanagedType.BStr)]
		public string				strComment;			
		[MarshalAs(UnmanagedType.BStr)]
		public string				ID;					
	};

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_SOLID_CONTACT
	{
		public RF_SOLID						general;
		public int							iSurfaceNo;
		public RF_SOLID_CONTACT_PERPENDICULAR perpendicular;
		public RF_SOLID_CONTACT_PARALLEL	parallel;
		public float						fC;
		public float						fFC;
		public float						fTmax;
	};

	/// <summary>
	/// In a 64-bit process general fills bytes 0 to 39 and bTable takes 40 and 41. Two padding
	/// bytes align iSurfaceNo at 44, then fP0 sits at 48 and fT0 at 52.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct RF_SOLID_GAS
	{
		public RF_SOLID						general;
		public short						bTable;
		public int							iSurfaceNo;
		public float						fP0;
		public float						fT0;
	};
}
