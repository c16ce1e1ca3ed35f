/*
 * Manager contract with one method, Run, taking an IIdeaContainer.
 */
using PrideZa.IoC;

namespace GALVENO.UI.Common.Modules
{
    public interface IIdeaModuleManager
    {
        void Run(IIdeaContainer container);
    }
}
