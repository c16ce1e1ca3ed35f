namespace SelteDex
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("B00108B1-19C9-44F7-8A4B-67A5E918B7AD"), InterfaceType(ComInterfaceType.InterfaceIsDual), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IFloorType
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabPerimeters GetSlabPerimeters();
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabOpenings GetSlabOpenings();
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutBeams GetLayoutBeams();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutColumns GetLayoutColumns();
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutWalls GetLayoutWalls();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutHorizBraces GetLayoutHorizBraces();
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDecks GetDecks();

        [DispId(8)]
        int lUID { [DispId(8), MethodImpl(MethodImplOptions.InternalCall)] get; }
        /// <summary>
        /// The get and set of strLabel share DispId 9, as a COM property get/put pair does, and the
        /// string crosses as a BSTR in both directions.
        /// </summary>
        [DispId(9)]
        string strLabel { [DispId(9), MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(9)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        /// <summary>
        /// DispIds 10 to 21 come after lUID and strLabel, so any new member goes at the end to keep
        /// the existing vtable slots where the COM object has them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutIsolatedFnds GetLayoutIsolatedFnds();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILayoutContinuousFnds GetLayoutContinuousFnds();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DAArray GetGridSystemIDArray();
        /// <summary>
        /// The int is the method's own return value, separate from the HRESULT. A failing HRESULT
        /// still surfaces as a COMException, while this int is handed back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        int SetGridSystemIDArray([In, MarshalAs(UnmanagedType.Interface)] DAArray pIDAArray);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IStories GetStories();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPointLoadSets GetPointLoadSets();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ILineLoadSets GetLineLoadSets();
        /// <summary>
        /// Unlike the other getters, this one writes its result into a ref argument. The caller
        /// passes an ISurfaceLoadSets variable, which is marshaled in and then back out.
        /// GetSurfaceLoadSets2 returns the same type directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void GetSurfaceLoadSets([MarshalAs(UnmanagedType.Interface)] ref ISurfaceLoadSets ppSurfaceLoadSets);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdges GetAllSlabEdges();
        /// <summary>
        /// GetAllSlabOpenings returns ISlabEdges, the same type as GetAllSlabEdges, rather than the
        /// ISlabOpenings returned by GetSlabOpenings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlabEdges GetAllSlabOpenings();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISurfaceLoadSets GetSurfaceLoadSets2();
        [DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISnowLoadSets GetSnowLoadSets();
    }
}
