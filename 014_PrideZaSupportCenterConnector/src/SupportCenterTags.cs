/*
 * Registry of ready-made tags exposed as get-only static properties. Each tag is created once,
 * when the class is first used, and is then shared by every caller. Product, label and category
 * tags carry only a name, which SupportCenterUrlProvider places into query parameters, so these
 * strings must match the site's values exactly. Specific tags carry a full page URL, and
 * GetSpecificTagByName finds them by reflecting on the property name. Because SupportCenterTag has
 * public setters, changing one of these instances affects every URL built from it afterwards.
 */
using System;

namespace PrideZa.SupportCenterConnector
{
    public static class SupportCenterTags
    {
        /// <summary>
        /// Resolves a specific tag from a property name. For example, "ConWeldSizingTooltip"
        /// returns that tag with its page URL. "Steel" exists but is a product tag, so the call
        /// throws. A name with no matching property also throws. The provider relies on this method
        /// to map a specific tag's Name back to its registered URL.
        /// </summary>
        public static SupportCenterTag GetSpecificTagByName(string tagName)
        {
            // The lookup is case-sensitive and covers only public static properties. So "steel"
            // does not find Steel, and methods such as this one are never matched.
            var property = typeof(SupportCenterTags).GetProperty(
                tagName,
                System.Reflection.BindingFlags.Public |
                System.Reflection.BindingFlags.Static);

            // No property has that name, so the method reports it with an ArgumentException
            // instead of returning null.
            if (property == null)
            {
                throw new ArgumentException("Tag with the specified name " + tagName + " does not exist.");
            }

            // The property is static, so no instance is passed. Every property here is declared as
            // SupportCenterTag, so the cast yields the stored object.
            var tag = (property.GetValue(null) as SupportCenterTag);

            // Only specific tags carry a URL. A label or product tag was built without one, so
            // returning it would hand the caller a null SpecificUrl.
            if (tag.Type != SupportCenterTagType.Specific)
            {
                throw new ArgumentException("Tag with the specified name " + tagName + " is not a specific tag.");
            }

            // The returned object is the shared registry instance.
            return tag;
        }

        #region Product tags

        /// <summary>
        /// Product tags become product=&lt;name&gt; parameters. Any product tag sends
        /// ConvertTagsToUrl to the all-resources URL or the search URL, ahead of labels.
        /// </summary>
        public static SupportCenterTag Licensing { get; } = new SupportCenterProductTag("licensing");

        public static SupportCenterTag Steel { get; } = new SupportCenterProductTag("steel");

        public static SupportCenterTag Concrete { get; } = new SupportCenterProductTag("concrete");

        #endregion

        #region Application Label

        /// <summary>
        /// Application labels. Like every label tag, they take effect only when no product or
        /// search tag is present, and they give label=&lt;name&gt; parameters joined with &amp;.
        /// </summary>
        public static SupportCenterTag ConnectionAppLabel { get; } = new SupportCenterLabelTag("connection");

        public static SupportCenterTag DetailAppLabel { get; } = new SupportCenterLabelTag("detail");

        public static SupportCenterTag CheckbotAppLabel { get; } = new SupportCenterLabelTag("checkbot");

        public static SupportCenterTag MemberAppLabel { get; } = new SupportCenterLabelTag("member");

        public static SupportCenterTag ViewerAppLabel { get; } = new SupportCenterLabelTag("viewer");

        /// <summary>
        /// Names are passed into the URL unchanged, underscores included, so each must be copied
        /// exactly as the site spells the label.
        /// </summary>
        public static SupportCenterTag IomApiLabel { get; } = new SupportCenterLabelTag("idea_open_model__api_");
        public static SupportCenterTag FrameAppLabel { get; } = new SupportCenterLabelTag("frame_f7df2d5");

        public static SupportCenterTag BeamAppLabel { get; } = new SupportCenterLabelTag("beam");

        public static SupportCenterTag ColumnAppLabel { get; } = new SupportCenterLabelTag("column");

        public static SupportCenterTag TendonAppLabel { get; } = new SupportCenterLabelTag("tendon");
        
        public static SupportCenterTag RcsAppLabel { get; } = new SupportCenterLabelTag("rcs");

        #endregion

        #region CodeLabel

        /// <summary>
        /// Design-code labels. Choosing two of them, e.g. eurocode and aisc, yields
        /// label=eurocode&amp;label=aisc.
        /// </summary>
        public static SupportCenterTag EurocodeCodeLabel { get; } = new SupportCenterLabelTag("eurocode");

        public static SupportCenterTag AiscCodeLabel { get; } = new SupportCenterLabelTag("aisc");

        public static SupportCenterTag AciCodeLabel { get; } = new SupportCenterLabelTag("aci__usa_");

        public static SupportCenterTag AuCodeLabel { get; } = new SupportCenterLabelTag("au");

        public static SupportCenterTag CiscCodeLabel { get; } = new SupportCenterLabelTag("cisc");
        
