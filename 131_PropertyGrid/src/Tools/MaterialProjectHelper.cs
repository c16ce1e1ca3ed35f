/*
 * Captures the material container, the project and its country code type from the application
 * state, and keeps the state itself. A null Storage leaves Materials null, and a null Project
 * leaves IdeaProject null and CountryCode at its default.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.ProjectData;
using GALVENO.StructModel.Libraries.Material;
using SyneLin;
using SyneLin.WsLibCssService;

#nullable enable

namespace PropertyGrid.Tools;

public class MaterialProjectHelper
{
    public MaterialProjectHelper(IIdeaApplicationState state)
    {
        Materials = state.Storage?.GetContainer<IMaterial>();
        if (state.Project != null)
        {
            CountryCode = CountryCodeExtensions.GetCodeType(state.Project.ProjectInfo.CountryCode);
            IdeaProject = state.Project;
        }
        // The state is kept whether or not Storage or Project were present.
        State = state;
    }

    public CodeType CountryCode { get; internal set; }

    public IIdeaProject? IdeaProject { get; internal set; }

    public IContainer<IMaterial>? Materials { get; internal set; }

    public IIdeaApplicationState State { get; }
}
