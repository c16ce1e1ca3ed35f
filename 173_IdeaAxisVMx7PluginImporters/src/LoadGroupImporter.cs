/*
 * Creates load groups by integer id. Id 0 is a synthetic "Ungrouped" group with fixed partial
 * factors, which LoadCaseImporter requests for combination-based cases. Any other id is read from
 * the model's LoadGroups, and its relation and group type are mapped from the source values.
 */
using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.BimApi;
using SyneLin.OpenModel.Loading;
using ElroLia;

namespace IdeaAxisVMx7Plugin.Importers
{
    internal class LoadGroupImporter : IntIdentifierImporter<IIdeaLoadGroup>
    {
        private readonly IElroLiaModel model;

        public LoadGroupImporter(IElroLiaModel model)
        {
            this.model = model;
        }

        public override IIdeaLoadGroup Create(int id)
        {
            // Id 0 is handled before any model access, so it never reaches the LoadGroups indexer.
            // It gets no psi values.
            if (id == 0)
            {
                return new IdeaLoadGroup(id)
                {
                    Name = "Ungrouped",
                    Relation = Relation.EXCLUSIVE,
                    GroupType = LoadGroupType.VARIABLE,
                    GammaQ = 1.5,
                    GammaGInf = 1,
                    GammaGSup =1.35
                };
            }

            // The id is used directly as the LoadGroups indexer here, and again in GetRelation and
            // GetLoadGroupType.
            var axisGroup = this.model.LoadGroups[id];
            // GammaQ and GammaGSup both take the source GammaSup, while Dzeta is always 0.85
            // regardless of the source group.
            var result = new IdeaLoadGroup(id)
            {
                Name = axisGroup.Name,
                Relation = this.GetRelation(id),
                GroupType = GetLoadGroupType(id),
                Psi0 = axisGroup.Psi0,
                Psi1 = axisGroup.Psi1,
                Psi2 = axisGroup.Psi2,
                GammaQ = axisGroup.GammaSup,
                GammaGInf = axisGroup.GammaInf,
                GammaGSup = axisGroup.GammaSup,
                Dzeta = 0.85
            };
            return result;
        }

        /// <summary>
        /// Only a MUTEX source combination type yields MUTEX; every other type yields EXCLUSIVE.
        /// </summary>
        private Relation GetRelation(int id)
        {
            if(this.model.LoadGroups[id].CombinationType == EGroupCombinationType.MUTEX)
            {
                return Relation.MUTEX;
            }

            return Relation.EXCLUSIVE;
        }

        /// <summary>
        /// Dead, vibration and temperature/ice map to PERMANENT, while geo and cranes map to
        /// ACCIDENTAL. Any type not listed falls through to VARIABLE after the switch.
        /// </summary>
        private LoadGroupType GetLoadGroupType(int id)
        {
            var axisLoadGrpType = this.model.LoadGroups[id].LoadGroupType;
            switch (axisLoadGrpType)
            {
                case ELoadGroupType.LOADGROUP_DEAD:
                case ELoadGroupType.LOADGROUP_VIBRATION:
                case ELoadGroupType.LOADGROUP_TEMPERATUREICE:
                    return LoadGroupType.PERMANENT;
                case ELoadGroupType.LOADGROUP_LIVE:
                case ELoadGroupType.LOADGROUP_WIND:
                    return LoadGroupType.VARIABLE;
                case ELoadGroupType.LOADGROUP_GEO:
                case ELoadGroupType.LOADGROUP_CRANES:
                    return LoadGroupType.ACCIDENTAL;
                case ELoadGroupType.LOADGROUP_FIRE:
                    return LoadGroupType.SEISMICFIRE;
            }

            return LoadGroupType.VARIABLE;
        }
    }
}
