// Stands in for the tools of the region design engine's modeler (assembly DRDModeler, namespace
// DRDModeler.Tools), which no part holds: ISTools, which marks a document with the running licence's
// information before it is written. The stand-in carries the student flag over as 074's ISTools does
// for a connection document (DE key 1030: a non-zero value marks a student licence; the flag is never
// cleared); the engine's own token and hash of a document are in no part and are not made.
using GALVENO.Common;
using DRDModeler.Data;

namespace DRDModeler.Tools
{
	public static class ISTools
	{
		public static void UpdateISInfo(MainDataContract data, int actualVersion = 0)
		{
			object tmp;
			DE.Instance.Data.TryGetValue(1030, out tmp);
			data.IsStudent |= tmp != null && (uint)tmp != 0;
		}
	}
}
