/*
 * Three grid system kinds with implicit values 0, 1 and 2, so a zeroed or default value reads as
 * eGridOrthogonal.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("DA7B6782-64E1-4065-8099-0637EA9D72F3")]
	public enum SGridSysType
	{
		eGridOrthogonal,
		eGridSkewed,
		eGridRadial
	}
}
