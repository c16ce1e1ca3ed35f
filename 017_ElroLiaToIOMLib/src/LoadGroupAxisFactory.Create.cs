using ElroLia;
using SyneLin.OpenModel.Loading;

namespace ElroLiaToIOMLib
{
    public abstract partial class LoadGroupAxisFactory
    {
        /// <summary>
        /// Converts a native load group to the group of the factory's code with the given id: its
        /// factors (CreateInternal), name, kind and relation.
        /// </summary>
        public unsafe LoadGroup Create(IElroLiaLoadGroup* avmLoadGroup, int id)
        {
            LoadGroup loadGroup = CreateInternal(avmLoadGroup);
            loadGroup.Id = id;
            char* name = *avmLoadGroup->GetName().GetBSTR();
            loadGroup.Name = name == null ? null : new string(name);
            loadGroup.GroupType = GetLoadGroupType(avmLoadGroup->GetType());
            loadGroup.Relation = GetCombinationType(avmLoadGroup->GetCombinationType());
            return loadGroup;
        }
    }
}
