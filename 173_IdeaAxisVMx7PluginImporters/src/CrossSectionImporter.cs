/*
 * Resolves a cross-section identifier against the ElroLia model's cross-section list and converts
 * the source name through a shared set of name conversions. It then tries to describe the section
 * by parameters, picking a converter from the section's shape. If the shape has no mapping, or the
 * converter reports failure, it falls back to a section identified only by its converted name.
 * Both results get their material from another importer through Get, keyed by the identifier's
 * material id.
 */
using System.Collections.Generic;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;
using IdeaAxisVMx7Plugin.Identifiers;
using ElroLia;
using PrideZa.Diagnostics.PluginAdapter;
using PrideZa.PluginsTools.CrossSectionConversions;
using IdeaAxisVMx7Plugin.CssConverters;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using System;
using PrideZa.Diagnostics;

namespace IdeaAxisVMx7Plugin.Importers
{
    internal class CrossSectionImporter : AbstractImporter<IIdeaCrossSection>
    {
        private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("ideaaxisvm7plugin.importers.crosssectionimporter");
        /// <summary>
        /// Lazy defers building the conversions until the first name conversion. The built set is
        /// then shared by every importer instance, because the field is static. A default
        /// Lazy&lt;T&gt; also makes sure only one thread runs the builder.
        /// </summary>
        private static readonly Lazy<CssConversions> conversions = new Lazy<CssConversions>(() => BuildConvertions());
        private readonly IElroLiaModel elroLiaModel;
        private static CssConversions Conversions { get => conversions.Value; }

        public CrossSectionImporter(IElroLiaModel elroLiaModel)
        {
            this.elroLiaModel = elroLiaModel;
        }
        public override IIdeaCrossSection Create(Identifier<IIdeaCrossSection> identifier)
        {
            // Only a CrossSectionIdentifier carries both the cross-section UID and the material id
            // used below, so any other identifier type is rejected.
            if (identifier is not CrossSectionIdentifier id)
            {
                throw new ArgumentException("Parameter must be of type CrossSectionIdentifier.", nameof(identifier));
            }
            var csssets = elroLiaModel.CrossSections;
            // The identifier holds a UID, not a position, so IndexOfUID first maps it to the list
            // index that the indexer expects.
            var idx = csssets.IndexOfUID[id.CrossSectionId];
            var elroLiaCss = csssets[idx];
            string axisName = elroLiaCss.Name;

            // The converted name serves both the by-parameters result and the by-name fallback, so
            // either path reports the same label.
            string cssName = ConvertCrosssectionName(axisName);
            var crs = GetCrossSectionByParameter(elroLiaCss, cssName, id);
            if (crs != null)
            {
                return crs;
            }


            // The fallback path is reached when GetCrossSectionByParameter returns null, which
            // happens for an unmapped shape or a failed conversion.
            return new IdeaCrossSectionByName(cssName)
            {
                Name = cssName,
                Material = Get<IIdeaMaterial>(id.MaterialId)
            };
        }

        private static string ConvertCrosssectionName(string axisName)
        {
            return Conversions.ConvertCrossSectionName(axisName);
        }

        /// <summary>
        /// Registers the four converters and hands them a plugin logger that wraps this class's
        /// logger, so conversion messages go to the same log category.
        /// </summary>
        private static CssConversions BuildConvertions()
        {
            CssConversionBuilder builder = new CssConversionBuilder(new PluginLogger(ideaLogger));
            builder.Register(new RolledIConverter())
                .Register(new RolledUConverter())
                .Register(new ChsConverter())
                .Register(new ShsOrRhsConverter());

            return builder.Build();
        }

        /// <summary>
        /// Returns null for any shape not listed in the switch, or when the chosen converter
        /// returns false. Create treats null as the cue to fall back to a by-name section.
        /// </summary>
        private IdeaCrossSectionByParameters GetCrossSectionByParameter(IElroLiaCrossSection elroLiaCss, string elroLiaCssName, CrossSectionIdentifier id)
        {
            // The section is created before the shape is known. If the method returns null, this
            // object is simply discarded.
            var cssType = new IdeaCrossSectionByParameters(elroLiaCssName)
            {
                Name = elroLiaCssName,
                Material = Get<IIdeaMaterial>(id.MaterialId),
                Parameters = new HashSet<Parameter>()
            };

            var cssAdapter = cssType;
            bool success;
            // Each supported shape has its own CssByParametersConverter method. That method fills
            // cssAdapter's parameter set and reports success as a bool.
            switch (elroLiaCss.CrossSectionShapeEx)
            {
                case ECrossSectionShapeEx.cs_IT_Tri:
                    success = CssByParametersConverter.ConvertCssI(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_C_Round_hollow:
                    success = CssByParametersConverter.ConvertCircularCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_R_Rect:
                    success = CssByParametersConverter.ConvertRectangularCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_Pipe:
                    success = CssByParametersConverter.ConvertCHSCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_Parallelogram:
                    success = CssByParametersConverter.ConvertRHSCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_Trapezium:
                    success = CssByParametersConverter.ConvertChannelCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_Rhombus:
                    success = CssByParametersConverter.ConvertAngleCss(elroLiaCss, cssAdapter);
                    break;
                case ECrossSectionShapeEx.cs_MyPipe:
                    success = CssByParametersConverter.ConvertCircleHollow(elroLiaCss, cssAdapter);
                    break;
                default:
                    return null;
            }

            if (!success)
            {
                return null;
            }

            // Only a successfully converted section gets this extra parameter, which carries the
            // converted name alongside the geometric parameters.
            cssAdapter.Parameters.Add(new ParameterString { Name = "PreferredByName", Value = elroLiaCssName });
            return cssAdapter;
        }
    }
}
