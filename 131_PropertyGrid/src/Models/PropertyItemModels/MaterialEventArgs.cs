/*
 * Event data for material changes. AddMaterialEventArgs carries a material appended to a
 * selector's list, and ChangedMaterialEventArgs carries one set as the selected value.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using System;

namespace PropertyGrid.Models.PropertyItemModels
{
    public class AddMaterialEventArgs : EventArgs
    {
        #region Properties

        public IMaterial NewMaterial { get; set; }
        #endregion Properties
    }

    public class ChangedMaterialEventArgs : EventArgs
    {
        #region Properties

        public IMaterial ChangedMaterial { get; set; }
        #endregion Properties
    }
}
