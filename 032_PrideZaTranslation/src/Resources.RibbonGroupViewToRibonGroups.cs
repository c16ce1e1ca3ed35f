/*
 * Exposes named text entries as read-only static string properties of Resources, one property per
 * entry. Every getter calls the shared ResourceManager with a fixed key and the shared
 * resourceCulture, so the text is looked up again on each read and nothing is cached here. Since
 * all getters pass the same resourceCulture, changing that value changes the language of every
 * string at once, with no setup call and no required call order. Each key literal is spelled
 * exactly like its property name, so the name in code also names the stored entry.
 */
namespace PrideZa.Translation
{
    public partial class Resources
    {
        /// <summary>
        /// Every property below follows this shape: a getter with no setter or backing field, which
        /// returns the lookup for its own key each time it is read. Anything that stores the
        /// returned string keeps the text for the culture in effect at that moment, and will not
        /// follow a later change of resourceCulture unless the property is read again. This entry
        /// has a Title form but, unlike the SIAGraph families further down, no base or Descr form
        /// in this group.
        /// </summary>
        public static string RibbonGroupView_EC2GraphEpscsTitle
        {
            get
            {
                // The literal must keep the same characters, case and underscores as the entry it
                // reads, and it matches the property name. If a maintainer renames the property,
                // code that uses the property changes, but the key stays the same. If a maintainer
                // edits only the literal, the getter asks for a different entry. No fallback to
                // another key or default text is supplied here, so callers get whatever the lookup
                // returns for that key.
                return ResourceManager.GetString("RibbonGroupView_EC2GraphEpscsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// MNKappa has three independent entries: the base key, the Des key and the Tip key. None
        /// of them is built from another. A caller that needs the label and its tip must read two
        /// properties, and each read is a separate lookup.
        /// </summary>
        public static string RibbonGroupView_MNKappa
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_MNKappa", resourceCulture);
            }
        }

        /// <summary>
        /// The suffix here is Des, while the SIAGraph families below use Descr. When adding a
        /// sibling key by analogy, copy the suffix spelling of the family it belongs to, because
        /// the lookup does not link keys by meaning.
        /// </summary>
        public static string RibbonGroupView_MNKappaDes
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_MNKappaDes", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Tip member of the MNKappa trio. Other groups in this class use ToolTip, TT
        /// or Tip_Title for similar roles, so the suffix alone does not tell a caller which form a
        /// given family uses.
        /// </summary>
        public static string RibbonGroupView_MNKappaTip
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_MNKappaTip", resourceCulture);
            }
        }

