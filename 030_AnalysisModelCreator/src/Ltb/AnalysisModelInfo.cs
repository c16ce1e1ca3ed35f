using AnalysisModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Loading;
using System;
using System.Collections.Generic;


namespace AnalysisModelCreator.Ltb
{
    /// <summary>
    /// An analysis model with its combination and the factors and deformations applied with it.
    /// </summary>
    public class AnalysisModelInfo
    {
        public IAnalysisModel AnalysisModel { get; set; }
        public CombiDescription CombiDescription { get; set; }
        /// <summary>
        /// Both factors default to 1, so they leave values unchanged unless set.
        /// </summary>
        public double DynamicFactor { get; set; } = 1;
        public double ImperfectionCoefficient { get; set; } = 1.0;
        
        /// <summary>
        /// Used for member with nonconformities. Maibe you can use this value for coefitient in cross section.
        /// </summary>
        public IList<Guid> Nonconformities { get; set; } = new List<Guid>();

        /// <summary>
        /// Dictionary of tuples where key is node ID, tuple is node deformation and its relative position on member.
        /// </summary>
        public IDictionary<int, Tuple<Vector3D, double>> InitialDeformation { get; set; } = new Dictionary<int, Tuple<Vector3D, double>>();
    }
}
