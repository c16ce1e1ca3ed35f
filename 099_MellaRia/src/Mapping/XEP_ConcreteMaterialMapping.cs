/*
 * Reads every concrete material from the material EMD data and adds one MatConcreteEc2 per entry
 * to the IOM, copying the numeric properties across one to one. Three private converters turn the
 * integer codes for the ULS diagram, the cement class and the aggregate type into IOM enums. The
 * cement and aggregate converters throw on unknown codes, which stops the loop with the earlier
 * materials already added.
 */
using MellaRia.Infrastructure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Material;
using System;
using System.Collections.Generic;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    class XEP_ConcreteMaterialMapping : XEP_BaseIomMapping
    {
        public XEP_ConcreteMaterialMapping() : base("Materials.emd")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            // The list is fetched once, and each entry becomes one model object in list order.
            List<IXEP_EmdConcreteMaterialData> materialMaps = XEP_EmdDir.GetData().MaterialEmdFile.GetConcreteMaterialsList();

            foreach(IXEP_EmdConcreteMaterialData map in materialMaps)
            {

                // Both E and Ecm take the file's Ecm value. The converters run while the object is
                // being built, so a bad code throws before this material is added.
                MatConcreteEc2 iomMaterialConcrete = new MatConcreteEc2()
                {
                    Name = map.Name,
                    E = map.Ecm,
                    Ecm = map.Ecm,
                    G = map.G,
                    ThermalExpansion = map.ThermalExpansion,
                    UnitMass = map.UnitMass,
                    Poisson = map.Poisson,
                    SpecificHeat = map.SpecificHeat,
                    ThermalConductivity = map.ThermalConductivity,
                    
                    Fck = map.fck,
                    Fctm = map.fctm,
                    Fctk_0_05 = map.fctk_05,
                    Epsc2 = map.eps_c2,
                    Epscu2 = map.eps_cu2,
                    Epsc3 = map.eps_c3,
                    Epscu3 = map.eps_cu3,
                    Fcm = map.fcm,
                    SilicaFume = map.SilicaFume,

                    DiagramType = EmdDiagramTypeToIOM(map.TypeULSDiagram),
                    CementClass = EmdCementClassToIOM(map.CementClass),
                    StoneDiameter = map.dg,
                    NFactor = map.n,
                    Fctk_0_95 = map.fctk_95,
                    AggregateType = EmdAggregateTypeToIOM(map.TypeOfAggregate)
                };

                mapCrtData.m_iom.AddObject(iomMaterialConcrete);
            }
        }

        /// <summary>
        /// Diagram code 1 gives ShortTerm and 2 gives QuasiPermanent. Every other code, including
        /// 0, falls back to LongTerm instead of throwing.
        /// </summary>
        private ConcDiagramType EmdDiagramTypeToIOM(int diagramType)
        {
            switch (diagramType)
            {
                case 1:
                    return ConcDiagramType.ShortTerm;
                case 2:
                    return ConcDiagramType.QuasiPermanent;
            }
            return ConcDiagramType.LongTerm;
        }

        /// <summary>
        /// Aggregate codes 1 to 4 map to Quartzitic, Basalt, Calcareous and Limestone in that
        /// order. A code of 0 or any other code throws.
        /// </summary>
        private ConcAggregateType EmdAggregateTypeToIOM(int aggregateType)
        {
            switch (aggregateType)
            {
                case 1:
                    return ConcAggregateType.Quartzitic;
                case 2:
                    return ConcAggregateType.Basalt;
                case 3:
                    return ConcAggregateType.Calcareous;
                case 4:
                    return ConcAggregateType.Limestone;
            }

            throw new Exception("Invalid aggregate type!");
        }

        /// <summary>
        /// Cement class codes start at 0, unlike the aggregate codes: 0 gives N, 1 gives S and 2
        /// gives R. Any other code throws.
        /// </summary>
        private ConcCementClass EmdCementClassToIOM(int cementClass)
        {
            switch (cementClass)
            {
                case 0:
                    return ConcCementClass.N;
                case 1:
                    return ConcCementClass.S;
                case 2:
                    return ConcCementClass.R;
            }

            throw new Exception("Invalid cement class!");
        }
    }
}
