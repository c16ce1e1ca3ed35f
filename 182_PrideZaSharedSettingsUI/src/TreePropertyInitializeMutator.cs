/*
 * When the property grid initializes, builds one TreeProperty from each property's display name
 * and Section parameter and hands it to the tree property service. The returned output is empty,
 * so no property is modified.
 */
using System.Linq;
using GALVENO;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.SharedSettings.UI.Services;

namespace PrideZa.SharedSettings.UI
{
	public class TreePropertyInitializeMutator : IInitializePropertyMutator
	{
		private readonly ITreePropertyService treePropertyService;

		public TreePropertyInitializeMutator(ITreePropertyService treePropertyService)
		{
			this.treePropertyService = treePropertyService;
		}

		public bool IsEnabled(IPropertyServiceContext context)
		{
			return true;
		}

		public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
		{
			context.Properties
				.Select(pair => pair.Value.Parameters)
				.Select(ProcessParameters)
				.ForEach(treePropertyService.AddTreeProperty);

			return new PropertyMutatorOutput();
		}

		/// <summary>
		/// Either field stays null when its parameter is absent from the property's parameters.
		/// </summary>
		private TreeProperty ProcessParameters(PropertyParameters parameters)
		{
			string displayName = parameters.Get(PropertyParameter.DisplayName, (string)null);
			string section = parameters.Get(Parameters.Section, (string)null);

			var treeProperty = new TreeProperty
			{
				SectionName = section,
				DisplayName = displayName
			};
			return treeProperty;
		}
	}
}
