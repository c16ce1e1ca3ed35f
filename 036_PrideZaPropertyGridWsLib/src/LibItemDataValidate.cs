/*
 * Validates library item data through the DAL and turns the results into per-property read-only,
 * visibility and filter parameters in the property grid. When a property is about to change, each
 * wrapped item is cloned, given the new value and validated, and the results are stored in the
 * change scope under ValidateResults. The validator and the values-set mutator later read that
 * array from the same scope, so they return null unless the changing handler stored it first. On
 * initialization, items are validated in initial mode directly, without the scope.
 */
using System.Collections.Generic;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Controls;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.Validation;
using PrideZa.PropertyGrid.WsLib.Dal;

namespace PrideZa.PropertyGrid.WsLib
{
    public class LibItemDataValidate : IInitializePropertyMutator, IValuesSetPropertyMutator, IPropertyValueValidator
    {
		/// <summary>
		/// Scope key for the ValidateResult array, indexed by each object's position in the
		/// context.
		/// </summary>
		public const string ValidateResults = "libitemdatavalidate_validateresult";

        private readonly IDalWsLib _dal;

        public LibItemDataValidate(IDalWsLib dal, IPropertyGrid pg)
        {
            _dal = dal;

            // Results are produced only from this event; Validate and OnValuesSet just read what
            // it stores.
            pg.PropertyChanging += OnPropertyChanging;
        }

        public bool IsEnabled(IPropertyServiceContext context)
        {
            return true;
        }

        private void OnPropertyChanging(PropertyChangingArgs args)
        {
            IPropertyServiceContext context = args.Context;
            IPropertyChangeScope scope = context.Scope;

            Property prop = args.Property;
            IReadOnlyList<object> newValues = args.NewValues;

            // Without the unsafe context there is no data access service to apply the new value,
            // so no results are stored and the later steps return null.
            IPropertyServiceContextUnsafe unsafeCtx = context as IPropertyServiceContextUnsafe;
            if (unsafeCtx == null)
            {
                return;
            }

            // Entries stay null for objects that are not LibItemWrapper, and the later loops skip
            // nulls.
            var validateResults = new ValidateResult[context.Objects.Count];
            for (int i = 0; i < context.Objects.Count; i++)
            {
                if (context.Objects[i] is not LibItemWrapper wrapperOld)
                {
                    continue;
                }

                // Validation runs on a copy with cloned Data, so the pending value is not written
                // to the real item here; newValues[i] is matched to the object at the same index.
                var wrapperNew = wrapperOld with { Data = wrapperOld.Data.Clone() };
                unsafeCtx.DataAccessService.Set(wrapperNew, prop, newValues[i]);

                validateResults[i] = Validate(wrapperNew, false);
            }

            scope.Set(ValidateResults, validateResults);
        }

        /// <summary>
        /// Ignores property and value: every object whose stored result failed adds its message as
        /// an error, so a single failing object is enough to produce an error.
        /// </summary>
        public ValidationResult Validate(IPropertyServiceContext context, Property property, object value)
        {
            if(!PropertyChangeScopeExtension.TryGet(context.Scope, ValidateResults, out ValidateResult[] validateResults))
            {
                return null;
            }

            var errors = new List<ValidationError>();
            for (int i = 0; i < context.Objects.Count; i++)
            {
                ValidateResult validateResult = validateResults[i];
                if(validateResult == null)
                {
                    continue;
                }

                if (!validateResult.Result)
                {
                    errors.Add(new ValidationError(validateResult.Message));
                }
            }

            return new ValidationResult(errors);
        }

        /// <summary>
        /// Validates each wrapper in initial mode on a clone and applies its result; objects for
        /// which the DAL yields no result are skipped.
        /// </summary>
        public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context)
        {
            var newParameters = new Dictionary<Property, PropertyParameters>();

            for (int i = 0; i < context.Objects.Count; i++)
            {
                if (context.Objects[i] is not LibItemWrapper wrapperOld)
                {
                    continue;
                }

                var wrapperNew = wrapperOld with { Data = wrapperOld.Data.Clone() };
                ValidateResult validateResult = Validate(wrapperNew, true);
                if (validateResult == null)
                {
                    continue;
                }

                ApplyValidateResult(context, validateResult, newParameters, i);
            }

            return CreateMutatorOutput(newParameters);
        }

