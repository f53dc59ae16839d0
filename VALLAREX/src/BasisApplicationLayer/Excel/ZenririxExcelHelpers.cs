using System.Drawing;

namespace VALLAREX.BasisApplicationLayer.Excel
{
    public static class ZenririxExcelHelpers
    {
        /// <summary>
        /// Maps each color style to a (foreground, background) pair. An unlisted value falls back
        /// to the ColorShema defaults, black on white.
        /// </summary>
        public static ColorShema GetColorSchema(ZenririxColorCellStyles CellStyle)
        {
            switch (CellStyle)
            {
                case ZenririxColorCellStyles.ZenririxBlueDark:
                    return new ColorShema(Color.FromArgb(255, 255, 255), Color.FromArgb(0, 0, 102));//weiß auf dunkelblau
                case ZenririxColorCellStyles.ZenririxBlueLight:
                    return new ColorShema(Color.FromArgb(0, 0, 0), Color.FromArgb(153, 153, 204));
                case ZenririxColorCellStyles.ZenririxBlueMid:
                    return new ColorShema(Color.FromArgb(255, 255, 255), Color.FromArgb(0, 51, 204));//weiß auf mittelblau
                case ZenririxColorCellStyles.ZenririxGrayDark:
                    return new ColorShema(Color.FromArgb(255, 255, 255), Color.FromArgb(102, 102, 102));//weiß auf dunkelgrau
                case ZenririxColorCellStyles.ZenririxGrayLight:
                    return new ColorShema(Color.FromArgb(0, 0, 0), Color.FromArgb(204, 204, 204));//schwarz auf hellgrau
                case ZenririxColorCellStyles.ZenririxGrayMid:
                    return new ColorShema(Color.FromArgb(0, 0, 0), Color.FromArgb(153, 153, 153));//schwarz auf mittelgrau
                case ZenririxColorCellStyles.ZenririxRed:
                    return new ColorShema(Color.FromArgb(255, 255, 255), Color.FromArgb(153, 0, 0));
                case ZenririxColorCellStyles.ZenririxWhite:
                    return new ColorShema(Color.FromArgb(0, 0, 0), Color.FromArgb(255, 255, 255));//schwarz auf weiß
                case ZenririxColorCellStyles.ZenririxYellow:
                    return new ColorShema(Color.FromArgb(0, 0, 0), Color.FromArgb(255, 204, 0));//schwarz auf gelb
                case ZenririxColorCellStyles.ZenririxLink:
                    // Link cells use dark blue text on white.
                    return new ColorShema(Color.FromArgb(0, 0, 102), Color.FromArgb(255, 255, 255));
                default:
                    return new ColorShema();
            }
        }

        /// <summary>
        /// Builds a style key from the numeric enum values. The color index is written unpadded and
        /// every other part is padded to two digits. For example, ZenririxWhite(8) with 0,2,0,0,0,1
        /// gives "s8000200000001", assuming Alignement.Left is 0 and ValueTyp.String is 1. Equal
        /// combinations always give equal IDs.
        /// </summary>
        public static string GetStyleID(ZenririxColorCellStyles CellStyle, Alignement alignment, Valignment valignment, FontStyle fontstyle, Celltyp cellstyle, DrawBorders borders, ValueTyp valueTyp)
        {
            // The color part has no padding. That is unambiguous only while
            // ZenririxColorCellStyles values stay single-digit (0 to 9). An enum value of 100 or
            // more would also overflow its "D2" slot.
            return "s" + ((int)CellStyle).ToString() + ((int)alignment).ToString("D2") + ((int)valignment).ToString("D2") + ((int)fontstyle).ToString("D2") + ((int)cellstyle).ToString("D2") + ((int)borders).ToString("D2") + ((int)valueTyp).ToString("D2");
        }

        /// <summary>
        /// Must produce the same format and field order as the overload above, so that a style
        /// built from an ExcelCellStyle matches one built from loose arguments.
        /// </summary>
        public static string GetStyleID(ExcelCellStyle cellStyle)
        {
            return "s" + ((int)cellStyle.ZenririxColorScheme).ToString() + ((int)cellStyle.alignment).ToString("D2") + ((int)cellStyle.valignment).ToString("D2")+((int)cellStyle.fontStyle).ToString("D2") + ((int)cellStyle.CellTyp).ToString("D2") + ((int)cellStyle.borders).ToString("D2") + ((int)cellStyle.ValueTyp).ToString("D2");
        }

        public static string GetStyleName(ZenririxColorCellStyles CellStyle, Alignement alignment, Valignment valignment, FontStyle fontstyle, Celltyp cellstyle, DrawBorders borders, ValueTyp valueTyp)
        {
            // Concatenates the enum names without separators. It is readable, but it is not
            // guaranteed to be unique the way the ID is.
            return CellStyle.ToString()+ alignment.ToString()+ valignment.ToString()+ fontstyle.ToString()+ cellstyle.ToString()+ borders.ToString()+ valueTyp.ToString();
        }

        public static string GetAlignmentString(Alignement alignment)
        {
            switch (alignment)
            {
                case Alignement.Left:
                    return "Left";
                case Alignement.Right:
                    return "Right";
                case Alignement.Mid:
                    // The Mid value maps to the spreadsheet keyword "Center". Unknown values fall
                    // back to "Left".
                    return "Center";
                default:
                    return "Left";
            }
        }
        public static string GetValignmentString(Valignment valignment)
        {
            switch (valignment)
            {
                case Valignment.Bottom:
                    return "Bottom";
                case Valignment.Mid:
                    return "Center";
                case Valignment.Top:
                    return "Top";
                default:
                    // Unknown vertical alignments fall back to "Bottom".
                    return "Bottom";
            }
        }
    }
}
