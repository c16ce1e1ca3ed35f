/*
 * Results loader for RFEM3: keeps the structure pointer and passes both models to the shared base
 * class.
 */
namespace RFEMSupport {
    using RFEM3;
    using GALVENO.StructModel;
    using AnalysisModel;

    partial class ResultsFromRfem : ResultsFromRfemBase
    {
        unsafe private IrfStructure* rfemStructure;
        public unsafe ResultsFromRfem(IrfStructure* rfemStructure, IStructuralModel structuralModel, IAnalysisModel analysisModel)
                : base(structuralModel, analysisModel)
        {
            this.rfemStructure = rfemStructure;
        }
    }
}
