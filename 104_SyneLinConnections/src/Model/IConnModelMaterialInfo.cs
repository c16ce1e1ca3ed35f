/*
 * Groups lists of steel materials, concrete materials and connector properties, each behind a
 * getter-only property.
 */
using System.Collections.Generic;
using GALVENO.StructModel.Libraries.Material;

namespace SyneLin.Connections.Model
{
    public interface IConnModelMaterialInfo
    {
        IList<IMaterial> MaterialSteel { get; }
        IList<IMaterial> MaterialConcete { get; }

        IList<IConnectorProperties> ConnectorProperties { get; }
    }
}
