/*
 * Plain data holder for a weld material: a name, the doubles Fy and Fu in private fields, and an
 * optional library IMaterial, all set unchecked.
 */
using SyneLin.Connections.Model;
using Newtonsoft.Json;
using GALVENO.StructModel.Libraries.Material;

namespace PrideZa.ConnectionBasicTypes
{
	public class OpenWeldMaterial : IOpenWeldMaterial
	{
        private string name;
        private double fY;
        private double fU;

        /// <summary>
        /// Leaves Name and WeldingMaterial null and both doubles at zero until set.
        /// </summary>
        public OpenWeldMaterial()
		{
		}
        public string Name { get => name; set => name = value; }
        public double Fy { get => fY; set => fY = value; }
        public double Fu { get => fU; set => fU = value; }

        /// <summary>
        /// The welding material of the library, when one was picked.
        /// </summary>
        public IMaterial WeldingMaterial { get; set; }
    }
}
