/*
 * Turns a dictionary of runtime data fields, keyed by field ID, into report metadata and an Excel
 * workbook. RuntimeUpdateForReport looks up each ID in a fixed switch and fills in table
 * dimensions, group and field names, table option flags and a chart layout built by one of the
 * GetCharting helpers. It also sets an access flag, which IfLevelHigherEqual computes from the
 * user level held by the shared Security instance. ExportToExcel runs that update for every field,
 * lays out one worksheet per field with a title band, an info block, optional axis labels read
 * from an XML file and the value table, and then creates the workbook. ExcelDifferenzReport
 * touches none of this and returns true unless an exception reaches its catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.BasisApplicationLayer.Excel;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.IO.XML;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Security;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    /// <summary>
    /// The class holds one piece of state, the Security instance made in the constructor. Every
    /// permission check reads the current user level from it while RuntimeUpdateForReport runs, so
    /// the same field can come out permitted for one logged-in level and refused for another. Apart
    /// from that field, each call builds its own workbook, styles and chart layouts, so the public
    /// methods can be called in any order and more than once.
    /// </summary>
    public class RuntimeDataManager
    {

        #region security manager

        /// <summary>
        /// IfLevelHigherEqual reads this field through AllSecurity.UserLevel on every call. It is
        /// assigned only in the constructor, so permission results follow whatever level this
        /// object reports at the time of each update.
        /// </summary>
        Security objSecurityManager;

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>
        public RuntimeDataManager()
        {

            //security manager
            objSecurityManager = new VALLAREX.BasisApplicationLayer.Security.Security();
            
        }

        /// <summary>
        /// Writes one worksheet per entry of runtimeData to the workbook named by filename and
        /// returns true once the workbook has been created. Exceptions from the Excel, XML or
        /// update calls are not caught and reach the caller. Each field is first passed through
        /// RuntimeUpdateForReport, so the sheet layout depends on the xNum and yNum that the switch
        /// sets for its ID, not on what the caller filled in. An empty dictionary still leads to a
        /// Create call with no sheets added.
        /// </summary>
        public bool ExportToExcel(string filename, Dictionary<int, RuntimeDataField> runtimeData)
        {
            // A new workbook is made on each call. The filename is set before any sheet is added,
            // and Create at the end is the step that turns the collected sheets into output.
            ExcelWorkbook objWB = new ExcelWorkbook();
            objWB.Filename = filename;

            //set the cell styles
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle1_blueDark = new ExcelCellStyle();
            // Styles are configured once per export, and the same instances are assigned to cells
            // on every sheet. Header-typed styles give the sheet background and the blue title
            // band; Content-typed styles are put on cells that carry text. All of them share
            // middle vertical and left horizontal alignment and differ only in color scheme, cell
            // type and font weight.
            cellStyle1_blueDark.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxBlueDark;
            cellStyle1_blueDark.CellTyp = Celltyp.Header;
            cellStyle1_blueDark.fontStyle = FontStyle.Bold;
            cellStyle1_blueDark.valignment = Valignment.Mid;
            cellStyle1_blueDark.alignment = Alignement.Left;

            // Content variant of the dark blue band. It is put on the two title texts in column 1
            // and on the note in row 2, column 10, so those three cells carry a Content cell type
            // while the rest of rows 0 to 3 stay Header-typed.
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle2_blueDark = new ExcelCellStyle();
            cellStyle2_blueDark.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxBlueDark;
            cellStyle2_blueDark.CellTyp = Celltyp.Content;
            cellStyle2_blueDark.fontStyle = FontStyle.Bold;
            cellStyle2_blueDark.valignment = Valignment.Mid;
            cellStyle2_blueDark.alignment = Alignement.Left;

            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle1_grayDark = new ExcelCellStyle();
            cellStyle1_grayDark.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayDark;
            cellStyle1_grayDark.CellTyp = Celltyp.Header;
            cellStyle1_grayDark.fontStyle = FontStyle.Bold;
            cellStyle1_grayDark.valignment = Valignment.Mid;
            cellStyle1_grayDark.alignment = Alignement.Left;

            // Used for the info block in rows 5 and 6: on the label and value cells, and on the
            // empty cells that extend the block to column 5 and column 9.
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle2_grayDark = new ExcelCellStyle();
            cellStyle2_grayDark.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayDark;
            cellStyle2_grayDark.CellTyp = Celltyp.Content;
            cellStyle2_grayDark.fontStyle = FontStyle.Bold;
            cellStyle2_grayDark.valignment = Valignment.Mid;
            cellStyle2_grayDark.alignment = Alignement.Left;

            // Despite its suffix, this style sets FontStyle.Normal. It is the style applied to the
            // axis label cells in row 10 and in column 1 of the table.
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle2_grayDark_bold = new ExcelCellStyle();
            cellStyle2_grayDark_bold.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayDark;
            cellStyle2_grayDark_bold.CellTyp = Celltyp.Content;
            cellStyle2_grayDark_bold.fontStyle = FontStyle.Normal;
            cellStyle2_grayDark_bold.valignment = Valignment.Mid;
            cellStyle2_grayDark_bold.alignment = Alignement.Left;

            // Default for every cell of a fresh sheet, applied before any other style. Apart from
            // the blue band, cells the layout never touches keep this light gray header look.
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle1_grayLight = new ExcelCellStyle();
            cellStyle1_grayLight.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayLight;
            cellStyle1_grayLight.CellTyp = Celltyp.Header;
            cellStyle1_grayLight.fontStyle = FontStyle.Bold;
            cellStyle1_grayLight.valignment = Valignment.Mid;
            cellStyle1_grayLight.alignment = Alignement.Left;

            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle2_grayMid = new ExcelCellStyle();
            cellStyle2_grayMid.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayMid;
            cellStyle2_grayMid.CellTyp = Celltyp.Content;
            cellStyle2_grayMid.fontStyle = FontStyle.Bold;
            cellStyle2_grayMid.valignment = Valignment.Mid;
            cellStyle2_grayMid.alignment = Alignement.Left;

            // Applied to each data cell of the value table, from row 11 and column 2 onward, so
            // the data area is white inside the gray sheet.
            VALLAREX.BasisApplicationLayer.Excel.ExcelCellStyle cellStyle2_white = new ExcelCellStyle();
            cellStyle2_white.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxWhite;
            cellStyle2_white.CellTyp = Celltyp.Content;
            cellStyle2_white.fontStyle = FontStyle.Normal;
            cellStyle2_white.valignment = Valignment.Mid;
            cellStyle2_white.alignment = Alignement.Left;




            // The loop makes one pass per field, in the dictionary's enumeration order. Each pass
            // appends exactly one worksheet, so the sheets follow that order.
            foreach (RuntimeDataField rdf in runtimeData.Values)
            {

                //update report settings
                RuntimeDataField rdfB = RuntimeUpdateForReport(rdf);

                // The sheet size starts at 30 columns by 80 rows. xMax counts columns (the second
                // index of CellMatrix) and yMax counts rows (the first index).
                int xMax = 30;
                // Rows grow only when the table would not fit. The value rows run from 11 to xNum
                // + 10, so yMax becomes xNum + 17 when that exceeds 80. The largest xNum in the
                // switch is 50, which gives 67, so every listed ID keeps 80 rows; an unlisted ID
                // arriving with xNum 70 would get 87.
                int yMax = 80;
               

                //set size for worksheet
                if (rdfB.xNum + 17 > yMax) yMax = rdfB.xNum + 17;
                if (rdfB.yNum > xMax) xMax = rdfB.xNum;

                //create new worksheet 
                ExcelWorkSheet newWS = new ExcelWorkSheet();
                // The ID is written as at least two uppercase hex digits. This also keeps sheet
                // names distinct when several IDs share a FieldName: ID 7 gives "Id_07h", ID 208
                // gives "Id_D0h" and ID 500 gives "Id_1F4h".
                newWS.Name = "Id_" + rdfB.ID.ToString("X2") + "h";
                // The matrix is allocated without cells. The nested loop below fills every slot,
                // so later writes by index within the bounds never meet a null cell.
                newWS.CellMatrix = new ExcelCell[yMax, xMax];

                //fill worksheet with initial cells           
                for (int i = 0; i < yMax; i++)
                {
                    // Both loops cover the full yMax by xMax rectangle, which is at least 80 by 30
                    // cells per sheet.
                    for (int j = 0; j < xMax; j++)
                    {
                        // Every cell gets an object, an empty value and the light gray style, so
                        // the whole rectangle is defined before the layout overwrites selected
                        // cells.
                        newWS.CellMatrix[i, j] = new ExcelCell();
                        newWS.CellMatrix[i, j].Value("");
                        newWS.CellMatrix[i, j].Style = cellStyle1_grayLight;

                        // Rows 0 to 3 become the dark blue band. The assignment sits inside the
                        // row loop and runs once the loop reaches row 4, restyling the four band
                        // cells of column j on every later row. Because yMax is never below 80,
                        // the band is always painted.
                        if (i > 3)
                        {
                            newWS.CellMatrix[0, j].Style = cellStyle1_blueDark;
                            newWS.CellMatrix[1, j].Style = cellStyle1_blueDark;
                            newWS.CellMatrix[2, j].Style = cellStyle1_blueDark;
                            newWS.CellMatrix[3, j].Style = cellStyle1_blueDark;
                        }
                    }
                }


                //write general informations
                newWS.CellMatrix[1, 10].Value("Example Drive Systems");
                // Row 1, column 1 carries the fixed report title and row 2 carries the field
                // title. Both switch to the Content variant of the blue band.
                newWS.CellMatrix[1, 1].Value("Runtime-Data");
                newWS.CellMatrix[1, 1].Style = cellStyle2_blueDark;

                
                // The field title includes the hex ID. For example, FieldName "Oil level" with ID
                // 208 gives "Oil level [ ID D0h ] ".
                newWS.CellMatrix[2, 1].Value(rdfB.FieldName + " [ ID " + rdfB.ID.ToString("X2") + "h ] ");
                newWS.CellMatrix[2, 1].Style = cellStyle2_blueDark;

                // The note in row 2, column 10 gets the Content style. The text in row 1, column
                // 10 keeps the band's Header style.
                newWS.CellMatrix[2, 10].Value("Internal Document!");
                newWS.CellMatrix[2, 10].Style = cellStyle2_blueDark;



                // FilenameManagement supplies the path of the runtime reporter XML. A new reader
                // is built on each pass of the field loop.
                FilenameManagement fm = new FilenameManagement();
                XMLReader xmlRuntimeDataReader = new XMLReader(fm.FilenameReporterRuntimeXML);

                // Looks up manual axis labels under the node key "Id" plus the two-digit hex ID,
                // for example "Id07" for ID 7 or "Id1F4" for ID 500. The last argument, "?", is
                // the value the code below compares against to mean that no manual labels were
                // given.
                string manualLabelX = xmlRuntimeDataReader.GetLanguageNodeBD("BDdata", "Id" + rdfB.ID.ToString("X2"), "LabelFieldX", "?");
                xmlRuntimeDataReader.GetLanguageNodeBD("BDdata", "Id" + rdfB.ID.ToString("X2"), "UnitX", "?");
                // Same lookup for the labels of the y direction. Both strings are split on
                // semicolons below, one entry per class.
                string manualLabelY = xmlRuntimeDataReader.GetLanguageNodeBD("BDdata", "Id" + rdfB.ID.ToString("X2"), "LabelFieldY", "?");
                xmlRuntimeDataReader.GetLanguageNodeBD("BDdata", "Id" + rdfB.ID.ToString("X2"), "UnitY", "?");


                //write informations
                newWS.CellMatrix[5, 1].Value("Group:");
                // Rows 5 and 6 hold the info block: the group name, and under "Cumulation:" the
                // zTypes value as text.
                newWS.CellMatrix[6, 1].Value("Cumulation:");
                // GroupName is printed as the switch set it, so an ID without a case shows
                // whatever group name it arrived with.
                newWS.CellMatrix[5, 2].Value(rdfB.GroupName);
                newWS.CellMatrix[6, 2].Value(rdfB.zTypes.ToString());
                // Columns 1 to 5 of both rows get the dark gray style even though only columns 1
                // and 2 hold text, so the block forms one continuous band.
                newWS.CellMatrix[5, 1].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 1].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 2].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 2].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 3].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 3].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 4].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 4].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 5].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 5].Style = cellStyle2_grayDark;

                // A second block in columns 7 to 9 shows the table size. For ID 10 it reads x Num
                // 10 and y Num 22.
                newWS.CellMatrix[5, 7].Value("x Num:");
                newWS.CellMatrix[6, 7].Value("y Num:");
                newWS.CellMatrix[5, 8].Value(rdfB.xNum.ToString());
                newWS.CellMatrix[6, 8].Value(rdfB.yNum.ToString());
                newWS.CellMatrix[5, 7].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 7].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 8].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 8].Style = cellStyle2_grayDark;
                newWS.CellMatrix[5, 9].Style = cellStyle2_grayDark;
                newWS.CellMatrix[6, 9].Style = cellStyle2_grayDark;


                // The label arrays are sized from the dimensions, so an ID with xNum or yNum 0
                // gets empty arrays and writes no table cells at all.
                string[] xSpalteBeschriftung = new string[rdfB.xNum];
                string[] ySpalteBeschriftung = new string[rdfB.yNum];


                // Manual x labels replace the generated ones only when their count matches xNum
                // exactly. With xNum 3, "a;b;c" is used, while "a;b" or "a;b;c;d" falls back to "X
                // 0", "X 1", "X 2".
                if (manualLabelX != "?")
                {
                    // Split is called twice. The second call replaces the preallocated array with
                    // one of the same length, so later indexing up to xNum - 1 stays in range.
                    if (manualLabelX.Split(';').Length == xSpalteBeschriftung.Length)
                        xSpalteBeschriftung = manualLabelX.Split(';');
                    else
                    {
                        for (int cnt = 0; cnt < xSpalteBeschriftung.Length; cnt++)
                        {
                            // Generated labels count from zero, so the first table row is labeled
                            // "X 0".
                            xSpalteBeschriftung[cnt] = "X " + cnt.ToString();
                        }
                    }
                }
                else
                {
                    // When the XML lookup gives "?", the generated labels are used as well.
                    for (int cnt = 0; cnt < xSpalteBeschriftung.Length; cnt++)
                    {
                        xSpalteBeschriftung[cnt] = "X " + cnt.ToString();
                    }
                }

                // The y labels follow the same count rule against yNum. Their generated fallback
                // also uses the "X " prefix, so a 16-column table shows X 0 to X 15 across its
                // header row.
                if (manualLabelY != "?")
                {
                    if (manualLabelY.Split(';').Length == ySpalteBeschriftung.Length)
                        ySpalteBeschriftung = manualLabelY.Split(';');
                    else
                    {
                        for (int cnt = 0; cnt < ySpalteBeschriftung.Length; cnt++)
                        {
                            ySpalteBeschriftung[cnt] = "X " + cnt.ToString();
                        }
                    }
                }
                else
                {
                    for (int cnt = 0; cnt < ySpalteBeschriftung.Length; cnt++)
                    {
                        ySpalteBeschriftung[cnt] = "X " + cnt.ToString();
                    }
                }


                //write table
                for (int i = 0; i < rdfB.xNum; i++)
                {
                    // Data cell [i, j] lands at row 11 + i and column 2 + j, leaving row 10 for
                    // the y labels and column 1 for the x labels. For ID 10 (xNum 10, yNum 22) the
                    // data fills rows 11 to 20 and columns 2 to 23, inside the 30 columns. The
                    // widest yNum in the switch is 22, so every listed ID fits.
                    for (int j = 0; j < rdfB.yNum; j++)
                    {
                        // Values is indexed with x first and must cover xNum by yNum entries. An
                        // exception here leaves the method before Create runs, so no workbook is
                        // produced.
                        newWS.CellMatrix[10 + 1 + i, 2 + j].Value(rdfB.Values[i, j]);
                        newWS.CellMatrix[10 + 1 + i, 2 + j].Style = cellStyle2_white;

                        //x-axis
                        newWS.CellMatrix[10, 2 + j].Value(ySpalteBeschriftung[j]);
                        newWS.CellMatrix[10, 2 + j].Style = cellStyle2_grayDark_bold;

                        //y-axis
                        newWS.CellMatrix[10 + 1 + i, 1].Value(xSpalteBeschriftung[i]);
                        newWS.CellMatrix[10 + 1 + i, 1].Style = cellStyle2_grayDark_bold;


                    }

                }

                // The sheet is added only after its whole layout is set.
                objWB.WorkSheets.Add(newWS);
            }

            // Create runs once, after the loop. Every path that reaches the return gives true, so
            // a failure can only surface as an exception.
            objWB.Create();
            return true;
        }

        /// <summary>
        /// convert runtime data
        /// </summary>
        /// <param name="runtimeData"></param>
        /// <returns></returns>
        public Dictionary<int, RuntimeDataField> RuntimeUpdateForReport(Dictionary<int, RuntimeDataField> runtimeData)
        {
            // The loop iterates over a list copy of the values because it assigns through the
            // dictionary's indexer, and changing a Dictionary while enumerating its live Values
            // collection can invalidate the enumerator. A null dictionary throws here when Values
            // is read.
            foreach (RuntimeDataField rdf in runtimeData.Values.ToList())
            {
                // The result is stored under rdf.ID. When the key already equals the field's ID,
                // this replaces the entry in place; when it does not, a second entry appears under
                // the ID.
                runtimeData[rdf.ID] = RuntimeUpdateForReport(rdf);
            }
            // The same dictionary instance comes back, updated, so callers may ignore the return
            // value or chain on it.
            return runtimeData;
        }

        /// <summary>
        /// Set additional informations, which will be put into the excel export file
        /// </summary>
        /// <param name="runtimeData"></param>
        /// <returns></returns>
        public RuntimeDataField RuntimeUpdateForReport(RuntimeDataField runtimeData)
        {
            // Charting is reset first, so IDs whose case sets no chart, or that match no case at
            // all, end with an empty layout rather than one left from an earlier call.
            runtimeData.Charting = GetEmptyCharting();

            // Cases are matched by ID value, so their order in the source has no effect; for
            // example, group 15 comes before group 14, and IDs 0 and 500 to 502 come after group
            // 16. An ID with no case keeps every incoming field except Charting. That includes its
            // xNum and yNum, which then decide its sheet size in ExportToExcel.
            switch (runtimeData.ID)
            {
                //-------------------------------------------------- Group : 1
                case (1):
                    // ID 1 opens group 1 as a one-column table of 22 time classes. On sheet Id_01h
                    // its values fill rows 11 to 32 of column 2.
                    runtimeData.xNum = 22;
                    runtimeData.yNum = 1;
                    // zTypes is the cumulation type that ExportToExcel prints in row 6. Every case
                    // sets it to either Times or Event.
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 1;
                    // GroupName is printed in row 5 of the sheet, and FieldName becomes part of
                    // the title in row 2.
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "???";
                    // XCollect 1 with YCollect and XYCollect 0 is the setting most one-column
                    // tables in this switch use.
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    // All five table option flags are true here, as in most cases. Group 10 and
                    // IDs 234, 235, 238 and 239 are the exceptions.
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    // ShowInVersionSmallerEight is true for IDs 1 to 37 and for 502, and false for
                    // every other case that sets it.
                    runtimeData.ShowInVersionSmallerEight = true;
                    // Customer is the lowest requirement. IfLevelHigherEqual returns true for it
                    // without consulting the security object, so the flag is true for every user.
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (2):
                    // ID 2 counts events in 16 x-classes in one column and is open to every level.
                    // Sheet Id_02h fills rows 11 to 26.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "No. of revolutions at output in drive and brake classes";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (3):
                    // ID 3 is a one-column event table of 10 classes. Unlike IDs 4 and 5, it sets
                    // all three collect values to 1 even though yNum is 1.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Frequency of a stop time class in the warm-up phase";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    // A Service requirement is refused only to a user whose current level is
                    // Customer.
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (4):
                    // ID 4 has the same layout as ID 3 (10 event classes in one column) and the
                    // same Service requirement, but sets only XCollect.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Frequency of a stop time class betw. drive sections";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (5):
                    // ID 5 repeats the ID 4 settings under its own name: 10 event rows in rows 11
                    // to 20 of sheet Id_05h, Service or higher.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Frequency of a stop time class in the run-out phase";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (6):
                    // ID 6 has 28 time classes in one column, in rows 11 to 38 of its sheet. Since
                    // 28 + 17 = 45, the default 80 rows are kept. It is open to every level.
                    runtimeData.xNum = 28;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Time slices in drive, brake and standstill classes";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (7):
                    // ID 7 is the first case that replaces the empty chart. Its 24 time classes,
                    // indices 0 to 23, are grouped by GetChartingID07h into three pie slices whose
                    // index ranges together cover those 24 classes.
                    runtimeData.xNum = 24;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Time slices in drive, brake and standstill cl. (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    // Replaces the empty layout from the reset with a three-slice pie.
                    runtimeData.Charting = GetChartingID07h();
                    break;
                case (8):
                    // ID 8 is the widest one-column table of group 1, with 34 time classes in rows
                    // 11 to 44 of sheet Id_08h. It keeps the empty chart.
                    runtimeData.xNum = 34;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "Time slices in drive, brake and standstill cl. (NOWA)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (9):
                    // ID 9 counts events in 12 classes in one column and is open to every level.
                    runtimeData.xNum = 12;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "No. of revs. at output in drive and brake cl. (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (10):
                    // ID 10 is the only group 1 table with more than one column: 10 rows by 22
                    // columns, so its data covers rows 11 to 20 and columns 2 to 23 of sheet
                    // Id_0Ah. It is the widest table in the switch.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 22;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 1;
                    runtimeData.GroupName = "Drive and standstill classes";
                    runtimeData.FieldName = "No. of revs. at output in drive and brake cl. (NOWA)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;

                //-------------------------------------------------- Group : 2
                case (16):
                    // ID 16 starts group 2 with a square 16 by 16 time table for Service or
                    // higher. Rows 11 to 26 and columns 2 to 17 hold the values.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M1-n1 classes in 1th gear (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (17):
                    // IDs 17 to 19 copy the ID 16 layout and permissions and differ only in
                    // FieldName.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M1-n1 classes in 2th gear (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (18):
                    // Same 16 by 16 Service-level table as IDs 16 and 17, on sheet Id_12h.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M1-n1 classes in 3th gear (DIWA.5)5";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (19):
                    // The last of these four per-gear tables, on sheet Id_13h, Service or higher.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M1-n1 classes in 4th gear (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (32):
                    // ID 32 keeps the 16 by 16 time layout for a different table, again Service or
                    // higher. Its sheet is Id_20h.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M2-n2 classes in converter gears";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (33):
                    // ID 33 has the same 16 by 16 shape but, unlike IDs 16 to 32, is open to every
                    // level.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Speed profile";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (34):
                    // ID 34 is a one-column time table of 21 classes in rows 11 to 31, open to
                    // every level.
                    runtimeData.xNum = 21;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Auxiliary equipment losses";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (35):
                    // ID 35 is a 25 by 4 time table with an XY chart from GetChartingID23h. That
                    // chart's four y groups match the four columns, and its single x group spans
                    // indices 0 to 24.
                    runtimeData.xNum = 25;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Speed profile (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    // Replaces the empty layout with the XY layout of GetChartingID23h.
                    runtimeData.Charting = GetChartingID23h();
                    break;
                case (37):
                    // ID 37 has the same FieldName as ID 35, with 41 x-classes. The sheet names
                    // Id_23h and Id_25h keep the two apart.
                    runtimeData.xNum = 41;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Speed profile (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    // Uses GetChartingID25h, which differs from GetChartingID23h only in its x
                    // group range.
                    runtimeData.Charting = GetChartingID25h();
                    break;

                //-------------------------------------------------- Group : 3
                case (48):
                    // Group 3 starts here. From this case on, every case that sets
                    // ShowInVersionSmallerEight sets it to false, except 502. ID 48 is a
                    // one-column event table of 16 classes for Service or higher.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 3;
                    runtimeData.GroupName = "Braking behavior";
                    runtimeData.FieldName = "Frequency in a n2 class upon retarder braking start";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (49):
                    // ID 49 is a 16 by 16 time table in group 3, Service or higher.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 3;
                    runtimeData.GroupName = "Braking behavior";
                    runtimeData.FieldName = "Time slices in a M2-n2 class during retarder braking";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (50):
                    // ID 50 is a 12 by 10 event table, in rows 11 to 22 and columns 2 to 11 of
                    // sheet Id_32h.
                    runtimeData.xNum = 12;
                    runtimeData.yNum = 10;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 3;
                    runtimeData.GroupName = "Braking behavior";
                    runtimeData.FieldName = "Time slices in a ret.braking duration/braking torque cl.";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;


                //-------------------------------------------------- Group : 4
                case (64):
                    // Group 4 begins with 40 time classes in one column, in rows 11 to 50. Since
                    // 40 + 17 = 57, the sheet stays at 80 rows. Service or higher.
                    runtimeData.xNum = 40;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Time slices in an oil temperature class in the transmission";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (65):
                    // ID 65 has 20 time classes in one column, Service or higher.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Time slices in an oil temperature class in the retarder";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (66):
                    // ID 66 records 20 event classes in one column.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Frequency of an oil temperature class upon engine start";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (67):
                    // ID 67 is the only two-dimensional table of group 4: 10 by 10 events, with
                    // all collect values set to 1.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 10;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Frequency of an oil temp. heating or cooling phase";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (68):
                    // ID 68 holds 20 event classes in one column, Service or higher.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Time slices in oil temperature ageing classes";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (69):
                    // IDs 69 and 71 share FieldName and layout, 40 time classes each. The sheet
                    // names Id_45h and Id_47h tell them apart.
                    runtimeData.xNum = 40;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Time slices in a temperature class in the control unit";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (71):
                    // Same settings as ID 69. Only the ID differs, and with it the sheet name and
                    // the XML label key Id47.
                    runtimeData.xNum = 40;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 4;
                    runtimeData.GroupName = "Temperature behavior";
                    runtimeData.FieldName = "Time slices in a temperature class in the control unit";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;

                //-------------------------------------------------- Group : 5
                case (80):
                    // ID 80 starts group 5 with six time classes, open to every level. It gets a
                    // pie layout from GetChartingID50h whose four slices cover indices 0 to 5.
                    runtimeData.xNum = 6;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in a gear range selector position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    // Replaces the empty layout with the four-slice pie of GetChartingID50h.
                    runtimeData.Charting = GetChartingID50h();
                    break;
                case (81):
                    // ID 81 has 11 time classes in rows 11 to 21 and is open to every level. IDs
                    // 87 and 501 reuse its FieldName with 12 classes.
                    runtimeData.xNum = 11;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in an accelerator pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (82):
                    // ID 82 has ID 81's shape, 11 time classes in one column, and is open to every
                    // level.
                    runtimeData.xNum = 11;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in a brake pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (83):
                    // IDs 83 and 84 count events in 10 classes and, unlike IDs 81 and 82, need
                    // Service or higher.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Frequency of passing a class of the acc. pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (84):
                    // Same shape and Service requirement as ID 83.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Frequency of passing a class of the braking pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (85):
                    // ID 85 is a four-class time table in rows 11 to 14, Service or higher.
                    runtimeData.xNum = 4;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in a hand brake switch position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (86):
                    // ID 86 is an 8 by 2 time table, with values in rows 11 to 18 and columns 2
                    // and 3, Service or higher.
                    runtimeData.xNum = 8;
                    runtimeData.yNum = 2;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Downtimes";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (87):
                    // ID 87 reuses ID 81's FieldName with 12 time classes and is open to every
                    // level.
                    runtimeData.xNum = 12;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in an accelerator pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (88):
                    // ID 88 has four time classes and is open to every level.
                    runtimeData.xNum = 4;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in an accelerator pedal position (+ cruise control)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;

                //--------------------------------------------------Group : 6
                case (96):
                    // Group 6 holds two one-column tables of 16 classes, both open to every level.
                    // ID 96 is the time variant.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 6;
                    runtimeData.GroupName = "Disengaging and engaging during the drive";
                    runtimeData.FieldName = "Dwell time in a n2 class with a rolling vehicle in an nAb class";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (97):
                    // ID 97 is the event variant of the same 16-class layout.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 6;
                    runtimeData.GroupName = "Disengaging and engaging during the drive";
                    runtimeData.FieldName = "Number of typing-in processes in an nAb class";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;

                //-------------------------------------------------- Group : 7
                case (112):
                    // Group 7 is the first group where every ID needs Expert or Developer. ID 112
                    // is a 5 by 5 event table in columns 2 to 6.
                    runtimeData.xNum = 5;
                    runtimeData.yNum = 5;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Number of shift program switchings";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    // An Expert requirement is granted only to users at Expert or Developer level,
                    // so a Service user gets false.
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (113):
                    // ID 113 has five time classes in one column.
                    runtimeData.xNum = 5;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Dwell time in a shift program";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (114):
                    // ID 114 is a 10 by 10 event table, in rows 11 to 20 and columns 2 to 11.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 10;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Shift times";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (115):
                    // ID 115 is an 11 by 7 event table. Without manual labels, its header row
                    // shows X 0 to X 6.
                    runtimeData.xNum = 11;
                    runtimeData.yNum = 7;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Schaltprogramme und Schaltzeiten???";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (116):
                    // ID 116 has ten time classes and gets the pie layout of GetChartingID74h, one
                    // slice per class index from 0 to 9.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Dwell time in a SensoTop slider";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    // Replaces the empty layout with a ten-slice pie, one slice per class.
                    runtimeData.Charting = GetChartingID74h();
                    break;

                //-------------------------------------------------- Group : 8
                case (128):
                    // The only field of group 8: 38 event classes in one column, rows 11 to 48,
                    // open to every level.
                    runtimeData.xNum = 38;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 8;
                    runtimeData.GroupName = "Vehicle inclination and topography";
                    runtimeData.FieldName = "No. of revolutions at output in an inclination class";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;


                //-------------------------------------------------- Group : 9
                case (144):
                    // The only field of group 9: a 16 by 8 event table for Expert or Developer.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 8;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 9;
                    runtimeData.GroupName = "Control unit";
                    runtimeData.FieldName = "Program cycle time of the function software";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;


                //-------------------------------------------------- Group : 10
                case (160):
                    // Group 10 sets all five table option flags to false for every ID. ID 160 is a
                    // 16 by 4 time table that keeps XCollect 1, while IDs 161 and 165 to 168 set
                    // only XYCollect.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the digital input signals";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (161):
                    // ID 161 has ID 160's 16 by 4 shape but sets only XYCollect.
                    runtimeData.xNum = 16;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the digital output signals";
                    runtimeData.XCollect = 0;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (162):
                    // IDs 162 to 164 are one-column event tables of 32 classes, rows 11 to 42,
                    // Service or higher.
                    runtimeData.xNum = 32;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Frequency and reasons for retarder brake not activated";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (163):
                    // Same 32 by 1 event layout as ID 162.
                    runtimeData.xNum = 32;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Frequency and reasons for rejection of a gear";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (164):
                    // The third of the 32-class event tables, on sheet Id_A4h.
                    runtimeData.xNum = 32;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Frequency and reasons for ANS condition not activated";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (165):
                    // ID 165 reuses ID 160's FieldName with 24 by 4 classes. The sheet names
                    // Id_A0h and Id_A5h keep the two apart.
                    runtimeData.xNum = 24;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the digital input signals";
                    runtimeData.XCollect = 0;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (166):
                    // ID 166 also reuses that FieldName, with 25 rows, on sheet Id_A6h.
                    runtimeData.xNum = 25;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the digital input signals";
                    runtimeData.XCollect = 0;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (167):
                    // ID 167 is a 24 by 4 time table, with values in rows 11 to 34 and columns 2
                    // to 5.
                    runtimeData.xNum = 24;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the flexible digital input signals";
                    runtimeData.XCollect = 0;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (168):
                    // ID 168 is the largest table of group 10: 32 by 4, in rows 11 to 42 and
                    // columns 2 to 5.
                    runtimeData.xNum = 32;
                    runtimeData.yNum = 4;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 10;
                    runtimeData.GroupName = "Signals and states";
                    runtimeData.FieldName = "Time slices and status of the digital CAN input signals";
                    runtimeData.XCollect = 0;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = false;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;


                //-------------------------------------------------- Group : 11
                case (176):
                    // Each group 11 field has 50 event classes in one column, rows 11 to 60. Since
                    // 50 + 17 = 67, the sheet stays at 80 rows. ID 176 is the only field in this
                    // group open to every level.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Anzahl der Fahrstreckenklassen";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (177):
                    // Same 50-class layout as ID 176, but Service or higher.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Maximalgeschwindigkeit in einer Fahrstreckenklasse";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (178):
                    // Same 50-class event layout, Service or higher, on sheet Id_B2h.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Mittlere Geschwindigkeit in einer Fahrstreckenklasse";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (179):
                    // Same layout. Its manual labels, if any, come from key IdB3 and must list
                    // exactly 50 entries to be used.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Fahrpedalwechsel in einer Fahrstreckenklasse";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (180):
                    // Same layout. A manual x label list under IdB4 with only 49 entries would
                    // fall back to X 0 to X 49.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Bremspedalwechsel in einer Fahrstreckenklasse";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (181):
                    // The last field of group 11, with the same 50 by 1 event layout and Service
                    // requirement.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 11;
                    runtimeData.GroupName = "Route-dependent operating data";
                    runtimeData.FieldName = "Stopzeiten nach einer Fahrstreckenklasse";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;


                //-------------------------------------------------- Group : 12
                case (208):
                    // Group 12 starts with another 50-class event table, Service or higher, on
                    // sheet Id_D0h.
                    runtimeData.xNum = 50;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 12;
                    runtimeData.GroupName = "Measured values";
                    runtimeData.FieldName = "Oil level";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;
                case (209):
                    // ID 209 has 18 time classes and is the only group 12 field open to every
                    // level.
                    runtimeData.xNum = 18;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 12;
                    runtimeData.GroupName = "Measured values";
                    runtimeData.FieldName = "Operating voltage";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Customer);
                    break;
                case (210):
                    // ID 210 counts events in six classes, Service or higher.
                    runtimeData.xNum = 6;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 12;
                    runtimeData.GroupName = "Measured values";
                    runtimeData.FieldName = "TIM data";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Service);
                    break;


                //-------------------------------------------------- Group : 15
                case (224):
                    // Group 15 holds two one-column event tables for Expert or Developer. ID 224
                    // has 19 classes in rows 11 to 29.
                    runtimeData.xNum = 19;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 15;
                    runtimeData.GroupName = "Stopp-Start";
                    runtimeData.FieldName = "Engine stop classes";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (225):
                    // ID 225 has only two classes, in rows 11 and 12.
                    runtimeData.xNum = 2;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 15;
                    runtimeData.GroupName = "Stopp-Start";
                    runtimeData.FieldName = "Engine stop usage";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;


                //-------------------------------------------------- Group : 14
                case (226):
                    // Every group 14 field needs Expert or Developer. ID 226 is a 23 by 15 time
                    // table in rows 11 to 33 and columns 2 to 16, with YCollect 1 and XYCollect 0.
                    // The same combination is set on the one-column tables 241 to 247.
                    runtimeData.xNum = 23;
                    runtimeData.yNum = 15;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile motorisches (positives) und generatorisches (negatives) ASM-Moment";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (227):
                    // ID 227 widens the x axis to 33 classes over the same 15 columns, rows 11 to
                    // 43.
                    runtimeData.xNum = 33;
                    runtimeData.yNum = 15;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile motorisches (positives) und generatorisches (negatives) ASM-Leistung";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (228):
                    // IDs 228 to 233 each get a pie layout from the GetChartingIDE helper whose
                    // hex suffix equals the ID (E4h is 228). Each layout's index ranges cover that
                    // ID's xNum classes.
                    runtimeData.xNum = 10;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Betriebszustände ASM";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE4h();
                    break;
                case (229):
                    // Four time classes, which GetChartingIDE5h splits into four single-index
                    // slices, 0 to 3.
                    runtimeData.xNum = 4;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile temperaturabh. Zustände ASM";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE5h();
                    break;
                case (230):
                    // Eleven classes, indices 0 to 10, which GetChartingIDE6h splits into four
                    // slices of 1, 2, 7 and 1 classes.
                    runtimeData.xNum = 11;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Betriebszustände Energiespeicher ES";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE6h();
                    break;
                case (231):
                    // Seven classes. GetChartingIDE7h joins indices 0 to 5 into one slice and
                    // gives index 6 its own slice.
                    runtimeData.xNum = 7;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile temperaturabh. Zustände Energiespeicher ES";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE7h();
                    break;
                case (232):
                    // Thirteen classes, which GetChartingIDE8h splits into index 0, indices 1 to
                    // 11, and index 12.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Wasserpumpe Drehzahlen";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE8h();
                    break;
                case (233):
                    // Eight classes. GetChartingIDE9h groups indices 0 to 3 and gives each of 4 to
                    // 7 its own slice.
                    runtimeData.xNum = 8;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Wasserpumpe Zustände";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE9h();
                    break;
                case (234):
                    // ID 234 is the first field that allows only the absolute and diagram table
                    // options. IDs 238 and 239 use the same subset.
                    runtimeData.xNum = 7;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Umgesetzte Energie der Komponenten";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (235):
                    // ID 235 is a single cell, at row 11, column 2, with only the diagram option
                    // enabled.
                    runtimeData.xNum = 1;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Anzahl Sicherheitsrechner-Abschaltungen";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = false;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (236):
                    // ID 236 is an event table of four classes with the pie layout from
                    // GetChartingIDE0h, whose slices 0 to 3 match those classes.
                    runtimeData.xNum = 4;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Betriebsbereitschaft Hybridsystem";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    // GetChartingIDE0h is used here, by ID 236.
                    runtimeData.Charting = GetChartingIDE0h();
                    break;
                case (237):
                    // ID 237 has seven time classes. GetChartingIDE1h puts indices 0 to 6 into one
                    // slice.
                    runtimeData.xNum = 7;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Sicherheitsrechner-Zustände";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    runtimeData.Charting = GetChartingIDE1h();
                    break;
                case (238):
                    // Three event classes, with only the absolute and diagram options.
                    runtimeData.xNum = 3;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Umgesetzte Energie der Komponenten 1";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (239):
                    // Four event classes, with the same option subset as IDs 234 and 238.
                    runtimeData.xNum = 4;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Umgesetzte Energie der Komponenten 2";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = false;
                    runtimeData.TabelPercentageSumPossible = false;
                    runtimeData.TabelFieldSumPossible = false;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (240):
                    // ID 240 is a 22 by 5 time table in rows 11 to 32 and columns 2 to 6. A manual
                    // y label list for it needs exactly five entries.
                    runtimeData.xNum = 22;
                    runtimeData.yNum = 5;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile der Temperaturen der SuperCap-Module 1-5";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (241):
                    // IDs 241 to 243 are one-column time tables of 25 classes each, rows 11 to 35.
                    runtimeData.xNum = 25;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur ASM-Rotor";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (242):
                    // Same 25-class layout as ID 241.
                    runtimeData.xNum = 25;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur ASM-Wicklung U";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (243):
                    // Same 25-class layout, on sheet Id_F3h.
                    runtimeData.xNum = 25;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur ASM-Wicklung V";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (244):
                    // IDs 244 to 247 are one-column tables of 20 time classes, rows 11 to 30.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur power Module 1";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (245):
                    // Same 20-class layout as ID 244.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur power Module 2";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (246):
                    // Same 20-class layout, on sheet Id_F6h.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur Choke 1";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (247):
                    // The last of the 20-class tables. Its label key in the XML is IdF7.
                    runtimeData.xNum = 20;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 14;
                    runtimeData.GroupName = "DIWA Hybrid";
                    runtimeData.FieldName = "Zeitanteile Temperatur Choke 2";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;


                //-------------------------------------------------- Group : 16
                case (192):
                    // Every group 16 field needs Expert or Developer. IDs 192 to 194 are 13 by 16
                    // time tables, in rows 11 to 23 and columns 2 to 17.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 16;
                    runtimeData.GroupName = "Arbeitsdruckabsenkung";
                    runtimeData.FieldName = "Zeitanteile in Arbeitsdruck-/Motordrehzahlklassen im 2. Gang";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (193):
                    // Same 13 by 16 layout as ID 192, on sheet Id_C1h.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 16;
                    runtimeData.GroupName = "Arbeitsdruckabsenkung";
                    runtimeData.FieldName = "Zeitanteile in Arbeitsdruck-/Motordrehzahlklassen im 3. Gang";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (194):
                    // Same 13 by 16 layout, on sheet Id_C2h.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 16;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 16;
                    runtimeData.GroupName = "Arbeitsdruckabsenkung";
                    runtimeData.FieldName = "Zeitanteile in Arbeitsdruck-/Motordrehzahlklassen im 4. Gang";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (195):
                    // ID 195 is a 13-class event table in one column that still sets YCollect to
                    // 1.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 16;
                    runtimeData.GroupName = "Arbeitsdruckabsenkung";
                    runtimeData.FieldName = "Zeitanteile in Arbeitsdruckklassen in mechanischen Schaltungen";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (196):
                    // ID 196 is the time-typed counterpart of ID 195's 13-class layout.
                    runtimeData.xNum = 13;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 16;
                    runtimeData.GroupName = "Arbeitsdruckabsenkung";
                    runtimeData.FieldName = "Zeitanteile in Arbeitsdruckklassen im 1. Gang";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                case (0):
                    // ID 0 sets only dimensions, type, group and names. The collect values, table
                    // options, ShowInVersionSmallerEight and AccessPermitted keep whatever the
                    // field held before. Its group number, 99, is not used by any other case, and
                    // its sheet is Id_00h.
                    runtimeData.xNum = 6;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Event;
                    runtimeData.Group = 99;
                    runtimeData.GroupName = "Key Data";
                    runtimeData.FieldName = "Key Data";
                    break;
                case (500):
                    // IDs 500 to 502 are above 255, so their hex form has three digits; for this
                    // one that gives sheet Id_1F4h and label key Id1F4. It joins group 7 with six
                    // time classes, for Expert or Developer.
                    runtimeData.xNum = 6;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 7;
                    runtimeData.GroupName = "Shift programs and shift times";
                    runtimeData.FieldName = "Dwell time in a shift program + Senso Top";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;
                //-------------------------------------------------- Group : 5
                case (501):
                    // ID 501 adds a third table to group 5 under the FieldName of IDs 81 and 87,
                    // with 12 classes, but it needs Expert or Developer. Its sheet is Id_1F5h.
                    runtimeData.xNum = 12;
                    runtimeData.yNum = 1;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 5;
                    runtimeData.GroupName = "Control elements";
                    runtimeData.FieldName = "Time slices in an accelerator pedal position";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 0;
                    runtimeData.XYCollect = 0;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = false;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    break;

                //-------------------------------------------------- Group : 2
                case (502):
                    // ID 502 is a 12 by 12 time table in group 2, in rows 11 to 22 and columns 2
                    // to 13. It is the only ID above 37 that sets ShowInVersionSmallerEight to
                    // true, and it needs Expert or Developer.
                    runtimeData.xNum = 12;
                    runtimeData.yNum = 12;
                    runtimeData.zTypes = RuntimeDataType.Times;
                    runtimeData.Group = 2;
                    runtimeData.GroupName = "Torques and speeds";
                    runtimeData.FieldName = "Time slices in M1-n1 classes in all gears (DIWA.5)";
                    runtimeData.XCollect = 1;
                    runtimeData.YCollect = 1;
                    runtimeData.XYCollect = 1;
                    runtimeData.TabelAbsPartPossible = true;
                    runtimeData.TabelPercentagePossible = true;
                    runtimeData.TabelPercentageSumPossible = true;
                    runtimeData.TabelFieldSumPossible = true;
                    runtimeData.TabelDiagramPossible = true;
                    runtimeData.ShowInVersionSmallerEight = true;
                    runtimeData.AccessPermitted = IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel.Expert);
                    // Sets the empty layout again, the same result the reset before the switch
                    // already produced.
                    runtimeData.Charting = GetEmptyCharting();
                    break;
            }
            return runtimeData;
        }


        /// <summary>
        /// Answers whether the user level the security object currently reports meets the requested
        /// minimum, in the order Customer, Service, Expert, Developer. Each requested level has its
        /// own branch rather than a numeric comparison, so a requested level outside these four
        /// returns false. For a Service user, Customer and Service give true, while Expert and
        /// Developer give false.
        /// </summary>
        private bool IfLevelHigherEqual(VALLAREX.BasisApplicationLayer.Security.UserLevel theLevel)
        {
            // Customer needs no lookup: every user qualifies, whatever level the security object
            // reports.
            if (theLevel == UserLevel.Customer)
                return true;
            else if (theLevel == UserLevel.Service)
            {
                // Service is refused only to Customer. Any other reported level passes, including
                // values outside the four named ones.
                if (objSecurityManager.AllSecurity.UserLevel == UserLevel.Customer)
                    return false;

                return true;
            }
            else if (theLevel == UserLevel.Expert)
            {

                // Expert passes only for Expert and Developer, so Customer and Service are
                // refused.
                if (objSecurityManager.AllSecurity.UserLevel == UserLevel.Expert ||
                    objSecurityManager.AllSecurity.UserLevel == UserLevel.Developer)
                    return true;

                return false;
            }
            else if (theLevel == UserLevel.Developer)
            {
                // Developer passes only for Developer itself.
                if (objSecurityManager.AllSecurity.UserLevel == UserLevel.Developer)
                    return true;

                return false;
            }

            // Reached only for a requested level that none of the branches names.
            return false;
        }



        /// <summary>
        /// Builds a layout with neither a pie nor an XY chart. All three group arrays are null, so
        /// code that draws charts must test IsPie and IsXY before reading them.
        /// RuntimeUpdateForReport uses this for the reset before the switch and for ID 502.
        /// </summary>
        private RuntimeDataCharting GetEmptyCharting()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();

            RuntimeDataChartingNew.Pie.IsPie = false;
            RuntimeDataChartingNew.Pie.Pie = null;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Three-slice pie for ID 7 (hex 07h). It is the only layout that sets CummulateGroups to
        /// true and the only one with an 800 by 800 secondary size.
        /// </summary>
        private RuntimeDataCharting GetChartingID07h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            // The braces around the group setup only scope the local min, which is reused for each
            // slice. The array size must equal the number of slices filled, or null entries
            // remain.
            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[3];
            {
                // The first two arguments of the three slices run 0 to 6, 7 to 11 and 12 to 23,
                // together covering 0 to 23, the 24 x-classes that ID 7 sets. 23 is passed as the
                // third argument of each slice.
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 6, 23, "Drive", RuntimeChartingColorGroups.green);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(7, 11, 23, "Brake", RuntimeChartingColorGroups.blue);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(12, 23, 23, "Stop", RuntimeChartingColorGroups.red);
                group_1[2] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = true;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            // The main pie is 500 by 500 and the secondary 800 by 800. The other pie layouts keep
            // the 500 main size but use 700 by 800.
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 800;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Four-slice pie for ID 80 (hex 50h). Like the other layouts except GetEmptyCharting and
        /// GetChartingID07h it is public, and each call returns a new instance.
        /// </summary>
        public RuntimeDataCharting GetChartingID50h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[4];
            {
                // The slices take indices 0 to 2, then 3, 4 and 5 each alone, covering the six
                // x-classes of ID 80. The last index, 5, is the third argument throughout.
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 2, 5, "S-Button", RuntimeChartingColorGroups.red);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(3, 3, 5, "D-Button", RuntimeChartingColorGroups.blue);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(4, 4, 5, "N-Button", RuntimeChartingColorGroups.green);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(5, 5, 5, "R-Button", RuntimeChartingColorGroups.yellow);
                group_1[3] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            // Unlike ID 7's layout, the slices here are not cumulated.
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// XY layout for ID 37 (hex 25h): no pie, four y groups (one per column) and one x group.
        /// </summary>
        public RuntimeDataCharting GetChartingID25h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeDataChartingNew.Pie.IsPie = false;
            RuntimeDataChartingNew.Pie.Pie = null;

            // Each y group takes a single column index from 0 to 3, matching the yNum 4 of IDs 35
            // and 37, colored blue, red, green and yellow in that order.
            RuntimeChartingXYGroup[] group_1 = new RuntimeChartingXYGroup[4];
            {
                RuntimeChartingXYGroup min = new RuntimeChartingXYGroup(0, 0, 4, "Gear 1", RuntimeChartingColorGroups.blue);
                group_1[0] = min;

                min = new RuntimeChartingXYGroup(1, 1, 4, "Gear 2", RuntimeChartingColorGroups.red);
                group_1[1] = min;

                min = new RuntimeChartingXYGroup(2, 2, 4, "Gear 3", RuntimeChartingColorGroups.green);
                group_1[2] = min;

                min = new RuntimeChartingXYGroup(3, 3, 4, "Gear 4", RuntimeChartingColorGroups.yellow);
                group_1[3] = min;
            }

            
            // The y groups are stored before the x group. Nothing in between reads them, so the
            // order of these two assignments has no effect.
            RuntimeDataChartingNew.XY.Ygroup = group_1;

            RuntimeChartingXYGroup[] group_2 = new RuntimeChartingXYGroup[1];
            {
                // A single x group whose first two arguments run from 0 to 41. This min is a new
                // variable, allowed because the earlier one lived in its own braces.
                RuntimeChartingXYGroup min = new RuntimeChartingXYGroup(0, 41, 41, "1", RuntimeChartingColorGroups.blue);
                group_2[0] = min;
            }

            RuntimeDataChartingNew.XY.Xgroup = group_2;


            // Only the y direction is requested (MakeY true, MakeX false), with MajorColorY true
            // and FullColorY false, the reverse of the x settings, plus a sum curve. The x sizes
            // and colors are filled in all the same.
            RuntimeDataChartingNew.XY.IsXY = true;
            RuntimeDataChartingNew.XY.MakeX = false;
            RuntimeDataChartingNew.XY.widthX = 800;
            RuntimeDataChartingNew.XY.heightX = 800;
            RuntimeDataChartingNew.XY.MajorColorX = false;
            RuntimeDataChartingNew.XY.FullColorX = true;
            RuntimeDataChartingNew.XY.MakeY = true;
            RuntimeDataChartingNew.XY.widthY = 800;
            RuntimeDataChartingNew.XY.heightY = 800;
            RuntimeDataChartingNew.XY.MajorColorY = true;
            RuntimeDataChartingNew.XY.FullColorY = false;
            RuntimeDataChartingNew.XY.MakeSumCurve = true;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Same XY layout as GetChartingID25h, used for ID 35 (hex 23h). The only difference is the
        /// range of the x group.
        /// </summary>
        public RuntimeDataCharting GetChartingID23h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeDataChartingNew.Pie.IsPie = false;
            RuntimeDataChartingNew.Pie.Pie = null;

            RuntimeChartingXYGroup[] group_1 = new RuntimeChartingXYGroup[4];
            {
                RuntimeChartingXYGroup min = new RuntimeChartingXYGroup(0, 0, 4, "Gear 1", RuntimeChartingColorGroups.blue);
                group_1[0] = min;

                min = new RuntimeChartingXYGroup(1, 1, 4, "Gear 2", RuntimeChartingColorGroups.red);
                group_1[1] = min;

                min = new RuntimeChartingXYGroup(2, 2, 4, "Gear 3", RuntimeChartingColorGroups.green);
                group_1[2] = min;

                min = new RuntimeChartingXYGroup(3, 3, 4, "Gear 4", RuntimeChartingColorGroups.yellow);
                group_1[3] = min;
            }

            
            RuntimeDataChartingNew.XY.Ygroup = group_1;

            RuntimeChartingXYGroup[] group_2 = new RuntimeChartingXYGroup[1];
            {
                // The x group runs from 0 to 24, matching the 25 x-classes that ID 35 sets.
                RuntimeChartingXYGroup min = new RuntimeChartingXYGroup(0, 24, 24, "1", RuntimeChartingColorGroups.blue);
                group_2[0] = min;
            }

            RuntimeDataChartingNew.XY.Xgroup = group_2;

            RuntimeDataChartingNew.XY.IsXY = true;
            RuntimeDataChartingNew.XY.MakeX = false;
            RuntimeDataChartingNew.XY.widthX = 800;
            RuntimeDataChartingNew.XY.heightX = 800;
            RuntimeDataChartingNew.XY.MajorColorX = false;
            RuntimeDataChartingNew.XY.FullColorX = true;
            RuntimeDataChartingNew.XY.MakeY = true;
            RuntimeDataChartingNew.XY.widthY = 800;
            RuntimeDataChartingNew.XY.heightY = 800;
            RuntimeDataChartingNew.XY.MajorColorY = true;
            RuntimeDataChartingNew.XY.FullColorY = false;
            RuntimeDataChartingNew.XY.MakeSumCurve = true;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Ten-slice pie for ID 116 (hex 74h). Each slice holds one class index from 0 to 9, and
        /// all are blue.
        /// </summary>
        public RuntimeDataCharting GetChartingID74h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[10];
            {
                // Slices are listed in index order, so slice k holds class k and carries the label
                // for k times 10 to (k + 1) times 10 percent; the two ends are labeled "< 10 %"
                // and "> 90 %".
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 0, 5, "< 10 %", RuntimeChartingColorGroups.blue);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(1, 1, 5, "10 - 20 %", RuntimeChartingColorGroups.blue);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(2, 2, 5, "20 - 30 %", RuntimeChartingColorGroups.blue);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(3, 3, 5, "30 - 40 %", RuntimeChartingColorGroups.blue);
                group_1[3] = min;

                min = new RuntimeChartingPieGroup(4, 4, 5, "40 - 50 %", RuntimeChartingColorGroups.blue);
                group_1[4] = min;

                min = new RuntimeChartingPieGroup(5, 5, 5, "50 - 60 %", RuntimeChartingColorGroups.blue);
                group_1[5] = min;

                min = new RuntimeChartingPieGroup(6, 6, 5, "60 - 70 %", RuntimeChartingColorGroups.blue);
                group_1[6] = min;

                min = new RuntimeChartingPieGroup(7, 7, 5, "70 - 80 %", RuntimeChartingColorGroups.blue);
                group_1[7] = min;

                min = new RuntimeChartingPieGroup(8, 8, 5, "80 - 90 %", RuntimeChartingColorGroups.blue);
                group_1[8] = min;

                min = new RuntimeChartingPieGroup(9, 9, 5, "> 90 %", RuntimeChartingColorGroups.blue);
                group_1[9] = min;

            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Four-slice pie used by ID 236. Each slice is one class index from 0 to 3, matching its
        /// four classes, and the last is labeled "rest".
        /// </summary>
        public RuntimeDataCharting GetChartingIDE0h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[4];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 0, 3, "Hybrid system not available", RuntimeChartingColorGroups.red);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(1, 1, 3, "Hybrid system idle", RuntimeChartingColorGroups.blue);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(2, 2, 3, "Hybrid system active", RuntimeChartingColorGroups.green);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(3, 3, 3, "rest", RuntimeChartingColorGroups.yellow);
                group_1[3] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// One-slice pie used by ID 237: all class indices 0 to 6 form a single slice labeled
        /// "Init".
        /// </summary>
        public RuntimeDataCharting GetChartingIDE1h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[1];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 6, 6, "Init", RuntimeChartingColorGroups.blue);
                group_1[0] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// One-slice pie for ID 228 (hex E4h): indices 0 to 9, its ten classes, form one slice.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE4h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[1];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 9, 9, "Init", RuntimeChartingColorGroups.blue);
                group_1[0] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Four single-index slices, 0 to 3, for ID 229 (hex E5h). The last is labeled "rest" and
        /// drawn in gray.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE5h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[4];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 0, 3, "Temperature normal", RuntimeChartingColorGroups.green);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(1, 1, 3, "Temperature warning", RuntimeChartingColorGroups.red);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(2, 2, 3, "Temperature reduction", RuntimeChartingColorGroups.blue);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(3, 3, 3, "rest", RuntimeChartingColorGroups.gray);
                group_1[3] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Pie for ID 230 (hex E6h) with slices of indices 0, 1 to 2, 3 to 9, and 10, covering its
        /// 11 classes.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE6h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[4];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 0, 11, "Ready", RuntimeChartingColorGroups.yellow);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(1, 2, 11, "ES Releas", RuntimeChartingColorGroups.blue);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(3, 9, 11, "Temperature reduction", RuntimeChartingColorGroups.green);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(10, 10, 11, "rest", RuntimeChartingColorGroups.gray);
                group_1[3] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Two slices for ID 231 (hex E7h), indices 0 to 5 and index 6, covering its seven classes.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE7h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[2];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 5, 6, "Lüfter", RuntimeChartingColorGroups.blue);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(6, 6, 6, "Rest", RuntimeChartingColorGroups.gray);
                group_1[1] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Three slices for ID 232 (hex E8h), indices 0, 1 to 11, and 12, covering its 13 classes.
        /// All share one label and differ only in color.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE8h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[3];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 0, 12, "Wasserpumpe", RuntimeChartingColorGroups.blue);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(1, 11, 12, "Wasserpumpe", RuntimeChartingColorGroups.green);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(12, 12, 12, "Wasserpumpe", RuntimeChartingColorGroups.gray);
                group_1[2] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Five slices for ID 233 (hex E9h): indices 0 to 3, then 4, 5, 6 and 7 each alone,
        /// covering its eight classes. Slices 4 and 6 are both red, and all share one label.
        /// </summary>
        public RuntimeDataCharting GetChartingIDE9h()
        {
            RuntimeDataCharting RuntimeDataChartingNew = new RuntimeDataCharting();


            RuntimeChartingPieGroup[] group_1 = new RuntimeChartingPieGroup[5];
            {
                RuntimeChartingPieGroup min = new RuntimeChartingPieGroup(0, 3, 7, "Wasserpumpe", RuntimeChartingColorGroups.green);
                group_1[0] = min;

                min = new RuntimeChartingPieGroup(4, 4, 7, "Wasserpumpe", RuntimeChartingColorGroups.red);
                group_1[1] = min;

                min = new RuntimeChartingPieGroup(5, 5, 7, "Wasserpumpe", RuntimeChartingColorGroups.yellow);
                group_1[2] = min;

                min = new RuntimeChartingPieGroup(6, 6, 7, "Wasserpumpe", RuntimeChartingColorGroups.red);
                group_1[3] = min;

                min = new RuntimeChartingPieGroup(7, 7, 7, "Wasserpumpe", RuntimeChartingColorGroups.gray);
                group_1[4] = min;
            }

            RuntimeDataChartingNew.Pie.IsPie = true;
            RuntimeDataChartingNew.Pie.Pie = group_1;
            RuntimeDataChartingNew.Pie.CummulateGroups = false;
            RuntimeDataChartingNew.Pie.ShowLable = true;
            RuntimeDataChartingNew.Pie.ValueLable = true;
            RuntimeDataChartingNew.Pie.FullColor = false;
            RuntimeDataChartingNew.Pie.widthMain = 500;
            RuntimeDataChartingNew.Pie.heightMain = 500;
            RuntimeDataChartingNew.Pie.widthSeco = 700;
            RuntimeDataChartingNew.Pie.heightSeco = 800;

            RuntimeDataChartingNew.XY.IsXY = false;
            RuntimeDataChartingNew.XY.Xgroup = null;
            RuntimeDataChartingNew.XY.Ygroup = null;

            return RuntimeDataChartingNew;
        }

        /// <summary>
        /// Takes three file names but reads none of them; the try block returns true straight away.
        /// The catch shows the exception message and stack trace in a message box and returns
        /// false.
        /// </summary>
        public bool ExcelDifferenzReport(string filenameNew, string filenameOld, string filenameReport)
        {
            try
            {
                return true;
            }
            catch (Exception e) 
            {
                MessageBox.Show(e.Message.ToString() + Environment.NewLine + e.StackTrace.ToString());
                return false;
            }
        }
    }
}
