/*
 * Passes flat node, element and material arrays to a native cross-section routine and turns its
 * integer result code into a CrossSectionFStatus. The output arrays are sized here from the input
 * lengths and then filled by the native side.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using GALVENO.Services.Common;

namespace GALVENO.K2Solver
{
	public static class CrossSectionF
	{
		private const string CrossSectionFDllName = "CrossSectionF64.dll";

		[DllImport(CrossSectionFDllName, EntryPoint = "cs_crosssection",
					CallingConvention = CallingConvention.Cdecl)]
		unsafe static extern void cs_crosssection(ref int test, [In] double[] xg, [In] int ng, [In] int[] el, [In] int ne,
			[In] double[] mat, ref CsChar cschar, [Out] double* w, [Out] double* sig);

		public static unsafe CrossSectionFStatus Calculate(double[] nodes, int[] elements, double[] materials,
			out CsChar chars, out double[] w, out double[] sig)
		{
			int ng = nodes.Length / 2;
			int ne = elements.Length / 4;

			chars = new CsChar();
			w = new double[3 * ng];
			sig = new double[48 * ne];

			// Stays -1 if the native call throws before writing it. Any integer reaches the status
			// unchanged through Enum.ToObject.
			int test = -1;

			// Pins w and sig so the native code can write through raw pointers.
			fixed (double* wp = w, sigp = sig)
			{
				try
				{
					cs_crosssection(ref test, nodes, ng, elements, ne, materials, ref chars, wp, sigp);
				}
				catch (Win32Exception ex)
				{
					Trace.TraceError(ex.GetDescription());
				}
				catch (ExternalException ex)
				{
					Trace.TraceError(ex.GetDescription());
				}
				catch (Exception ex)
				{
					Trace.TraceError(ex.GetDescription());
				}
			}

			return GetStatus(test);
		}

		private static CrossSectionFStatus GetStatus(int test)
		{
			return (CrossSectionFStatus)Enum.ToObject(typeof(CrossSectionFStatus), test);
		}
	}
}
