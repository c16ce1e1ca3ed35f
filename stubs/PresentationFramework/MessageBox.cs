namespace System.Windows
{
	/// <summary>
	/// The message box, which has no window under Mono: the message goes to the error output and
	/// the box answers OK (the link plug-in 155 shows its errors in one).
	/// </summary>
	public sealed class MessageBox
	{
		public static MessageBoxResult Show(string messageBoxText, string caption)
		{
			global::System.Console.Error.WriteLine(caption + ": " + messageBoxText);
			return MessageBoxResult.OK;
		}
	}

	public enum MessageBoxResult
	{
		None = 0,
		OK = 1,
		Cancel = 2,
		Yes = 6,
		No = 7,
	}
}
