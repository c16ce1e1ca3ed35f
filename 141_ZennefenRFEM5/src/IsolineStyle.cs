/*
 * Describes a named text style for isoline output: a flags word, height, width factor, angle, text
 * flags, a last height and a font file name, laid out in this order for native marshalling.
 */
using System;
using System.Runtime.InteropServices;

namespace Zennefen.RFEM5
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    [Guid("A4A039E3-B2C6-44F9-ADDC-8D767502CA88")]
    public struct IsolineStyle
    {
        [MarshalAs(UnmanagedType.BStr)]
        public string Name;

        public Int32 StandartFlags;

        public double Height;

        public double WidthFactor;

        public double Angle;

        public Int32 TextFlags;

        public double LastHeight;

        [MarshalAs(UnmanagedType.BStr)]
        public string FontFileName;
    }
}
