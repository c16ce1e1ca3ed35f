namespace StructuralModelTools {
	
    public class MemberDataXml {
        public MemberDataXml()
        {
            // Id starts at -1, so an instance not yet loaded has an id that differs from any
            // stored id 0.
            Id = -1;
            Alpha = 0;
        }

        public int Id { get; set; }

        public int CssId { get; set; }

        public int Type { get; set; }

        /// <summary>
        /// record cr_bearingMember_geom.height, it is a member height (object height)
        /// </summary>
        public double? Length { get; set; }

        public double Alpha { get; set; }

        /// <summary>
        /// Alignment of the rib, deprecated?? The value comes from database (cr_rib.allignment). Valid values are Alignment.left, Alignment.centr, Alignment.right
        /// </summary>
        public int AlligmentRib { get; set; }

        /// <summary>
        /// Profile type, which defines the edge/end lenght of the contributed crack width at the bottom fiber. The value comes from (cr_rib.type_rib). Valid values are 1, 2, 3, 4, 5, 6
        /// </summary>
        public int ShapeRib { get; set; }

        /// <summary>
        /// Type of definition of the effective width, cr_slab_rib.layout . Valid values are 0, 1 and 2
        /// </summary>
        public int EffWidthType { get; set; }

        public double EffWidth { get; set; }

        /// <summary>
        /// Effective width on the left and right from the rib center line, it is used when the cross-section is not symmetrical
        /// </summary>
        public double EffWidthRight { get; set; }

        /// <summary>
        /// Thickness slab of the rib (edge / end lenght of the time dependet deflection), record cr_slab_rib.slab_width
        /// </summary>
        public double SlabThickness { get; set; }

        /// <summary>
        /// Effective flange width on the left or main side. With EffWidthType 1 the stored value is
        /// a multiple of slab thickness: EffWidth 6 and SlabThickness 0.2 give 1.2. With ShapeRib
        /// 1, 2 or 3 and EffWidthType 0 the value is halved: 2.0 gives 1.0. Every other combination
        /// returns EffWidth unchanged, including ShapeRib 0 with type 0.
        /// </summary>
        public double TopFlangeWidth
        {
            get
            {
                if (ShapeRib == 0)
                {
                    // deska
                    if (EffWidthType == 1)
                    {
                        // width is given in height of the slab
                        return EffWidth * SlabThickness;
                    }
                }
                else if (ShapeRib == 1 || ShapeRib == 2 || ShapeRib == 3)
                {
                    if (EffWidthType == 1)
                    {
                        // width of the slab according to Eurocode
                        return EffWidth * SlabThickness;
                    }
                    if (EffWidthType == 0)
                    {
                        return EffWidth / 2;
                    }
                }
                return EffWidth;
            }            
        }

        /// <summary>
        /// Unlike TopFlangeWidth, ShapeRib is not checked here. Type 1 multiplies by slab thickness
        /// and type 0 halves for every rib shape.
        /// </summary>
        public double TopFlangeWidthRight
        {
            get
            {
                if (EffWidthType == 1)
                {
                    // width is given in height of the slab
                    return EffWidthRight * SlabThickness;
                }
                else if (EffWidthType == 0)
                {
                    return EffWidthRight / 2;
                }
                return EffWidthRight;
            }
        }
    }
}
