using System.Collections.Generic;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Model;

namespace ElroLiaToIOMLib
{
    public partial class MemberAxisFactory
    {
        public unsafe MemberAxisFactory(IElroLiaModel* axisModel, ConversionTable conversionTable, CountryCode countryCode, RequestedItemsType requestedType)
        {
            m_axisModel = axisModel;
            m_avmMaterials = axisModel->GetMaterials();
            m_avmLines = axisModel->GetLines();
            m_avmCsss = axisModel->GetCrossSections();
            m_ConversionTable = conversionTable;
            m_CountryCode = countryCode;
            m_RequestedType = requestedType;
            m_mapCss = new Dictionary<int, CrossSection>();
            m_mapMatCss = new Dictionary<int, IDictionary<Material, CrossSection>>();
            m_mapMaterial = new Dictionary<int, Material>();
        }

        /// <summary>
        /// Converts a member with its lines into the model: the member (id = its uid), for each line
        /// a segment and an element (id = the line's number) between the line's nodes, with the
        /// line's material and cross-section, each converted once. The member's end nodes are
        /// recorded in <paramref name="connectionPointDataList"/>. A line whose cross-section is not
        /// converted gets a message and no element.
        /// </summary>
        public unsafe Member1D Create(IElroLiaMember* avmMember, ModelBIM modelBIM, IList<ConnectionPointData> connectionPointDataList)
        {
            Member1D member = new Member1D();
            member.Id = avmMember->GetUid();
            char* name = *avmMember->GetName().GetBSTR();
            member.Name = name == null ? member.Id.ToString() : new string(name);
            SetMemberProp(member, avmMember, false, false);

            NodeAxisFactory nodeFactory = new NodeAxisFactory();
            IElroLiaNodes* avmNodes = m_axisModel->GetNodes();
            int lineCount = avmMember->GetLineCount();
            for (int i = 0; i < lineCount; i++)
            {
                int avmLineIndex = avmMember->GetLineIndex(i);
                IElroLiaLine* avmLine = m_avmLines->GetItem(avmLineIndex);
                Point3D start = nodeFactory.Create(avmNodes, avmLine->GetStartNode(), modelBIM);
                Point3D end = nodeFactory.Create(avmNodes, avmLine->GetEndNode(), modelBIM);
                if (i == 0)
                {
                    AddPointOnRealMember(connectionPointDataList, start.Id, member.Id);
                }
                if (i == lineCount - 1)
                {
                    AddPointOnRealMember(connectionPointDataList, end.Id, member.Id);
                }

                Material material = GetMaterial(avmLine->GetMaterialIndex(), modelBIM);
                CrossSection crossSection = GetCrossSection(avmLine->GetCrossSectionIndex(), material, modelBIM);
                if (crossSection == null)
                {
                    modelBIM.Messages?.Add(OpenMessage.Create(MessageNumber.CSS_NOT_RECOGNIZED, member, "CrossSection", string.Format("Cross-section of line {0} is not converted", avmLineIndex), null));
                    continue;
                }

                LineSegment3D segment = new LineSegment3D()
                {
                    Id = avmLineIndex,
                    StartPoint = new ReferenceElement(start),
                    EndPoint = new ReferenceElement(end),
                };
                if (modelBIM.Model.GetExistingObject(segment) == null)
                {
                    modelBIM.Model.AddObject(segment);
                }

                Element1D element = AddElem1D(new ReferenceElement(segment), member, crossSection, crossSection, modelBIM, avmLineIndex);
                if (modelBIM.Model.GetExistingObject(element) == null)
                {
                    element.Name = "E" + avmLineIndex;
                    modelBIM.Model.AddObject(element);
                }
            }

            modelBIM.Model.AddObject(member);
            return member;
        }

        /// <summary>
        /// The material numbered <paramref name="avmIndex"/>, converted and added to the model once.
        /// </summary>
        private unsafe Material GetMaterial(int avmIndex, ModelBIM modelBIM)
        {
            if (!m_mapMaterial.TryGetValue(avmIndex, out Material material))
            {
                IMaterialProvider materialProvider = new MaterialProvider(modelBIM, m_ConversionTable, m_CountryCode);
                material = materialProvider.GetIdeaMaterial(m_avmMaterials->GetItem(avmIndex));
                m_mapMaterial.Add(avmIndex, material);
                modelBIM.Model.AddObject(material);
            }
            return material;
        }

