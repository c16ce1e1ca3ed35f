/*
 * Enumerates the layer-making modes for DXF saving, with Nothing as zero.
 */
namespace SyneLin.LibraryDxf;

public enum DxfSaveMakeLayer
{
	Nothing,
	ByColor,
	ByTypeLine,
	ByThicknessLine,
	PredefinedLayers,
	ByTypeEntity
}
