/*
 * Base type with an integer Handle and an empty, overridable XML Process hook.
 */
using Lorvara.TSDCellbeam.Helpers;
using PX = System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Model
{
	public abstract class WBeamObject
	{
		public int Handle {get;set;}

		internal virtual void Process(PX.XElement xe, LorvaraProcessType pType)
		{
		}
	}
}