        public static SupportCenterTag IndiaCodeLabel { get; } = new SupportCenterLabelTag("is__india_");
        public static SupportCenterTag ChinaCodeLabel { get; } = new SupportCenterLabelTag("gb__china_");
        public static SupportCenterTag HonKongCodeLabel { get; } = new SupportCenterLabelTag("hkg__hong_kong_");
        public static SupportCenterTag SiaCodeLabel { get; } = new SupportCenterLabelTag("sia__switzerland_");
        public static SupportCenterTag SpCodeLabel { get; } = new SupportCenterLabelTag("sp_16__russia_");

       

        #endregion

        #region BimLink Labels

        /// <summary>
        /// Labels for linked modelling and analysis programs. They share the Label type and so take
        /// the same label=&lt;name&gt; path as other labels.
        /// </summary>
        public static SupportCenterTag AdvanceSteelBimLinkLabel { get; } = new SupportCenterLabelTag("advance_steel");

        public static SupportCenterTag TeklaStructuresBimLinkLabel { get; } = new SupportCenterLabelTag("tekla_structures");

        public static SupportCenterTag TeklaStructuresDesignerBimLinkLabel { get; } = new SupportCenterLabelTag("tekla_structures_designer");

        public static SupportCenterTag RevitBimLinkLabel { get; } = new SupportCenterLabelTag("revit");

        public static SupportCenterTag SAP2000BimLinkLabel { get; } = new SupportCenterLabelTag("sap2000");

        public static SupportCenterTag RobotStructuralAnalysisBimLinkLabel { get; } = new SupportCenterLabelTag("robot_structural_analysis_professional");

        public static SupportCenterTag ElroLiaBimLinkLabel { get; } = new SupportCenterLabelTag("elrolia");

        public static SupportCenterTag EtabsBimLinkLabel { get; } = new SupportCenterLabelTag("etabs");

        public static SupportCenterTag Risa3dBimLinkLabel { get; } = new SupportCenterLabelTag("risa_3d");

        public static SupportCenterTag RfemBimLinkLabel { get; } = new SupportCenterLabelTag("rfem");
        public static SupportCenterTag RstabBimLinkLabel { get; } = new SupportCenterLabelTag("rstab");

        public static SupportCenterTag TortetraEngineerBimLinkLabel { get; } = new SupportCenterLabelTag("tortetra");

        public static SupportCenterTag StraoBimLinkLabel { get; } = new SupportCenterLabelTag("strap");

        public static SupportCenterTag AdvanceDesignBimLinkLabel { get; } = new SupportCenterLabelTag("advance_design");

        public static SupportCenterTag StaadProBimLinkLabel { get; } = new SupportCenterLabelTag("staad_pro");

        public static SupportCenterTag Sds2BimLinkLabel { get; } = new SupportCenterLabelTag("sds2");

        public static SupportCenterTag RamStructuralSystemBimLinkLabel { get; } = new SupportCenterLabelTag("ram_structural_system");

        public static SupportCenterTag MidasCivilGenBimLinkLabel { get; } = new SupportCenterLabelTag("midas_civil_gen");

        public static SupportCenterTag GrasshoperBimLinkLabel { get; } = new SupportCenterLabelTag("grasshoper");

        #endregion

        #region Topic Labels

        /// <summary>
        /// Topic labels. When mixed with application or code labels, all of them end up in one
        /// label list, in the order the caller supplied.
        /// </summary>
        public static SupportCenterTag EquilibriumLabel { get; } = new SupportCenterLabelTag("equilibrium");

        public static SupportCenterTag LoadEffectLabel { get; } = new SupportCenterLabelTag("load_effects");
        
        public static SupportCenterTag MomentConnectionLabel { get; } = new SupportCenterLabelTag("moment_connection");

        public static SupportCenterTag BucklingAnalysisLabel { get; } = new SupportCenterLabelTag("buckling");

        public static SupportCenterTag CheckLabel { get; } = new SupportCenterLabelTag("check");

        public static SupportCenterTag GeometryLabel { get; } = new SupportCenterLabelTag("geometry");

        public static SupportCenterTag ReinforcementLabel { get; } = new SupportCenterLabelTag("reinforcement");

        public static SupportCenterTag SLSLabel { get; } = new SupportCenterLabelTag("sls");

        public static SupportCenterTag CSFMLabel { get; } = new SupportCenterLabelTag("csfm");
        
        public static SupportCenterTag WeldsLabel { get; } = new SupportCenterLabelTag("welds");

        #endregion

        #region Resource Tags

        /// <summary>
        /// Category tags. ConvertTagsToUrl adds no category parameter for them, but their presence
        /// stops a specific tag's URL from being used in Desktop mode. GetValueFromTagEnum renders
        /// them as category=&lt;name&gt;.
        /// </summary>
        public static SupportCenterTag TutorialCategory { get; } = new SupportCenterCategoryTag("tutorial");

        public static SupportCenterTag KnowledgeBaseArticleCategory { get; } = new SupportCenterCategoryTag("knowledgebase_article");

        public static SupportCenterTag FaqCategory { get; } = new SupportCenterCategoryTag("faq");

        public static SupportCenterTag VerificationExampleCategory { get; } = new SupportCenterCategoryTag("verification_example");

        public static SupportCenterTag ReleaseNotesCategory { get; } = new SupportCenterCategoryTag("release_notes");

