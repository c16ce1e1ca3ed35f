using System.Collections.Generic;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Message;

namespace ElroLiaToIOMLib
{
    public partial class LoadCaseAxisFactory
    {
        /// <summary>
        /// The load groups are those already converted: native group n has id n + 1, and id 1 is
        /// the "Ungrouped" group (LoadGroupAxisFactory.CreateUngrouped).
        /// </summary>
        public unsafe LoadCaseAxisFactory(IElroLiaLoadCases* avmLoadCases, ConversionTable conversionTable, OpenMessages openMessages, IList<LoadGroup> loadGroups)
        {
            m_avmLoadCases = avmLoadCases;
            m_ConversionTable = conversionTable;
            m_openMessages = openMessages;
            m_loadGroups = loadGroups;
        }

        /// <summary>
        /// Converts the load case numbered <paramref name="avmIndex"/> (1-based). Its id comes from
        /// the conversion table by its name (its number without a table); a case of no group, or of
        /// a group not converted, goes to the "Ungrouped" group.
        /// </summary>
        public unsafe LoadCase Create(int avmIndex)
        {
            LoadCase loadCase = new LoadCase();
            char* name = *m_avmLoadCases->GetName(avmIndex).GetBSTR();
            if (name != null)
            {
                loadCase.Name = new string(name);
            }
            loadCase.Id = m_ConversionTable != null ? m_ConversionTable.TableLoadCases.MapId(loadCase.Name) : avmIndex;
            SetLoadCaseType(m_avmLoadCases->GetLoadCaseType(avmIndex), loadCase);

            int avmGroup = m_avmLoadCases->GetLoadGroupIndex(avmIndex);
            LoadGroup loadGroup = null;
            if (avmGroup > 0)
            {
                loadGroup = OpenElementHelper.GetElementById(avmGroup + 1, m_loadGroups);
            }
            if (loadGroup == null)
            {
                loadGroup = OpenElementHelper.GetElementById(1, m_loadGroups);
            }
            if (loadGroup != null)
            {
                loadCase.LoadGroup = new ReferenceElement(loadGroup);
            }
            return loadCase;
        }

        /// <summary>
        /// Lets go of the native load cases; the factory reads nothing after this.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_avmLoadCases = null;
        }
    }
}
