/*
 * Module catalog of types; AddModule returns a catalog, so calls can be chained.
 */
using PrideZa.IoC;
using System;
using System.Collections.Generic;

namespace GALVENO.UI.Common.Modules
{
    public interface IIdeaModuleCatalog
    {
        IEnumerable<Type> GetModules();

        IIdeaModuleCatalog AddModule(Type moduleType);
    }
}
