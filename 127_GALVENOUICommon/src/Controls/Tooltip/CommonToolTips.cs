/*
 * Supplies the title, description and optional support-center tags for a fixed set of tooltips,
 * such as undo, save, report export, material commands, 3D view modes and parameter commands. Each
 * entry is an IdeaToolTipPack filled from the Resources or AppStrings string classes, and
 * IdeaToolTipPackedExtension turns a pack into an IdeaToolTip. The tags a pack carries become that
 * tooltip's Tags. SupportCenterEventManager sends these tags to the support center when F1 is
 * pressed while the tooltip is open. Packs without tags leave F1 to the window's registered tags
 * or to the global default tags.
 */
using GALVENO.UI.Common.Properties;
using PrideZa.Translation;
using PrideZa.SupportCenterConnector;

namespace GALVENO.UI.Common.Controls.Tooltip
{
    /// <summary>
    /// Entries come in two forms. The properties at the top build a fresh pack on each read. The
    /// public static fields further down are created once, and the same object is handed to every
    /// caller, so assigning to a member of a field's pack changes it for all later users.
    /// </summary>
    public static class CommonToolTips
    {
        /// <summary>
        /// Each get reads the two strings again and returns a new pack, so a caller may change the
        /// returned object without touching anyone else's copy.
        /// </summary>
        public static IdeaToolTipPack Undo
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = Resources.WsDataRibbonGroup_undo,
                    Description = Resources.WsDataRibbonGroup_undoTT
                };
            }
        }

        public static IdeaToolTipPack Redo
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = Resources.WsDataRibbonGroup_redo,
                    Description = Resources.WsDataRibbonGroup_redoTT
                };
            }
        }

        /// <summary>
        /// This single tag is what F1 sends to the support center while the tooltip is showing.
        /// Undo, Redo and Save have no tag, so F1 over them uses the fallback tags.
        /// </summary>
        public static IdeaToolTipPack ShareProject
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = AppStrings.ShareProject,
                    Description = AppStrings.ShareProjectTT,
                    Tags = [SupportCenterTags.ConShareProjectTooltip]
                };
            }
        }

        public static IdeaToolTipPack Save
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = AppStrings.Save,
                    Description = AppStrings.SaveTT
                };
            }
        }

        /// <summary>
        /// The report entries also build a fresh pack on each read, like Undo. ReportRefresh,
        /// ReportPrint and ReportPrintPreview carry no tag.
        /// </summary>
        public static IdeaToolTipPack ReportRefresh
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = Resources.RibbonTexts_generate,
                    Description = Resources.RibbonTexts_generateTT
                };
            }
        }

        public static IdeaToolTipPack ReportPrint
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = Resources.RibbonTexts_print,
                    Description = Resources.RibbonTexts_printTT
                };
            }
        }

        public static IdeaToolTipPack ReportPrintPreview
        {
            get
            {
                return new IdeaToolTipPack()
                {
                    Title = Resources.RibbonTexts_printPr,
                    Description = Resources.RibbonTexts_printPrTT
                };
            }
        }

        /// <summary>
        /// Word, PDF and DXF export all carry the same export tag, so F1 over any of the three
        /// passes that one tag to the support center.
        /// </summary>
        public static IdeaToolTipPack ReportDoc
        {
            get
            {
                return new IdeaToolTipPack()
                {
                    Title = Resources.RibbonTexts_word,
                    Description = Resources.RibbonTexts_wordTT,
                    Tags = [SupportCenterTags.IdeaExportToDocTooltip]
                };
            }
        }

        public static IdeaToolTipPack ReportPdf
        {
            get
            {
                return new IdeaToolTipPack()
                {
                    Title = Resources.RibbonTexts_pdf,
                    Description = Resources.RibbonTexts_pdfTT,
                    Tags = [SupportCenterTags.IdeaExportToDocTooltip]
                };
            }
        }

        public static IdeaToolTipPack ReportDxf
        {
            get
            {
                return new IdeaToolTipPack
                {
                    Title = AppStrings.ExportToDxf,
                    Description = AppStrings.ExportToDxfTT,
                    Tags = [SupportCenterTags.IdeaExportToDocTooltip]
                };
            }
        }

        /// <summary>
        /// From here on the packs are static fields. Their strings are read once, when the class's
        /// static fields are initialized, and are not read again, unlike the properties above.
        /// </summary>
        public static IdeaToolTipPack AddRebarAssembly = new IdeaToolTipPack
        {
            Title = Resources.RebarAssembly,
            Description = Resources.AddRebarAssemblyTT,
        };

        public static IdeaToolTipPack AddCrossSection = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t4,
            Description = Resources.AddMaterialGroup_t4TT,
            Tags = [SupportCenterTags.IdeaCrossSectionTooltip]
        };

        /// <summary>
        /// Steel, weld, concrete and bolt grade each carry a tag of their own, which is passed to
        /// the support center on F1.
        /// </summary>
        public static IdeaToolTipPack AddMaterialSteel = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t1,
            Description = Resources.AddMaterialGroup_t1TT,
            Tags = [SupportCenterTags.IdeaSteelTooltip]
        };

        public static IdeaToolTipPack AddMaterialWeld = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_Wld,
            Description = Resources.AddMaterialGroup_WldTT,
            Tags = [SupportCenterTags.IdeaWeldTooltip]
        };

        public static IdeaToolTipPack AddMaterialConcrete = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t2,
            Description = Resources.AddMaterialGroup_t2TT,
            Tags = [SupportCenterTags.IdeaConcreteTooltip]
        };

        public static IdeaToolTipPack AddMaterialBoltGrade = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t3,
            Description = Resources.AddMaterialGroup_t3TT,
            Tags = [SupportCenterTags.IdeaBoltGradeTooltip]
        };

        /// <summary>
        /// This entry has no tag, so F1 over its tooltip falls back to the window's registered tags
        /// or to the global ones. The same holds for the reinforcement, prestress, pin and general
        /// anchor entries below.
        /// </summary>
        public static IdeaToolTipPack AddMaterialBoltAssembly = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t5,
            Description = Resources.AddMaterialGroup_t5TT
        };

        public static IdeaToolTipPack AddMaterialReinforcement = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_Reinforcement,
            Description = Resources.AddMaterialGroup_ReinforcementTT
        };

        public static IdeaToolTipPack AddMaterialPrestress = new IdeaToolTipPack
        {
            Title = Resources.MaterialLibraryNavigator_Prestress,
            Description = Resources.MaterialLibraryNavigator_PrestressTT
        };

        /// <summary>
        /// Uses the same title and description resources as AddMaterialSteel but carries no tag.
        /// The two tooltips show identical text, yet F1 behaves differently over them.
        /// </summary>
        public static IdeaToolTipPack AddMaterialSteelForDetail = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_t1,
            Description = Resources.AddMaterialGroup_t1TT
        };

        public static IdeaToolTipPack AddMaterialPin = new IdeaToolTipPack
        {
            Title = Resources.AddMaterialGroup_Pin,
            Description = Resources.AddMaterialGroup_PinTT
        };

        public static IdeaToolTipPack AddMaterialGeneralAnchor = new IdeaToolTipPack
        {
            Title = Resources.MaterialLibraryNavigator_GeneralAnchor,
            Description = Resources.MaterialLibraryNavigator_GeneralAnchorTT
        };

        /// <summary>
        /// Shares its tag with EditMaterialSave further down, so both send the same tag to the
        /// support center.
        /// </summary>
        public static IdeaToolTipPack OpenMprlEditor = new IdeaToolTipPack
        {
            Title = Resources.ConModeler_PlugIn_View_MprlRibbonGroup_mprlTTHeader,
            Description = Resources.ConModeler_PlugIn_View_MprlRibbonGroup_mprlTT,
            Tags = [SupportCenterTags.IdeaMprlTooltip]
        };

        /// <summary>
        /// None of the edit-material entries has a tag except EditMaterialSave.
        /// </summary>
        public static IdeaToolTipPack EditMaterialEdit = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_editTTHeader,
            Description = Resources.EditMaterialGroup_editTT
        };

        public static IdeaToolTipPack EditMaterialRename = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_rename,
            Description = Resources.EditMaterialGroup_renameTT
        };

        public static IdeaToolTipPack EditMaterialChange = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_change,
            Description = Resources.EditMaterialGroup_changeTT
        };

        public static IdeaToolTipPack EditMaterialCopy = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_copy,
            Description = Resources.EditMaterialGroup_copyTT
        };

        public static IdeaToolTipPack EditMaterialSave = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_saveToMprlTTHeader,
            Description = Resources.EditMaterialGroup_saveToMprlTT,
            Tags = [SupportCenterTags.IdeaMprlTooltip]
        };

        public static IdeaToolTipPack EditMaterialDelete = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_delete,
            Description = Resources.EditMaterialGroup_deleteTT
        };

        public static IdeaToolTipPack EditMaterialClean = new IdeaToolTipPack
        {
            Title = Resources.EditMaterialGroup_clean,
            Description = Resources.EditMaterialGroup_cleanTT
        };

        /// <summary>
        /// MeasureTool and SectionView carry their own tags, while the three display-mode entries
        /// after them have none.
        /// </summary>
        public static IdeaToolTipPack MeasureTool = new IdeaToolTipPack
        {
            Title = Resources.EyeshotControl_MeasureTool,
            Description = Resources.EyeshotControl_MeasureToolTT,
            Tags = [SupportCenterTags.ConMeasuringToolTooltip]
        };

        public static IdeaToolTipPack SectionView = new IdeaToolTipPack
        {
            Title = Resources.EyeshotControl_SectionView,
            Description = Resources.EyeshotControl_SectionViewTT,
            Tags = [SupportCenterTags.ConSectionViewTooltip]
        };

        public static IdeaToolTipPack WireframeView = new IdeaToolTipPack
        {
            Title = Resources.EyeshotControl_allBeamModel,
            Description = Resources.EyeshotControl_allBeamModelTT
        };

        public static IdeaToolTipPack TransparentView = new IdeaToolTipPack
        {
            Title = Resources.EyeshotControl_allTransparent,
            Description = Resources.EyeshotControl_allTransparentTT
        };

        public static IdeaToolTipPack SolidView = new IdeaToolTipPack
        {
            Title = Resources.EyeshotControl_allSolid,
            Description = Resources.EyeshotControl_allSolidTT
        };

        /// <summary>
        /// No Title is set, so the tooltip built from this pack has a null Title. The same applies
        /// to the copy, delete, model properties and 3D scene entries below.
        /// </summary>
        public static IdeaToolTipPack AddParameters = new IdeaToolTipPack
        {
            Description = Resources.ConAddparametersTT,
            Tags = [SupportCenterTags.ConAddParametersTooltip]
        };

        /// <summary>
        /// Copy and delete reuse the add-parameters tag, so all three send the same tag on F1.
        /// </summary>
        public static IdeaToolTipPack CopyParameter = new IdeaToolTipPack
        {
            Description = Resources.ConCopyparameterTT,
            Tags = [SupportCenterTags.ConAddParametersTooltip]
        };

        public static IdeaToolTipPack DeleteParameter = new IdeaToolTipPack
        {
            Description = Resources.ConDeleteparameterTT,
            Tags = [SupportCenterTags.ConAddParametersTooltip]
        };

        /// <summary>
        /// Has neither a title nor tags, which leaves F1 to the fallback tags.
        /// </summary>
        public static IdeaToolTipPack ModelProperties = new IdeaToolTipPack
        {
            Description = Resources.ConModelPropetiesTT
        };

        /// <summary>
        /// Like the parameter entries, it has no title but does carry a tag of its own.
        /// </summary>
        public static IdeaToolTipPack Preferences3DScene = new IdeaToolTipPack
        {
            Description = Resources.ConPreferences3DSceneDescTT,
            Tags = [SupportCenterTags.ConPreferences3DSceneTooltip]
        };
    }
}
