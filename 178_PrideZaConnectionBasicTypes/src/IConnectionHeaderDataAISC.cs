/*
 * Extends the code-base connection header with a read-only AmericanSubcode.
 */
using SyneLin.WsLibCssService;
using GALVENO.StructModel.CodeEditions;

namespace PrideZa.ConnectionBasicTypes
{
    public interface IConnectionHeaderDataAISC : IConnectionHeaderDataCodeBase
    {
        AmericanSubcode DesignSubcode { get; }
    }
}
