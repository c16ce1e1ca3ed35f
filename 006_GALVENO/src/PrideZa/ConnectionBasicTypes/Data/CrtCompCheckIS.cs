/*
 * Three compression check choices, numbered implicitly from 0 to 2.
 */
using PrideZa.Public;

namespace PrideZa.ConnectionBasicTypes.Data
{
    public enum CrtCompCheckIS
    {
        IS800_Cl_7_4,
        IS456_Cl_34_4,
        ConfinedConcrete,
    }
}
