/*
 * Holds two section results, a long-term extreme and a total extreme, alongside a model item, with
 * no logic of its own.
 */
using GALVENO.DataModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.ServiceTypes.Concrete;

namespace SyneLin.Services.Concrete.ServiceOne
{
	public class StiffnessCombiExtreme : IStiffnessCombiExtreme
	{
		public ISingleCheckSection LongTermExtreme { get; set; }

		public ISingleCheckSection TotalExtreme { get; set; }

		public IModelItem Member { get; set; }

	}
}
