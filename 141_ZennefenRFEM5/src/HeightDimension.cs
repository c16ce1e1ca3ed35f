/*
 * Describes one height dimension object that is attached to a node by number. It holds an offset,
 * a rotation, a reference height and a symbol string.
 */
namespace Zennefen.RFEM5
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    
    
    // Structure Zennefen.RFEM5.HeightDimension
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    [Guid("FF8EEFC2-C038-4B80-863D-42A637557C34")]
    public struct HeightDimension
    {
        
        public int No;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ID;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Tag;
        
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool IsValid;
        
        /// <summary>
        /// Refers to a node by its number rather than by coordinates, so the node has to exist on
        /// the native side.
        /// </summary>
        public int NodeNo;
        
        public double Offset;
        
        public double Rotation;
        
        public double ReferenceHeight;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string Symbol;
    }
}
