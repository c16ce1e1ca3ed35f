/*
 * Declares a COM dual interface exposing analysis settings as read/write properties on an external
 * object. Each getter and setter carries its property's DispId, so late-bound callers reach both
 * through that one ID, as property get and put. On/off settings use int, while factors and mesh
 * measures use double.
 */
namespace SelteDex {
    using System.Runtime.InteropServices;

    [ComImport()]
    [GuidAttribute("2C6E4EEF-9FEF-4E40-841B-834B811C131E")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsDual)]
    public interface IFrameAnalysisCriteria {
        /// <summary>
        /// Like every b-prefixed property here, this on/off setting is an int rather than a bool,
        /// so the COM side receives the integer unchanged.
        /// </summary>
        [DispId(1)]
        int bConsiderPDelta {
            [DispId(1)]
            get;
            [DispId(1)]
            [param: In()]
            set;
        }
        
        [DispId(2)]
        double dPDeltaFactor {
            [DispId(2)]
            get;
            [DispId(2)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// The diaphragm setting is typed by the EDiaphragm enum, so only values defined there are
        /// meaningful to assign.
        /// </summary>
        [DispId(3)]
        EDiaphragm eDiaphragmType {
            [DispId(3)]
            get;
            [DispId(3)]
            [param: In()]
            set;
        }
        
        [DispId(4)]
        int bConsiderAdvancedMeshCriteria {
            [DispId(4)]
            get;
            [DispId(4)]
            [param: In()]
            set;
        }
        
        /// <summary>
        /// An integer level, unlike the double ratio and distance mesh settings that follow.
        /// </summary>
        [DispId(5)]
        int lMeshOptimizationLevel {
            [DispId(5)]
            get;
            [DispId(5)]
            [param: In()]
            set;
        }
        
        [DispId(6)]
        double dMeshShapeQualityRatio {
            [DispId(6)]
            get;
            [DispId(6)]
            [param: In()]
            set;
        }
        
        [DispId(7)]
        double dMeshMaxDistBetweenNodes {
            [DispId(7)]
            get;
            [DispId(7)]
            [param: In()]
            set;
        }
        
        [DispId(8)]
        int bOutputForcesAtFace {
            [DispId(8)]
            get;
            [DispId(8)]
            [param: In()]
            set;
        }
    }
    
}
