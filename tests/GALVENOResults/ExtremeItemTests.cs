using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Results.ResultEvaluation;
using Moq;
using Xunit;

namespace Tests.GALVENOResults
{
	public class ExtremeItemTests
	{
		// An extreme found on a member's part, on the design member (on-DG): its copy keeps both.
		[Fact]
		public void CloneKeepsTheParentItemAndTheOnDgFlag()
		{
			var item = new Mock<IModelItem>().Object;
			var parent = new Mock<IModelItem>().Object;
			var property = new Mock<IResultsProperty>().Object;
			var extreme = new ExtremeItem(new float[] { 1, 2 }, null, item, parent, true, property, null);

			var clone = (ExtremeItem)extreme.Clone();

			Assert.Same(item, clone.StructuralItem);
			Assert.Same(parent, clone.StructuralItemParent);
			Assert.True(clone.ResultOnDG);
			Assert.Same(property, Assert.Single(clone.ResultProperties));
		}
	}
}
