using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Tests
{
	/// <summary>
	/// Under Mono only. AngleSharp (005's report converter) registers the code-page provider of
	/// System.Text.Encoding.CodePages, whose .NET Framework build answers code page 0 (the system's
	/// ANSI page) through kernel32's GetCPInfoExW, which Mono lacks. Mono's HttpListener asks for
	/// that page when it parses its first request: the exception ends its socket callback and the
	/// request is never handed on, so each test with a local HTTP server that ran after a report
	/// test waited out its time-out. Registered before any test runs, this provider answers code
	/// page 0 with the runtime's default encoding, as Mono does without the package.
	/// </summary>
	internal sealed class MonoDefaultCodePageProvider : EncodingProvider
	{
		[ModuleInitializer]
		internal static void Register()
		{
			if (Type.GetType("Mono.Runtime") != null)
			{
				Encoding.RegisterProvider(new MonoDefaultCodePageProvider());
			}
		}

		public override Encoding GetEncoding(int codepage) => codepage == 0 ? Encoding.Default : null;

		public override Encoding GetEncoding(string name) => null;
	}
}

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method, Inherited = false)]
	internal sealed class ModuleInitializerAttribute : Attribute
	{
	}
}
