using GALVENO.Services.NonConformity;

namespace Singletons
{
    internal static class SharedHolder03
    {
        /// <summary>
        /// Copies every issue of <paramref name="source"/> into <paramref name="target"/>.
        /// </summary>
        public static void CopyNonConformityInSection(INonConformityInSection target, INonConformityInSection source)
        {
            if (source == null)
            {
                return;
            }

            foreach (var item in source.Items)
            {
                target.AddNonConformity(item);
            }
        }
    }
}
