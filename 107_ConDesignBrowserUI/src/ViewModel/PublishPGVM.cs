/*
 * Wraps the publish dialog view model for the property grid and copies, at construction, whether
 * the item to publish is parametric.
 */
using PrideZa.ConDesignProposer.Common;

namespace ConDesignBrowserUI.ViewModel
{
	public class PublishPGVM
	{
		private readonly PublisherDlgVM publisherDlgVM;

		public PublisherDlgVM PublisherDlgVM => publisherDlgVM;

		public bool IsParametric { get; }

		public PublishPGVM(PublisherDlgVM publisherDlgVM)
		{
			this.publisherDlgVM = publisherDlgVM;
			IsParametric = publisherDlgVM.CdiToPublish.IsParametric;
		}
	}
}
