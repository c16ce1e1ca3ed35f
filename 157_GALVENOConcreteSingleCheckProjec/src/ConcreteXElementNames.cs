/*
 * Holds a flat set of mutable string properties and has no logic of its own, so nothing here
 * parses, converts or checks the values it stores.
 */
namespace GALVENO.Concrete.SingleCheckProject
{
    internal class ConcreteXElementNames
    {
        /// <summary>
        /// The constructor sets nothing, so every property starts as null until a caller assigns
        /// it, and readers must handle unset values.
        /// </summary>
        public ConcreteXElementNames()
        {
            
        }

        public string Name { get; set; }
        public string MatType { get; set; }
        public string Thexp { get; set; }
        public string Unitm { get; set; }
        public string Emod { get; set; }
        public string Gmod { get; set; }
        public string IndependentGMod { get; set; }
        public string Poiss { get; set; }
        public string StoneDiam { get; set; }
        public string CemmentClass { get; set; }
        public string Fck { get; set; }
        public string CalcValue { get; set; }
        public string Fcm { get; set; }
        public string Fctm { get; set; }
        public string Fctk05 { get; set; }
        public string Fctk95 { get; set; }
        public string EpsC2 { get; set; }
        public string EpsCu2 { get; set; }
        public string EpsC3 { get; set; }
        public string EpsCu3 { get; set; }        
        public string N { get; set; }
        public string Agregate { get; set; }        
        public string Diagram { get; set; }
    }
}
