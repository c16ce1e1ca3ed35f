using PrideZa.PropertyGrid.Annotations;
using PrideZa.PropertyGrid.Collections;
using System.Linq;

namespace PrideZa.Configurator.ViewModels
{
    /// <summary>
    /// Base class for BIM objects derived from PropertyGridViewModel
    /// </summary>
    public class BIMBaseClass : PropertyGridViewModel
    { 
		/// <summary>
		/// Build Properties
		/// </summary>
		protected override void BuildProperties()
		{
            
		}

    }
}
