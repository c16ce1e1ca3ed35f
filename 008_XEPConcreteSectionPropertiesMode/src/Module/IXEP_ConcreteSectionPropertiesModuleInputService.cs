/*
 * Contract exposing two read-write string properties that hold directory paths.
 */
namespace XEP_ConcreteSectionProperties.Model.Module
{
    public interface IXEP_ConcreteSectionPropertiesModuleInputService
    {
        string UserDirectory { get; set; }
        string EsaRootAppDir { get; set; }
    }
}
