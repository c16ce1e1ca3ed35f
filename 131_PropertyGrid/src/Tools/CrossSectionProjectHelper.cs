/*
 * Captures the cross-section container, the project and the code type derived from the project's
 * country code from the application state when it is built. The internal setters let only this
 * assembly replace them later.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.CrossSection;
using SyneLin;
using SyneLin.WsLibCssService;

#nullable enable
namespace PropertyGrid.Tools;

public class CrossSectionProjectHelper
{
    /// <summary>
    /// Storage, Project and its ProjectInfo are dereferenced without checks, so all of them must be
    /// non-null here.
    /// </summary>
    public CrossSectionProjectHelper(IIdeaApplicationState state)
    {
        CrossSections = state.Storage.GetContainer<ICrossSection>();
        CountryCode = CountryCodeExtensions.GetCodeType(state.Project.ProjectInfo.CountryCode);
        IdeaProject = state.Project;
    }
  

    public CodeType CountryCode { get; internal set; }

    public IContainer<ICrossSection>? CrossSections { get; internal set; }
    
    public IIdeaProject? IdeaProject { get; internal set; }
}