        public static SupportCenterTag TheoreticalBackgroundCategory { get; } = new SupportCenterCategoryTag("theoretical_background");

        public static SupportCenterTag SampleProjectCategory { get; } = new SupportCenterCategoryTag("sample_project");

        public static SupportCenterTag WebinarCategory { get; } = new SupportCenterCategoryTag("webinar");

        public static SupportCenterTag CaseStudyCategory { get; } = new SupportCenterCategoryTag("case_study");

        #endregion

        #region License Tags

        /// <summary>
        /// Despite their region, these license tags are plain labels, so they produce
        /// label=&lt;name&gt; like any other label.
        /// </summary>
        public static SupportCenterTag LicenseConnection { get; } = new SupportCenterLabelTag("licenseconnection");

        public static SupportCenterTag LicenseCredentials { get; } = new SupportCenterLabelTag("licensecredentials");

        public static SupportCenterTag LicenseSeatNotAvailable { get; } = new SupportCenterLabelTag("licenseseatnotavailable");

        public static SupportCenterTag LicenseAppVersion { get; } = new SupportCenterLabelTag("licenseappversion");

        public static SupportCenterTag LicenseAppNotAllowed { get; } = new SupportCenterLabelTag("licenseappnotallowed");

        public static SupportCenterTag LicenseTokenExpired { get; } = new SupportCenterLabelTag("licensetokenexpired");

        #endregion

        #region Action Tags - Connection

        /// <summary>
        /// Specific tags. Each Name must equal its property name, because the provider re-resolves
        /// the tag through GetSpecificTagByName and returns the registered URL. Renaming only the
        /// property, or only the name string, makes that lookup throw.
        /// </summary>
        public static SupportCenterTag ConLoadDefinitionTooltip { get; } = new SupportCenterSpecificTag(
            "ConLoadDefinitionTooltip", 
            "https://www.supportportal.example/support-center/different-ways-of-load-definition");

        public static SupportCenterTag ConBucklingAnalysisTooltip { get; } = new SupportCenterSpecificTag(
            "ConBucklingAnalysisTooltip", 
            "https://www.supportportal.example/support-center/global-buckling-vs-local-buckling-what-does-it-mean");

        public static SupportCenterTag ConLoadInEquilibriumTooltip { get; } = new SupportCenterSpecificTag(
            "ConLoadInEquilibriumTooltip", 
            "https://www.supportportal.example/support-center/equilibrium-and-supporting-member");

        public static SupportCenterTag ConExportConcreteBlockToDetailTooltip { get; } = new SupportCenterSpecificTag(
            "ConExportConcreteBlockToDetailTooltip",
            "https://campaign.supportportal.example/3d-concrete-footings-and-walls");

        /// <summary>
        /// A specific tag's URL wins in Cloud mode even when other tags are present. In Desktop
        /// mode it wins only when no other kind of tag is given.
        /// </summary>
        public static SupportCenterTag ConWeldSizingTooltip { get; } = new SupportCenterSpecificTag(
            "ConWeldSizingTooltip",
            "https://www.supportportal.example/support-center/automatic-weld-sizing-to-capacity-estimation");
        public static SupportCenterTag ConForcePositionTooltip { get; } = new SupportCenterSpecificTag(
            "ConForcePositionTooltip",
            "https://www.supportportal.example/support-center/how-to-define-correct-load-position");
        public static SupportCenterTag ConModelTypeTooltip { get; } = new SupportCenterSpecificTag(
            "ConModelTypeTooltip",
            "https://www.supportportal.example/support-center/how-to-model-one-bolt-connection");

        #endregion

        #region Action Tags - Detail

        /// <summary>
        /// Detail-application specific tags follow the same rule as the connection ones: the name
        /// must equal the property name.
        /// </summary>
        public static SupportCenterTag DetailCodeSetupTooltip { get; } = new SupportCenterSpecificTag(
            "DetailCodeSetupTooltip",
            "https://www.supportportal.example/support-center/code-and-calculation-settings-in-detail-application");

        public static SupportCenterTag DetailAddModelEntityTooltip { get; } = new SupportCenterSpecificTag(
            "DetailAddModelEntityTooltip",
            "https://www.supportportal.example/support-center/geometry-types-in-detail");

        public static SupportCenterTag DetailAddRebarAssemblyTooltip { get; } = new SupportCenterSpecificTag(
            "DetailAddRebarAssemblyTooltip",
            "https://www.supportportal.example/support-center/reinforcement-definition-in-the-detail-application");

        public static SupportCenterTag DetailLimitedCheckTooltip { get; } = new SupportCenterSpecificTag(
            "DetailLimitedCheckTooltip",
            "https://www.supportportal.example/support-center/limited-stress-check-feature-in-detail");

        /// <summary>
        /// Like every specific tag, its URL is returned as-is, with no query parameters added.
        /// </summary>
        public static SupportCenterTag DetailKc2Tooltip { get; } = new SupportCenterSpecificTag(
            "DetailKc2Tooltip",
            "https://www.supportportal.example/support-center/main-assumptions-and-limitations-for-csfm");
        #endregion
    }
}
