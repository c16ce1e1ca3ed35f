namespace GALVENO.ServiceTypes.ServiceInput
{
    /// <summary>
    /// Address of file for input resolution of RCS model
    /// </summary>
    public class RCSServiceInput
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public RCSServiceInput()
        {
        }
    }
}
