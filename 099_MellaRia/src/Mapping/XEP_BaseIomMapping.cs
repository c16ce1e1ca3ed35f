namespace MellaRia.Mapping
{
    /// <summary>
    /// Boilerplate for IOM values settings
    /// </summary>
    public abstract class XEP_BaseIomMapping
    {
        private string m_emdFileName;

        /// <summary>
        /// Run setting the values
        /// </summary>
        /// <param name="mapCrtData">Mapping current data</param>
        public abstract void Run(XEP_MappingCurrentData mapCrtData);

        /// <summary>
        /// The file name is only stored here; nothing in this class reads it back.
        /// </summary>
        protected XEP_BaseIomMapping(string emdFileName)
        {
            m_emdFileName = emdFileName;
        }
    }
}
