using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CSInfrastructure.Exceptions;
using CSInfrastructure.FluentValidation;
using ModelExchanger.AnalysisDataModel.Base;
using ModelExchanger.AnalysisDataModel.Enums;
using ModelExchanger.AnalysisDataModel.StructuralElements;
using ModelExchanger.AnalysisDataModel.Subtypes;
using UnitsNet;

namespace ModelExchanger.AnalysisDataModel.Models
{
    /// <summary>
    /// The analysis model: all its objects in the order they were added, and the errors its last
    /// validation found. Objects are added through IAnalysisModelService.
    /// </summary>
    public class AnalysisModel : IEnumerable<IAnalysisObject>
    {
        private readonly List<IAnalysisObject> items = new List<IAnalysisObject>();
        private readonly Dictionary<Guid, IAnalysisObject> byId = new Dictionary<Guid, IAnalysisObject>();
        private IReadOnlyList<ValidationResult> errors = Array.Empty<ValidationResult>();

        /// <summary>Errors found by the last validation.</summary>
        public IReadOnlyList<ValidationResult> Errors => this.errors;

        public ModelInformation ModelInformation => this.items.OfType<ModelInformation>().FirstOrDefault();

        public StructuralAnalysisModel StructuralAnalysisModel => new StructuralAnalysisModel(this);

        public bool IsModelValid() => this.errors.Count == 0;

        /// <summary>Throws when the last validation found errors.</summary>
        public void EnforceModelValidity()
        {
            if (!this.IsModelValid())
            {
                throw new ModelExchangerException("The analysis model is not valid:" + Environment.NewLine +
                                                  string.Join(Environment.NewLine, this.errors.SelectMany(error => error.ValidationResults)));
            }
        }

        public bool Contains(IAnalysisObject item) => item != null && this.byId.TryGetValue(item.Id, out var found) && ReferenceEquals(found, item);

        public IAnalysisObject Find(Guid id) => this.byId.TryGetValue(id, out var found) ? found : null;

        internal void Add(IAnalysisObject item)
        {
            this.byId.Add(item.Id, item);
            this.items.Add(item);
        }

        internal void SetErrors(IEnumerable<ValidationResult> validationResults)
        {
            this.errors = validationResults.ToArray();
        }

        public IEnumerator<IAnalysisObject> GetEnumerator() => this.items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => this.GetEnumerator();
    }

    /// <summary>The structural objects of an <see cref="AnalysisModel"/> by kind.</summary>
    public sealed class StructuralAnalysisModel
    {
        private readonly AnalysisModel model;

        public StructuralAnalysisModel(AnalysisModel model)
        {
            this.model = model;
        }

        /// <summary>The subsoils of the model's surface supports, each once.</summary>
        public IEnumerable<Subsoil> SubSoils => this.model.OfType<StructuralSurfaceConnection>()
            .Select(connection => connection.Subsoil)
            .Where(subsoil => subsoil != null)
            .Distinct();

        public IEnumerable<StructuralPointConnection> PointConnections => this.model.OfType<StructuralPointConnection>();
    }

    /// <summary>
    /// About the model: which coordinate system its coordinates are in. The local system is the
    /// global one moved to <see cref="LocalOriginX"/>, <see cref="LocalOriginY"/>, <see cref="LocalOriginZ"/>.
    /// </summary>
    public class ModelInformation : StructuralAnalysisObjectBase
    {
        public ModelInformation()
        {
        }

        public ModelInformation(Guid id, string name) : base(id, name)
        {
        }

        public LocalCoordinateSystem LocalCoordinateSystem { get; set; }
        public Length LocalOriginX { get; set; }
        public Length LocalOriginY { get; set; }
        public Length LocalOriginZ { get; set; }
    }
}

namespace ModelExchanger.AnalysisDataModel
{
    using ModelExchanger.AnalysisDataModel.Models;

    /// <summary>An object that holds an analysis model.</summary>
    public interface IHasAnalysisModel
    {
        AnalysisModel AnalysisModel { get; }
    }
}
