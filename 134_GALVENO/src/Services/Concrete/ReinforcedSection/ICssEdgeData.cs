/*
 * Identifies an edge by component id and edge index, with cloning, comparison and component id
 * remapping.
 */
using System;
using System.Xml.Serialization;

namespace GALVENO.Services.Concrete.ReinforcedSection
{
    public interface ICssEdgeData : ICloneable
	{
        int ComponentId { get; set; }
        int EdgeCompInx { get; set; }
		void UpdateCssComponentId(int oldId, int newId);

        bool Compare(ICssEdgeData with);
	}
}
