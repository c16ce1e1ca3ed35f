using System.Collections.ObjectModel;
using System.Linq;
using GALVENO.TreeDescriptor;
using GALVENO.TreeDescriptor.TreeGroupDescriptors;
using GALVENO.UI.Common.Controls.Tree.Helpers;
using GALVENO.UI.Common.Controls.Tree.ViewModels.TreeItems;
using Xunit;

namespace Tests.GALVENOUICommon
{
	/// <summary>The tree's update from a newly built tree (TreeHelper.SyncTwoTreeCollection).</summary>
	public class TreeHelperTests
	{
		private static GenericTreeItemViewModel Node(string name, ITreeDescriptor descriptor)
		{
			return new GenericTreeItemViewModel(name, false, new ObservableCollection<ITreeItemViewModel>(), descriptor);
		}

		[Fact]
		public void ANodeWithoutDescriptorDoesNotStopTheUpdate()
		{
			var members = new StringGroupTreeDescriptor("Members");
			var current = new ObservableCollection<ITreeItemViewModel>
			{
				Node("Notes", null),
				Node("B1", new TreeDescriptor(members, 1)),
			};
			var renamed = Node("B1 renamed", new TreeDescriptor(members, 1));

			TreeHelper.SyncTwoTreeCollection(current, new[] { renamed });

			Assert.Same(renamed, current.Single(n => n.TreeDescriptor != null));
		}
	}
}
