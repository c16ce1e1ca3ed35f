/*
 * Holds a base plate paired with its anchoring as a serializable connection parameter. The
 * parameterless constructor starts from a new AnchoringParam and runs SetDefault. The two-argument
 * constructor only stores the plate and anchoring it is given.
 */
using System.Runtime.Serialization;
using SyneLin.Connections.Model;
using SyneLin.Connections.Data;

namespace SyneLin.Connections.Param
{
    [DataContract(Namespace = "Idea")]
    public class BasePlateAnchoringParam: ConnectionParamBase, IBasePlateAnchoring
    {
        [DataMember(IsRequired = true)]
        public int OperationId { get; set; }
        /// <summary>
        /// internal flag, is not loaded from server
        /// </summary>
        [DataMember(IsRequired = false)]
        public string Name { get; set; }
        [DataMember(IsRequired = true)]
        public bool IsActive { get; set; }

        [DataMember(IsRequired = true)]
        public IPlate BasePlate { get; set; }
        [DataMember(IsRequired = true)]
        public IAnchoring Anchoring { get; set; }

        public BasePlateAnchoringParam() : base()
        {
            Anchoring = new AnchoringParam();
            SetDefault();
        }

        public BasePlateAnchoringParam(IPlate basePlate,IAnchoring anchoring) : base()
        {
            BasePlate = basePlate;
            Anchoring = anchoring;
        }

        /// <summary>
        /// Reassigns Anchoring to a new AnchoringParam only when it is not null, so a null
        /// anchoring stays null; BasePlate is left as it is.
        /// </summary>
        protected override void Init()
        {
            SetDefaultParams();
            if (Anchoring != null)
            {
                Anchoring = new AnchoringParam();
            }
        }
    }
}
