using System.Collections.Generic;
using System.IO;

namespace PrideZa.Public
{
	/// <summary>
	/// A store of contents (files of a project) by content id.
	/// </summary>
	public interface IBlobStorage
	{
		/// <summary>Stores the content of the stream under the id, in place of any content before.</summary>
		void Write(Stream content, string contentId);

		/// <summary>The content stored under the id.</summary>
		Stream Read(string contentId);

		bool Exist(string contentId);

		/// <summary>The ids of all contents stored.</summary>
		IEnumerable<string> GetEntries();
	}
}
