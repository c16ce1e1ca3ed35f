/*
 * A clipping box record: its six face distances, a Reverse flag, the plate selection it refers to
 * and four display switches for dimension lines and for member, bolt and weld labels. Default
 * supplies a preset box. Copy overwrites an existing target field by field, and
 * ConnectionDataContract.Clone uses it to duplicate its clipping boxes.
 */
using SyneLin.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssService;
using System;
using System.Linq;
using System.Runtime.Serialization;
using SyneLin.OpenModel;

namespace ConModeler.ConnectionPlugIn
{
    [Serializable]
    [WsDataRecord]
    [DataContract]
    public class ClippingBoxData
    {
        [DataMember]
        public int Id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public SelectOpCmdWithFilterSwitchProp PlateIdent { get; set; }

        [DataMember]
        public double Left { get; set; }

        [DataMember]
        public double Top { get; set; }

        [DataMember]
        public double Right { get; set; }

        [DataMember]
        public double Bottom { get; set; }

        [DataMember]
        public double Front { get; set; }

        [DataMember]
        public double Back { get; set; }

        [DataMember]
        public bool Reverse { get; set; }

        /// <summary>
        /// The four display switches start true for every new instance, Default included, and stay
        /// true unless set otherwise.
        /// </summary>
        [DataMember]
        public bool ShowDimLines { get; set; } = true;

        [DataMember]
        public bool ShowMembersLabels { get; set; } = true;

        [DataMember]
        public bool ShowBoltsLabels { get; set; } = true;

        [DataMember]
        public bool ShowWeldsLabels { get; set; } = true;

        public static void Copy(ClippingBoxData from, ClippingBoxData to)
        {
            to.Id = from.Id;
            to.Name = from.Name;
            to.Left = from.Left;
            to.Top = from.Top;
            to.Right = from.Right;
            to.Bottom = from.Bottom;
            to.Front = from.Front;
            to.Back = from.Back;
            to.Reverse = from.Reverse;
            // PlateIdent is assigned by reference, so after the copy the source and the target
            // share the same selection object.
            to.PlateIdent = from.PlateIdent;
            to.ShowDimLines = from.ShowDimLines;
            to.ShowMembersLabels = from.ShowMembersLabels;
            to.ShowBoltsLabels = from.ShowBoltsLabels;
            to.ShowWeldsLabels = from.ShowWeldsLabels;
        }

        public static ClippingBoxData Default
        {
            get
            {
                // Back is 0.01 and the other five faces are 0.2. Id, Name and PlateIdent keep
                // their type defaults, and Reverse is false.
                return new ClippingBoxData
                {
                    Back = 0.01, Front = 0.2, Left = 0.2, Top = 0.2, Right = 0.2, Bottom = 0.2
                };
            }
        }
    }
}
