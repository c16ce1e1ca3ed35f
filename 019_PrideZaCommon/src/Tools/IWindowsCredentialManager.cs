namespace PrideZa.Common.Tools
{
	/// <summary>
	/// The user's credential store: credentials saved and loaded under a target name.
	/// </summary>
	public interface IWindowsCredentialManager
	{
		/// <summary>The credential saved under the target; null when there is none.</summary>
		WindowsCredentialManagerUserCredentials LoadCredential(string target);

		/// <summary>Saves the credential under the target; null credentials delete it.</summary>
		void SaveCredential(string target, string description, WindowsCredentialManagerUserCredentials userCredentials);
	}
}
