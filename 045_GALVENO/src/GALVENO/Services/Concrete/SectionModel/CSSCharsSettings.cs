using GALVENO.Common;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using GALVENO.StructModel;
using GALVENO.Services.Setup;
using System.Linq;

namespace GALVENO.Services.Concrete.SectionModel
{
    /// <summary>
    /// Settings that select which components and which loading state enter the cross-section
    /// characteristics calculation.
    /// </summary>
    public class CSSCharsSettings:ICSSCharsSettings
    {
        /// <summary>
        /// mask for taken into consideration of the component
        /// </summary>
        int componentMask;

        public int ComponentMask
        {
            get { return componentMask; }
            set { componentMask = value; }
        }

        int subtractMask;

        /// <summary>
        /// mask for subtracting the component from calculations
        /// </summary>
        public int SubtractMask
        {
            get { return subtractMask; }
            set { subtractMask=value; }
        }
       

        /// <summary>
        /// calculations can be based on stiffness(MKE/continuum) or flexibility-inverse stiffness(steel embedded profiles spring approach)
        /// </summary>
        TypeOfCharacteristics charsType;

        public TypeOfCharacteristics CharsType
        {
            get { return charsType; }
            set { charsType = value; }
        }

        /// <summary>
        /// Fizicky odpovida sectionu, ktery muze byt reprezentovan jednodussim modelem
        /// </summary>
        ModelCompSelection cssType;
        /// <summary>
        /// model component selection
        /// </summary>
        public ModelCompSelection CssType
        {
            get { return cssType; }
            set { cssType = value; }
        }

        /// <summary>
        /// relation between concrete and steel
        /// </summary>
        CssCharacteristicsRelation relation;

        /// <summary>
        /// relation beetween real concrete cross-section, fictitious weakened and strenghtened cross-section used for CSS calculation
        /// </summary>
        public CssCharacteristicsRelation Relation
        {
            get { return relation; }
            set { relation = value; }
        }

        /// <summary>
        /// loading of struc. comp.
        /// </summary>
        ComponentLoading loading;

        public ComponentLoading Loading
        {
            get { return loading; }
            set { loading = value; }
        }

        /// <summary>
        /// plane used as plane for performing calculations
        /// </summary>
        PlaneDeformation plane;
        public PlaneDeformation Plane
        {
            get { return plane; }
            set { plane = value; }
        }

        EModulusType emodulus;
        public EModulusType Emodulus
        {
            get { return emodulus; }
            set { emodulus = value; }
        }

        /// <summary>
        /// Point where the CSS will be placed
        /// </summary>
        IdaComPoint2D point;
        public IdaComPoint2D Point
        {
            get { return point; }
            set { point = value; }
        }


        /// <summary>
        /// By default only mask 1 (concrete) is used, nothing is subtracted, and loading is
        /// NotUsed. A fresh PlaneDeformation is still created so Plane is never null after
        /// construction.
        /// </summary>
        public CSSCharsSettings()
        {
            ComponentMask = 1;
            SubtractMask = 0;
            CharsType = TypeOfCharacteristics.isStiffness;
            CssType = ModelCompSelection.FullModel;
            Relation = CssCharacteristicsRelation.SamePlaneOrientation;
            Loading = ComponentLoading.NotUsed;
            Plane = new PlaneDeformation();
        }
        /// <param name="mask">
        /// 1-Concrete
        /// 2-Steel
        /// 4-Tendons
        /// 8-NonlinearBar
        /// 16-Strenghtner
        /// 32-Weakener
        /// </param>
        public CSSCharsSettings(int mask)
        {
            ComponentMask = mask;
            SubtractMask = 0;
            CharsType = TypeOfCharacteristics.isStiffness;
            CssType = ModelCompSelection.FullModel;
            Relation = CssCharacteristicsRelation.SamePlaneOrientation;
            Loading = ComponentLoading.NotUsed;
            Plane = new PlaneDeformation();
        }
        /// <param name="mask">
        /// 1-Concrete
        /// 2-Steel
        /// 4-Tendons
        /// 8-NonlinearBar
        /// 16-Strenghtner
        /// 32-Weakener
        /// </param>
        public CSSCharsSettings(int mask,int subtractMask)
        {
            ComponentMask = mask;
            SubtractMask = subtractMask;
            CharsType = TypeOfCharacteristics.isStiffness;
            CssType = ModelCompSelection.FullModel;
            Relation = CssCharacteristicsRelation.SamePlaneOrientation;
            Loading = ComponentLoading.NotUsed;
            Plane = new PlaneDeformation();
        }
        /// <param name="mask">
        /// 1-Concrete
        /// 2-Steel
        /// 4-Tendons
        /// 8-NonlinearBar
        /// 16-Strenghtner
        /// 32-Weakener
        /// </param>
        public CSSCharsSettings(int mask, ComponentLoading loading, PlaneDeformation plane)
        {
            // The given plane is stored as passed, so a null here is kept and is later skipped in
            // GetHashCode.
            ComponentMask = mask;
            SubtractMask = 0;
            CharsType = TypeOfCharacteristics.isStiffness;
            CssType = ModelCompSelection.FullModel;
            Relation = CssCharacteristicsRelation.SamePlaneOrientation;
            Loading = loading;
            Plane = plane;
        }

        /// <summary>
        /// Loading and plane are set together because the hash only takes the plane into account
        /// while loading is not NotUsed.
        /// </summary>
        public void SetLoadingParameters(ComponentLoading loading, PlaneDeformation plane)
        {
            Loading = loading;
            Plane = plane;
        }

        /// <summary>
        /// All fields are combined by XOR. Emodulus and Point never enter the hash. Example: masks
        /// 1 and 0 with all enums at 0 give 1.
        /// </summary>
        public override int GetHashCode()
        {
            int retVal =(ComponentMask ^ SubtractMask ^
                (int)CharsType ^ (int)CssType ^ (int)Relation);
            // Plane affects the hash only when loading is used and the plane is not null.
            // Otherwise settings that differ only in plane hash the same.
            if (Loading != ComponentLoading.NotUsed)
            {
                // The cast to object makes this a reference null test, so no equality operator
                // defined on PlaneDeformation is involved.
                if ((object)Plane != null)
                {
                    retVal = retVal ^ ((int)Loading ^ Plane.GetHashCode());
                }
            }
            
            return retVal;
        }
    }
}
