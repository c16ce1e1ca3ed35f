/*
 * Mirrors an unmanaged analysis-case record field for field; sequential layout with Pack=8 means
 * field order and types must not change or the marshalled layout will no longer match.
 */
namespace SelteDex {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// SAnalysisCaseInfo Structure
    /// </summary>
    [StructLayoutAttribute(LayoutKind.Sequential, Pack=8)]
    [GuidAttribute("E6EB55CD-9325-46F4-8C32-60275BCE32FA")]
    public struct SAnalysisCaseInfo {
        public int lUniqueID;
        public int lLoadCaseID;
        public EAnalysisSubType eSubType;
        /// <summary>
        /// Both string fields are marshalled as BSTR pointers, so the struct is not blittable and
        /// is copied field by field when crossing the boundary.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrLabel;
        public ELoadCaseType eLoadType;
        public int bGenerated;
        public int bAnalyzed;
        public double dForRent1;
        public double dForRent2;
        public double dForRent3;
        public int lForRent1;
        public int lForRent2;
        public int lForcesAvail;
        [MarshalAsAttribute(UnmanagedType.BStr)]
        public System.String bstrForRent1;
    }
}
