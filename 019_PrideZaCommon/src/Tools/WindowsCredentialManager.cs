using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace PrideZa.Common.Tools
{
	/// <summary>
	/// <see cref="IWindowsCredentialManager"/> on the Windows Credential Manager of the user
	/// (generic credentials, kept on this machine).
	/// </summary>
	public class WindowsCredentialManager : IWindowsCredentialManager
	{
		private const int CredTypeGeneric = 1;
		private const int CredPersistLocalMachine = 2;
		private const int ErrorNotFound = 1168;

		public WindowsCredentialManagerUserCredentials LoadCredential(string target)
		{
			if (!CredRead(target, CredTypeGeneric, 0, out IntPtr credentialPointer))
			{
				int error = Marshal.GetLastWin32Error();
				if (error == ErrorNotFound)
				{
					return null;
				}
				throw new Win32Exception(error);
			}
			try
			{
				var credential = (NativeCredential)Marshal.PtrToStructure(credentialPointer, typeof(NativeCredential));
				string password = credential.CredentialBlobSize > 0
					? Marshal.PtrToStringUni(credential.CredentialBlob, (int)credential.CredentialBlobSize / 2)
					: string.Empty;
				return new WindowsCredentialManagerUserCredentials { Username = credential.UserName, Password = password };
			}
			finally
			{
				CredFree(credentialPointer);
			}
		}

		public void SaveCredential(string target, string description, WindowsCredentialManagerUserCredentials userCredentials)
		{
			if (userCredentials == null)
			{
				if (!CredDelete(target, CredTypeGeneric, 0) && Marshal.GetLastWin32Error() != ErrorNotFound)
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
				return;
			}
			byte[] blob = Encoding.Unicode.GetBytes(userCredentials.Password ?? string.Empty);
			IntPtr blobPointer = Marshal.AllocHGlobal(Math.Max(blob.Length, 1));
			try
			{
				Marshal.Copy(blob, 0, blobPointer, blob.Length);
				var credential = new NativeCredential
				{
					Type = CredTypeGeneric,
					TargetName = target,
					Comment = description,
					CredentialBlobSize = (uint)blob.Length,
					CredentialBlob = blobPointer,
					Persist = CredPersistLocalMachine,
					UserName = userCredentials.Username
				};
				if (!CredWrite(ref credential, 0))
				{
					throw new Win32Exception(Marshal.GetLastWin32Error());
				}
			}
			finally
			{
				Marshal.FreeHGlobal(blobPointer);
			}
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		private struct NativeCredential
		{
			public int Flags;
			public int Type;
			public string TargetName;
			public string Comment;
			public System.Runtime.InteropServices.ComTypes.FILETIME LastWritten;
			public uint CredentialBlobSize;
			public IntPtr CredentialBlob;
			public int Persist;
			public int AttributeCount;
			public IntPtr Attributes;
			public string TargetAlias;
			public string UserName;
		}

		[DllImport("advapi32.dll", EntryPoint = "CredReadW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool CredRead(string target, int type, int flags, out IntPtr credential);

		[DllImport("advapi32.dll", EntryPoint = "CredWriteW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool CredWrite(ref NativeCredential credential, int flags);

		[DllImport("advapi32.dll", EntryPoint = "CredDeleteW", CharSet = CharSet.Unicode, SetLastError = true)]
		private static extern bool CredDelete(string target, int type, int flags);

		[DllImport("advapi32.dll", SetLastError = true)]
		private static extern void CredFree(IntPtr buffer);
	}
}
