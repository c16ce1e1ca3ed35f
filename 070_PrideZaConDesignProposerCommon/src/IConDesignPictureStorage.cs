using System;

namespace PrideZa.ConDesignProposer.Common
{
	/// <summary>
	/// Picture storage for connection design item 
	/// </summary>
	public interface IConDesignPictureStorage
	{
		/// <summary>
		/// Returns unique item path in temp storage based on picture Id
		/// </summary>
		/// <param name="pictureId">Picture GUID</param>
		/// <returns> Path for picture if exist or null</returns>
		Uri GetPicture(Guid pictureId);
		
		/// <summary>
		/// Store picture to storage
		/// </summary>
		void StorePicture(Guid pictureId, byte[] pictureBytes);

		/// <summary>
		/// Clear picture storage
		/// </summary>
		void ClearStorage();

		/// <summary>
		/// Return true if picture exists
		/// </summary>
		bool IsPicture(Guid pictureId);
	}
}
