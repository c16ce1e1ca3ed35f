using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Ralnelix.EsaPT.FemData.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resources
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        /// <summary>
        /// Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("Ralnelix.EsaPT.FemData.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Overrides the current thread's CurrentUICulture property for all resource lookups.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string InvalidDataExceptionMsg
        {
            get { return ResourceManager.GetString("InvalidDataExceptionMsg", resourceCulture); }
        }

        internal static string InvalidDataExceptionMsg1
        {
            get { return ResourceManager.GetString("InvalidDataExceptionMsg1", resourceCulture); }
        }

        internal static string InvalidStructureType
        {
            get { return ResourceManager.GetString("InvalidStructureType", resourceCulture); }
        }

        internal static string materialContainerIdFormat1
        {
            get { return ResourceManager.GetString("materialContainerIdFormat1", resourceCulture); }
        }

        internal static string materialContainerIdFormat2
        {
            get { return ResourceManager.GetString("materialContainerIdFormat2", resourceCulture); }
        }
    }
}
