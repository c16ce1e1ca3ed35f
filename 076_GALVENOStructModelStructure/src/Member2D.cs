namespace GALVENO.StructModel.Structure
{
    using System.Collections.Generic;
    using GALVENO.Geometry2D;
    using GALVENO.Geometry3D;
    using GALVENO.DataModel;
    using static GALVENO.Extension;
    using SyneLin.BriviDex;
    using System.Collections;

	/// <summary>
	/// Represents physical member, while Structure is a model
	/// </summary>
	/// <inherits>ElementBase,IMember2D</inherits>
    [BriviDexIgnoreClass]
    public class Member2D  : ElementBase, IMember2D
    {
        private IList<IElement2D> elements2D;
        private IList<IMember1D> members1D;
        public Member2D()
        {
            // Only the 2D element list is created here, so Members1D stays null until it is
            // assigned.
            this.elements2D = new List<IElement2D>();
        }
        /// <summary>
        /// members1D
        /// </summary>
        /// <remarks>
        /// members1D
        /// </remarks>
        public IList<IMember1D> Members1D
        {
            get
            {
                return members1D; 
            }
            set
            {
                members1D = value;
            }
        }


        /// <summary>
        /// Collection of elements2D
        /// </summary>
        /// <remarks>
        /// Collection of elements2D
        /// </remarks>
        public IList<IElement2D> Elements2D
        {
            get
            {
                return elements2D;
            }
            set
            {
                elements2D = value; 
            }
        }

        /// <summary>
        /// Default name of the member based on concatenation of 'S' with member Id.
        /// </summary>
        /// <remarks>
        /// Default name of the member based on concatenation of 'S' with member Id.
        /// </remarks>
        public override string DefaultName
        {
            get
            {
                // For example, a member with Id 12 gets the default name "S12".
                return "S" + Id.ToString();
            }
        }
        /// <summary>
        /// Name of the member.
        /// </summary>
        /// <remarks>
        /// Name of the member.
        /// </remarks>
        public override string Name
        {
            get
            {
                // Both null and empty names fall back to DefaultName. Because of this the getter
                // never returns an empty name, even after an empty string is set.
                if (base.Name == null || base.Name == string.Empty)
                    return DefaultName;

                return base.Name;
            }
            set
            {
                base.Name = value;
            }
        }
    }
}
