/*
 * Draws a string at Position with a height, rotation, alignment flags and an optional alignment
 * offset. A height of 0 takes the context's default text height. The height, and any negative
 * offset, pass through DependLength when drawing. The boundary is an estimate: half the height per
 * character in width, shifted by the alignment and rotated about an anchor corner. Output
 * dependence follows from negative offsets and from the height, falling back to the context
 * default when the height is 0.
 */
using System.Windows;
using System.Windows.Media;

namespace GALVENO.SceneDrw2D
{
    public partial class Scene2D
    {
        [PrimitiveEntity]
        public class Text : ItemBase
        {
            /// <summary>
            /// Empty text, zero height (the context default) and Baseline alignment.
            /// </summary>
            public Text()
            {
                Value = "";
                Height = 0.0;
                Position = new Point();
                Rotation = 0.0;
                Align = TextAlign.Baseline;
                Font = null;
                AlignOffset = new Point();
            }

            /// <summary>
            /// Конструктор текстового объекта...
            /// </summary>
            /// <param name="text">Строка для вывода...</param>
            /// <param name="height">Высота...</param>
            /// <param name="position">Позиция...</param>
            /// <param name="rotation">Угол поворота...</param>
            /// <param name="align">Тип выравнивания...</param>           
            public Text(string text, double height, Point position, double rotation, TextAlign align, FontPattern font = null)
            {
                Value = text;
                Position = position;
                Height = height;
                Rotation = rotation;
                Align = align;
                Font = font;
                AlignOffset = new Point();
            }

            public string Value { get; set; }

            public Point Position { get; set; }

            public double Rotation { get; set; }

            public double Height { get; set; }

            public Point AlignOffset { get; set; }

            public TextAlign Align { get; set; }

            public FontPattern Font { get; set; }

            public override GALVENO.GiCL2D.Rect2D Boundary
            {
                get
                {
                    if (Height > 0.0)
                    {
                        // The width estimate is 0.5 × height per character; for example, "ABCD" at
                        // height 2 is 4 wide.
                        var res = new GALVENO.GiCL2D.Rect2D(Position.X, Position.Y, Value.Length * Height * 0.5, Height);

                        // Neither Left nor Right centres the box on Position; Right puts it
                        // entirely to the left.
                        if ((Align & (TextAlign.Left | TextAlign.Right)) == 0)
                            res.Move(-res.Width / 2.0, 0.0);
                        else if ((Align & TextAlign.Right) != 0)
                            res.Move(-res.Width, 0.0);

                        // No vertical flag centres the box; Baseline shifts it by a quarter of the
                        // height and Top by the full height.
                        if ((Align & (TextAlign.Baseline | TextAlign.Bottom | TextAlign.Top)) == 0)
                            res.Move(0.0, -res.Height / 2.0);
                        else if ((Align & TextAlign.Baseline) != 0)
                            res.Move(0.0, -res.Height / 4.0);
                        else if ((Align & TextAlign.Top) != 0)
                            res.Move(0.0, -res.Height);

                        // Rotates about the box's left corner, or its right corner for Right
                        // alignment.
                        if (Rotation != 0.0)
                        {
                            Matrix transform = new Matrix();
                            if ((Align & TextAlign.Right) != 0)
                                transform.RotateAt(Rotation, res.X + res.Width, res.Y);
                            else
                                transform.RotateAt(Rotation, res.X, res.Y);

                            res.Transform(transform);
                        }

                        return res;
                    }

                    // A zero or negative height gives a zero-size box at Position.
                    return new GALVENO.GiCL2D.Rect2D(Position.X, Position.Y, 0, 0);
                }
            }
            public override bool Draw(ISceneDC context)
            {
                ISceneItemDC idc = context.OpenSceneItemDC(this);
                if (idc == null)
                    return false;

                double height = Height;

                // 0 takes the context default, and the result always goes through DependLength.
                if (height == 0.0)
                    height = context.FindDefaultTextHeight();

                height = context.DependLength(height);

                Point align_offset = AlignOffset;
                // Negative offsets are passed through DependLength and negated.
                if (AlignOffset.X < 0)
                    align_offset.X = -context.DependLength(align_offset.X);
                if (AlignOffset.Y < 0)
                    align_offset.Y = -context.DependLength(align_offset.Y);

                // Left alignment negates the X offset.
                if (((int)Align & (int)TextAlign.Left) > 0)//Left
                    align_offset.X = -align_offset.X;
                else if (((int)Align & (int)TextAlign.Center) > 0)
                    align_offset.X = 0.0;


                // Bottom alignment negates the Y offset, and Baseline zeroes it.
                if (((int)Align & (int)TextAlign.Bottom) > 0)//Bottom
                    align_offset.Y = -align_offset.Y;
                else if (((int)Align & (int)TextAlign.Baseline) > 0)//Baseline
                    align_offset.Y = 0.0;

                // A height resolving to exactly 0 is replaced by 0.0001.
                if (height == 0.0)
                    height = 0.0001;

                FontPattern font = Font;

                if (font == null)
                    font = context.FindDefaultFontPattern();

                string value = Value;
                // Null or empty Value asks the context for default text.
                if(value == null || value == "")
                    value = context.FindDefaultText("");

                // Empty text draws nothing, but the context that was opened is still closed.
                if(string.IsNullOrEmpty(value) == false)
                    if(value.Length > 0)
                    {
                        idc.DrawText(value, height, Position, Rotation, align_offset, Align, font);
                    }

                // The context is closed even when no text was drawn.
                context.CloseSceneItemDC(idc);
                return true;
            }

            public override bool IsDependToOutput(ISceneDC context, DependtToOutputFlags flags)
            {
                // Negative offsets or a negative height mean dependent, and a positive height
                // means not. A height of 0 defers to whether the context's default text height is
                // positive.
                if (AlignOffset.X < 0 || AlignOffset.Y < 0)
                    return true;

                if (Height > 0.0)
                    return false;
                else if (Height < 0.0)
                    return true;
                else if (context.FindDefaultTextHeight() > 0.0)
                    return false;
                return true;
            }
        }
    }
}
