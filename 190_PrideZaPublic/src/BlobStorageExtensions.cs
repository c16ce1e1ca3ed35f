using System.IO;
using System.Linq;

namespace PrideZa.Public
{
	public static class BlobStorageExtensions
	{
		/// <summary>Copies every content of the source into the target.</summary>
		public static void CopyFrom(this IBlobStorage target, IBlobStorage source)
		{
			foreach (string contentId in source.GetEntries().ToList())
			{
				using (Stream content = source.Read(contentId))
				{
					target.Write(content, contentId);
				}
			}
		}
	}
}
