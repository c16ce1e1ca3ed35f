namespace PrideZa.Diagnostics
{
	/// <summary>
	/// Takes the files and texts a caller wants attached to an error report.
	/// </summary>
	public interface IIdeaAttachmentAppender
	{
		void AddAttachment(string filePath);

		void AddAttachment(string fileName, string content);
	}
}
