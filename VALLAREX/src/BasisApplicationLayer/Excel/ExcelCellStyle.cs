/*
 * Declares the enums that describe a cell's look and value kind, and ExcelCellStyle, a mutable
 * holder of one value of each. The numeric values matter beyond naming. GetStyleID joins them as
 * digits, so renumbering a member changes every style ID built from it, and a color index above 9
 * would break the fixed layout of that ID.
 */
namespace VALLAREX.BasisApplicationLayer.Excel
{
    /// <summary>
    /// BoldAndItalic equals Bold plus Italic (1 + 2). The enum carries no Flags attribute, so
    /// Underline combined with another style has no named member.
    /// </summary>
    public enum FontStyle
    {
        Normal = 0,
        Bold=1,
        Italic=2,
        BoldAndItalic=3,
        Underline=4
    }
    /// <summary>
    /// Horizontal alignment of a cell (Mid is centred).
    /// </summary>
    public enum Alignement
    {
        Left=0,
        Right=1,
        Mid=2
    }
    /// <summary>
    /// Kind of value a cell holds; Number is the default.
    /// </summary>
    public enum ValueTyp
    {
        Number=0,
        String=1,
        Link=2,
        Percent=3
    }
    /// <summary>
    /// Header is 1 and Content is 0, the reverse of the declaration order. Style IDs use these
    /// numbers.
    /// </summary>
    public enum Celltyp
    {
        Header=1,
        Content =0
    }
    public enum Valignment
    {
        Top=0,
        Bottom=1,
        Mid=2
    }
    /// <summary>
    /// These are bit flags for the edges that get a border: left 1, top 2, right 4 and bottom 8.
    /// Each combined member is a sum, for example notop = 1 + 4 + 8 = 13.
    /// </summary>
    public enum DrawBorders
    {
        all = 15, //binär 00001111 (decimal 15)
        left = 1, //binär 00000001 (decimal 1)
        top = 2, //binär 00000010 (decimal 2)
        right = 4, //binär 00000100 (decimal 4)
        bottom = 8, //binär 00001000 (decimal 8),
        noleft = 14, //binär 00001110 (decimal 14)
        notop = 13, //binär 00001101 (decimal 13)
        noright = 11, //binär 00001011 (decimal 11)
        nobottom = 7, //binär 00000111 (decimal 7),
        no = 0
    }

    /// <summary>
    /// Each member maps to a fixed foreground/background pair in GetColorSchema, and its number
    /// leads the style ID, written unpadded.
    /// </summary>
    public enum ZenririxColorCellStyles
    {
        ZenririxBlueDark = 0,
        ZenririxBlueMid = 1,
        ZenririxBlueLight = 2,
        ZenririxYellow =3,
        ZenririxGrayDark =4,
        ZenririxGrayMid =5,
        ZenririxGrayLight =6,
        ZenririxRed = 7,
        ZenririxWhite = 8,
        ZenririxLink=9
    }
    /// <summary>
    /// The defaults describe a left-aligned, vertically centred, normal-weight content cell, black
    /// on white, with no borders and kind Number.
    /// </summary>
    public class ExcelCellStyle
    {
        private Alignement objAlignment;
        private Valignment objValignment;
        private FontStyle objFontstyle;
        private Celltyp objCellstyle;
        private ZenririxColorCellStyles objZenririxStyle;
        private DrawBorders objborders;
        private VALLAREX.BasisApplicationLayer.Excel.ValueTyp objValueTyp;

        public ExcelCellStyle()
        {
            objAlignment = Alignement.Left;
            objValignment = Valignment.Mid;
            objFontstyle = FontStyle.Normal;
            objCellstyle = Celltyp.Content;
            objZenririxStyle = ZenririxColorCellStyles.ZenririxWhite;
            objborders = DrawBorders.no;
            objValueTyp = VALLAREX.BasisApplicationLayer.Excel.ValueTyp.Number;
        }

        /// <summary>
        /// ExcelCell's Value overloads overwrite this property, so a value set here directly only
        /// lasts until the next value is written to the cell.
        /// </summary>
        public VALLAREX.BasisApplicationLayer.Excel.ValueTyp ValueTyp
        {
            get { return objValueTyp; }
            set { objValueTyp = value; }
        }
        public DrawBorders borders
        {
            get { return objborders; }
            set { objborders = value; }
        }
        public Celltyp CellTyp
        {
            get { return objCellstyle; }
            set { objCellstyle = value; }
        }
        public Alignement alignment
        {
            get { return objAlignment; }
            set { objAlignment = value; }
        }
        public Valignment valignment
        {
            get { return objValignment; }
            set { objValignment = value; }
        }
        public FontStyle fontStyle
        {
            get { return objFontstyle; }
            set { objFontstyle = value;
            }
        }
        public ZenririxColorCellStyles ZenririxColorScheme
        {
            get { return objZenririxStyle; }
            set { objZenririxStyle = value; }
        }
    }
}
