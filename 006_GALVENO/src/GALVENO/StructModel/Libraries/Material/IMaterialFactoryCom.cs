using System.Runtime.InteropServices;

namespace GALVENO.StructModel.Libraries.Material
{
    /// <summary>
    /// Represents the Material factory object.
    /// </summary>
    [ComVisible(true)]
    [Guid("182F49E9-3EAE-4773-9D9F-F4E2E4932BFE")]
    public interface IMaterialFactoryCom
    {
        /// <summary>
        /// Calling this method creates the concrete material with the default parameters. 
        /// </summary>
        /// <returns>Concrete material object with default parameters.</returns>
        IMaterialCom CreateMatConcreteCom(int orderInCode);

        /// <summary>
        /// Calling this method creates the reinforcement material with the default parameters. 
        /// </summary>
        /// <returns>Reinforcement material object with default parameters.</returns>
        IMaterialCom CreateMatReinforcementCom(int orderInCode);

        /// <summary>
        /// Calling this method creates the steel material with the default parameters. 
        /// </summary>
        /// <returns>Steel material object with default parameters.</returns>
        IMaterialCom CreateMatSteelCom(int orderInCode);

        /// <summary>
        /// Calling this method creates the prestress steel material with the default parameters. 
        /// </summary>
        /// <returns>Prestress steel material object with default parameters.</returns>
        IMaterialCom CreateMatPrestressSteelCom(int orderInCode);

        /// <summary>
        /// Calling this method creates the general material with the default parameters. 
        /// </summary>
        /// <returns>General material object with default parameters.</returns>
        IMaterialCom CreateMatGeneralCom();
    }
}
