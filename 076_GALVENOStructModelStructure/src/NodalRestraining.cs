using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.StructModel;
using SyneLin.BriviDex;
using System.ComponentModel;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// This class contains the definitions of rigid or spring supports on a beam (member).
    /// </summary>
    [BriviDexIgnoreClass]
    public class NodalRestraining : PersistentBase, INodalRestraining
    {
        /// <summary>
        /// Per-side LTB restraints. For data saved before the split, both take the value of Ltb
        /// when loaded.
        /// </summary>
        private bool ltbBottomSide;
        private bool ltbUpperSide;

        public virtual bool YY
        {
            get;
            set;
        }

        public virtual bool ZZ
        {
            get;
            set;
        }

        public virtual bool YZ
        {
            get;
            set;
        }

        /// <summary>
        /// To both sides
        /// </summary>
        public virtual bool Ltb
        {
            get;
            set;
        }

        public bool LtbUpperSide
        {
            get { return ltbUpperSide; }
            set { ltbUpperSide = value; }
        }

        public bool LtbBottomSide
        {
            get { return ltbBottomSide; }
            set { ltbBottomSide = value; }
        }

        public virtual bool DefYY
        {
            get;
            set;
        }

        public virtual bool DefZZ
        {
            get;
            set;
        }

        public virtual bool Mcr
        {
            get;
            set;
        }

        public virtual double CoeffXX
        {
            get;
            set;
        }

        public virtual double CoeffYY
        {
            get;
            set;
        }

        public virtual double CoeffZZ
        {
            get;
            set;
        }

        public virtual double CoeffSupportXX
        {
            get;
            set;
        }

        public virtual double CoeffSupportZZ
        {
            get;
            set;
        }

        public virtual double CoeffSupportYY
        {
            get;
            set;
        }

        public virtual double CoeffSupportMy
        {
            get;
            set;
        }

        public virtual double CoeffSupportMz
        {
            get;
            set;
        }

        public BeamConnectionSupportType BeamConnectionSupportType
        {
            get;
            set;
        }

        /// <summary>
        /// Specifies whether the node contains the element 'direct'. 
        /// If yes, member2 is fixedly mounted on member1
        /// </summary>
        public bool InDirectSupport
        {
            get;
            set;
        }

        /// <summary>
        /// Method provides information about whether the node reports rigid or spring support.
        /// Parameters Coeff(xx, yy, zz), CoeffSupport(xx, zz, yy, my, mz) are used to decide whether spring or rigid support.
        /// The node rigid connection is described in AISC334 - Rigid connection, section 6.3(p.4.458).
        /// A restrained flange is required at each support to guarantee that the stresses in flange are reliably transmitted through bolts/welds to support	flange.
        /// Restrain on each side of support would ensure that transfer of the stress between support flange an member flange works.
        /// This demand is reasonable and is described in AISC334 - Examples.
        /// Parameter resVal should give the ability to decide if restrain is from both sides or only one of them.
        /// </summary>
        /// <param name="type"> Description which direction and what node property demostrate reational constraints. Here is an explanation of variables:
        /// xx - Restraining providing restrained node in X direction. The degree of rigidity is described in Coeff, CoeffSupport and Type.
        /// yy - Same as xx, only the constrain is given by the Y direction.
        /// zz - Same as xx, only the constrain is given by the Z direction.
        /// mxSupport - Rotational constraint around x direction
        /// mySupport - Same as mx, only the constrain is given by the Y direction.
        /// mzSupport - Same as mx, only the constrain is given by the Z direction.</param>
        /// <returns></returns>
        public bool GetRigid(TypeRigidNodalRestraining type)
        {
            switch (type)
            {
                case TypeRigidNodalRestraining.xx:
                    // The axis counts as rigid only when the node coefficient exceeds the support
                    // coefficient by more than 0.707. For example, CoeffXX 1.0 and CoeffSupportXX
                    // 0.2 give 0.8, which is rigid, while 0.9 and 0.2 give 0.7, which is not.
                    if (CoeffXX - CoeffSupportXX > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.yy:
                    if (CoeffYY - CoeffSupportYY > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.zz:
                    if (CoeffZZ - CoeffSupportZZ > 0.707)
                        return true;
                    break;
                // The support cases test the support coefficient alone against the same 0.707
                // limit. The comparison is strict, so exactly 0.707 is not rigid.
                case TypeRigidNodalRestraining.xxSupport:
                    if (CoeffSupportXX > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.yySupport:
                    if (CoeffSupportYY > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.zzSupport:
                    if (CoeffSupportZZ > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.mySupport:
                    if (CoeffSupportMy > 0.707)
                        return true;
                    break;
                case TypeRigidNodalRestraining.mzSupport:
                    if (CoeffSupportMz > 0.707)
                        return true;
                    break;
            }
            // Any type with no case of its own, and every value at or below the limit, gives
            // false.
            return false;
        }
    }
}
