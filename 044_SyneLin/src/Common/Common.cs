using System;

namespace SyneLin.Common
{
	public static class StringExtendUnit
	{
		public static string FormatUnit(this string shortCut, string pattern)
		{
			if (pattern == null)
				return null;
			// Turns a literal backslash-n into a real line break before the text is split.
			pattern = pattern.Replace(@"\n", "\n");

			// Split never returns an empty array, so case 0 is never reached. "Length [m]" splits
			// into 3 tokens and becomes "Length [mm]" when shortCut is "mm". With no brackets the
			// unit is appended, and patterns with more brackets come back unchanged.
			var tokens = pattern.Split('[', ']');
			switch (tokens.Length)
			{
				case 0:
					return $"[{shortCut}]";
				case 1:
				case 2:
					return $"{tokens[0]} [{shortCut}]";
				case 3:
					return $"{tokens[0]}[{shortCut}]{tokens[2]}"; //potlaceni tokens[1], ktery obsahuje zkratku. Misto zkratky je dosazena jednotka
				default:
					return pattern;
			}
		}
	}

	/// <summary>
	/// Oznavuje interfej, ktery je registrovan v ws repository
	/// </summary>
	[AttributeUsage(AttributeTargets.Interface)]
	public class WsServiceInterfaceAttribute : Attribute
	{
		private string myAssembly; // jmeno assembly interfacu (IBase.Api). 
		private string myModule;   // jmeno modulu interfacu.

		public string Assembly
		{
			get { return myAssembly; }
			set { myAssembly = value; }
		}

		public string Module
		{
			get { return myModule; }
			set { myModule = value; }
		}
	}

	/// <summary>
	/// Oznavuje metodu, ktera je dostupna v ws repository
	/// </summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class WsServiceMethodAttribute : Attribute
	{
	}

	/// <summary>
	/// Oznavuje tridu, ktera definuje modul rozhrani na strane serveru (server)
	/// </summary>
	[AttributeUsage(AttributeTargets.Class)]
	public class WsServiceModuleAttribute : Attribute
	{
	}

	/// <summary>
	/// Atribut ws modulu, kterym je oznaceno rozhrani, ktere modul implementuje.
	/// Kazde rozhrani muze byt implementovano vicekrat se specifickymi parametry.
	/// </summary>
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class WsServiceModuleItem : Attribute
	{
		private Type myInterface;
		private string myInstanceName;
		private string myDescription;

		public WsServiceModuleItem(Type _interface)
		{
			myInterface = _interface;
			myInstanceName = null;
			myDescription = null;
			// New items default to pipe transport.
			IsWsPipe = true;
		}

		public Type Interface { get { return myInterface; } }
		public string InstanceName { get { return myInstanceName; } set { myInstanceName = value; } }
		public string Description { get { return myDescription; } set { myDescription = value; } }
		public bool IsWsPipe { get; set; }
	}
}
