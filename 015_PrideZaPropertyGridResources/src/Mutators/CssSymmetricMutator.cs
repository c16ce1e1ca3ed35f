/*
 * Shows or hides properties depending on whether the selected cross-sections are symmetric. A
 * property opts in through WithVisibleWhenSymmetric, which stores a bool parameter on it.
 * CssSymmetricMutator is enabled only while cross-sections are selected. It classifies the
 * selection as all, some or none symmetric, then rewrites the visibility of each opted-in property
 * from that class and the property's parameter. Properties without the parameter are left out of
 * the output.
 */
using GALVENO.StructModel.Libraries.CrossSection;
using PrideZa.PropertyGrid.Builder;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using System;
using System.Linq;

namespace PrideZa.PropertyGrid.Resources.Mutators
{
    /// <summary>
    /// Extensions to <see cref="PropertyConfiguration"/>.
    /// </summary>
    public static class PropertyConfigurationExtension
    {
        /// <summary>
        /// Sets that the property is visible when CSS is symmetric.
        /// </summary>
        /// <param name="configuration">The configurationon to be extended.</param>
        /// <param name="showWhenAsymmetric">If true, the property is visible also when the CSS is not symmetric.</param>
        public static PropertyConfiguration<TType> WithVisibleWhenSymmetric<TType>(this PropertyConfiguration<TType> configuration, bool showWhenAsymmetric = false)
        {
            // The parameter's presence marks the property for the mutator. Its value only decides
            // whether the property shows in the all-symmetric case or in the none-symmetric case.
            return configuration.WithParameter(CssSymmetricMutator.VisibleWenSymmetricParameter, showWhenAsymmetric);
        }
    }

    /// <summary>
    /// Makes properties visible only where the selected CSS are symentric.
    /// </summary>
    internal class CssSymmetricMutator : ValuesUpdatedMutator
    {
        internal static readonly Common.Parameter<bool> VisibleWenSymmetricParameter = new Common.Parameter<bool>("css_name_symmetric");

        public override bool IsEnabled(IPropertyServiceContext context)
        {
            return context.GetObjects<ICrossSection>().Any();
        }

        protected override IPropertyMutatorOutput Mutate(IPropertyServiceContext context)
        {
            SymmetricState symmetricCss = CheckCssSymetric(context);
            var output = new PropertyMutatorOutput();

            foreach (var item in context.Properties)
            {
                Property property = item.Key;
                PropertyState state = item.Value;
                bool valueFromParameter;
                if (state.Parameters.TryGet(VisibleWenSymmetricParameter, out valueFromParameter))
                {
                    var parameters = state.Parameters;
                    bool visibilityByCss = true;

                    // With the parameter false, the property is visible only when all selected
                    // sections are symmetric. With it true, the property is visible only when none
                    // are. A mixed selection hides it either way.
                    switch (symmetricCss)
                    {
                        case SymmetricState.AllSymmetric:
                            visibilityByCss = !valueFromParameter;
                            break;
                        case SymmetricState.SomeSymmetric:
                            visibilityByCss = false;
                            break;
                        case SymmetricState.NotSymmetric:
                            visibilityByCss = valueFromParameter;
                            break;
                    }

                    // Starts from the visibility already stored on the property, or Visible if
                    // there is none. It then passes ChangeByForce a flag that is true when the
                    // property must be hidden.
                    var last = parameters.Get(PropertyParameter.Visibility, PGVisibilityHelper.Visible);
                    parameters = parameters.Set(PropertyParameter.Visibility, PGVisibilityHelper.ChangeByForce(last, !visibilityByCss));
                    
                    output.Modify(property, parameters);
                }
            }
            return output;
        }

        /// <summary>
        /// Returns AllSymmetric when no section fails the test, so an empty selection also counts
        /// as all symmetric. For example, three sections of which two pass give SomeSymmetric.
        /// </summary>
        private static SymmetricState CheckCssSymetric(IPropertyServiceContext context)
        {
            bool atleastOneSymmetric = false;
            bool allSymmetric = true;
            foreach (var css in context.GetObjects<ICrossSection>())
            {
                if (IsCssSymetric(css))
                    atleastOneSymmetric = true;
                else
                    allSymmetric = false;
            }
            if (allSymmetric)
                return SymmetricState.AllSymmetric;
            else if (atleastOneSymmetric)
                return SymmetricState.SomeSymmetric;
            else
                return SymmetricState.NotSymmetric;
        }

        private static bool IsCssSymetric(ICrossSection css)
        {
            // Alpha is treated as radians and converted to degrees. A section is symmetric only
            // when it lies strictly within half a degree of zero: 0.005 rad is about 0.29 degrees
            // and passes, while 0.01 rad is about 0.57 degrees and fails.
            double alpha = css.CssCharact.Alpha * 180 / Math.PI;
            return alpha > -0.5 && alpha < 0.5;
        }

        private enum SymmetricState
        {
            NotSymmetric,
            SomeSymmetric,
            AllSymmetric
        }
    }
}