        /// <summary>
        /// The cross-section numbered <paramref name="avmIndex"/> in the given material, converted
        /// by its shape and added to the model once for each material; null when its shape is not
        /// converted.
        /// </summary>
        private unsafe CrossSection GetCrossSection(int avmIndex, Material material, ModelBIM modelBIM)
        {
            if (!m_mapMatCss.TryGetValue(avmIndex, out IDictionary<Material, CrossSection> materialCss))
            {
                materialCss = new Dictionary<Material, CrossSection>();
                m_mapMatCss.Add(avmIndex, materialCss);
            }
            if (materialCss.TryGetValue(material, out CrossSection crossSection))
            {
                return crossSection;
            }

            IElroLiaCrossSection* avmCss = m_avmCsss->GetItem(avmIndex);
            CrossSectionParameter cssParameter = ConvertCss(new CrossSectionParameterFactory(), avmCss);
            if (cssParameter == null)
            {
                return null;
            }
            cssParameter.Id = modelBIM.Model.GetMaxId(cssParameter) + 1;
            cssParameter.Name = Input.GetCssName(avmCss);
            cssParameter.Material = new ReferenceElement(material);
            modelBIM.Model.AddObject(cssParameter);

            materialCss.Add(material, cssParameter);
            if (!m_mapCss.ContainsKey(avmIndex))
            {
                m_mapCss.Add(avmIndex, cssParameter);
            }
            return cssParameter;
        }

        private static unsafe CrossSectionParameter ConvertCss(ICrossSectionParameterFactory factory, IElroLiaCrossSection* avmCss)
        {
            switch (Input.GetShape(avmCss))
            {
                case ECrossSectionShape.ECSS_I:
                    return factory.ConvertCssI(avmCss);
                case ECrossSectionShape.ECSS_Rectangular:
                    return factory.ConvertRectangularCss(avmCss);
                case ECrossSectionShape.ECSS_Circular:
                    return factory.ConvertCircularCss(avmCss);
                case ECrossSectionShape.ECSS_AsymmetricI:
                    return factory.ConvertAssymICss(avmCss);
                case ECrossSectionShape.ECSS_CircularHollow:
                    return factory.ConvertCHSCss(avmCss);
                case ECrossSectionShape.ECSS_RectangularHollow:
                    return factory.ConvertRHSCss(avmCss);
                case ECrossSectionShape.ECSS_Channel:
                    return factory.ConvertChannelCss(avmCss);
                case ECrossSectionShape.ECSS_Angle:
                    return factory.ConvertAngleCss(avmCss);
                case ECrossSectionShape.ECSS_T:
                    return factory.ConvertTCss(avmCss);
                case ECrossSectionShape.ECSS_Double2I:
                    return factory.ConvertDouble2ICss(avmCss);
                case ECrossSectionShape.ECSS_Box2I:
                    return factory.ConvertBox2ICss(avmCss);
                case ECrossSectionShape.ECSS_Pair2Uo:
                    return factory.ConvertPair2UoCss(avmCss);
                case ECrossSectionShape.ECSS_Pair2Uc:
                    return factory.ConvertPair2UcCss(avmCss);
                case ECrossSectionShape.ECSS_Pair2Lt:
                    return factory.ConvertPair2LtCss(avmCss);
                case ECrossSectionShape.ECSS_Pair2Lu:
                    return factory.ConvertPair2LuCss(avmCss);
                case ECrossSectionShape.ECSS_Pipe:
                    return factory.ConvertCircleHollow(avmCss);
            }
            return null;
        }

        /// <summary>
        /// Lets go of the native model; the factory reads nothing after this.
        /// </summary>
        private unsafe void ReleaseResources()
        {
            m_axisModel = null;
            m_avmMaterials = null;
            m_avmLines = null;
            m_avmCsss = null;
        }
    }
}
