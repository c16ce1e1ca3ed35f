namespace AnalysisModel
{
    /// <summary>
    /// The setup of the analysis model: mesh division, bolt, weld and safety factors (MeshSetup).
    /// </summary>
    public interface IMeshSetup
    {
        int NumFemElem1D { get; set; }

        double ElementSize { get; set; }

        int NumFemElem1DVariable { get; set; }

        int BarDiv { get; set; }

        int RodDiv { get; set; }

        double Divtoloned { get; set; }

        double MinSize { get; set; }

        double MaxSize { get; set; }

        int NumEdgeElement { get; set; }

        int NumEdgeElementRhs { get; set; }

        int NumEdgeElementPlate { get; set; }

        bool StopAtLimitStrain { get; set; }

        bool ApplyPlasticWeldElements { get; set; }

        bool RigidBP { get; set; }

        double WeldKcoeffConstant { get; set; }

        double LimitStrain { get; set; }

        double AnchorLengthForStiffness { get; set; }

        int NumberIterations { get; set; }

        int Mdiv { get; set; }

        bool AddBoreHoles { get; set; }

        double SizeRefinement { get; set; }

        double PlateThicknessBoltCoeff { get; set; }

        double PlateThicknessWeldCoeff { get; set; }

        int AnalysisCheck { get; set; }

        int FireDesignMode { get; set; }

        int DesignCode { get; set; }

        int DesignSubcode { get; set; }

        double MaterialFyFactor { get; set; }

        double WeldEccFactor { get; set; }

        double WeldRefFactor { get; set; }

        double FrictionCoefficientPbolt { get; set; }

        double FactorPreloadBolt { get; set; }

        double DecreasingFtrd { get; set; }

        double SafeFactor { get; set; }

        double SafeFactorFireGammaMfi { get; set; }

        double FilletWelds { get; set; }

        int WeldingType { get; set; }

        bool LimitDeformationCheck { get; set; }

        bool AnalysisGNL { get; set; }

        bool AnalysisAllGNL { get; set; }

        int Nep { get; set; }

        double ServiceFactor_Mf { get; set; }

        double ReductionFactorTension { get; set; }

        double ReductionFactorShear { get; set; }

        double Multiply { get; set; }

        bool ApplyBetapBoltShearResistance { get; set; }

        bool ApplyGeneralDiagram { get; set; }

        double Kt { get; set; }

        double Flt { get; set; }

        double Ktn { get; set; }

        double Ks { get; set; }

        double Fls { get; set; }

        double Ksn { get; set; }

        double LimitPlasticStrainForHighStrengthSteel { get; set; }
    }
}
