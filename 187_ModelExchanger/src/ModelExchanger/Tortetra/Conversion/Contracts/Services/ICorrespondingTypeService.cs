using System;

namespace ModelExchanger.Tortetra.Conversion.Contracts.Services
{
    public interface ICorrespondingTypeService
    {
        /// <summary>The analysis-model type whose objects become objects of the given outside-model type.</summary>
        Type CorrespondingAdmTypeForSenType(Type senType);
    }
}
