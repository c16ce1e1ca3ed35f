/*
 * Holds the state of one DXF export: the target document, its setup, and registries of the blocks,
 * line types and layers already written. Geometry code calls TransPoint and TransLength to map
 * scene lengths into output units, and DependLength to size patterns and line weights. AddBlock*,
 * AddLineType and the layer helpers add each record at most once and return the name for entities
 * to reference. SetPenProperties and SetColorProperties apply colour, weight and line type
 * according to Setup.MakeLayer, creating layers on demand. The registries track only what this
 * instance added, so one instance serves one document.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Media;
using GALVENO.SceneDrw2D;
using static GALVENO.SceneDrw2D.Scene2D;
using DXFLib;
using GALVENO.GiCL2D;

namespace SyneLin.LibraryDxf
{
    public class DxfOutputContext
    {
        private DXFDocument myDocument;
        private DxfOutputSetupData mySetup;
        private int myBlockIndex;

        /// <summary>
        /// One flag per CommonShape value, indexed by the enum's integer value, so those values
        /// must run from 0 to count-1.
        /// </summary>
        private bool[] myIsCommonShapeBlock;
       /// <summary>
       /// Mark shape combinations whose block is already in the document; searched linearly.
       /// </summary>
       private List<MarkShape> myIsMarkShapeBlock;

        private Dictionary<FontPattern, DXFStyleRecord> myFonts = new Dictionary<FontPattern, DXFStyleRecord>();
        private Dictionary<DimPattern, DXFDimStyleRecord> myDimStyles = new Dictionary<DimPattern, DXFDimStyleRecord>();


        /// <summary>
        /// Each entry keeps a private copy of a source pattern and the line type name it was
        /// written under.
        /// </summary>
        private List<Tuple<double[], string>> myPatternLineType;

        /// <summary>
        /// Every layer name added by this context, used to avoid writing a layer record twice.
        /// </summary>
        private List<string> myLayerNames;


        public DxfOutputContext(DXFDocument document, DxfOutputSetupData setup)
        {
            myDocument = document;
            mySetup = setup;

            myIsCommonShapeBlock = new bool[Enum.GetValues(typeof(CommonShape)).Length];
            myIsMarkShapeBlock = new List<MarkShape>();
            myPatternLineType = new List<Tuple<double[], string>>();
            myLayerNames = new List<string>();

            // Requires setup.OutputUnits to be set; the header unit matches the unit TransLength
            // converts into.
            myDocument.Header.InsertionUnits = mySetup.OutputUnits.Unit;
        }

        public DXFDocument Document { get { return myDocument; } }
        public DxfOutputSetupData Setup { get { return mySetup; } }

        public Dictionary<FontPattern, DXFStyleRecord> Fonts { get { return myFonts; } }

        public DXFPoint TransPoint(System.Windows.Point from)
        {
            var p = new DXFPoint();
            TransPoint(p, from);
            return p;
        }

        public void TransPoint(DXFPoint ret, System.Windows.Point from)
        {
            ret.X = TransLength(from.X);
            ret.Y = TransLength(from.Y);
        }

        /// <summary>
        /// With scaling on, the length is multiplied by Scale1/Scale2 before the metre-to-unit
        /// conversion. With Scale1 1, Scale2 100 and millimetres, 5 becomes 0.05 and then 50.
        /// </summary>
        public double TransLength(double from)
        {
            if (mySetup.IsScale)
            {
                var koef = mySetup.Scale1 / mySetup.Scale2;
                return mySetup.OutputUnits.ConvertBack(from * koef);
            }
            else
            {
                return mySetup.OutputUnits.ConvertBack(from);
            }
        }

        public Dictionary<DimPattern, DXFDimStyleRecord> DimStyles => myDimStyles;


        /// <summary>
        /// Returns "Arial" whatever the pattern.
        /// </summary>
        public string GetFont(FontPattern font)
        {
            return "Arial";
        }

        /// <summary>
        /// Post-increment: the first call returns 0, the next returns 1, and so on.
        /// </summary>
        public int BlockIndexIncrease()
        {
            return myBlockIndex++;
        }

        /// <summary>
        /// Positive lengths pass unchanged; zero or negative values are magnitudes to be mapped.
        /// Under scaling the result is -len*Scale2/Scale1, so len -2 with Scale1 1 and Scale2 50
        /// gives 100. Otherwise the value goes through DependLengthProvider if set, or is simply
        /// negated. Zero gives 0, except that the provider receives it as is.
        /// </summary>
        public double DependLength(double len)
        {
            if (Setup.IsScale)
            {
                return len > 0 ? len : (-len * Setup.Scale2 / Setup.Scale1);
            }
            else if (Setup.DependLengthProvider != null)
            {
                return len > 0 ? len : Setup.DependLengthProvider(len);
            }
            else
            {
                return len > 0 ? len : -len;
            }
        }

        /// <summary>
        /// The block is created and added on the first request for a shape; later calls only return
        /// its name.
        /// </summary>
        public string AddBlockCommonShape(CommonShape shape)
        {
            if (!myIsCommonShapeBlock[(int)shape])
            {
                var block = DxfCommonShape.CreateBlock(shape, this);
                myDocument.AddBlock(block);
                myIsCommonShapeBlock[(int)shape] = true;
            }

            return DxfCommonShape.GetBlockName(shape);
        }

        public string AddBlockMarkShape(MarkShape shape)
        {
            if (!myIsMarkShapeBlock.Any((obj) => { return obj == shape; }))
            {
                var block = DxfMarkShape.CreateBlock(shape, this);
                myDocument.AddBlock(block);
                myIsMarkShapeBlock.Add(shape);
            }

            return DxfMarkShape.GetBlockName(shape);
        }

        // Testuji existenci zadaneho vzoru primky mezi blokovanymi a pokud je nalezen, tak vraci jmeno. 
        // Pokud neni nalezen vzor primky, vytvari se novy
        public string AddLineType(double[] pattern)
        {
            // Lookup compares lengths and then each element exactly, so patterns that differ only
            // by rounding get separate line types.
            Tuple<double[], string> pat = myPatternLineType.FirstOrDefault(obj =>
            {
                if (obj.Item1.Length != pattern.Length)
                {
                    return false;
                }

                for (int i = 0; i < pattern.Length; i++)
                {
                    if (obj.Item1[i] != pattern[i])
                    {
                        return false;
                    }
                }

                return true;
            });

            if (pat == null)
            {
                // The name uses the current count, so names run IdeaPattern_0, IdeaPattern_1 and
                // so on, and stay unique because entries are never removed. The clone keeps later
                // changes to the caller's array from affecting lookups.
                pat = new Tuple<double[], string> ((double[])pattern.Clone(), "IdeaPattern_" + myPatternLineType.Count);

                var pattern2 = new double[pattern.Length];

                // Near-zero entries become 0, others go through DependLength, and odd positions
                // are negated so they are written as gaps. Without scaling or a provider, {5, 2}
                // is written as {5, -2} and {-1, -1} as {1, -1}.
                for (int i = 0; i < pattern2.Length; i++)
                {
                    if(Funcs2D.IsEqual(pattern[i], 0))
                    {
                        pattern2[i] = 0;
                    }
                    else
                    {
                        pattern2[i] = DependLength(pattern[i]);

                        if (i % 2 != 0)
                        {
                            pattern2[i] = -pattern2[i];
                        }
                    }
                }
        
                myDocument.AddTableRecord(DXFLineTypeRecord.CreateLine(pat.Item2, pattern2, null));
                myPatternLineType.Add(pat);
            }

            return pat.Item2;

        }

        /// <summary>
        /// Resets the entity first. Only ByColor moves the colour onto a per-colour layer and sets
        /// the entity to ByLayer; every other mode puts the colour on the entity.
        /// </summary>
        public void SetColorProperties(DXFEntity ent, System.Windows.Media.Color color, bool fill = false)
        {
            ent.SetDefault();

            if (Setup.MakeLayer == DxfSaveMakeLayer.Nothing)
            {
                ent.Color = MakeColor(color, fill);
            }
            else if (Setup.MakeLayer == DxfSaveMakeLayer.PredefinedLayers)
            {
                ent.Color = MakeColor(color, fill);
            }
            else if (Setup.MakeLayer == DxfSaveMakeLayer.ByColor)
            {
                ent.Color = DXFColor.ByLayer;
                ent.LayerName = AddLayerColor(MakeColor(color, fill));
            }
            else
            {
                ent.Color = MakeColor(color, fill);
            }
        }

        public void SetPenProperties(DXFEntity ent, GALVENO.SceneDrw2D.Scene2D.Pen pen)
        {
            ent.SetDefault();

            // A null pen leaves the entity with only the defaults from SetDefault.
            if (pen != null)
            {
                switch (Setup.MakeLayer)
                {
                    case DxfSaveMakeLayer.Nothing:
                    case DxfSaveMakeLayer.PredefinedLayers:
                    case DxfSaveMakeLayer.ByTypeEntity:

                        ent.Color = MakeColor(pen.Color);
                        ent.LineWeight = PenLineWeight(pen);
                        if (pen.Pattern != null)
                        {
                            ent.LineType = AddLineType(pen.Pattern);
                        }
                        break;

                    case DxfSaveMakeLayer.ByColor:

                        ent.LineWeight = PenLineWeight(pen);
                        if (pen.Pattern != null)
                        {
                            ent.LineType = AddLineType(pen.Pattern);
                        }

                        ent.Color = DXFColor.ByLayer;
                        ent.LayerName = AddLayerColor(MakeColor(pen.Color));
                        break;

                    // The line type lives on a layer per type name, using "Continuous" when the
                    // pen has no pattern, and the entity refers to it by ByLayer.
                    case DxfSaveMakeLayer.ByTypeLine:

                        ent.Color = MakeColor(pen.Color);
                        ent.LineWeight = PenLineWeight(pen);
                        string ltype;
                        if (pen.Pattern != null)
                        {
                            ltype = AddLineType(pen.Pattern);
                        }
                        else
                        {
                            ltype = "Continuous";
                        }

                        ent.LineType = "ByLayer";
                        ent.LayerName = AddLayerLineType(ltype);

                        break;

                    // Line weight goes to a per-weight layer, while colour and line type stay on
                    // the entity.
                    case DxfSaveMakeLayer.ByThicknessLine:

                        ent.Color = MakeColor(pen.Color);
                        if (pen.Pattern != null)
                        {
                            ent.LineType = AddLineType(pen.Pattern);
                        }
                        ent.LineWeight = DXFLineWeight.ByLayer;
                        ent.LayerName = AddLayerThickness(PenLineWeight(pen));
                        break;

                    default:
                        throw new System.NotImplementedException();
                }
            }
        }


        /// <summary>
        /// Black maps to the default colour, and with fill, white is kept as a true colour without
        /// an index lookup. An index of 0 from FindIndexColor counts as no match and also yields a
        /// true colour.
        /// </summary>
        public DXFColor MakeColor(System.Windows.Media.Color color, bool fill = false)
        {
            if (color == System.Windows.Media.Colors.Black)
            {
                return DXFColor.Default;
            }

            if (fill)
            {
                if (color == System.Windows.Media.Colors.White)
                {
                    return new DXFColor(color);
                }
            }

            var index = DXFColor.FindIndexColor(color);

            if (index != 0)
            {
                return new DXFColor((short)index);
            }
            else
            {
                return new DXFColor(color);
            }
        }

        /// <summary>
        /// Positive thickness is divided by DependLength(-0.001)*1000, which is 1 without scale or
        /// provider and 50 at Scale1 1, Scale2 50. Non-positive thickness is negated. The result
        /// times 100000 is capped at MaxWeight and truncated to short, so 0.0005 gives 50.
        /// </summary>
        public DXFLineWeight PenLineWeight(GALVENO.SceneDrw2D.Scene2D.Pen pen)
        {
            var th = pen.Thickness;

            if (th > 0)
            {
                var koef = DependLength(-0.001) * 1000;
                th = th / koef;
            }
            else
            {
                th = -th;
            }

            th = th * 100000;

            if (th > DXFLineWeight.MaxWeight)
            {
                th = DXFLineWeight.MaxWeight;
            }

            return new DXFLineWeight((short)th);
        }


        /// <summary>
        /// Does not check for duplicates; callers test IsLayerName first.
        /// </summary>
        private void AddLayer(string name, DXFColor color, DXFLineWeight thickness, string lineType)
        {
            myLayerNames.Add(name);
            myDocument.AddTableRecord(new DXFLayerRecord()
            {
                Name = name,
                Color = color,
                LineWeight = thickness,
                LineType = lineType,
                IsVisible = true,
                IsPlot = true
            });
        }

        private bool IsLayerName(string name)
        {
            return myLayerNames.Any(obj => obj == name);
        }


        /// <summary>
        /// The layer name derives from the value, so each distinct colour, weight or line type gets
        /// one layer that later entities reuse.
        /// </summary>
        private string AddLayerColor(DXFColor color)
        {
            var name = "Color_" + color.GetColorName();
            if (!IsLayerName(name))
            {
                AddLayer(name, color, DXFLineWeight.Default, "Continuous");
            }

            return name;
        }

        private string AddLayerThickness(DXFLineWeight thick)
        {
            var name = "Thickness_" + thick;
            if (!IsLayerName(name))
            {
                AddLayer(name, DXFColor.Default, thick, "Continuous");
            }

            return name;
        }

        private string AddLayerLineType(string ltype)
        {
            var name = "LType_" + ltype;
            if (!IsLayerName(name))
            {
                AddLayer(name, DXFColor.Default, DXFLineWeight.Default, ltype);
            }

            return name;
        }

        
        /// <summary>
        /// Replaces the listed symbols with ASCII text, decomposes accented letters and drops their
        /// marks. It then turns control characters, anything from 127 up and the listed punctuation
        /// into '_' and trims. "Ø12 é" becomes "dia12 e"; null or empty input is returned as is.
        /// </summary>
        internal static string SanitizeLayerName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;

            name = name
                .Replace("Φ", "Phi")
                .Replace("φ", "phi")
                .Replace("Ø", "dia")
                .Replace("ø", "dia")
                .Replace("°", "deg")
                .Replace("²", "2")
                .Replace("³", "3")
                .Replace("×", "x")
                .Replace("–", "-")
                .Replace("—", "-");

            var normalized = name.Normalize(NormalizationForm.FormD);
            var sb = new StringBuilder(normalized.Length);
            foreach (var c in normalized)
            {
                var cat = CharUnicodeInfo.GetUnicodeCategory(c);
                if (cat == UnicodeCategory.NonSpacingMark)
                {
                    continue;
                }

                bool invalid = c <= 31 || c >= 127 || "<>/\\\":;?*|,=`".IndexOf(c) >= 0;
                sb.Append(invalid ? '_' : c);
            }

            return sb.ToString().Trim();
        }

        /// <summary>
        /// Acts only in PredefinedLayers mode; an insert whose sanitized layer name is empty keeps
        /// its layer unchanged.
        /// </summary>
        internal void AddLayerForBlockInsert(DXFInsert insert, IBlockInsert ins)
        {
            if (mySetup.MakeLayer == DxfSaveMakeLayer.PredefinedLayers)
            {
                var layerName = SanitizeLayerName(ins.LayerName);

                if (!string.IsNullOrEmpty(layerName))
                {
                    if (!IsLayerName(layerName))
                    {
                        myLayerNames.Add(layerName);
                        var layer = DXFLayerRecord.Default;
                        layer.Name = layerName;
                        myDocument.AddTableRecord(layer);
                    }

                    insert.LayerName = layerName;
                }
            }
        }

        /// <summary>
        /// In ByTypeEntity mode the layer is named after the scene item's runtime class name.
        /// </summary>
        internal void AddLayerForTypeEnt(DXFEntity dxfEnt, ISceneItem it)
        {
            if (mySetup.MakeLayer == DxfSaveMakeLayer.ByTypeEntity)
            {
                var layerName = it.GetType().Name;

                if (!string.IsNullOrEmpty(layerName))
                {
                    if (!IsLayerName(layerName))
                    {
                        myLayerNames.Add(layerName);
                        var layer = DXFLayerRecord.Default;
                        layer.Name = layerName;
                        myDocument.AddTableRecord(layer);
                    }

                    dxfEnt.LayerName = layerName;
                }
            }
        }
    }
}
