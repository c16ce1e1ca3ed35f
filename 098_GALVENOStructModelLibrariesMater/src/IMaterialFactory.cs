using GALVENO.DataModel;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Creates the materials of one code and adds them to the model's containers (Create...) or adds
	/// materials made elsewhere (Add...). Create...(name) takes the material from the material library.
	/// </summary>
	public interface IMaterialFactory
	{
		IMatTimber CreateMaterialTimber(int Id);
		IMaterial CreateMatBoltGrade(int orderInCode);
		IMaterial CreateMatBoltGrade(string name);
		IMaterial CreateMatConcrete(int orderInCode);
		IMaterial CreateMatConcrete(int orderInCode, int Id);
		IMaterial CreateMatConcrete(string name);
		IMaterial CreateMatConcrete(string name, int Id);
		IMaterial CreateMatConcreteNoAddToContainer(string name, int Id);
		IMaterial CreateMatGeneral();
		IMaterial CreateMatGeneral(int Id);
		IMaterial CreateMatHeadedStudGrade();
		IMaterial CreateMatPrestressSteel(int orderInCode);
		IMaterial CreateMatPrestressSteel(int orderInCode, int Id);
		IMaterial CreateMatPrestressSteel(string name);
		IMaterial CreateMatReinforcement(int orderInCode);
		IMaterial CreateMatReinforcement(string name);
		IMaterial CreateMatReinforcementNoAddToContainer(string name, int Id);
		IMaterial CreateMatSteel(int orderInCode);
		IMaterial CreateMatSteel(int orderInCode, int Id);
		IMaterial CreateMatSteel(string name);
		IMaterial CreateMatSteel(string name, int Id);
		IMaterial CreateMatSteelNoAddToContainer(string name, int Id);
		IMaterial CreateMatTimber();
		IMaterial CreateMatTimber(int Id);
		IMaterial CreateMatWelding();
		IMaterial CreateMatWelding(string name);
		IMaterial CreateMatWelding(string name, int Id);
		void AddMatBoltGrade(IMaterial mat);
		void AddMatConcrete(IMaterial mat);
		void AddMatConcrete(IMaterial mat, int Id);
		void AddMatGeneral(IMaterial mat);
		void AddMatPrestressSteel(IMatPrestressSteel mat, int Id);
		void AddMatPrestressSteel(IMaterial mat);
		void AddMatReinforcement(IMaterial mat);
		void AddMatReinforcement(IMaterial mat, int Id);
		void AddMatSteel(IMaterial mat);
		void AddMatSteel(IMaterial mat, int Id);
		void AddMatWelding(IMaterial mat);
	}
}
