using GALVENO.DataModel;
using System.Collections.Generic;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Member in SSystemLength
    /// Contains beginning and beginning and end of member in SystemLength. 
    /// Only one cross-section element is used throughout the whole member.
    /// To cover different cross-sections along the member, the member is divided into parts
    /// where each part is ISystemLength.
    /// </summary>
    [BriviDexIgnoreClass]
    public class MemberInSystemLength : PersistentBase
    {
        /// <summary>
        /// The list is created in the constructor and never replaced, so callers fill it through
        /// Parts and never see null.
        /// </summary>
        private List<ISystemLengthPart> parts;
        public MemberInSystemLength()
        {
            parts = new List<ISystemLengthPart>();
        }

        /// <summary>
        /// Beginning position of member in the system length.
        /// </summary>
        public double BeginPos
        {
            get;
            set;
        }

        /// <summary>
        /// End position of member in the system length.
        /// </summary>
        public double EndPos
        {
            get;
            set;
        }

        /// <summary>
        /// Member to be used
        /// </summary>
        public IMember1D Member
        {
            get;
            set;
        }

        /// <summary>
        /// Read-only reference, but callers can add and remove parts through the returned list.
        /// </summary>
        public IList<ISystemLengthPart> Parts
        {
            get { return parts; }
        }
    }
}