        /// <summary>
        /// Reuses the results computed in OnPropertyChanging instead of validating again.
        /// </summary>
        public IPropertyMutatorOutput OnValuesSet(IPropertyServiceContext context)
        {
            if (!PropertyChangeScopeExtension.TryGet(context.Scope, ValidateResults, out ValidateResult[] validateResults))
            {
                return null;
            }

            var newParameters = new Dictionary<Property, PropertyParameters>();

            for (int i = 0; i < context.Objects.Count; i++)
            {
                ValidateResult validateResult = validateResults[i];
                if (validateResult == null)
                {
                    continue;
                }

                ApplyValidateResult(context, validateResult, newParameters, i);
            }

            return CreateMutatorOutput(newParameters);
        }

        private static PropertyMutatorOutput CreateMutatorOutput(Dictionary<Property, PropertyParameters> newParameters)
        {
            var output = new PropertyMutatorOutput();
            foreach (var kvp in newParameters)
            {
                output.Modify(kvp.Key, kvp.Value);
            }

            return output;
        }
        /// <summary>
        /// Only properties carrying a LibItemParameters.Id take part; that id is the key into the
        /// result's UnVisibility and Filtering maps. Parameters accumulate in newParameters across
        /// objects, so each object's values are folded into what earlier objects set.
        /// </summary>
        private static void ApplyValidateResult(IPropertyServiceContext context, ValidateResult validateResult, Dictionary<Property, PropertyParameters> newParameters, int objIndex)
        {
            foreach (var item in context.Properties)
            {
                Property property = item.Key;
                PropertyState propState = item.Value;
                if (!propState.Parameters.TryGet(LibItemParameters.Id, out int recId))
                {
                    continue;
                }

                if (!newParameters.TryGetValue(property, out PropertyParameters parameters))
                {
                    parameters = PropertyParameters.Empty;
                }

                bool isReadOnly = false;
                bool isVisible = true;
                // UnVisibility values: null makes the property read-only, true hides it, and false
                // or no entry leaves it visible and editable. Example: {5: null, 7: true} makes
                // record 5 read-only and hides record 7.
                if (validateResult.UnVisibility?.TryGetValue(recId, out bool? val) ?? false)
                {
                    if (val == null)
                    {
                        isReadOnly = true;
                    }
                    else if (val == true)
                    {
                        isVisible = false;
                    }
                }

                parameters = parameters.AddOrFold(PropertyParameter.IsReadOnly, isReadOnly);

                PGVisibility visibility = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
                visibility = PGVisibilityHelper.ChangeByForce(visibility, !isVisible);
                parameters = parameters.AddOrFold(PropertyParameter.Visibility, visibility);

                if (validateResult.Filtering != null &&
                    validateResult.Filtering.TryGetValue(recId, out DataRec filterRec))
                {
                    // Filter records must be the same for each object!!
                    if (!parameters.TryGet(LibItemParameters.Filters, out DataRec[] filters))
                    {
                        // One slot per object, so filters[objIndex] lines up with the object order
                        // in the context.
                        filters = new DataRec[context.Objects.Count];
                    }

                    filters[objIndex] = filterRec;
                    parameters = parameters.Set(LibItemParameters.Filters, filters);
                }

                newParameters[property] = parameters;
            }
        }

        /// <summary>
        /// The result arrives only through the callback; if the DAL does not invoke it before
        /// returning, this returns null.
        /// </summary>
        private ValidateResult Validate(LibItemWrapper wrapper, bool initial)
        {
            ValidateResult result = null;
            _dal.Validate(wrapper.Guid, initial, wrapper.Data, x => result = x, null);
            return result;
        }
    }
}
