using System;
using System.Collections.Generic;
using AnalysisModel;
using GALVENO.StructModel;
using RFEM5;
using RFEMSupport;

namespace RFEM5Support
{
    /// <summary>
    /// Class represents structure model and IStructure3D of Rfem.
    /// </summary>
    internal partial class ResultsFromRfem5 : ResultsFromRfemBase
    {
        // fix to store id of nonlinear object in Rfem
        private static int shiftNonlinId = (int)Math.Pow(2, 30);
        /// <summary>
        /// Raw pointer to the RFEM model; the caller keeps the pointed-to model alive for as long
        /// as this object is used.
        /// </summary>
        private unsafe IModel* rfemStructure;

        /// <summary>
        /// Member lengths keyed by integer member id, as supplied by the caller.
        /// </summary>
        private IDictionary<int, double> mapMemberLength;
        public unsafe ResultsFromRfem5(IModel* rfemStructure, IStructuralModel structuralModel,
            IAnalysisModel analysisModel, IDictionary<int, double> mapMemberLength)
            : base(structuralModel, analysisModel)
        {
            this.rfemStructure = rfemStructure;
            this.mapMemberLength = mapMemberLength;
        }
    }
}
