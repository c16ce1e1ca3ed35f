/*
 * Runs a substructure calculation by project location and substructure id, returning text
 * asynchronously.
 */
using System.Threading.Tasks;
using GALVENO.StructModel;
using GALVENO.Common.CheckMember;

namespace PrideZa.Store.Services
{
    public interface IMemberHiddenCalcService
    {
        Task<string> CalculateAsync(string projectLocation, int subStructureId);
    }
}
