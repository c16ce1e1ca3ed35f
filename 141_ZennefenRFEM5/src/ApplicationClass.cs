using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    /// <summary>
    /// 3D (base) application with models in 3-dimensional space XYZ
    /// </summary>
    [ComImport]
    [Guid("5C397AC7-A317-4EE3-887C-0416236A44B1")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ApplicationClass : IApplication, Application
    {
        /// <summary>
        /// Locks license
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void LockLicense();

        /// <summary>
        /// Unlocks license
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnlockLicense();

        /// <summary>
        /// Returns information about Com license for this application
        /// </summary>
        /// <returns>True, if Com License is present, else returns false</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsComLicensed();

        /// <summary>
        /// Returns information about Application license status
        /// </summary>
        /// <returns>True, if application is licensed, else returns false</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsAppLicensed();

        /// <summary>
        /// Creates new model
        /// </summary>
        /// <param name="Name">Full model name including path to model.</param>
        /// <returns>Model's reference</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IModel CreateModel([In][MarshalAs(UnmanagedType.BStr)] string Name);

        /// <summary>
        /// Opens existing model
        /// </summary>
        /// <param name="Path">Full model path including model name.</param>
        /// <returns>Model's reference</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IModel OpenModel([In][MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Returns number of models currently opened
        /// </summary>
        /// <returns>Number of models</returns>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int GetModelCount();

        /// <summary>
        /// Returns model reference to model specified by index
        /// </summary>
        /// <param name="Index">Model index (ranges 0 until Number of models - 1)</param>
        /// <returns>Model's reference</returns>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IModel GetModel([In] int Index);

        /// <summary>
        /// Returns main active model
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IModel GetActiveModel();

        /// <summary>
        /// Makes application visible
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Show();

        /// <summary>
        /// Closes application
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Close();

        /// <summary>
        /// Refreshes application
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RefreshGUI();

        /// <summary>
        /// Returns information about application's version
        /// </summary>
        /// <returns>Application's version</returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetVersion();

        /// <summary>
        /// Returns application's installation directory
        /// </summary>
        /// <returns>Path to application's installation directory</returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetPath();

        /// <summary>
        /// Returns currently set GUI language
        /// </summary>
        /// <returns>Application's language identifier: "EN+US" for English etc.</returns>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string GetLanguage();

        /// <summary>
        /// Sets application's GUI language
        /// </summary>
        /// <param name="Language">Application's language identifier: "EN-US" for English, "DE" for German etc.</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLanguage([In][MarshalAs(UnmanagedType.BStr)] string Language);

        /// <summary>
        /// Sets the status text on the status bar
        /// </summary>
        /// <param name="Text">Status bar text</param>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetStatusBarText([In][MarshalAs(UnmanagedType.BStr)] string Text);
    }
}
