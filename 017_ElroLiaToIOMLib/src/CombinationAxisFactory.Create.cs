using System.Collections.Generic;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    public abstract partial class CombinationAxisFactory
    {
        protected unsafe CombinationAxisFactory(int avmMajorVersion, int avmMinorVersion, IElroLiaLoadCombinations* avmCombinations, IList<LoadCase> loadCases)
        {
            m_avmMajorVersion = avmMajorVersion;
            m_avmMinorVersion = avmMinorVersion;
            m_avmCombinations = avmCombinations;
            m_loadCases = loadCases;
        }

        /// <summary>
        /// Converts the combination numbered <paramref name="avmIndex"/> (1-based, as in ElroLia);
        /// the combination's id is its number. Every load case with a nonzero factor becomes an
        /// item; load case n of ElroLia is the n-th of the load cases given to the factory.
        /// </summary>
        public unsafe CombiInput Create(int avmIndex)
        {
            ECombinationType avmCombinationType = m_avmCombinations->GetCombinationType(avmIndex);
            _bstr_t name = m_avmCombinations->GetName(avmIndex);

            CombiInput combination = CreateInternal(avmIndex, avmCombinationType);
            combination.Name = GetCombinationName(&name, avmIndex, avmCombinationType);
            for (int lc = 1; lc <= m_loadCases.Count; lc++)
            {
                double factor = m_avmCombinations->GetFactor(avmIndex, lc);
                if (factor != 0.0)
                {
                    combination.Items.Add(new CombiItem()
                    {
                        Id = combination.Items.Count + 1,
                        LoadCase = new ReferenceElement(m_loadCases[lc - 1]),
                        Coeff = factor,
                    });
                }
            }
            return combination;
        }

        /// <summary>
        /// Lets go of the native combinations; the factory reads nothing after this.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_avmCombinations = null;
            m_loadCases = null;
        }
    }
}
