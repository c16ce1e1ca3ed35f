/*
 * Module contract with two container hooks: type registration and initialization.
 */
using PrideZa.IoC;

namespace GALVENO.UI.Common.Modules
{
    public interface IIdeaModule
    {
		void RegisterTypes(IIdeaContainer container);
        void OnInitialized(IIdeaContainer container);
    }
}
