/*
 * Declares the dual COM interface of one web opening, which IWebOpenings returns from GetAt and
 * Add. Only six properties, DispIds 2 through 7, have setters; lPenID and every member from DispId
 * 8 onward can only be read through this interface. Each property and its accessors carry the same
 * DispId, which must match the server's type library for late-bound access to work.
 */
namespace SelteDex {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// IWebOpening Interface
    /// </summary>
    [ComImport()]
    [GuidAttribute("B83169CE-48DB-47ED-B666-3ECF6F630F5D")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    [TypeLibTypeAttribute((TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable))]
    public interface IWebOpening {
        /// <summary>
        /// Get-only, so the identifier cannot be changed through this interface.
        /// </summary>
        [DispId(1)]
        int lPenID {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(1)]
            get;
        }
        
        /// <summary>
        /// eShape is typed as EWebOpenShape, the same enum that IWebOpenings.Add takes.
        /// </summary>
        [DispId(2)]
        EWebOpenShape eShape {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
            // [param: In()] marks the incoming value as marshalled into the call only; nothing is
            // copied back.
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            set;
        }
        
        [DispId(3)]
        double dDistFromStartOfBeam {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(3)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// A single double holds the value for either case; this declaration does not tie it to
        /// eShape.
        /// </summary>
        [DispId(4)]
        double dHeightOrDiam {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(4)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            set;
        }
        
        [DispId(5)]
        double dWidth {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(5)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// Like eShape, ePositionInWeb uses a typed enum, unlike the int-typed e-prefixed
        /// parameters of IWallSectionDsnCuts.Add.
        /// </summary>
        [DispId(6)]
        EWebOpenPosition ePositionInWeb {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(6)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [param: In()]
            set;
        }
        
        [DispId(7)]
        double dDistFromTop {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(7)]
            get;
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(7)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// From here on every property is get-only, so stiffener, weld and check values can be read
        /// but not assigned through this interface.
        /// </summary>
        [DispId(8)]
        int lNumStiffeners {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(8)]
            get;
        }
        
        [DispId(9)]
        double dStiffenerLength {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(9)]
            get;
        }
        
        [DispId(10)]
        double dStiffenerWidth {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(10)]
            get;
        }
        
        [DispId(11)]
        double dStiffenerThickness {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(11)]
            get;
        }
        
        /// <summary>
        /// bPassed is exposed as an int, not a bool.
        /// </summary>
        [DispId(12)]
        int bPassed {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(12)]
            get;
        }
        
        [DispId(13)]
        double dWeldSize {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(13)]
            get;
        }
        
        /// <summary>
        /// dTopStiffX, dBotStiffX, dTopStiffY and dBotStiffY are read one at a time; no member
        /// returns them as a pair or point.
        /// </summary>
        [DispId(14)]
        double dTopStiffX {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(14)]
            get;
        }
        
        [DispId(15)]
        double dBotStiffX {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(15)]
            get;
        }
        
        [DispId(16)]
        double dTopStiffY {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(16)]
            get;
        }
        
        [DispId(17)]
        double dBotStiffY {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(17)]
            get;
        }
        
        /// <summary>
        /// The Bot-suffixed members at DispIds 18 to 21 repeat the stiffener count, length, width
        /// and thickness of DispIds 8 to 11 under separate ids.
        /// </summary>
        [DispId(18)]
        int lNumStiffenersBot {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(18)]
            get;
        }
        
        [DispId(19)]
        double dStiffenerLengthBot {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(19)]
            get;
        }
        
        [DispId(20)]
        double dStiffenerWidthBot {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(20)]
            get;
        }
        
        [DispId(21)]
        double dStiffenerThicknessBot {
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [DispId(21)]
            get;
        }
    }
}
