/*
 * Identifies launcher modules; values pass through license, path, process and file dialog
 * services.
 */
namespace PrideZa.Launcher.Models;

public enum Module
{
	Detail,
	Connection,
	MemberConcrete,
	MemberSteel,
	Rcs,
	Gcss,
	Beam,
	Column,
	Frame,
	Slab,
	Corbel,
	Bim,
	Checkbot,
	ImportAxis,
	ImportMidasCivil,
	ImportMidasGen,
	ImportRFEM,
	ImportNexis,
	ImportSEN,
	ImportCommon,
	ImportRobot,
	ImportSAP2000,
	InstallLink,
}
