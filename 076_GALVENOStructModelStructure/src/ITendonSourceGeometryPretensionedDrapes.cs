using System.Collections.Generic;
using System.ComponentModel;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The drapes of a pretensioned tendon group.
	/// </summary>
	public interface ITendonSourceGeometryPretensionedDrapes : IList<ITendonSourceGeometryPretensionedDrape>, INotifyPropertyChanged
	{
	}
}
