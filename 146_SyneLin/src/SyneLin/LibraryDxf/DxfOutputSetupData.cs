/*
 * Serializable export options: scaling ratio, output units, layering mode and flags. Default gives
 * an unscaled 1:1, unlayered setup in metres.
 */
using System;
using System.Runtime.Serialization;

namespace SyneLin.LibraryDxf
{
    [DataContract]
    public class DxfOutputSetupData
    {
        [DataMember]
        public bool IsScale { get; set; }

        [DataMember]
        public bool IsFillRegions { get; set; }

        [DataMember]
        public double Scale1 { get; set; }

        [DataMember]
        public double Scale2 { get; set; }

        [DataMember]
        public LengthValueConverter OutputUnits { get; set; }
     
        [DataMember]
        public DxfSaveMakeLayer MakeLayer { get; set; }

        [DataMember]
        public bool Dimensions { get; set; }

        [DataMember]
        public string OutputDirectory { get; set; }

        /// <summary>
        /// Not a data member, so it is null after deserialization; DependLength uses it only when
        /// IsScale is false.
        /// </summary>
        public Func<double, double> DependLengthProvider;

        public static DxfOutputSetupData Default
        {
            // Each access builds a new instance, so callers may change the result freely.
            get
            {
                var setup = new DxfOutputSetupData
                {
                    IsScale = false,
                    IsFillRegions = false,
                    Scale1 = 1.0,
                    Scale2 = 1.0,
                    MakeLayer = DxfSaveMakeLayer.Nothing,
                    Dimensions = true,
                    OutputDirectory = "",
                    OutputUnits = new LengthValueConverter()
                };
                return setup;
            }
        }
    }
}
