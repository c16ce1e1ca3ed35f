using System.Windows;
using AnalysisModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Traffic;
using GALVENO.StructModel.AnalysisParam;
using GALVENO.StructModel.Api;
using GALVENO.DataModel;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using GALVENO.Services.Concrete.ReinforcedSection;
using GALVENO.StructModel.Libraries;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Shell;
using GALVENO.StructModel.Api.Structure;
using GALVENO.ServiceTypes.Concrete;
using GALVENO.DataModel.FireUnits;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Services.MixedModel.PremiseModel;
using GALVENO.StructModel.Libraries.Loading;
using GALVENO.Services.MixedModel.SteelConcrete;
using AnalysisModel.Forces;
using GALVENO.ServicesCommon;
using GALVENO.Common;
using GALVENO.Services.Concrete.PlainSection;
using CrossSectionTable;
using GALVENO.DataModel.Property.Constants;
using GALVENO.StructModel.Libraries.Loading.LoadType;
using GALVENO.Services.Base.EffectiveSinglePlate;
using GALVENO.Services.Base;
using GALVENO.Services.Base.MemberDisplacement;
using GALVENO.Services.Base.Nodes;
using GALVENO.Services.Base.EffectiveSinglePlate.Concrete;
using GALVENO.Services.Base.EffectiveSinglePlate.CrossSection;
using GALVENO.Services.Base.MemberStiffness;
using GALVENO.Services.Concrete.ReinforcedSection.Results;
using GALVENO.Services.Fire.MaterialAnalysis.Strength;
using GALVENO.Services.Concrete.RebarDef;
using GALVENO.Services.Fire.Axes;
using GALVENO.Services.Fire.SectionModel;
using GALVENO.Services.Fire.SectionModel.Results;
using GALVENO.Services.Concrete.FireCheck;
using GALVENO.Services.Setup.BuildingAndConcrete;
using GALVENO.Services.Concrete.Debugger;
using StoryDef = GALVENO.StructModel.Structure.IStory;
using StoryReinDef = GALVENO.StructModel.Loading.IStoryItem;
using AnalysisModelCreator.Utilities;
using GALVENO.Services.Setup.MemberSettings;
using AnalysisModelCreator.Reinforcement;
using AnalysisModelCreator.StructuralMeshing;
using GALVENO.Services.Concrete.PlainSection.Results;
using GALVENO.Services.Fire.MaterialAnalysis.Analysis;


namespace AnalysisModelCreator
{
    public partial class StructuralAnalysisDispatch
    {
        /// <summary>
        /// Begin and end eccentricities of a one-dimensional finite element, one value per global
        /// axis.
        /// </summary>
        public struct FemElem1DEcc
        {
            public double EccBegX, EccBegY, EccBegZ;
            public double EccEndX, EccEndY, EccEndZ;
        }

        /// <summary>
        /// Exposes the material a mapped item refers to.
        /// </summary>
        internal interface IMaterialMap
        {
            GALVENO.StructModel.Libraries.Material.IMaterial Material { get;}
        }
    }
}
