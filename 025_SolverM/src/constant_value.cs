/// <summary>
/// Two bit-mask enums whose members are each distinct powers of two.
/// </summary>
enum values_type_fed_mask
{
    material_id = 1,
    cross_section_id = 2,
    depth = 4,
    specific_weight_times_depth = 8
}

[System.Flags]
enum values_type_mac_mask
{
    length_beam = 1,
    membrane = 2,
    null_state_value = 4
}
