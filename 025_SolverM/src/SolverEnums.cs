namespace SolverM
{
    /// <summary>Slots of the partial second-order switches (which internal forces refer to the deformed structure).</summary>
    public enum partial2order_eff_3D_comp
    {
        all = 0,
        pri_y = 1,
        pri_z = 2,
        pri_t = 3,
        pri_v = 4,
        pri_w = 5,
    }

    /// <summary>Slots of the mass switches of a dynamic analysis (translations, then rotations).</summary>
    public enum masses_names
    {
        mass_x = 0,
        mass_y = 1,
        mass_z = 2,
        mass_phi_x = 3,
        mass_phi_y = 4,
        mass_phi_z = 5,
    }

    /// <summary>State of an excavation element in a geotechnical stage (as the soil result file stores it).</summary>
    public enum StatusTellavio
    {
        Neodehrano = 0,
        Odehrano = 1,
        Vuconovano = 2,
        Chybejici = 3,
    }
}
