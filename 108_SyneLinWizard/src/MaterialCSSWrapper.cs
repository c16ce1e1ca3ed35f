/*
 * Keeps a project's materials and cross sections as DI wrapper collections and registers new cross
 * sections in the structural model as well. The constructor fills Materials and CrossSections from
 * the dictionaries it is given. AddCrossSection wraps the new data and takes the id that
 * CrossSections assigns. It then hands the library data's material to AddMaterial, builds the
 * model cross section with the plugin chosen by library id, and stores it under that same id.
 */
using GALVENO.StructModel;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using System.Collections.Generic;
using Unity;

namespace SyneLin.Wizard
{
  
    public class MaterialCSSWrapper
    {
        private IStructuralModel structuralModel;

        public IUnityContainer Context { get; private set; }

        /// <summary>
        /// List of materials which will be imported for connection with a model if needed.(if steel connection with model should be compatible)
        /// </summary>
        /// <param name="material">The material.</param>
        /// <param name="crossSection">The cross section.</param>
        /// <param name="Context">The context.</param>
        /// <param name="structuralModel"></param>
        public MaterialCSSWrapper(Dictionary<int, MaterialData> material, Dictionary<int, CrossSectionData> crossSection, IUnityContainer Context,IStructuralModel structuralModel)
        {
            this.material = material;
            this.crossSection = crossSection;
            this.Context = Context;
            this.structuralModel = structuralModel;
            // Both collections are created with the CWrDataID names as their keys and are then
            // filled from the passed dictionaries by UpdateSource.
            Materials = new DiWrapperDictionary<MaterialData, MaterialDiWrapper>(Context, null, CWrDataID.Material.ToString(), true);
            CrossSections = new DiWrapperDictionary<CrossSectionData, CssDiWrapper>(Context, null, CWrDataID.Css.ToString(), true);
            Materials.UpdateSource(material);
            CrossSections.UpdateSource(crossSection);

        }

        public Dictionary<int, MaterialData> material;
        private Dictionary<int, CrossSectionData> crossSection;

        public DiWrapperDictionary<MaterialData, MaterialDiWrapper> Materials { get; private set; }

        public DiWrapperDictionary<CrossSectionData, CssDiWrapper> CrossSections { get; private set; }

        public bool AddMaterial(LibItemData libDt)
        {
            // Returns whatever MaterialTestAndAdd reports; false is passed as its last argument.
            return CrossSectionHelper.MaterialTestAndAdd(Materials, libDt, false);
        }

        public int AddCrossSection(CrossSectionData css)
        {
            CssDiWrapper cssWrp = new CssDiWrapper(null);
            cssWrp.Initialize(css,0, default(IDiWrapperCollection), false);
            // The id returned by AddItem is reused below for the model's ICrossSection container,
            // so the wrapper and the model hold this cross section under one id.
            int cssId = CrossSections.AddItem(cssWrp, null);


            // The plugin, and through it the local factory, is picked by the library id of the
            // wrapped data.
            ICssItem pluginCrossSection = CssItemFactory.Create(cssWrp.CssData.LibraryId);
            ICssFactory cssPropertiesFactory = pluginCrossSection.GetLocalCssFactory();
            
            LibItemData libData = cssWrp.CssData.ReadData();

            // The bool result of AddMaterial is ignored here.
            AddMaterial(libData);

            var cssCs = pluginCrossSection.GetCrossSection(libData,cssPropertiesFactory, structuralModel.GetConversionTableForMaterial(), cssId);
            // AddWithId stores the built cross section under cssId rather than letting the
            // container choose an id.
            structuralModel.ContainerStorage.GetContainer<ICrossSection>().AddWithId(cssCs, cssId);

            return cssId;

        }

    }
}
