namespace ElroLiaToIOMLib
{
    public partial class ConnectionPointAxisFactory
    {
        /// <summary>
        /// Lets go of the native model and the selection; the factory reads nothing after this.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_AxisModel = null;
            m_SelectionItem = null;
        }
    }
}