        /// <summary>
        /// The number inside the key is part of the literal. It is not an index, and the code does
        /// not compute it, so Prop3_Header is reached only by this exact key.
        /// </summary>
        public static string RibbonGroupView_Prop3_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_Prop3_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This starts the SIAGraph families. Each family is a triple with a base key, a Descr key
        /// and a Title key, for example SIAGraphBetaT0, SIAGraphBetaT0Descr and
        /// SIAGraphBetaT0Title. The three are stored and read separately.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaT0
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaT0", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the BetaT0 triple. Its lookup does not depend on the base or
        /// Title entry having been read first.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaT0Descr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaT0Descr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the BetaT0 triple. The property and the key stay identical,
        /// which keeps the entry name searchable from the code.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaT0Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaT0Title", resourceCulture);
            }
        }

        /// <summary>
        /// BetaTT0 differs from BetaT0 above by one extra T in the key. The two are unrelated
        /// entries, and one will not be found through the other.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTT0
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTT0", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the BetaTT0 triple, with the same Descr spelling as the
        /// other SIAGraph descriptions.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTT0Descr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTT0Descr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the BetaTT0 triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTT0Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTT0Title", resourceCulture);
            }
        }

        /// <summary>
        /// BetaTTs is a third sibling next to BetaT0 and BetaTT0, and it keeps the same base, Descr
        /// and Title layout.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTTs
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTTs", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the BetaTTs triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTTsDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTTsDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the BetaTTs triple. It completes the last Beta family in
        /// this group.
        /// </summary>
        public static string RibbonGroupView_SIAGraphBetaTTsTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphBetaTTsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Epsca begins the strain-related SIAGraph triples. The Epsc prefix is shared by Epsca,
        /// EpscdInf, Epscs and EpscsInf, but each of those is its own entry.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpsca
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpsca", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the Epsca triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscaDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscaDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the Epsca triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscaTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscaTitle", resourceCulture);
            }
        }

        /// <summary>
        /// EpscdInf keeps its Inf part before the Descr or Title suffix, as shown in the next two
        /// keys.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscdInf
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscdInf", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the EpscdInf triple. Inf comes before Descr in the key, so
        /// EpscdDescrInf would be a different key.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscdInfDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscdInfDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the EpscdInf triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscdInfTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscdInfTitle", resourceCulture);
            }
        }

        /// <summary>
        /// The base key Epscs is followed here by Epscs-Descr, then by the EpscsInf triple, and
        /// only then by the Epscs Title at the end. This order comes from sorting the keys, where
        /// EpscsInf sorts before EpscsTitle, so members of one family need not sit next to each
        /// other.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscs
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscs", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the Epscs triple. Its Title entry appears after the EpscsInf
        /// entries.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscsDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscsDescr", resourceCulture);
            }
        }

        /// <summary>
        /// EpscsInf is its own triple. It is not a variant computed from Epscs.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscsInf
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscsInf", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the EpscsInf triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscsInfDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscsInfDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the EpscsInf triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscsInfTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscsInfTitle", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the Epscs triple, placed after EpscsInfTitle by key order.
        /// Order of declaration has no effect on lookup in C#.
        /// </summary>
        public static string RibbonGroupView_SIAGraphEpscsTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphEpscsTitle", resourceCulture);
            }
        }

        /// <summary>
        /// FiRH keeps its mixed capitals in the key. The literal must keep that case as well as the
        /// letters.
        /// </summary>
        public static string RibbonGroupView_SIAGraphFiRH
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphFiRH", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the FiRH triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphFiRHDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphFiRHDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the FiRH triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphFiRHTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphFiRHTitle", resourceCulture);
            }
        }

        /// <summary>
        /// Relaxation follows the same base, Descr and Title layout as the other SIAGraph entries.
        /// </summary>
        public static string RibbonGroupView_SIAGraphRelaxation
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphRelaxation", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the Relaxation triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphRelaxationDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphRelaxationDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the Relaxation triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphRelaxationTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphRelaxationTitle", resourceCulture);
            }
        }

        /// <summary>
        /// StressLimit is the last SIAGraph triple. It is read through the same shared culture as
        /// the others.
        /// </summary>
        public static string RibbonGroupView_SIAGraphStressLimit
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphStressLimit", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Descr member of the StressLimit triple.
        /// </summary>
        public static string RibbonGroupView_SIAGraphStressLimitDescr
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphStressLimitDescr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Title member of the StressLimit triple, and the last RibbonGroupView_ key.
        /// </summary>
        public static string RibbonGroupView_SIAGraphStressLimitTitle
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupView_SIAGraphStressLimitTitle", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonGroupViewSetting_ keys come after every RibbonGroupView_ key, although in ordinal
        /// comparison the letter S sorts before an underscore. The keys are therefore not in
        /// ordinal order, and the placement does not affect lookup. Each OnOff setting here has a
        /// Header and a Tip_Title.
        /// </summary>
        public static string RibbonGroupViewSetting_OnOffRotatedCssStressStrain_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupViewSetting_OnOffRotatedCssStressStrain_Header", resourceCulture);
            }
        }

        /// <summary>
        /// The Tip_Title suffix uses an underscore between Tip and Title, unlike the joined ToolTip
        /// suffix of RibbonResource_ keys.
        /// </summary>
        public static string RibbonGroupViewSetting_OnOffRotatedCssStressStrainTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupViewSetting_OnOffRotatedCssStressStrainTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header of the second OnOff setting. It is paired with the Tip_Title entry
        /// that follows.
        /// </summary>
        public static string RibbonGroupViewSetting_OnOffStressStrainOutside_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupViewSetting_OnOffStressStrainOutside_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Tip_Title partner of OnOffStressStrainOutside_Header. The two are read
        /// independently.
        /// </summary>
        public static string RibbonGroupViewSetting_OnOffStressStrainOutsideTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupViewSetting_OnOffStressStrainOutsideTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry with a number in its key, like Prop3_Header above. There
        /// is no matching tip entry in this group.
        /// </summary>
        public static string RibbonGroupViewSetting_Prop4_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonGroupViewSetting_Prop4_Header", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonResource_ keys whose name ends in Gr are separate entries from the items that
        /// share a theme with them, for example DeformationsGr and DeforUx. Reading a Gr key
        /// returns only that one text.
        /// </summary>
        public static string RibbonResource_AnalysisGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_AnalysisGr", resourceCulture);
            }
        }

        /// <summary>
        /// Averaging has three forms here: the base key, KT and ToolTip. KT and ToolTip are
        /// separate keys with separate entries.
        /// </summary>
        public static string RibbonResource_Averaging
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Averaging", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the Averaging set. Only some RibbonResource_ items have a KT
        /// form, so one should not be assumed for every item.
        /// </summary>
        public static string RibbonResource_AveragingKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_AveragingKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the Averaging set.
        /// </summary>
        public static string RibbonResource_AveragingToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_AveragingToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// CurrentLCToolTip has no base entry in this group, so only the tip text is available
        /// through these properties.
        /// </summary>
        public static string RibbonResource_CurrentLCToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_CurrentLCToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The Defor items come in pairs, each a base key and a ToolTip key, for DeforFix,
        /// DeforFiy, DeforFiz, DeforUx, DeforUy and DeforUz. That makes six items and twelve keys,
        /// none of them with a KT form.
        /// </summary>
        public static string RibbonResource_DeforFix
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFix", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforFix.
        /// </summary>
        public static string RibbonResource_DeforFixToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFixToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// DeforFiy differs from DeforFix by its last letter only. Each letter selects a different
        /// stored entry.
        /// </summary>
        public static string RibbonResource_DeforFiy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFiy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforFiy.
        /// </summary>
        public static string RibbonResource_DeforFiyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFiyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the third of the Fi pair members, with its own entry.
        /// </summary>
        public static string RibbonResource_DeforFiz
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFiz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforFiz.
        /// </summary>
        public static string RibbonResource_DeforFizToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforFizToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// DeformationsGr sorts between DeforFizToolTip and DeforUx because the keys are ordered
        /// without regard to case: after Defor come Fiz, mations and Ux, and f, m and u are in
        /// alphabetical order.
        /// </summary>
        public static string RibbonResource_DeformationsGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeformationsGr", resourceCulture);
            }
        }

        /// <summary>
        /// This begins the U members of the Defor pairs.
        /// </summary>
        public static string RibbonResource_DeforUx
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUx", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforUx.
        /// </summary>
        public static string RibbonResource_DeforUxToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUxToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for DeforUy.
        /// </summary>
        public static string RibbonResource_DeforUy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforUy.
        /// </summary>
        public static string RibbonResource_DeforUyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for DeforUz.
        /// </summary>
        public static string RibbonResource_DeforUz
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DeforUz.
        /// </summary>
        public static string RibbonResource_DeforUzToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DeforUzToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// DrawAxis has no ToolTip entry here, unlike DrawDim and DrawMesh, which follow.
        /// </summary>
        public static string RibbonResource_DrawAxis
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DrawAxis", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for DrawDim. Its tip is read through the next property.
        /// </summary>
        public static string RibbonResource_DrawDim
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DrawDim", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DrawDim.
        /// </summary>
        public static string RibbonResource_DrawDimToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DrawDimToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for DrawMesh.
        /// </summary>
        public static string RibbonResource_DrawMesh
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DrawMesh", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of DrawMesh.
        /// </summary>
        public static string RibbonResource_DrawMeshToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_DrawMeshToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for Element. Its tip is read through the next property.
        /// </summary>
        public static string RibbonResource_Element
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Element", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of Element.
        /// </summary>
        public static string RibbonResource_ElementToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ElementToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// The moment items Mx, Mxy and My each have three keys: base, KT and ToolTip. The N items
        /// below have only base and ToolTip, so code looping over these names cannot expect the
        /// same suffix set for every Force key.
        /// </summary>
        public static string RibbonResource_ForceMx
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMx", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ForceMx set.
        /// </summary>
        public static string RibbonResource_ForceMxKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMxKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ForceMx set.
        /// </summary>
        public static string RibbonResource_ForceMxToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMxToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// ForceMxy sorts after ForceMxToolTip because y comes after T when case is ignored. Its
        /// three keys follow the same pattern.
        /// </summary>
        public static string RibbonResource_ForceMxy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMxy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ForceMxy set.
        /// </summary>
        public static string RibbonResource_ForceMxyKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMxyKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ForceMxy set.
        /// </summary>
        public static string RibbonResource_ForceMxyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMxyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for ForceMy, the last moment set.
        /// </summary>
        public static string RibbonResource_ForceMy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ForceMy set.
        /// </summary>
        public static string RibbonResource_ForceMyKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMyKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ForceMy set.
        /// </summary>
        public static string RibbonResource_ForceMyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceMyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// ForceNx has a ToolTip key but no KT key, as do ForceNxy and ForceNy.
        /// </summary>
        public static string RibbonResource_ForceNx
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNx", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of ForceNx.
        /// </summary>
        public static string RibbonResource_ForceNxToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNxToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for ForceNxy.
        /// </summary>
        public static string RibbonResource_ForceNxy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNxy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of ForceNxy.
        /// </summary>
        public static string RibbonResource_ForceNxyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNxyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for ForceNy.
        /// </summary>
        public static string RibbonResource_ForceNy
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNy", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of ForceNy.
        /// </summary>
        public static string RibbonResource_ForceNyToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceNyToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// ForcesGr sits between ForceNyToolTip and ForceVxz because keys are sorted without regard
        /// to case, and s falls between N and V. It is a group caption entry, not one of the force
        /// items.
        /// </summary>
        public static string RibbonResource_ForcesGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForcesGr", resourceCulture);
            }
        }

        /// <summary>
        /// The V items have base, KT and ToolTip keys, like the M items.
        /// </summary>
        public static string RibbonResource_ForceVxz
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVxz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ForceVxz set.
        /// </summary>
        public static string RibbonResource_ForceVxzKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVxzKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ForceVxz set.
        /// </summary>
        public static string RibbonResource_ForceVxzToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVxzToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for ForceVyz.
        /// </summary>
        public static string RibbonResource_ForceVyz
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVyz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ForceVyz set.
        /// </summary>
        public static string RibbonResource_ForceVyzKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVyzKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ForceVyz set.
        /// </summary>
        public static string RibbonResource_ForceVyzToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ForceVyzToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Incentres has base, KT and ToolTip keys. The literal keeps the name exactly as it
        /// stands, because any change in spelling would ask for a different entry.
        /// </summary>
        public static string RibbonResource_Incentres
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Incentres", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the Incentres set.
        /// </summary>
        public static string RibbonResource_IncentresKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_IncentresKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the Incentres set.
        /// </summary>
        public static string RibbonResource_IncentresToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_IncentresToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Intenzity has a base key and a ToolTip key but no KT key. Its spelling in the literal
        /// must stay as it is.
        /// </summary>
        public static string RibbonResource_Intenzity
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Intenzity", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of Intenzity.
        /// </summary>
        public static string RibbonResource_IntenzityToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_IntenzityToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This key starts with a lowercase letter. Property and literal must keep the same case,
        /// because the key is matched as written.
        /// </summary>
        public static string RibbonResource_maximum
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_maximum", resourceCulture);
            }
        }

        /// <summary>
        /// This is also a lowercase key. Sorting ignores case, which places it after maximum and
        /// before ModelerGr.
        /// </summary>
        public static string RibbonResource_minimum
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_minimum", resourceCulture);
            }
        }

        /// <summary>
        /// This is a group caption entry, a single key with no tip.
        /// </summary>
        public static string RibbonResource_ModelerGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ModelerGr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for Nodes. Its tip is read through the next property.
        /// </summary>
        public static string RibbonResource_Nodes
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Nodes", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of Nodes.
        /// </summary>
        public static string RibbonResource_NodesToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_NodesToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// Reaction, ReactionRz, ReactionsGr and the tips interleave by key order: ReactionRz…
        /// sorts before ReactionsGr, and that before ReactionToolTip, because r, s and t are
        /// compared without case.
        /// </summary>
        public static string RibbonResource_Reaction
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Reaction", resourceCulture);
            }
        }

        /// <summary>
        /// ReactionRz has base, KT and ToolTip keys. These are separate from the plain Reaction
        /// pair.
        /// </summary>
        public static string RibbonResource_ReactionRz
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ReactionRz", resourceCulture);
            }
        }

        /// <summary>
        /// This is the KT member of the ReactionRz set.
        /// </summary>
        public static string RibbonResource_ReactionRzKT
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ReactionRzKT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip member of the ReactionRz set.
        /// </summary>
        public static string RibbonResource_ReactionRzToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ReactionRzToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This group caption entry sits between the ReactionRz set and ReactionToolTip because of
        /// key order.
        /// </summary>
        public static string RibbonResource_ReactionsGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ReactionsGr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip partner of the plain Reaction entry. The base is declared several
        /// properties earlier.
        /// </summary>
        public static string RibbonResource_ReactionToolTip
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ReactionToolTip", resourceCulture);
            }
        }

        /// <summary>
        /// This is a group caption entry with no tip key.
        /// </summary>
        public static string RibbonResource_ResultsGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_ResultsGr", resourceCulture);
            }
        }

        /// <summary>
        /// Scale has a single entry here, with no tip or KT form.
        /// </summary>
        public static string RibbonResource_Scale
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_Scale", resourceCulture);
            }
        }

        /// <summary>
        /// This group caption entry is the last of the RibbonResource_ keys.
        /// </summary>
        public static string RibbonResource_TendonsGr
        {
            get
            {
                return ResourceManager.GetString("RibbonResource_TendonsGr", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonTexts_ keys start with a lowercase letter after the underscore, and most have a TT
        /// partner. TT is yet another suffix, separate from ToolTip and Tip.
        /// </summary>
        public static string RibbonTexts_generate
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_generate", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of generate.
        /// </summary>
        public static string RibbonTexts_generateTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_generateTT", resourceCulture);
            }
        }

        /// <summary>
        /// These two NotAvailable keys exist only in TT form. Each is a complete separate entry,
        /// not a base text with a suffix added.
        /// </summary>
        public static string RibbonTexts_NotAvailableEducationalTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_NotAvailableEducationalTT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second NotAvailable entry. It is looked up exactly like the one above, with
        /// no shared text between them.
        /// </summary>
        public static string RibbonTexts_NotAvailableTrialTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_NotAvailableTrialTT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for pdf. Its TT partner follows.
        /// </summary>
        public static string RibbonTexts_pdf
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_pdf", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of pdf.
        /// </summary>
        public static string RibbonTexts_pdfTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_pdfTT", resourceCulture);
            }
        }

        /// <summary>
        /// The keys print, printPr, printPrTT and printTT appear in that order because printPr
        /// sorts before printTT: after print, P comes before T when case is ignored.
        /// </summary>
        public static string RibbonTexts_print
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_print", resourceCulture);
            }
        }

        /// <summary>
        /// printPr is its own entry. It is not derived from print.
        /// </summary>
        public static string RibbonTexts_printPr
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_printPr", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of printPr.
        /// </summary>
        public static string RibbonTexts_printPrTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_printPrTT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of plain print, declared after the printPr pair.
        /// </summary>
        public static string RibbonTexts_printTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_printTT", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for refresh.
        /// </summary>
        public static string RibbonTexts_refresh
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_refresh", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of refresh.
        /// </summary>
        public static string RibbonTexts_refreshTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_refreshTT", resourceCulture);
            }
        }

        /// <summary>
        /// saveAs has four tip keys: saveAsTT and saveAsTT2 through saveAsTT4. The numbered keys
        /// are separate entries, not a base text formatted with a number.
        /// </summary>
        public static string RibbonTexts_saveAs
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_saveAs", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first tip entry for saveAs, with no digit in its key.
        /// </summary>
        public static string RibbonTexts_saveAsTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_saveAsTT", resourceCulture);
            }
        }

        /// <summary>
        /// The digit 2 is part of the literal. It is not an index or argument, so this property
        /// always reads that one fixed key.
        /// </summary>
        public static string RibbonTexts_saveAsTT2
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_saveAsTT2", resourceCulture);
            }
        }

        /// <summary>
        /// This is the saveAs tip entry whose key ends in 3, with a fixed literal like the others.
        /// </summary>
        public static string RibbonTexts_saveAsTT3
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_saveAsTT3", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last saveAs tip entry, whose key ends in 4.
        /// </summary>
        public static string RibbonTexts_saveAsTT4
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_saveAsTT4", resourceCulture);
            }
        }

        /// <summary>
        /// This is the base entry for word.
        /// </summary>
        public static string RibbonTexts_word
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_word", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of word, and the last RibbonTexts_ key.
        /// </summary>
        public static string RibbonTexts_wordTT
        {
            get
            {
                return ResourceManager.GetString("RibbonTexts_wordTT", resourceCulture);
            }
        }

        /// <summary>
        /// RibbonToolBar_ keys end in _Header, and none of them has a tip entry here. RibbonToolBar
        /// sorts after RibbonTexts because o comes after e.
        /// </summary>
        public static string RibbonToolBar_aboutMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_aboutMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry for its menu item.
        /// </summary>
        public static string RibbonToolBar_closeProjectMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_closeProjectMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry, read fresh on each access like the others.
        /// </summary>
        public static string RibbonToolBar_exitAppMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_exitAppMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. Its key and property name match exactly.
        /// </summary>
        public static string RibbonToolBar_exportToAxisMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_exportToAxisMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. The key part lManagerItem starts with a lowercase l, and
        /// the literal must keep that case.
        /// </summary>
        public static string RibbonToolBar_lManagerItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_lManagerItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the first of several newXProjectMenuItem headers. Each project kind has its own
        /// key.
        /// </summary>
        public static string RibbonToolBar_newBeamSpanProjectMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_newBeamSpanProjectMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the plain new project header. It is a separate entry from the BeamSpan and Slab
        /// variants around it.
        /// </summary>
        public static string RibbonToolBar_newProjectMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_newProjectMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Slab variant of the new project header.
        /// </summary>
        public static string RibbonToolBar_newSlabProjectMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_newSlabProjectMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry.
        /// </summary>
        public static string RibbonToolBar_openMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_openMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry.
        /// </summary>
        public static string RibbonToolBar_projectRecoveryMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_projectRecoveryMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. The key part propertiesItem has no MenuItem, unlike its
        /// neighbours.
        /// </summary>
        public static string RibbonToolBar_propertiesItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_propertiesItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// saveAsMenuItem sorts before saveMenuItem because A comes before M when case is ignored.
        /// </summary>
        public static string RibbonToolBar_saveAsMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_saveAsMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry, and the last RibbonToolBar_ key.
        /// </summary>
        public static string RibbonToolBar_saveMenuItem_Header
        {
            get
            {
                return ResourceManager.GetString("RibbonToolBar_saveMenuItem_Header", resourceCulture);
            }
        }

        /// <summary>
        /// RibonGroups__ keys contain two consecutive underscores after RibonGroups. The double
        /// underscore is part of every literal in this run and must be copied exactly. Keys
        /// starting with Ribon sort after all the Ribbon keys because o comes after b.
        /// </summary>
        public static string RibonGroups__BasicSettingGroup_CollorsBtn_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__BasicSettingGroup_CollorsBtn_Header", resourceCulture);
            }
        }

        /// <summary>
        /// The Header and ToolTip_Title keys of one button are separate entries. Changing one does
        /// not change the other.
        /// </summary>
        public static string RibonGroups__BasicSettingGroup_CollorsBtnToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__BasicSettingGroup_CollorsBtnToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header entry for the BasicSettingGroup setting caption.
        /// </summary>
        public static string RibonGroups__BasicSettingGroup_settingG_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__BasicSettingGroup_settingG_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This key has two underscores before CheckCombinationGroup. The last two keys of the
        /// class have only one, so they are different entries from any __ key.
        /// </summary>
        public static string RibonGroups__CheckCombinationGroup_CheckCalculationGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__CheckCombinationGroup_CheckCalculationGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry for the check group.
        /// </summary>
        public static string RibonGroups__CheckRibbonGroup_checkGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__CheckRibbonGroup_checkGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// DesignGroupGroup has a Button1 header, a DelBtn header with its tip, and a group header.
        /// Only DelBtn has a tip entry here.
        /// </summary>
        public static string RibonGroups__DesignGroupGroup_Button1_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__DesignGroupGroup_Button1_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for DelBtn. Its tip is read through the next property.
        /// </summary>
        public static string RibonGroups__DesignGroupGroup_DelBtn_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__DesignGroupGroup_DelBtn_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of DelBtn_Header.
        /// </summary>
        public static string RibonGroups__DesignGroupGroup_DelBtnToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__DesignGroupGroup_DelBtnToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the caption Header for the DesignGroupGroup group itself.
        /// </summary>
        public static string RibonGroups__DesignGroupGroup_GroupGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__DesignGroupGroup_GroupGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. The segment Forces1DGroup appears twice in the key, and
        /// both must be kept.
        /// </summary>
        public static string RibonGroups__Forces1DGroup_Forces1DGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__Forces1DGroup_Forces1DGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// InternalForcesGroup has Button1 through Button6, each with a Header and a ToolTip_Title,
        /// followed by a group Header. That makes thirteen keys. The button numbers are fixed text
        /// inside each literal.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button1_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button1_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button1.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button1ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button1ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for Button2.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button2_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button2_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button2.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button2ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button2ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for Button3.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button3_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button3_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button3.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button3ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button3ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for Button4.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button4_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button4_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button4.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button4ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button4ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for Button5.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button5_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button5_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button5.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button5ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button5ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Header for Button6, the last numbered button in this group.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button6_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button6_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the ToolTip_Title partner of Button6.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_Button6ToolTip_Title
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_Button6ToolTip_Title", resourceCulture);
            }
        }

        /// <summary>
        /// This is the caption Header for the InternalForcesGroup group. The key ends with the
        /// number 1, which is part of the name.
        /// </summary>
        public static string RibonGroups__InternalForcesGroup_InternalForcesGroup1_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__InternalForcesGroup_InternalForcesGroup1_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. PrintGroup appears twice in the key.
        /// </summary>
        public static string RibonGroups__PrintGroup_PrintGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__PrintGroup_PrintGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. ReportGroup appears twice in the key.
        /// </summary>
        public static string RibonGroups__ReportGroup_ReportGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ReportGroup_ReportGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry with a long key, which must still match exactly.
        /// </summary>
        public static string RibonGroups__StructModelLabelsGroup_StructuralModelDataLabels_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__StructModelLabelsGroup_StructuralModelDataLabels_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is a single Header entry. ViewBeamGroup appears twice in the key.
        /// </summary>
        public static string RibonGroups__ViewBeamGroup_ViewBeamGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewBeamGroup_ViewBeamGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// The ViewSettingGroupRes tips end in _Text, not _Title. Button10 sorts before Button9
        /// because the keys are compared as text: the character 1 comes before 9, so the order is
        /// not numeric.
        /// </summary>
        public static string RibonGroups__ViewSettingGroupRes_Button10ToolTip_Text
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewSettingGroupRes_Button10ToolTip_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the Button9 tip entry, placed after Button10 by text ordering.
        /// </summary>
        public static string RibonGroups__ViewSettingGroupRes_Button9ToolTip_Text
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewSettingGroupRes_Button9ToolTip_Text", resourceCulture);
            }
        }

        /// <summary>
        /// The digit 2 after ToolTip is part of this literal. The key is separate from any key
        /// without it.
        /// </summary>
        public static string RibonGroups__ViewSettingGroupRes_LabelBgToolTip2_Text
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewSettingGroupRes_LabelBgToolTip2_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the second _Text tip key with a trailing 2 inside its name.
        /// </summary>
        public static string RibonGroups__ViewSettingGroupRes_LabelOnToolTip2_Text
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewSettingGroupRes_LabelOnToolTip2_Text", resourceCulture);
            }
        }

        /// <summary>
        /// This is the caption Header for the ViewSettingGroupRes group.
        /// </summary>
        public static string RibonGroups__ViewSettingGroupRes_viewSG_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewSettingGroupRes_viewSG_Header", resourceCulture);
            }
        }

        /// <summary>
        /// This is the last double-underscore key, a single Header entry.
        /// </summary>
        public static string RibonGroups__ViewUncoiledGroup_ViewUncoiledGroup_Header
        {
            get
            {
                return ResourceManager.GetString("RibonGroups__ViewUncoiledGroup_ViewUncoiledGroup_Header", resourceCulture);
            }
        }

        /// <summary>
        /// These two keys use a single underscore after RibonGroups. They sort after every __ key
        /// because an underscore comes before letters in this ordering. They are separate from the
        /// __CheckCombinationGroup header.
        /// </summary>
        public static string RibonGroups_CheckCombinationGroup_editSlsChar
        {
            get
            {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsChar", resourceCulture);
            }
        }

        /// <summary>
        /// This is the TT partner of editSlsChar. It uses the TT suffix of RibbonTexts_, not
        /// ToolTip_Title, and it is the last entry in the class.
        /// </summary>
        public static string RibonGroups_CheckCombinationGroup_editSlsCharTT
        {
            get
            {
                return ResourceManager.GetString("RibonGroups_CheckCombinationGroup_editSlsCharTT", resourceCulture);
            }
        }
    }
}
