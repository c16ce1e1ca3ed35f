namespace GALVENO.ApplicationSettings
{
	/// <summary>
	/// Kind of a settings object; settings are registered and looked up by it. Names set equal to
	/// another are other names callers use for the same kind.
	/// </summary>
	public enum SettingsType
	{
		Code = 0,
		Cost = 1,
		CostSetting = Cost,
		PreDesign = 2,
		PreDesignSettings = PreDesign,
		Solver = 3,
		SolverSettings = Solver,
		Concrete = 4,
		ConcreteSettings = Concrete,
		Detailing = Concrete,
		ConcreteFireDesign = 5,
		FireDesignConcrete = ConcreteFireDesign,
		SteelFireDesign = 6,
		FireDesignSteel = SteelFireDesign,
		LoadExtremes = 7,
		GeometryIdea = 8,
	}
}
