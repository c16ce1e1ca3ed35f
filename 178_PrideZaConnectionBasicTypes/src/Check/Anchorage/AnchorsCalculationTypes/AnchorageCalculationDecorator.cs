using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using PrideZa.ConnectionBasicTypes.Check.Anchors;

namespace PrideZa.ConnectionBasicTypes.Check.Anchorage.AnchorsCalculationTypes
{
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Decorator for anchorage calculation types <see href="https://en.wikipedia.org/wiki/Decorator_pattern"/>.
    /// </summary>
    public abstract class AnchorageCalculationDecorator : IAnchorageCalculation
    {
        /// <summary>
        /// Decorated anchorage calculation.
        /// </summary>
        public IAnchorageCalculation anchorsCalculation;

        /// <summary>
        /// Holds method-call bodies to be matched by name on the calculator's runtime type.
        /// </summary>
        private Expression[] checks;

        /// <summary>
        /// Decides if anchorage calculation should be executed.
        /// </summary>
        private bool isExecutable;

        /// <summary>
        /// Calculator that performs the checks.
        /// </summary>
        protected IAnchorCalculator calculator;

        /// <summary>
        /// Properties shown on the view.
        /// </summary>
        public List<string> ViewProperties { get; set; }

        /// <summary>
        /// Context/results of the anchorage.
        /// </summary>
        public IAnchorCheckResData CalculationContext { get; set; }

        /// <summary>
        /// AnchorageCalculationDecorator constructor
        /// </summary>
        /// <param name="anchorsCalculation">Decorated anchorage calculation</param>
        /// <param name="isExecutable">Decides if anchorage calculation should be executed</param>
        public AnchorageCalculationDecorator(IAnchorageCalculation anchorsCalculation, bool isExecutable,
            IAnchorageCalculationHook hook)
        {
            this.anchorsCalculation = anchorsCalculation;
            // Shares the inner calculation's context, so all decorators in the chain see the same
            // results object.
            this.CalculationContext = anchorsCalculation.CalculationContext;
            this.isExecutable = isExecutable;
            ViewProperties = new List<string>();
            // The hook runs last, once the decorator's fields are set.
            hook?.OnAnchorageCalculationCreation(this, isExecutable);
        }

        /// <summary>
        /// Sets a set of checks that has to be performed.
        /// </summary>
        /// <param name="checks">A set of checks that has to be performed</param>
        public void SetChecks(params Expression[] checks)
        {
            this.checks = checks;
        }

        /// <summary>
        /// Keeps only the call body. The interface type T does not affect lookup, which goes by
        /// method name alone.
        /// </summary>
        public Expression GetMethodInfo<T>(Expression<Action<T>> expression)
        {
            return expression.Body;
        }

        /// <summary>
        /// Sets a set of properties that have to be shown on the view.
        /// </summary>
        /// <param name="properties">A set of properties that have to be shown on the view</param>
        public void SetViewProperties(params string[] properties)
        {
            // Non-executable decorators keep an empty list, so their checks never reach the view.
            if (isExecutable)
            {
                ViewProperties = properties.ToList();
            }
        }

        /// <summary>
        /// Performs resistance checks.
        /// </summary>
        public void ExecuteResistanceChecks(IAnchorCalculator calculator)
        {
            this.calculator = calculator;

            // Inner calculations run first, so checks run from the innermost decorator outward.
            anchorsCalculation.ExecuteResistanceChecks(calculator);
            if (isExecutable && checks != null)
            {
                var calculatorType = this.calculator.GetType();
                // Every entry must be a MethodCallExpression, otherwise the cast in the loop
                // throws.
                foreach (MethodCallExpression methodInfo in checks)
                {      
                    // Lookup by name only: a missing method is skipped silently, and overloads
                    // with the same name throw AmbiguousMatchException.
                    var method = calculatorType.GetMethod(methodInfo.Method.Name);

                    if (methodInfo.Arguments.Count != 0)
                    {
                        // Only the first argument is passed, and it must be a constant, otherwise
                        // the cast yields null and .Value throws.
                        var parameter = ((methodInfo.Arguments[0]) as ConstantExpression).Value;
                        method?.Invoke(this.calculator, new object[] {parameter});
                    }
                    else
                    {
                        method?.Invoke(this.calculator, null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns list of used properties.
        /// </summary>
        /// <returns>List of used properties</returns>
        public IList<string> GetViewProperties()
        {
            // Appends into the stored list, so calling this twice duplicates the entries. The
            // decorator's own properties come before the inner ones.
            ViewProperties.AddRange(anchorsCalculation.GetViewProperties());

            return ViewProperties;
        }
    }
}
