/*
 * Flattens a ConDesignItem into a flat document of strings, enums and fixed member slots, and
 * attaches its feature tags. ToCdiDocument copies the identity and description fields and converts
 * the bearing member, using GetStructMemberType for the member type. It fills six fixed member
 * slots through GetConnectedMemDocument, which puts a NotUsed placeholder in any slot past the end
 * of the connected-member list. GetFeatures turns the non-empty operation groups of OperationsInfo
 * into FeatureTypes strings, and the bolt and weld bits of the manufacturing type are appended to
 * them. CdiSearchResponse wraps one page of such documents.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace PrideZa.ConDesignProposer.Common
{
    /// <summary>
    /// Flat form of the bearing member. Its three enum properties carry StringEnumConverter
    /// attributes, so Newtonsoft.Json writes them as names rather than numbers.
    /// </summary>
    public class BearingMemberDoc
    {
        [JsonConverter(typeof(StringEnumConverter))]
        public StructMemberType MemberType { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public ContinuityType ContinuityType { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public FormCode CssFormCode { get; set; }
        /// <summary>
        /// Narrowed from the double on BearingMemberData, so it keeps only about seven significant
        /// digits.
        /// </summary>
        public float Inclination {  get; set; }    
        public int StaticBehaviour { get; set; }
    }

    /// <summary>
    /// Flat form of one connected-member slot. Unlike BearingMemberDoc, its enums carry no
    /// converter, so Newtonsoft.Json writes them as numbers by default.
    /// </summary>
    public class ConnectedMemberDoc
    {
        public ConnectedMemberDoc()
        {
            Exist = true;
        }

        public bool Exist { get; set; }
        public StructMemberType MemberType { get; set; }
        public ContinuityType ContinuityType { get; set; }
        public FormCode CssFormCode { get; set; }
        public int StaticBehaviour { get; set; }

        /// <summary>
        /// Placeholder for an empty slot. GetConnectedMemDocument returns it for every index at or
        /// past the connected-member count, so ToCdiDocument never leaves Member1 to Member6 null.
        /// </summary>
        public static ConnectedMemberDoc NotUsed()
        {
            ConnectedMemberDoc item = new ConnectedMemberDoc();
            item.Exist = false;
            return item;
        }
    }

    public class CdiSearchResponse
    {
        public IEnumerable<CdiDocument> Documents { get; set; }
        public bool IsLastPage { get; set; }
        public int PageSize { get; set; }
        public int TotalItems { get; set; }
    }

    
    /// <summary>
    /// Holds connected members in six fixed properties rather than a list. ConnectedMemberCount
    /// takes the full list count, which can exceed six while only the first six get a slot.
    /// </summary>
    public class CdiDocument
    {
        /// <summary>
        /// ToCdiDocument replaces this default Version with the source item's Version, which may be
        /// null.
        /// </summary>
        public CdiDocument()
        {
            Version = "1";
        }

        public string Id { get; set; }

        public string Description { get; set; }

        public string TypologyCode { get; set; } = "";

        public string PictureId { get; set; }

        public string DesignSetId { get; set; }

        public string Version { get; set; }

        public int ConnectedMemberCount { get; set; }

        public bool IsImported { get; set; }
        public string DesignCode { get; set; }
        public BearingMemberDoc BearingMember { get; set; }

        public ConnectedMemberDoc Member1 { get; set; }

        public ConnectedMemberDoc Member2 { get; set; }

        public ConnectedMemberDoc Member3 { get; set; }

        public ConnectedMemberDoc Member4 { get; set; }

        public ConnectedMemberDoc Member5 { get; set; }

        public ConnectedMemberDoc Member6 { get; set; }

        /// <summary>
        /// list of all features including tags
        /// </summary>
        public List <string> Features { set; get; }

    }

    public static class CdiExtensions
    {
        #region CdiDocument
        /// <summary>
        /// DesignData, Typology, ConnectedMembers, BearingMember with its CssMetaData, and
        /// Manufacture are dereferenced directly, so each must be non-null. Only OperationsInfo is
        /// checked.
        /// </summary>
        public static CdiDocument ToCdiDocument(this ConDesignItem cdi)
        {
            CdiDocument doc = new CdiDocument();
            doc.Id = cdi.ConDesignItemId.ToString();
            doc.DesignSetId = cdi.ConDesignSetId.ToString();
            doc.ConnectedMemberCount = cdi.DesignData.Typology.ConnectedMembers.Count;
            doc.TypologyCode = cdi.DesignData.Typology.TypologyCode;
            doc.IsImported = cdi.Imported;
            doc.DesignCode = cdi.DesignCode;
            doc.Description = cdi.Name;
            doc.PictureId = cdi.PictureId.ToString();
            doc.Version = cdi.Version;

            doc.BearingMember = cdi.DesignData.Typology.BearingMember.ToCdiDocument();

            // Indices 0 to 5 map onto the six slots. With three connected members, Member1 to
            // Member3 hold data, and Member4 to Member6 get NotUsed with Exist false.
            doc.Member1 = cdi.DesignData.Typology.GetConnectedMemDocument(0);
            doc.Member2 = cdi.DesignData.Typology.GetConnectedMemDocument(1);
            doc.Member3 = cdi.DesignData.Typology.GetConnectedMemDocument(2);
            doc.Member4 = cdi.DesignData.Typology.GetConnectedMemDocument(3);
            doc.Member5 = cdi.DesignData.Typology.GetConnectedMemDocument(4);
            doc.Member6 = cdi.DesignData.Typology.GetConnectedMemDocument(5);

            // Without OperationsInfo, Features stays null rather than empty, and the bolt and weld
            // bits are not recorded either.
            if (cdi.DesignData.Manufacture.OperationsInfo != null)
            {
                doc.Features = GetFeatures(cdi.DesignData.Manufacture.OperationsInfo);
                // Bolt and weld come from ManufacturingType bits, not from OperationsInfo, and are
                // added after the operation tags. A bolted and welded item with only a fin plate
                // gets finplate, group_finplate, bolt, weld.
                if (BitMultiplicationFromFlags.HasBolt(cdi.DesignData.Manufacture.ManufacturingType))
                    doc.Features.Add(FeatureTypes.Bolt);
                if (BitMultiplicationFromFlags.HasWeld(cdi.DesignData.Manufacture.ManufacturingType))
                    doc.Features.Add(FeatureTypes.Weld);
            }

            return doc;
        }

        /// <summary>
        /// Checks the fifteen operation properties in a fixed order and adds a tag for each one
        /// that is non-null with Count above zero, then adds the group tags. Each tag is added at
        /// most once, and info must be non-null.
        /// </summary>
        public static List<string> GetFeatures(this OperationsInfo info)
        {
            List<string> features = new List<string>();

            if (info.EndPlate != null && info.EndPlate.Count > 0)
                features.Add(FeatureTypes.EndPlate);

            if (info.ShiftedEndPlate != null && info.ShiftedEndPlate.Count > 0)
                features.Add(FeatureTypes.ShiftedEndPlate);

            if (info.Stub != null && info.Stub.Count > 0)
                features.Add(FeatureTypes.Stub);

            if (info.PlateToPlate != null && info.PlateToPlate.Count > 0)
                features.Add(FeatureTypes.PlateToPlate);

            if (info.SplicePlate != null && info.SplicePlate.Count > 0)
                features.Add(FeatureTypes.SplicePlate);

            if (info.GussetPlate != null && info.GussetPlate.Count > 0)
                features.Add(FeatureTypes.GussetPlate);

            if (info.ConnectingPlate != null && info.ConnectingPlate.Count > 0)
                features.Add(FeatureTypes.ConnectingPlate);

            if (info.FinPlate != null && info.FinPlate.Count > 0)
                features.Add(FeatureTypes.FinPlate);

            if (info.Cleat != null && info.Cleat.Count > 0)
                features.Add(FeatureTypes.Cleat);

            if (info.Anchoring != null && info.Anchoring.Count > 0)
                features.Add(FeatureTypes.Anchoring);

            if (info.Opening != null && info.Opening.Count > 0)
                features.Add(FeatureTypes.Opening);

            if (info.GeneralPlate != null && info.GeneralPlate.Count > 0)
                features.Add(FeatureTypes.GeneralPlate);

            if (info.Stiffener != null && info.Stiffener.Count > 0)
                features.Add(FeatureTypes.Stiffener);

            if (info.BoltGrid != null && info.BoltGrid.Count > 0)
                features.Add(FeatureTypes.BoltGrid);

            if (info.PinGrid != null && info.PinGrid.Count > 0)
                features.Add(FeatureTypes.PinGrid);

            // add group tags
            if (info.EndPlate != null || info.ShiftedEndPlate != null || info.PlateToPlate != null || info.Stub != null)
                features.Add(FeatureTypes.EndPlateGroup);

            // Group tags test presence only, not Count. A FinPlate with Count 0 adds
            // group_finplate but no finplate tag. End plate, shifted end plate, plate to plate and
            // stub likewise make up the end plate group.
            if (info.FinPlate != null || info.GussetPlate != null || info.ConnectingPlate != null)
                features.Add(FeatureTypes.FinPlateGroup);

            return features;
        }

        /// <summary>
        /// The lifted comparison is false when typo or its list is null, so those cases also return
        /// NotUsed instead of throwing.
        /// </summary>
        public static ConnectedMemberDoc GetConnectedMemDocument(this ConTypology typo, int connectedMemInx)
        {
            if (typo?.ConnectedMembers?.Count > connectedMemInx)
                return typo.ConnectedMembers[connectedMemInx].ToCdiDocument();

            return ConnectedMemberDoc.NotUsed();
        }

        public static BearingMemberDoc ToCdiDocument(this BearingMemberData bm)
        {
            BearingMemberDoc doc = new BearingMemberDoc();
            doc.MemberType = bm.GetStructMemberType();
            doc.ContinuityType = bm.ContinuityType;
            doc.CssFormCode = bm.CssMetaData.FormCode;
            doc.Inclination = (float)bm.Inclination;
            doc.StaticBehaviour = bm.StaticBehaviour;
            return doc;
        }

        public static ConnectedMemberDoc ToCdiDocument(this ConnectedMemberData cm)
        {
            ConnectedMemberDoc doc = new ConnectedMemberDoc();
            doc.Exist = true;
            doc.ContinuityType = cm.ContinuityType;
            doc.StaticBehaviour = cm.StaticBehaviour;
            doc.CssFormCode = cm.CssMetaData.FormCode;
            return doc;
        }


        /// <summary>
        /// Compares the absolute inclination with the fixed limit 0.17453292519943295. Inclination
        /// 0.1 or -0.1 gives Column, and 0.5 gives Beam. A value exactly at the limit gives Beam,
        /// and so does NaN, because the negated comparison is true for NaN.
        /// </summary>
        public static StructMemberType GetStructMemberType(this BearingMemberData src)
        {
            // hardly coded limit for transforming beam to column
            if (!(Math.Abs(src.Inclination) < 0.17453292519943295))
                return StructMemberType.Beam;

            return StructMemberType.Column;
        }
        #endregion
    }
}
