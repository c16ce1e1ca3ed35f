using System;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using SyneLin.LTools;
using System.Security;

namespace SyneLin.LManager.Tools
{
   /// <summary>
   /// Sequential layout with Unicode strings matches the native credential UI structure. cbSize
   /// must be set to the marshalled size before the call.
   /// </summary>
   [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
   internal struct CREDUI_INFO
   {
      public int cbSize;
      public IntPtr hwndParent;
      public string pszMessageText;
      public string pszCaptionText;
      public IntPtr hbmBanner;
   }

   /// <summary>
   /// Bit flags passed to the Windows credential prompt. The values must match the native
   /// constants.
   /// </summary>
   [Flags]
   internal enum PromptForWindowsCredentialsFlags
   {
      /// <summary>
      /// The caller is requesting that the credential provider return the user name and password in plain text.
      /// This value cannot be combined with SECURE_PROMPT.
      /// </summary>
      CREDUIWIN_GENERIC = 0x1,
      /// <summary>
      /// The Save check box is displayed in the dialog box.
      /// </summary>
      CREDUIWIN_CHECKBOX = 0x2,
      /// <summary>
      /// Only credential providers that support the authentication package specified by the authPackage parameter should be enumerated.
      /// This value cannot be combined with CREDUIWIN_IN_CRED_ONLY.
      /// </summary>
      CREDUIWIN_AUTHPACKAGE_ONLY = 0x10,
      /// <summary>
      /// Only the incoming credentials specified by the pInputCredBuffer and pInputCredSize parameters should be enumerated.
      /// This value cannot be combined with CREDUIWIN_AUTHPACKAGE_ONLY.
      /// </summary>
      CREDUIWIN_IN_CRED_ONLY = 0x20,
      /// <summary>
      /// Credential providers should enumerate only administrators. This value is intended for User Account Control (UAC) purposes only.
      /// </summary>
      CREDUIWIN_ENUMERATE_ADMINS = 0x100,
      /// <summary>
      /// Only the incoming credentials specified by the pInputCredBuffer and pInputCredSize parameters should be enumerated.
      /// This value cannot be combined with CREDUIWIN_AUTHPACKAGE_ONLY.
      /// </summary>
      CREDUIWIN_ENUMERATE_CURRENT_USER = 0x200,
      /// <summary>
      /// The credential dialog box should be displayed on the secure desktop.
      /// This value cannot be combined with CREDUIWIN_GENERIC.
      /// Windows Vista: This value is not supported until Windows Vista with SP1.
      /// </summary>
      CREDUIWIN_SECURE_PROMPT = 0x1000,

      /// <summary>
      /// The credential provider should align the credential BLOB pointed to by the pInputCredBuffer member to a 32-bit boundary,
      /// even if the provider is running on a 64-bit system.
      /// </summary>
      CREDUIWIN_PACK_32_WOW = 0x10000000,
   }


}
