/*
 * Gives access to the running application through COM. It covers licence locking and checks,
 * creating, opening and enumerating models, window control, and reading version, path and
 * language. Models are returned as interface pointers, strings cross as BSTRs, and the methods
 * bind to vtable slots in declaration order.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Interface Zennefen.RFEM5.IApplication
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("A0F0224A-34DE-44E2-8F0D-F078BD89665F")]
    [ComImport]
    public interface IApplication
    {
        
        /// <summary>
        /// LockLicense and UnlockLicense are declared as a pair and take no arguments.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void LockLicense();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void UnlockLicense();
        
        /// <summary>
        /// bool returns in a COM interface default to VARIANT_BOOL marshaling.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsComLicensed();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        bool IsAppLicensed();
        
        /// <summary>
        /// The returned COM interface reaches .NET as a runtime callable wrapper for the new model.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IModel CreateModel(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Name);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IModel OpenModel(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Path);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        int GetModelCount();
        
        /// <summary>
        /// GetModel takes a plain int index, and GetModelCount gives the number of models to index
        /// over.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IModel GetModel(
                    [In()]
                    int Index);
        
        /// <summary>
        /// Returns the active model as an interface. A failing HRESULT surfaces as an exception
        /// rather than a return code.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        Zennefen.RFEM5.IModel GetActiveModel();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Show();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void RefreshGUI();
        
        /// <summary>
        /// The version, path and language strings come back as BSTRs converted to .NET strings.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetVersion();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetPath();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        string GetLanguage();
        
        /// <summary>
        /// The language is passed as a BSTR in the same text form that GetLanguage returns.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetLanguage(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Language);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetStatusBarText(
                    [In()]
                    [MarshalAs(UnmanagedType.BStr)]
                    string Text);
    }
}
