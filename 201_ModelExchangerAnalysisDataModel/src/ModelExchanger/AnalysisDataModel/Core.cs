using System;
using CSInfrastructure;

namespace ModelExchanger.AnalysisDataModel
{
    /// <summary>Any object of the analysis model.</summary>
    public interface IAnalysisObject : IHasName, IHasId
    {
    }
}

namespace ModelExchanger.AnalysisDataModel.Base
{
    /// <summary>An analysis object known by id and name.</summary>
    public abstract class StructuralAnalysisObjectBase : IAnalysisObject
    {
        protected StructuralAnalysisObjectBase()
        {
        }

        protected StructuralAnalysisObjectBase(Guid id, string name)
        {
            this.Id = id;
            this.Name = name;
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public override string ToString() => $"{this.GetType().Name} {this.Name}";
    }
}
