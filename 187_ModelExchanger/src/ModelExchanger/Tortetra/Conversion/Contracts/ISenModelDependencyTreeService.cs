using System;
using System.Collections.Generic;

namespace ModelExchanger.Tortetra.Conversion.Contracts
{
    /// <summary>The outside model's object types in the order they must be converted.</summary>
    public interface ISenModelDependencyTreeService
    {
        Queue<Type> MakeTree();
    }
}
