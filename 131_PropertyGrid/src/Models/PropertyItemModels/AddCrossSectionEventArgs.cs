/*
 * Event data with a cross-section and two material lists, NewMaterials and UpdatedMaterials, all
 * exposed as plain settable properties.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using System;
using System.Collections.Generic;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class AddCrossSectionEventArgs : EventArgs
    {
        public ICrossSection NewCrossSection { get; set; }

        public IList<IMaterial> NewMaterials { get; set; }

        public IList<IMaterial> UpdatedMaterials { get; set; }
    }
}
