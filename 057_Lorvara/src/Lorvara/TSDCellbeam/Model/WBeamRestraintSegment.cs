using System.Xml.Linq;
using Lorvara.TSDCellbeam.Helpers;
namespace Lorvara.TSDCellbeam.Model
{
		/// <summary>
		/// restrain segment between [firstRestrainedX, lastRestrainedX],
		///*no restraint outside of segment
		/// </summary>
		/// <remarks>
		/// k=0.0 :no restrain; 0.0>k>1.0:portion of beam height lateral restraint
		/// k=1.0:full restraint;
		/// </remarks>
	public class WBeamRestraintSegment : WBeamObject
	{
		/// <summary>
		/// 0.0>k>1.0:portion of beam height lateral restraint
		/// k=0.0 :no restrain; k=1.0:full restraint;
		/// </summary>
		public double k { get; set; }	//portion of beam height lateral restraint

		/// <summary>
		/// start of restraint segment
		/// </summary>
		public double x { get; set; }

		/// <summary>
		/// class constructor
		/// </summary>
		public WBeamRestraintSegment()
		{
			// The default k of 1.0 means full restraint, so a segment whose XML has no k value
			// stays fully restrained.
			Handle = (int)WBeamObjectType.WBObjRestraint;
			k = 1.0;
		}

		internal override  void Process(XElement xe, LorvaraProcessType pType)
		{
			// x marks where the segment begins; k is the share of beam height restrained, from 0.0
			// for none to 1.0 for full.
			LorvaraHelper.Process<WBeamRestraintSegment, double>(xe, this, v=> v.x, pType);
			LorvaraHelper.Process<WBeamRestraintSegment, double>(xe, this, v => v.k, pType);
		}
	}
}
