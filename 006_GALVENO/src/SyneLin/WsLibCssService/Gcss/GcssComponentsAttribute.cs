using System.Collections.Generic;
using GALVENO.DataModel;

namespace SyneLin.WsLibCssService.Gcss
{
    /// <summary>
    /// Attribute of a general cross-section made of components: its components by their id
    /// (numbered from 1), chained through their next and previous ids.
    /// </summary>
    public class GcssComponentsAttribute : PersistentBase
    {
        private Dictionary<int, CssComponentDataItem> components = new Dictionary<int, CssComponentDataItem>();

        /// <summary>
        /// The components by their id.
        /// </summary>
        public IDictionary<int, CssComponentDataItem> Components
        {
            get { return components; }
        }
    }
}
