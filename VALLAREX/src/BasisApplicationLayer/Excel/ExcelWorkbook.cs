/*
 * Writes a list of worksheets into one file in the XML Spreadsheet format that Excel opens, marked
 * by the mso-application processing instruction. Create passes Filename to CreateSheet, which
 * walks every sheet's CellMatrix twice. The first pass copies each cell's valueTyp into its Style
 * and collects the resulting style IDs. The Styles section then emits only enum combinations whose
 * ID was collected, and the second pass writes the cells, each referencing its style by the same
 * ZenririxExcelHelpers.GetStyleID value. Errors are shown in a message box and make Create return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;




namespace VALLAREX.BasisApplicationLayer.Excel
{
    public class ExcelWorkbook
    {
        #region Properties

        /// <summary>
        /// Target path for Create. It starts empty and must be set before Create, because the
        /// writer opens this path directly.
        /// </summary>
        private String strFullFilename;

        public ExcelWorkbook()
        {
            objSeetList = new List<ExcelWorkSheet>();
            strFullFilename = "";
        }

        /// <summary>
        /// Sheets in the order they are written to the file; the whole list can be replaced through
        /// WorkSheets.
        /// </summary>
        private List<ExcelWorkSheet> objSeetList;

        public List<ExcelWorkSheet> WorkSheets
        {
            get { return objSeetList; }
            set { objSeetList = value; }
        }

        public String Filename
        {
            get { return strFullFilename; }
            set { strFullFilename = value; }
        }

        /// <summary>
        /// Erezugt ein Excel-Workbook im .xml Format
        /// </summary>
        /// <returns></returns>
        public bool Create()
        {
            // Returns true once the whole file is written and closed, and false after any
            // exception.
            return CreateSheet(strFullFilename);
        }

        #endregion



        /// <summary>
        /// Erstellt eine Workbook mit den Übergebenen Daten
        /// </summary>
        /// <param name="filename">Dateiname</param>
        /// <returns></returns>
        private bool CreateSheet(String filename)
        {
            // Declared outside the try so the catch can close a writer that was opened before the
            // failure.
            XmlTextWriter XmlWrite = null;
            try
            {
                // Holds one ID per cell, duplicates included; it is only searched with Contains
                // when choosing which styles to write.
                List<string> UsedStyles = new List<string>();
                CApplicationInformation info = new CApplicationInformation();
                // The first pass must run before the Styles section, because a style is written
                // only if some cell uses it.
                foreach (ExcelWorkSheet item in objSeetList)
                {
                    int rows = item.CellMatrix.GetLength(0);
                    int cols = item.CellMatrix.GetLength(1);
                    for (int x = 0; x < rows; x++)
                        for (int y = 0; y < cols; y++)
                        {
                            // Sets the style's ValueTyp from the cell before its ID is taken. The
                            // second pass repeats this, so both passes compute each cell's ID from
                            // the same style state.
                            item.CellMatrix[x,y].Style.ValueTyp = item.CellMatrix[x,y].valueTyp;
                            UsedStyles.Add(ZenririxExcelHelpers.GetStyleID(item.CellMatrix[x, y].Style));
                        }
                }

                // The file is created or overwritten at this point; if a later step throws, the
                // catch block closes the writer, but the file can stay partly written.
                XmlWrite = new XmlTextWriter(filename, Encoding.UTF8);
                // Indented output is switched off inside each Cell below and back on after it.
                XmlWrite.Formatting = Formatting.Indented;
                //ROOT
                XmlWrite.WriteStartDocument();
                // Marks the file as an Excel spreadsheet, so it opens in Excel rather than as
                // plain XML.
                XmlWrite.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                // The spreadsheet namespace is the default for Workbook and its unprefixed
                // children. The xmlns attributes declare the o, x, ss and html prefixes used by
                // later elements and attributes.
                XmlWrite.WriteStartElement("Workbook", "urn:schemas-microsoft-com:office:spreadsheet");

                XmlWrite.WriteAttributeString("xmlns", "o", null, "urn:schemas-microsoft-com:office:office");
                XmlWrite.WriteAttributeString("xmlns", "x", null, "urn:schemas-microsoft-com:office:excel");
                XmlWrite.WriteAttributeString("xmlns", "ss", null, "urn:schemas-microsoft-com:office:spreadsheet");
                XmlWrite.WriteAttributeString("xmlns", "html", null, "http://www.w3.org/TR/REC-html40");

                XmlWrite.WriteStartElement("DocumentProperties", "urn:schemas-microsoft-com:office:office");
                // Author, company and version text come from CApplicationInformation.
                XmlWrite.WriteElementString("Author", info.ApplicationCurrentUser);
                XmlWrite.WriteElementString("LastAuthor", info.ApplicationCurrentUser);
                XmlWrite.WriteElementString("Created", DateTime.Now.ToString("u") + "Z");
                XmlWrite.WriteElementString("Company", info.ApplicationCompanyName);
                XmlWrite.WriteElementString("Version", info.ApplicationName + "  " + info.ApplicationVersion);
                XmlWrite.WriteEndElement();


                //Excell Workbook
                XmlWrite.WriteStartElement("ExcelWorkbook", "urn:schemas-microsoft-com:office:excel");
                // Fixed window geometry and protection flags for the workbook window.
                XmlWrite.WriteElementString("WindowHeight", "13170");
                XmlWrite.WriteElementString("WindowWidth", "17580");
                XmlWrite.WriteElementString("WindowTopX", "120");
                XmlWrite.WriteElementString("WindowTopY", "60");
                XmlWrite.WriteElementString("ProtectStructure", "False");
                XmlWrite.WriteElementString("ProtectWindows", "False");
                XmlWrite.WriteEndElement();

                //Globale Style ok
                XmlWrite.WriteStartElement("Styles");
                // The Default style named Normal is always written and applies to cells that carry
                // no style of their own; its empty children leave Excel's defaults in place.
                XmlWrite.WriteStartElement("Style");
                XmlWrite.WriteAttributeString("ss", "ID", null, "Default");
                XmlWrite.WriteAttributeString("ss", "Name", null, "Normal");
                XmlWrite.WriteStartElement("Alignment");
                XmlWrite.WriteAttributeString("ss", "Vertical", null, "Bottom");
                XmlWrite.WriteEndElement();
                XmlWrite.WriteElementString("Borders", null);
                XmlWrite.WriteElementString("Font", null);
                XmlWrite.WriteElementString("Interior", null);
                XmlWrite.WriteElementString("NumberFormat", null);
                XmlWrite.WriteElementString("Protection", null);
                XmlWrite.WriteEndElement();

                // Visits every combination of the seven style enums once and writes a Style
                // element only for combinations whose ID was collected, so unused combinations add
                // nothing to the file. The work grows with the product of the enum sizes times the
                // linear UsedStyles search.
                foreach (ZenririxColorCellStyles itemColor in Enum.GetValues(typeof(ZenririxColorCellStyles)))
                    foreach (Alignement itemAlligemwnet in Enum.GetValues(typeof(Alignement)))
                        foreach (Valignment itemValignment in Enum.GetValues(typeof(Valignment)))
                            foreach (FontStyle itemfontStyle in Enum.GetValues(typeof(FontStyle)))
                                foreach (Celltyp itemcelltyp in Enum.GetValues(typeof(Celltyp)))
                                    foreach (DrawBorders itemDrawborders in Enum.GetValues(typeof(DrawBorders)))
                                        foreach (ValueTyp itemValue in Enum.GetValues(typeof(ValueTyp)))
                                        {
                                            if (UsedStyles.Contains(ZenririxExcelHelpers.GetStyleID(itemColor, itemAlligemwnet, itemValignment, itemfontStyle, itemcelltyp, itemDrawborders, itemValue)))
                                            {
                                                XmlWrite.WriteStartElement("Style");
                                                // ID and Name come from the same seven values. A
                                                // cell's StyleID therefore resolves to this element
                                                // whenever GetStyleID gives the same string for that
                                                // cell's style.
                                                XmlWrite.WriteAttributeString("ss", "ID", null, ZenririxExcelHelpers.GetStyleID(itemColor, itemAlligemwnet, itemValignment, itemfontStyle, itemcelltyp, itemDrawborders, itemValue));
                                                XmlWrite.WriteAttributeString("ss", "Name", null, ZenririxExcelHelpers.GetStyleName(itemColor, itemAlligemwnet, itemValignment, itemfontStyle, itemcelltyp, itemDrawborders, itemValue));

                                                XmlWrite.WriteStartElement("Alignment");
                                                XmlWrite.WriteAttributeString("ss", "Vertical", null, ZenririxExcelHelpers.GetValignmentString(itemValignment));
                                                XmlWrite.WriteAttributeString("ss", "Horizontal", null, ZenririxExcelHelpers.GetAlignmentString(itemAlligemwnet));
                                                XmlWrite.WriteEndElement();

                                                
                                                XmlWrite.WriteStartElement("Font");
                                                XmlWrite.WriteAttributeString("x", "Family", null, "Swiss");
                                                // Both colors come from the color schema: the
                                                // foreground colors the font, the background fills
                                                // the Interior solidly.
                                                XmlWrite.WriteAttributeString("ss", "Color", null, ZenririxExcelHelpers.GetColorSchema(itemColor).strForeground());
                                                // The checks compare for equality, so each FontStyle
                                                // value adds at most one of bold, italic or
                                                // underline. Header cells also get 12-point text.
                                                if (itemfontStyle == FontStyle.Bold)
                                                    XmlWrite.WriteAttributeString("ss", "Bold", null, "1");
                                                if (itemfontStyle == FontStyle.Italic)
                                                    XmlWrite.WriteAttributeString("ss", "Italic", null, "1");
                                                if (itemfontStyle == FontStyle.Underline)
                                                    XmlWrite.WriteAttributeString("ss", "Underline", null, "Single");
                                                if (itemcelltyp == Celltyp.Header)
                                                    XmlWrite.WriteAttributeString("ss", "Size", null, "12");
                                                XmlWrite.WriteEndElement();
                                                
                                                XmlWrite.WriteStartElement("Interior");
                                                XmlWrite.WriteAttributeString("ss", "Color", null, ZenririxExcelHelpers.GetColorSchema(itemColor).strBackground());
                                                XmlWrite.WriteAttributeString("ss", "Pattern", null, "Solid");
                                                XmlWrite.WriteEndElement();
                                                
                                                // Only DrawBorders.all draws lines, with one thin
                                                // continuous border on each side; any other value
                                                // writes an empty Borders element.
                                                if (itemDrawborders == DrawBorders.all)
                                                {
                                                    XmlWrite.WriteStartElement("Borders");

                                                    XmlWrite.WriteStartElement("Border");
                                                    XmlWrite.WriteAttributeString("ss", "Position", null, "Bottom");
                                                    XmlWrite.WriteAttributeString("ss", "LineStyle", null, "Continuous");
                                                    XmlWrite.WriteAttributeString("ss", "Weight", null, "1");
                                                    XmlWrite.WriteEndElement();

                                                    XmlWrite.WriteStartElement("Border");
                                                    XmlWrite.WriteAttributeString("ss", "Position", null, "Left");
                                                    XmlWrite.WriteAttributeString("ss", "LineStyle", null, "Continuous");
                                                    XmlWrite.WriteAttributeString("ss", "Weight", null, "1");
                                                    XmlWrite.WriteEndElement();

                                                    XmlWrite.WriteStartElement("Border");
                                                    XmlWrite.WriteAttributeString("ss", "Position", null, "Right");
                                                    XmlWrite.WriteAttributeString("ss", "LineStyle", null, "Continuous");
                                                    XmlWrite.WriteAttributeString("ss", "Weight", null, "1");
                                                    XmlWrite.WriteEndElement();

                                                    XmlWrite.WriteStartElement("Border");
                                                    XmlWrite.WriteAttributeString("ss", "Position", null, "Top");
                                                    XmlWrite.WriteAttributeString("ss", "LineStyle", null, "Continuous");
                                                    XmlWrite.WriteAttributeString("ss", "Weight", null, "1");
                                                    XmlWrite.WriteEndElement();

                                                    XmlWrite.WriteEndElement();
                                                }
                                                else
                                                    XmlWrite.WriteElementString("Borders", null);
                                                
                                                // Percent uses Excel's built-in Percent format.
                                                // String and Link use "@", the text format, so Excel
                                                // keeps their content as text. The default value
                                                // type and any others leave the format empty.
                                                if (itemValue == default(ValueTyp))
                                                    XmlWrite.WriteElementString("NumberFormat", null);
                                                else if (itemValue == ValueTyp.Percent)
                                                {
                                                    XmlWrite.WriteStartElement("NumberFormat");
                                                    XmlWrite.WriteAttributeString("ss", "Format", null, "Percent");
                                                    XmlWrite.WriteEndElement();
                                                }
                                                else if (itemValue == ValueTyp.String)
                                                {
                                                    XmlWrite.WriteStartElement("NumberFormat");
                                                    XmlWrite.WriteAttributeString("ss", "Format", null, "@");
                                                    XmlWrite.WriteEndElement();
                                                }
                                                else if (itemValue == ValueTyp.Link)
                                                {
                                                    XmlWrite.WriteStartElement("NumberFormat");
                                                    XmlWrite.WriteAttributeString("ss", "Format", null, "@");
                                                    XmlWrite.WriteEndElement();
                                                }
                                                else
                                                    XmlWrite.WriteElementString("NumberFormat", null);

                                                XmlWrite.WriteElementString("Protection", null);
                                                
                                                XmlWrite.WriteEndElement();
                                            }
                                        }
                // Closes Styles; the worksheets follow it inside Workbook.
                XmlWrite.WriteEndElement();
                
                //worksheets
                foreach (ExcelWorkSheet item in objSeetList)
                {
                    XmlWrite.WriteStartElement("Worksheet");
                    XmlWrite.WriteAttributeString("ss", "Name", null, item.Name);
                    int maxRows = item.CellMatrix.GetLength(0);
                    int maxColumns = item.CellMatrix.GetLength(1);
                    XmlWrite.WriteStartElement("Table");
                    XmlWrite.WriteAttributeString("ss", "DefaultColumnWidth", null, "200");

                    // Every position in the matrix becomes a Cell, including those without a
                    // value, so rows and columns stay aligned without ss:Index attributes.
                    for (int y = 0; y < maxRows; y++)
                    {
                        XmlWrite.WriteStartElement("Row");
                        for (int x = 0; x < maxColumns; x++)
                        {
                            XmlWrite.WriteStartElement("Cell");
                            // With indentation off inside the cell, no whitespace is inserted
                            // around Data and its text; indentation is restored after the cell
                            // ends.
                            XmlWrite.Formatting = Formatting.None;
                            // This is the same ValueTyp copy as in the first pass, so this StyleID
                            // equals one of the IDs used to pick the written styles.
                            item.CellMatrix[y, x].Style.ValueTyp = item.CellMatrix[y, x].valueTyp;
                            XmlWrite.WriteAttributeString("ss", "StyleID", null, ZenririxExcelHelpers.GetStyleID(item.CellMatrix[y, x].Style));
                            // Link cells get an HRef from the link's Reference; their visible text
                            // comes from its Title below.
                            if (item.CellMatrix[y, x].valueTyp == ValueTyp.Link)
                            {
                                string xRef=item.CellMatrix[y, x].GetLink().Reference;
                                XmlWrite.WriteAttributeString("ss", "HRef",null,xRef);
                            }

                            // A null value writes the Cell with its style but no Data, so a Link
                            // cell without a value shows no title.
                            if (item.CellMatrix[y, x].GetValue() != null)
                            {
                                XmlWrite.WriteStartElement("Data");
                                if (item.CellMatrix[y, x].valueTyp == ValueTyp.String)
                                {
                                    XmlWrite.WriteAttributeString("ss", "Type", null, "String");
                                    XmlWrite.WriteValue(item.CellMatrix[y, x].GetValue());
                                }
                                else if (item.CellMatrix[y, x].valueTyp == ValueTyp.Link)
                                {
                                    String xTitle=item.CellMatrix[y, x].GetLink().Title;
                                    XmlWrite.WriteAttributeString("ss", "Type", null, "String");
                                    // A missing title shows "n.a." as the cell text.
                                    if(xTitle!=null)
                                        XmlWrite.WriteValue(xTitle);
                                    else
                                        XmlWrite.WriteValue("n.a.");
                                }
                                else
                                {
                                    // Any value type other than String or Link is written as
                                    // Number data, with surrounding whitespace trimmed from the
                                    // text.
                                    XmlWrite.WriteAttributeString("ss", "Type", null, "Number");
                                    XmlWrite.WriteValue(item.CellMatrix[y, x].GetValue().Trim());
                                }
                                XmlWrite.WriteEndElement();
                            }
                            XmlWrite.WriteEndElement();
                            XmlWrite.Formatting = Formatting.Indented;
                        }
                        XmlWrite.WriteEndElement();
                    }
                    XmlWrite.WriteEndElement();
                    // Per-sheet print and view settings: fixed header, footer and page margins,
                    // the sheet marked as selected, pane 1 active at row 1 and column 1, and
                    // object and scenario protection off.
                    XmlWrite.WriteStartElement("WorksheetOptions", "urn:schemas-microsoft-com:office:excel");
                    XmlWrite.WriteStartElement("PageSetup");
                    XmlWrite.WriteStartElement("Header");
                    XmlWrite.WriteAttributeString("x", "Margin", null, "0.4921259845");
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteStartElement("Footer");
                    XmlWrite.WriteAttributeString("x", "Margin", null, "0.4921259845");
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteStartElement("PageMargins");
                    XmlWrite.WriteAttributeString("x", "Bottom", null, "0.984251969");
                    XmlWrite.WriteAttributeString("x", "Left", null, "0.78740157499999996");
                    XmlWrite.WriteAttributeString("x", "Right", null, "0.78740157499999996");
                    XmlWrite.WriteAttributeString("x", "Top", null, "0.984251969");
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteElementString("Selected", null);
                    XmlWrite.WriteStartElement("Panes");
                    XmlWrite.WriteStartElement("Pane");
                    XmlWrite.WriteElementString("Number", "1");
                    XmlWrite.WriteElementString("ActiveRow", "1");
                    XmlWrite.WriteElementString("ActiveCol", "1");
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteElementString("ProtectObjects", "False");
                    XmlWrite.WriteElementString("ProtectScenarios", "False");
                    XmlWrite.WriteEndElement();
                    XmlWrite.WriteEndElement();
                }
                // Closes Workbook; Flush and Close write the remaining buffer and release the file
                // before true is returned.
                XmlWrite.WriteEndElement();
                XmlWrite.Flush();
                XmlWrite.Close();

                return true;
            }
            catch(Exception ex)
            {
                // Closing releases the file handle; errors while closing are ignored so that the
                // original exception is the one reported.
                if (XmlWrite != null)
                {
                    try { XmlWrite.Close(); }
                    catch { }
                }
                // Shows a modal message box with the message and stack trace, so this call blocks
                // until the user dismisses it.
                System.Windows.Forms.MessageBox.Show("Excel Catch: " + ex.Message.ToString()+System.Environment.NewLine+ex.StackTrace.ToString());
                return false;
            }
        }
    }

  
  
}
