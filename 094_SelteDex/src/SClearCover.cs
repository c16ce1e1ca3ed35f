/*
 * Three ints at 0, 4 and 8 are followed by 4 padding bytes, so under Pack=8 dClearCoverPrimary
 * starts at 16 and the struct spans 32 bytes.
 */
using System;
using System.Runtime.InteropServices;

namespace SelteDex
{
	[Guid("79AB60A5-8558-4FAF-BB89-7428B03EBBB7")]
	[StructLayout(LayoutKind.Sequential, Pack=8)]
	public struct SClearCover
	{
		public int bUseGlobalClearCover;

		public int bUseCodeClearCoverPrimary;

		public int bUseCodeClearCoverSecondary;

		public double dClearCoverPrimary;

		public double dClearCoverSecondary;
	}
}
