/*
 * Plain data holders for building HTML tables and pages. Structs record merged row and column
 * runs, per-cell format and value, per-row display styles and special row codes. Two classes hold
 * a tab page entry and a collapsible content block. None of the types contain logic beyond storing
 * what they are given, so all layout rules live in the code that fills and reads them. The structs
 * are value types, so copying one copies all its members, including the HtmlTabFieldFormat nested
 * inside HtmlTabField.
 */
using System;

namespace VALLAREX.BasisApplicationLayer.IO.HTML
{
    /// <summary>
    /// This class is separate from VALLAREX.BasisApplicationLayer.Defines.Constants. Code in this
    /// namespace that means the Defines class has to qualify it fully, as HTMLTabPage does.
    /// </summary>
    public static class Constants
    {
        public static String HTML_Table_Null = "HTMLnullStringTermination";
    }

    /// <summary>
    /// Describes a run of cells inside one row by row index, first position and cell count. For
    /// example, (2, 1, 3) stands for three cells of row 2 starting at position 1. No range checks
    /// are made here.
    /// </summary>
    public struct HtmlTabMergeRow
    {
        public int row;
        public int startpos;
        public int NumberOfCells;

        public HtmlTabMergeRow(int row, int startpos, int NumberOfCells)
        {
            this.row = row;
            this.startpos = startpos;
            this.NumberOfCells = NumberOfCells;
        }
    }

    /// <summary>
    /// Column counterpart that carries only a row index and a cell count, with no start position.
    /// </summary>
    public struct HtmlTabMergeCol
    {
        public int Row;
        public int NumberOfCells;

        public HtmlTabMergeCol(int Row, int NumberOfCells)
        {
            this.Row = Row;
            this.NumberOfCells = NumberOfCells;
        }
    }

    /// <summary>
    /// Complete per-cell format. An unset instance of this struct has null strings, zero width and
    /// height, false for prozent and the zero value of each enum.
    /// </summary>
    public struct HtmlTabFieldFormat
    {
        public HtmlStyle classe;
        public Valignment valign;
        public Alignment align;
        public int width;
        public Boolean prozent;
        public String BackgroundImage;
       
        public int height;
        public DisplayStyle displayStyle;
        public String ID;
        public UseID useID;

        /// <summary>
        /// The parameter order (useID, ID, displayStyle, classe, valign, align, width, prozent,
        /// BackgroundImage, height) differs from the field order. Positional calls must follow this
        /// list, not the declarations.
        /// </summary>
        public HtmlTabFieldFormat(UseID useID, String ID, DisplayStyle displayStyle, HtmlStyle classe, Valignment valign, Alignment align, int width, Boolean prozent, String BackgroundImage, int height)
        {
            this.useID = useID;
            this.ID = ID;
            this.displayStyle = displayStyle;
            this.classe = classe;
            this.valign = valign;
            this.align = align;
            this.width = width;
            this.prozent = prozent;
            this.height = height;
            this.BackgroundImage = BackgroundImage;
        }
    }

    /// <summary>
    /// Pairs a cell's text with its format. The format is embedded by value, so changing the format
    /// of a copied field leaves the original untouched.
    /// </summary>
    public struct HtmlTabField
    {
        public String value;
        public HtmlTabFieldFormat format;

        public HtmlTabField(String value, HtmlTabFieldFormat format)
        {
            this.value = value;
            this.format = format;
        }
    }

    /// <summary>
    /// Associates a display style with a row and an ID. Unlike HtmlTabFieldFormat.ID, this ID is an
    /// int.
    /// </summary>
    public struct HTMLTabFrameDisplayStyle
    {
        public int row;
        public int ID;
        public DisplayStyle style;

        public HTMLTabFrameDisplayStyle(int row, int ID, DisplayStyle style)
        {
            this.row = row;
            this.ID = ID;
            this.style = style;
        }
    }

    public struct HtmlTabSpecialRow
    {
        public string rowcode;
        public int row;

        /// <summary>
        /// The constructor takes row first and rowcode second, the reverse of the field declaration
        /// order.
        /// </summary>
        public HtmlTabSpecialRow(int row, string rowcode)
        {
            this.row = row;
            this.rowcode = rowcode;
        }
    }

    /// <summary>
    /// One entry of a tab list: link target, display name, whether it is the current tab, and an
    /// ID.
    /// </summary>
    public class HTMLTabPage
    {
        private String strLink_href;
        private String strName_href;
        private Boolean isCurrent;
        private string strID;

        #region Properties

        public string ID
        {
            get
            { return this.strID; }
            set
            { this.strID = value; }
        }

       
        public Boolean Current
        {
            get
            { return this.isCurrent; }
            set
            { this.isCurrent = value; }
        }

        public String Link
        {
            get
            { return this.strLink_href; }
            set
            { this.strLink_href = value; }
        }

        public String Name
        {
            get
            { return this.strName_href; }
            set
            { this.strName_href = value; }
        }

        #endregion

        /// <summary>
        /// Only the ID gets a start value. Link and Name stay null until set, and Current stays
        /// false. The Defines namespace is spelled out because this namespace has its own Constants
        /// class.
        /// </summary>
        public HTMLTabPage()
        {
            this.strID = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;
        }
    }

    public class HTMLDivBlock
    {
        private String strTextHeaderLinkZeile;
        private Boolean bIsOpen;
        private String strHTMLContent;
        private String strBasicID;
        private String strFilenameIconOpen;
        private String strFilenameIconClose;
        private String strName;

        #region Konstruktoren

        /// <summary>
        /// Every string starts empty rather than null and the block starts open, so code reading
        /// the properties gets "" instead of null until something is assigned.
        /// </summary>
        public HTMLDivBlock()
        {
            this.strTextHeaderLinkZeile = "";
            this.strHTMLContent = "";
            this.strBasicID = "";
            this.strFilenameIconOpen = "";
            this.strFilenameIconClose = "";
            this.strName = "";

            this.bIsOpen = true;
        }

        #endregion

        #region Get/Set Properties
        
        /// <summary>
        /// Name did not allow to contain spaces!
        /// </summary>
        public string Name
        {
            get
            { return this.strName; }
            set
            { this.strName = value; }
        }

        public String TextHeaderLinkZeile
        {
            get
            { return this.strTextHeaderLinkZeile; }
            set
            { this.strTextHeaderLinkZeile = value; }
        }
        
        public Boolean IsOpen
        {
            get
            { return this.bIsOpen; }
            set
            { this.bIsOpen = value; }
        }

        public String HTMLContent
        {
            get
            { return this.strHTMLContent; }
            set
            { this.strHTMLContent = value; }
        }

        public String BasicID
        {
            get
            { return this.strBasicID; }
            set
            { this.strBasicID = value; }
        }

        public String FilenameIconOpen
        {
            get
            { return this.strFilenameIconOpen; }
            set
            { this.strFilenameIconOpen = value; }
        }

        public String FilenameIconClose
        {
            get
            { return this.strFilenameIconClose; }
            set
            { this.strFilenameIconClose = value; }
        }
        #endregion
    }
}
