using GALVENO.DataModel;
using GALVENO.Services.Concrete.ServicePoint;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup;
using GALVENO.ServiceTypes.Concrete;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
	/// <summary>
	/// A creator of the reinforcement of a section, working in a container storage; its kinds take
	/// the design data of a checked section and keep the design results.
	/// </summary>
	public abstract class ReinfCreatorSectBase
	{
		protected ReinfCreatorSectBase(IContainerStorage containerStorage = null)
		{
			ContainerStorage = containerStorage;
		}

		/// <summary>
		/// The storage the creator works in (null when none is given).
		/// </summary>
		protected IContainerStorage ContainerStorage { get; }

		public abstract void SetDesignData(ISingleCheckSection section, ICalculationSetup setup);

		public abstract void SaveDesignResults(IDesignPoint upper, IDesignPoint lower, IDesignPoint stirrup, INonConformityInSection nonconformity);
	}
}
