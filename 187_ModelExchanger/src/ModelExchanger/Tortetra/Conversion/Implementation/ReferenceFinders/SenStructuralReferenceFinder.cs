/*
 * Resolves a named reference through a caller-supplied resolver, and returns null when both names
 * are null or no resolver is given.
 */
namespace ModelExchanger.Tortetra.Conversion.Implementation.ReferenceFinders
{
    using CSInfrastructure;
    using System;

    public class SenStructuralReferenceFinder
    {
        public TNeededReference FindReference<TNeededReference>(
            string geomReferenceName,
            string geomReferenceOptionalName,
            Func<string, TNeededReference> resolver) where TNeededReference : class, IHasName
        {
            if ((geomReferenceName == null && geomReferenceOptionalName == null) || resolver == null)
            {
                return default(TNeededReference);
            }

            // The optional name wins whenever it is non-null. For example, names "S1" and "S1-alt"
            // resolve "S1-alt", and the main name is used only when the optional one is null.
            TNeededReference section = resolver(geomReferenceOptionalName ?? geomReferenceName);
            return section;
        }
    }
}
