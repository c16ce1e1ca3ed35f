namespace ElroLiaToIOMLib
{
    public partial class ResultsAxisFactory
    {
        /// <summary>
        /// Lets go of the native model; the factory reads nothing after this.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_axisModel = null;
        }
    }
}
