using System.Collections.Generic;
using System.Linq;



namespace PrideZa.Configurator.ViewModels
{
    /// <summary>
    /// Class or sub structure of BIM
    /// Inherite from BIMBaseClass which is derived from PropertyGridViewModel 
    /// </summary>
    public class SubStructureBIM : BIMBaseClass
    {
        /// <summary>
        /// Identifier shown read-only in the property grid.
        /// </summary>
        public int Id { get; internal set; }
        public string Name { get; internal set; }

        /// <summary>
        /// Model items that belong to this sub-structure.
        /// </summary>
        public List<BIMBaseClass> ModelItemsProp { get; set; } = new List<BIMBaseClass>();

        public override string ToString()
        {
            // The name is used wherever the object is turned into text, such as in list items.
            return Name;
        }

		/// <summary>
		/// build properties
		/// </summary>
		protected override void BuildProperties()
		{
			AddCategory(DefaultCategory, "Properties");
			AddNumber(DefaultCategory, "Id", "Id", null, null, null, true);
			AddString(DefaultCategory, "Name", "Name", null, null, true);
		}

	}
}
