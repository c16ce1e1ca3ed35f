/*
 * Describes one formula parameter exchanged with native code. Its value, formula and range are all
 * text, and the unit and value kind are carried as int enums alongside.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.FormulaParameter
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("591D0264-D3C9-4AE3-90E8-629BF35F3EA2")]
    public struct FormulaParameter
    {
        
        public int No;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Comment;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;
        
        public Zennefen.RFEM5.UnitType UnitType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Unit;
        
        /// <summary>
        /// Only the enum describing the value is typed here. Value, Formula and RangeOfValues all
        /// travel as BSTR text, so callers must convert them themselves.
        /// </summary>
        public Zennefen.RFEM5.DataType ValueType;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Value;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Formula;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string RangeOfValues;
    }
}
