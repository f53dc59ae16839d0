/*
 * Builds Excel workbooks from the runtime data fields of ECU files. It produces either a report
 * for one file or a side-by-side comparison of two files with a computed difference. Each public
 * export method loads its file through ECUfileManager and copies the runtime field dictionary and
 * the descriptive metadata out of whichever of three ECU file types it receives. The private table
 * builders turn every field into a list of small ExcelCell matrices, which are stacked into one
 * cell matrix per worksheet with two blank rows between them. An overview sheet with the metadata
 * and in-workbook links to every data sheet is inserted in front before the workbook is written.
 * Label, legend and unit texts come from the two XML readers opened in the constructor, and
 * legends are rewritten for US units when the settings ask for it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.IO.XML;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.BasisApplicationLayer.Excel;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.Defines;


namespace VALLAREX.DiagnosticLayer.RuntimeData
{
        /// <summary>
        /// Enthält alle Funktionen, um DIWA-Laufzeitdaten mit den BD-Texten aus dem XML-Baum
        /// in Excel-Dokumente zu exportieren.
        /// </summary>
        public class RuntimeDataExportManager
        {
            #region Excel_ZenririxColoredCellStyles
                // Zenririx-Texte
                private string ZenririxHeader1 = "Zenririx Turbo GmbH & Co. KG";
                /// <summary>
                /// Together with the field above, these are the two fixed header texts. They go
                /// into cells [0,0] and [1,0] of every data worksheet and of the overview sheet, on
                /// top of a two-row band styled with blueStyle across the sheet width.
                /// </summary>
                private string ZenririxHeader2 = "Internal document";

                // Zenririx-Cell-Styles
                private ExcelCellStyle blueStyle = new ExcelCellStyle();
                private ExcelCellStyle blueBrightStyle = new ExcelCellStyle();
                /// <summary>
                /// Each style object is created once with the instance and configured in the
                /// constructor. The table builders then assign these same instances to many cells
                /// rather than creating a style per cell. redStyle and yellowStyle mark the file B
                /// and file A blocks of the difference report. grayBrightStyle marks label columns
                /// and row numbers, whiteStyle marks ordinary data cells, and linkStyle marks the
                /// hyperlink cells of the overview.
                /// </summary>
                private ExcelCellStyle redStyle = new ExcelCellStyle();
                private ExcelCellStyle whiteStyle = new ExcelCellStyle();
                private ExcelCellStyle yellowStyle = new ExcelCellStyle();
                private ExcelCellStyle grayStyle = new ExcelCellStyle();
                private ExcelCellStyle grayBrightStyle = new ExcelCellStyle();
                private ExcelCellStyle headerStyle = new ExcelCellStyle();
                private ExcelCellStyle linkStyle = new ExcelCellStyle();
            #endregion Excel_ZenririxColoredCellStyles

            #region private_Vars_XMLReader_Settings
                /// <summary>
                /// Supplies both XML file names opened in the constructor.
                /// CreateExcelRuntimeTableData also reads FilenameReporterXML from it to open one
                /// more reader on each call.
                /// </summary>
                private FilenameManagement objFilenameManager;
                // BD-Strings holen
                private XMLReader xmlTextaccessBDaxels;
                // Andere Strings holen
                private XMLReader objXmlReader;
                // Settings holen
                private Settings objSettings;
            #endregion private_Vars_XMLReader_Settings

            #region Constructor
                /// <summary>
                /// Konstruktor.
                /// Initialisiert alle Klassen, sowie die XML-Text-Zugriffsklassen.
                /// </summary>
                public RuntimeDataExportManager()
                {
                    // Every coloured style gets borders on all sides. headerStyle and linkStyle
                    // only get a colour scheme and a CellTyp, so their borders stay at whatever a
                    // new ExcelCellStyle starts with.
                    blueStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxBlueMid;
                    blueStyle.borders = DrawBorders.all;

                    blueBrightStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxBlueLight;
                    blueBrightStyle.borders = DrawBorders.all;

                    redStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxRed;
                    redStyle.borders = DrawBorders.all;

                    yellowStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxYellow;
                    yellowStyle.borders = DrawBorders.all;

                    whiteStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxWhite;
                    whiteStyle.borders = DrawBorders.all;

                    grayStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayDark;
                    grayStyle.borders = DrawBorders.all;

                    grayBrightStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxGrayLight;
                    grayBrightStyle.borders = DrawBorders.all;

                    headerStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxBlueDark;
                    headerStyle.CellTyp = Celltyp.Header;

                    linkStyle.ZenririxColorScheme = ZenririxColorCellStyles.ZenririxLink;
                    linkStyle.CellTyp = Celltyp.Content;
                    
                    // The filename manager has to exist before the two readers below, because both
                    // reader paths are taken from it. xmlTextaccessBDaxels answers the per-field
                    // lookups: labels, units, legends, comments and group names. objXmlReader
                    // serves the fixed row labels of the key data table.
                    objFilenameManager = new FilenameManagement();

                    // BD strings Xml reader
                    xmlTextaccessBDaxels = new XMLReader(objFilenameManager.FilenameReporterRuntimeXML);

                    // sonstiger strings Xml reader
                    objXmlReader = new XMLReader(objFilenameManager.FilenameReporterXML);

                    // Settings object (creates an XML file if neccessary!)
                    objSettings = new Settings();
                }
            #endregion Constructor

            #region RuntimeData_Report

                /// <summary>
                /// Speichert alle Laufzeitdaten einer Datei in einer Excel-Datei.
                /// </summary>
                /// <param name="ECUfilename">Dateiname der ECU-Datei.</param>
                /// <param name="ExcelFilename">Dateiname der Excel-Datei-</param>
                public bool ExportRuntimeDataToExcel(string ECUfilename, string ExcelFilename)
                {
                    // Any exception from loading, type testing, building or writing reaches the
                    // bare catch at the end. That catch returns false without a message, so the
                    // caller learns only that the export failed. Table builders that catch their
                    // own errors return null instead, and this method treats such a null as a
                    // field to leave out.
                    try
                    {
                        ExcelWorkbook objWorkbook = new ExcelWorkbook();
                        // Only the target name is set here. Nothing is written to disk until
                        // Create is called, after all sheets have been collected.
                        objWorkbook.Filename = ExcelFilename;

                        ECUfileManager objECUmanager = new ECUfileManager(ECUfilename);

                        // Define object type
                        Object data = new object();
                        // GetECUData returns a plain object, and its runtime type decides which of
                        // the branches below applies. The object created on the previous line is
                        // replaced by this result.
                        data = objECUmanager.GetECUData(); 

                        Dictionary<int, RuntimeDataField> dicFields = new Dictionary<int, RuntimeDataField>();
                        
                        // These defaults remain when the data matches none of the three types. The
                        // dictionary stays empty, so no data sheet is made, and the overview shows
                        // runtime version -1, project NONE and blank texts.
                        int runtimeVersion = -1;
                        ProjectTyp projectTyp = ProjectTyp.NONE;
                        string comExportSoftware = "";
                        string comExportDataset = "";
                        string comExportECUversion = "";
                        string comExportECUdate = "";
                        string comExportECUuser = "";
                        string exportECUTyp = "";
                        LinkList objLinks = new LinkList();

                        /////////////////////////////////
                        // Cast ECU File depending on the type of ECU file and get data
                        ////////////////////////////////
                        if (data.GetType() == typeof(KWP_DIWA5_ECUFile))
                        {
                            // The GetType() == typeof(...) test above matches the exact runtime
                            // type only, so an object of a derived type falls through every branch
                            // and keeps the defaults. If GetECUData returned null, that test would
                            // throw and the method would return false through the catch.
                            KWP_DIWA5_ECUFile projectDIWA5 = data as KWP_DIWA5_ECUFile;

                            // The three branches read the same members from their respective type.
                            // The date is stored through ToShortDateString, so its text follows
                            // the current culture's short date pattern.
                            dicFields = projectDIWA5.RuntimeData.DataFields;
                            runtimeVersion = projectDIWA5.RuntimeData.Version;
                            projectTyp = projectDIWA5.ProjectTyp;
                            comExportSoftware = projectDIWA5.Software;
                            comExportDataset = projectDIWA5.Dataset;
                            comExportECUversion = projectDIWA5.Version;
                            exportECUTyp = projectDIWA5.HardwareTyp.ToString();
                            comExportECUdate = projectDIWA5.DateTime.ToShortDateString();
                            comExportECUuser = projectDIWA5.User;
                        }
                        else if (data.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                        {
                            KWP_DIWA3_E310_ECUFile projectDIWA3 = data as KWP_DIWA3_E310_ECUFile;

                            dicFields = projectDIWA3.RuntimeData.DataFields;
                            runtimeVersion = projectDIWA3.RuntimeData.Version;
                            projectTyp = projectDIWA3.ProjectTyp;
                            comExportSoftware = projectDIWA3.Software;
                            comExportDataset = projectDIWA3.Dataset;
                            comExportECUversion = projectDIWA3.Version;
                            exportECUTyp = projectDIWA3.HardwareTyp.ToString();
                            comExportECUdate = projectDIWA3.DateTime.ToShortDateString();
                            comExportECUuser = projectDIWA3.User;
                        }
                        else if (data.GetType() == typeof(KWP_DIWA5H_ECUFile))
                        {
                            KWP_DIWA5H_ECUFile projecturcc = data as KWP_DIWA5H_ECUFile;

                            dicFields = projecturcc.RuntimeData.DataFields;
                            runtimeVersion = projecturcc.RuntimeData.Version;
                            projectTyp = projecturcc.ProjectTyp;
                            comExportSoftware = projecturcc.Software;
                            comExportDataset = projecturcc.Dataset;
                            comExportECUversion = projecturcc.Version;
                            exportECUTyp = projecturcc.HardwareTyp.ToString();
                            comExportECUdate = projecturcc.DateTime.ToShortDateString();
                            comExportECUuser = projecturcc.User;
                        }

                        // With an empty dictionary this block is skipped and the workbook contains
                        // only the overview sheet. Keys are visited in the dictionary's
                        // enumeration order, which also sets the order of the data worksheets and
                        // of the overview links.
                        if (dicFields.Count > 0)
                        {
                            // fuer jedes Message "RuntimeField"
                            foreach (int i in dicFields.Keys)
                            {
                                // Erstelle neues Worksheet
                                ExcelWorkSheet workSheet = new ExcelWorkSheet();

                                // Erstelle eine Liste von Matrices, die später glatt geschrieben werden für dieses Arbeitsblatt
                                List<ExcelCell[,]> arrTable = new List<ExcelCell[,]>();

                                #region KeyData
                                // In Tabelle 1 (i == 0) stehen die Key-Data
                                if (i == 0)
                                {
                                    // Key 0 is never passed to CreateExcelRuntimeFieldTables. Its
                                    // field is turned into key figures by KeyFigureManager and
                                    // rendered as the fixed 42-row summary that
                                    // CreateExcleRuntimeTableKeyData builds.
                                    KeyFigureManager keyManager = new KeyFigureManager();

                                    DIWAKeyFigues objKeys = keyManager.GetDIWAKeyFigures(dicFields[0], ProjectTyp.DIWA_5);

                                    // The sheet name and the link target must match exactly. The
                                    // reference "#'Key data'!A1" is an in-workbook link to cell A1
                                    // of the sheet with this name, and renaming only one side
                                    // breaks the overview link.
                                    workSheet.Name = "Key data";
                                    
                                    arrTable = CreateExcleRuntimeTableKeyData(objKeys);
                                    if (arrTable != null)
                                    {
                                        // The key data link is recorded only when the table list
                                        // was built. A null list leaves out both the link and the
                                        // sheet, because the sheet is also added only after a null
                                        // check further below.
                                        objLinks.Liste.Add(new LinkItem("Key data", "#'Key data'!A1"));
                                    }
                                }
                                else if (i != 0)
                                #endregion KeyData
                                {

                                    // CreateExcelRuntimeFieldTables returns null when anything
                                    // thrown directly inside it fails. That null is tested below,
                                    // and then no sheet is added for this key.
                                    arrTable = CreateExcelRuntimeFieldTables(dicFields[i]);

                                    // The sheet name is the key in upper-case hexadecimal between
                                    // "ID_" and "h", so key 26 gives "ID_1Ah". The link uses the
                                    // same text, "#'ID_1Ah'!A1", so it targets this sheet, and its
                                    // visible title is the field's FieldName.
                                    workSheet.Name = "ID_" + i.ToString("X") + "h";
                                    objLinks.Liste.Add(new LinkItem(dicFields[i].FieldName, "#'ID_" + i.ToString("X") + "h'!A1"));
                                }


                                // Wenn die gesammelten Tabellen nicht null sind...
                                if (arrTable != null)
                                {
                                    // A list holding no tables also gets no sheet. A successful
                                    // field build always adds its header table first, so a
                                    // non-null list from it has at least one entry.
                                    if (arrTable.Count > 0)
                                    {


                                        // Berechne Zeilenanzahl
                                        // 2 Kopfzeilen + 1 Leerzeile
                                        int countLines = 2 + 1;
                                        // Berechne Spaltenanzahl des glatt geschriebenen Arrays
                                        int maxCols = 1;


                                        /////////////////////////////////////////////
                                        // Durchlaufe die Liste von Tabellen für Runtime-Field, sammle ZEilen und maximale Spaltenzahl
                                        ////////////////////////////////////////////
                                        foreach (ExcelCell[,] singleTable in arrTable)
                                        {
                                            // Each table takes its own rows plus two blank rows
                                            // after it, on top of the three reserved top rows.
                                            // Worked example: tables of 6, 1 and 11 rows give 3 +
                                            // 8 + 3 + 13 = 27 rows. With table widths 2, 2 and 7
                                            // the sheet gets 7 columns, the widest table's width.
                                            countLines += singleTable.GetLength(0) + 2;
                                            maxCols = Math.Max(maxCols, singleTable.GetLength(1));
                                        }

                                        // Erstelle glatte Tabelle
                                        workSheet.CellMatrix = new ExcelCell[countLines, maxCols];

                                        // And create the cell inside the cell matrix
                                        for (int i_cols = 0; i_cols < maxCols; i_cols++)
                                        {
                                            // Every slot gets its own empty ExcelCell first. The
                                            // copy loop below fills only the cells covered by a
                                            // table, and the blank gap rows and the columns right
                                            // of narrower tables must still hold cell objects.
                                            for (int i_rows = 0; i_rows < countLines; i_rows++)
                                            {
                                                workSheet.CellMatrix[i_rows, i_cols] = new ExcelCell();
                                            }
                                        }

                                        // Die Headerzeile des Arbeitsblatts füllen
                                        for (int i_cols = 0; i_cols < maxCols; i_cols++)
                                        {
                                            // Rows 0 and 1 are styled across the full sheet width
                                            // so the header band spans every column. The two
                                            // header texts go only into column 0.
                                            workSheet.CellMatrix[0, i_cols].Style = blueStyle;
                                            workSheet.CellMatrix[1, i_cols].Style = blueStyle;

                                            workSheet.CellMatrix[0, i_cols].Style.CellTyp = Celltyp.Header;
                                            workSheet.CellMatrix[1, i_cols].Style.CellTyp = Celltyp.Header;
                                        }
                                        workSheet.CellMatrix[0, 0].Value(ZenririxHeader1);
                                        workSheet.CellMatrix[1, 0].Value(ZenririxHeader2);

                                        /////////////////////////////////////////////
                                        // Zeilenzaehler auf 3 lassen
                                        // laufe die Tabelle erneut, erstelle 
                                        // um eine vollständige Datentabelle zu erhalten
                                        ////////////////////////////////////////////
                                        int rowCount = 3;
                                        // Tables are copied from row 3 on, each left-aligned at
                                        // column 0. rowCount advances by the table height plus
                                        // two, the same sum that built countLines, so the last
                                        // table ends two rows before the sheet's end. In the
                                        // example above the tables start at rows 3, 11 and 14.
                                        foreach (ExcelCell[,] singleTable in arrTable)
                                        {
                                            for(int localRows = 0; localRows < singleTable.GetLength(0); localRows++)
                                            {
                                                for(int localCols = 0; localCols < singleTable.GetLength(1); localCols++)
                                                {
                                                    
                                                    // The table's own cell objects are placed into the
                                                    // sheet matrix, replacing the empty placeholders at
                                                    // those positions, so their styles and values carry
                                                    // over unchanged.
                                                    workSheet.CellMatrix[rowCount + localRows, localCols] = singleTable[localRows, localCols];
                                                }
                                            }
                                            rowCount += singleTable.GetLength(0) + 2;

                                        }

                                        // Wenn Tabelle nicht leer ist, ist Voraussetzung dass nicht nur der Header eingefügt wurde.
                                        objWorkbook.WorkSheets.Add(workSheet);
                                    }
                                }
                            }
                        }
                        ////// Erstelle jetzt das Overview-Table
                        ExcelWorkSheet overview = new ExcelWorkSheet();
                        // The overview is built after the loop because its height depends on how
                        // many links were collected: 15 fixed rows plus one per link. With three
                        // links it has 18 rows, and the links sit in rows 15 to 17 of column 1.
                        overview.Name = "Overview";
                        overview.CellMatrix = new ExcelCell[(15 + objLinks.Liste.Count), 2];

                        // leeres Array erstellen, das muss laut Excel-Lib so sein
                        for (int i_row = 0; i_row < overview.CellMatrix.GetLength(0); i_row++)
                        {
                            // As for the data sheets, every overview cell is created before any
                            // value is set. Rows left empty, such as the spacer rows 2, 3 and 13,
                            // still need cell objects.
                            for (int i_col = 0; i_col < overview.CellMatrix.GetLength(1); i_col++)
                            {
                                overview.CellMatrix[i_row, i_col] = new ExcelCell();
                            }
                        }

                        // Zenririx-Header
                        overview.CellMatrix[0, 0].Value(ZenririxHeader1);
                        overview.CellMatrix[1, 0].Value(ZenririxHeader2);

                        // Überschrift auf Header-Style
                        overview.CellMatrix[0, 0].Style = blueStyle;
                        overview.CellMatrix[1, 0].Style = blueStyle;

                        overview.CellMatrix[0, 1].Style = blueStyle;
                        overview.CellMatrix[1, 1].Style = blueStyle;

                        overview.CellMatrix[0, 0].Style.CellTyp = Celltyp.Header;
                        overview.CellMatrix[1, 0].Style.CellTyp = Celltyp.Header;

                        // Row 4 is a two-cell title. Rows 5 to 12 each hold a label and a value:
                        // project, software, data set, runtime version, file name, file version,
                        // user and date.
                        overview.CellMatrix[4, 0].Style = blueStyle;
                        overview.CellMatrix[4, 0].Value("Zenririx Turbo");

                        overview.CellMatrix[4, 1].Style = blueStyle;
                        overview.CellMatrix[4, 1].Value("Runtime Data Report");

                        overview.CellMatrix[5, 0].Style = whiteStyle;
                        overview.CellMatrix[5, 0].Value("Projekt");
                        overview.CellMatrix[5, 1].Style = whiteStyle;
                        overview.CellMatrix[5, 1].Value(projectTyp.ToString());

                        overview.CellMatrix[6, 0].Style = whiteStyle;
                        overview.CellMatrix[6, 0].Value("Software:");
                        overview.CellMatrix[6, 1].Style = whiteStyle;
                        overview.CellMatrix[6, 1].Value(comExportSoftware);

                        overview.CellMatrix[7, 0].Style = whiteStyle;
                        overview.CellMatrix[7, 0].Value("DataSet:");
                        overview.CellMatrix[7, 1].Style = whiteStyle;
                        overview.CellMatrix[7, 1].Value(comExportDataset);

                        overview.CellMatrix[8, 0].Style = whiteStyle;
                        overview.CellMatrix[8, 0].Value("Runtime version:");
                        overview.CellMatrix[8, 1].Style = whiteStyle;
                        overview.CellMatrix[8, 1].Value(runtimeVersion.ToString());

                        overview.CellMatrix[9, 0].Style = whiteStyle;
                        overview.CellMatrix[9, 0].Value("Filename:");
                        overview.CellMatrix[9, 1].Style = whiteStyle;
                        // Path.GetFileName strips the directory part, so only the ECU file's own
                        // name appears in the report.
                        overview.CellMatrix[9, 1].Value(Path.GetFileName(ECUfilename));

                        overview.CellMatrix[10, 0].Style = whiteStyle;
                        overview.CellMatrix[10, 0].Value("BRAROLIA version:");
                        overview.CellMatrix[10, 1].Style = whiteStyle;
                        overview.CellMatrix[10, 1].Value(comExportECUversion);

                        overview.CellMatrix[11, 0].Style = whiteStyle;
                        overview.CellMatrix[11, 0].Value("User:");
                        overview.CellMatrix[11, 1].Style = whiteStyle;
                        overview.CellMatrix[11, 1].Value(comExportECUuser);

                        overview.CellMatrix[12, 0].Style = whiteStyle;
                        overview.CellMatrix[12, 0].Value("Date:");
                        overview.CellMatrix[12, 1].Style = whiteStyle;
                        overview.CellMatrix[12, 1].Value(comExportECUdate);

                        // Wieder eine Header-Zeile schreiben
                        int linkCount = 0;
                        // Row 14 heads the link list. In the rows below it column 0 stays empty
                        // and each link goes into column 1.
                        overview.CellMatrix[14, 1].Value("Available Sheets");
                        overview.CellMatrix[14, 1].Style = blueStyle;
                        overview.CellMatrix[14, 0].Value("Runtime data");
                        overview.CellMatrix[14, 0].Style = blueStyle;

                        foreach (LinkItem linkObject in objLinks.Liste)
                        {
                            // Each collected LinkItem is converted into the Excel library's Link
                            // object. Its Title is the visible text and its Reference is the
                            // in-workbook target built when the sheet was named.
                            Link objLink = new Link();

                            objLink.Title = linkObject.Title;
                            objLink.Reference = linkObject.Reference;
                            
                            overview.CellMatrix[15 + linkCount, 1].Value(objLink);

                            overview.CellMatrix[15 + linkCount, 1].Style = linkStyle;

                            linkCount ++;
                        }


                        // Diese Reihenfolge! Da Excel erst bei create prüft!
                        objWorkbook.WorkSheets.Insert(0, overview);
                        // Insert(0, ...) makes the overview the first sheet although it was built
                        // last, ahead of the data sheets in loop order. Create then writes the
                        // whole workbook to Filename in one step, and an exception there also
                        // turns into a return value of false.
                        objWorkbook.Create();

                        return true;
                    }
                    catch
                    {
                        return false;
                    }
                }

            #endregion Runtime report

            #region DifferenceRuntimeData_Report
                /// <summary>
                /// Speichert die Laufzeitdaten zweier Dateien und deren Differenz in einer Excel-Datei.
                /// </summary>
                /// <param name="ECUfilenameA">Dateiname der ECU-Datei A.</param>
                /// <param name="ECUfilenameB">Dateiname der ECU-Datei B.</param>
                /// <param name="ExcelFilename">Dateiname der Excel-Datei-</param>
                public bool ExportRuntimeDifferenceDataToExcel(string ECUfilenameA, string ECUfilenameB, string ExcelFilename)
                {
                    // Failures here reach a catch that shows the exception message and stack trace
                    // in a message box before returning false. A missing key 0 in either
                    // dictionary, a mismatched table shape, or a failed write all end there.
                    try
                    {
                        ExcelWorkbook objWorkbook = new ExcelWorkbook();
                        objWorkbook.Filename = ExcelFilename;


                        // Both files are loaded before anything else, so a failure with either one
                        // aborts the whole comparison before any sheet is built.
                        ECUfileManager objECUmanagerA = new ECUfileManager(ECUfilenameA);
                        ECUfileManager objECUmanagerB = new ECUfileManager(ECUfilenameB);

                        // Define object type
                        Object dataA;
                        Object dataB;

                        // Get Data from Manager (Engine type dependent)
                        dataA = new object();
                        // As in the single export, the placeholder objects are replaced by what
                        // each manager returns, and each result's exact runtime type picks its
                        // branch further below.
                        dataA = objECUmanagerA.GetECUData(); 
                        dataB = new object();
                        dataB = objECUmanagerB.GetECUData(); 

                        // Define Objects and get Data depending on the type of ECU
                        Dictionary<int, RuntimeDataField> dicFieldsA = new Dictionary<int, RuntimeDataField>();
                        Dictionary<int, RuntimeDataField> dicFieldsB = new Dictionary<int, RuntimeDataField>();
                        
                        // Every A and B value starts at a default. An unrecognised file type
                        // leaves its side empty, and the difference sheets then need both
                        // dictionaries to be non-empty.
                        int runtimeVersionA = -1;
                        int runtimeVersionB = -1;

                        ProjectTyp projectTyperA = ProjectTyp.NONE;
                        ProjectTyp projectTyperB = ProjectTyp.NONE;
                        string comDataSetA = "";
                        string comSoftwareA = "";
                        string comECUfileversionA ="";
                        string comECUdateA = "";
                        string comECUtypeA = "";
                        string comECUuserA = "";

                        string comDataSetB = "";
                        string comSoftwareB = "";
                        string comECUfileversionB = "";
                        string comECUdateB = "";
                        string comECUtypeB = "";
                        string comECUuserB = "";

                        LinkList objLinks = new LinkList();

                        string ecuIDA = "";
                        string ecuIDB = "";

                        /////////////////////////////////
                        // Cast ECU File depending on the type of ECU file and get data
                        ////////////////////////////////
                        if (dataA.GetType() == typeof(KWP_DIWA5_ECUFile))
                        {
                            // A and B each go through the same three-way type test. Besides the
                            // values the single export reads, each branch also reads the control
                            // serial number from IdentificationData, which is used below only for
                            // a warning.
                            KWP_DIWA5_ECUFile projectDIWA5A = dataA as KWP_DIWA5_ECUFile;

                            dicFieldsA = projectDIWA5A.RuntimeData.DataFields;
                            runtimeVersionA = projectDIWA5A.RuntimeData.Version;
                            projectTyperA = projectDIWA5A.ProjectTyp;
                           
                            // Important
                            comSoftwareA = projectDIWA5A.Software;

                            comDataSetA = projectDIWA5A.Dataset;
                            comECUfileversionA = projectDIWA5A.Version;
                            comECUtypeA = projectDIWA5A.HardwareTyp.ToString();
                            comECUdateA = projectDIWA5A.DateTime.ToShortDateString();
                            comECUuserA = projectDIWA5A.User;
                            // The serial number is kept as text and compared after trimming, so it
                            // needs no particular format.
                            ecuIDA = projectDIWA5A.IdentificationData.ComponentTotalControlSerialNr;
                        }
                        else if (dataA.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                        {
                            KWP_DIWA3_E310_ECUFile projectDIWA3A = dataA as KWP_DIWA3_E310_ECUFile;

                            dicFieldsA = projectDIWA3A.RuntimeData.DataFields;
                            runtimeVersionA = projectDIWA3A.RuntimeData.Version;
                            projectTyperA = projectDIWA3A.ProjectTyp;
                           
                            // Important
                            comSoftwareA = projectDIWA3A.Software;

                            comDataSetA = projectDIWA3A.Dataset;
                            comECUfileversionA = projectDIWA3A.Version;
                            comECUtypeA = projectDIWA3A.HardwareTyp.ToString();
                            comECUdateA = projectDIWA3A.DateTime.ToShortDateString();
                            comECUuserA = projectDIWA3A.User;
                            ecuIDA = projectDIWA3A.IdentificationData.ComponentTotalControlSerialNr;
                        }
                        else if (dataA.GetType() == typeof(KWP_DIWA5H_ECUFile))
                        {
                            KWP_DIWA5H_ECUFile projecturccA = dataA as KWP_DIWA5H_ECUFile;

                            dicFieldsA = projecturccA.RuntimeData.DataFields;
                            runtimeVersionA = projecturccA.RuntimeData.Version;
                            projectTyperA = projecturccA.ProjectTyp;
                           
                            // Important
                            comSoftwareA = projecturccA.Software;

                            comDataSetA = projecturccA.Dataset;
                            comECUfileversionA = projecturccA.Version;
                            comECUtypeA = projecturccA.HardwareTyp.ToString();
                            comECUdateA = projecturccA.DateTime.ToShortDateString();
                            comECUuserA = projecturccA.User;
                            ecuIDA = projecturccA.IdentificationData.ComponentTotalControlSerialNr;
                        }

                        if (dataB.GetType() == typeof(KWP_DIWA5_ECUFile))
                        {
                            KWP_DIWA5_ECUFile projectDIWA5B = dataB as KWP_DIWA5_ECUFile;

                            dicFieldsB = projectDIWA5B.RuntimeData.DataFields;
                            runtimeVersionB = projectDIWA5B.RuntimeData.Version;
                            projectTyperB = projectDIWA5B.ProjectTyp;
                           
                            // Important
                            comSoftwareB = projectDIWA5B.Software;

                            comDataSetB = projectDIWA5B.Dataset;
                            comECUfileversionB = projectDIWA5B.Version;
                            comECUtypeB = projectDIWA5B.HardwareTyp.ToString();
                            comECUdateB = projectDIWA5B.DateTime.ToShortDateString();
                            comECUuserB = projectDIWA5B.User;
                            ecuIDB = projectDIWA5B.IdentificationData.ComponentTotalControlSerialNr;
                        }
                        else if (dataB.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                        {
                            KWP_DIWA3_E310_ECUFile projectDIWA3B = dataB as KWP_DIWA3_E310_ECUFile;

                            dicFieldsB = projectDIWA3B.RuntimeData.DataFields;
                            runtimeVersionB = projectDIWA3B.RuntimeData.Version;
                            projectTyperB = projectDIWA3B.ProjectTyp;
                           
                            // Important
                            comSoftwareB = projectDIWA3B.Software;

                            comDataSetB = projectDIWA3B.Dataset;
                            comECUfileversionB = projectDIWA3B.Version;
                            comECUtypeB = projectDIWA3B.HardwareTyp.ToString();
                            comECUdateB = projectDIWA3B.DateTime.ToShortDateString();
                            comECUuserB = projectDIWA3B.User;
                            ecuIDB = projectDIWA3B.IdentificationData.ComponentTotalControlSerialNr;
                        }
                        else if (dataB.GetType() == typeof(KWP_DIWA5H_ECUFile))
                        {
                            KWP_DIWA5H_ECUFile projecturccB = dataB as KWP_DIWA5H_ECUFile;

                            dicFieldsB = projecturccB.RuntimeData.DataFields;
                            runtimeVersionB = projecturccB.RuntimeData.Version;
                            projectTyperB = projecturccB.ProjectTyp;
                           
                            // Important
                            comSoftwareB = projecturccB.Software;

                            comDataSetB = projecturccB.Dataset;
                            comECUfileversionB = projecturccB.Version;
                            comECUtypeB = projecturccB.HardwareTyp.ToString();
                            comECUdateB = projecturccB.DateTime.ToShortDateString();
                            comECUuserB = projecturccB.User;
                            ecuIDB = projecturccB.IdentificationData.ComponentTotalControlSerialNr;
                        }

                        // Serials are compared after trimming whitespace, so " 123 " and "123"
                        // count as equal. A mismatch shows a modal warning with both serials about
                        // comparing two different vehicles, and the comparison then continues. If
                        // neither file matched a known type, both serials stay empty and no
                        // warning appears.
                        if (ecuIDA.Trim() != ecuIDB.Trim())
                        {
                            MessageBox.Show("Achtung! Sie vergleichen zwei unterschiedliche Fahrzeuge!" +
                                Environment.NewLine + "ECU Serial A: " + ecuIDA + Environment.NewLine + "ECU Serial B: " + ecuIDB, "Achtung!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        /////////////////////////////////
                        // Start processing data and get report
                        ////////////////////////////////

                        // If data is found for b and a do:
                        if (dicFieldsA.Count > 0 && dicFieldsB.Count > 0)
                        {
                            // fuer jedes Message "RuntimeField"
                            for (int i = 0; i < 255; i++)
                            {
                                // Erstelle neues Worksheet
                                ExcelWorkSheet workSheet = new ExcelWorkSheet();

                                // Erstelle Listen von Tabellen (Excel-ExcelCell Matrix), die später glatt geschrieben werden für
                                // 1. Tabelle in dieser Liste für A
                                List<ExcelCell[,]> arrTableA = new List<ExcelCell[,]>();
                                // 2. Tabelle für Liste für B
                                List<ExcelCell[,]> arrTableB = new List<ExcelCell[,]>();
                                // 3. Tabelle für Liste für Differenz B - A = D
                                List<ExcelCell[,]> arrTableD = new List<ExcelCell[,]>();

                                #region KeyData
                                // In Tabelle 1 (i == 0) stehen die Key-Data
                                if (i == 0)
                                {
                                    // Unlike the single export, this loop tries every key from 0
                                    // to 254 instead of walking the dictionary keys. Keys of 255
                                    // or more are never compared, and a key present in only one
                                    // file produces no sheet.
                                    KeyFigureManager keyManagerA = new KeyFigureManager();
                                    // dicFieldsA[0] and dicFieldsB[0] are read with the indexer.
                                    // If either file lacks key 0, a KeyNotFoundException ends the
                                    // whole export in the outer catch instead of just leaving out
                                    // the key data sheet.
                                    DIWAKeyFigues objKeysA = keyManagerA.GetDIWAKeyFigures(dicFieldsA[0], ProjectTyp.DIWA_5);
                                    
                                    KeyFigureManager keyManagerB = new KeyFigureManager();
                                    DIWAKeyFigues objKeysB = keyManagerB.GetDIWAKeyFigures(dicFieldsB[0], ProjectTyp.DIWA_5);

                                    // The difference is computed by B's manager from both key
                                    // figure sets and both full dictionaries. If any of the three
                                    // results reports invalid data, all three lists become null
                                    // and no key data sheet or link is made.
                                    DIWAKeyFigues objDiff = keyManagerB.GetDifferenceKeyFigures(objKeysA, objKeysB, dicFieldsA, dicFieldsB);

                                    if (objKeysA.DataIsValid == true && objKeysB.DataIsValid == true && objDiff.DataIsValid == true)
                                    {

                                        workSheet.Name = "Key data";

                                        arrTableA = CreateExcleRuntimeTableKeyData(objKeysA);
                                        arrTableB = CreateExcleRuntimeTableKeyData(objKeysB);
                                        arrTableD = CreateExcleRuntimeTableKeyData(objDiff);

                                        if (arrTableA != null && arrTableB != null && arrTableD != null)
                                        {
                                            objLinks.Liste.Add(new LinkItem("Key data", "#'Key data'!A1"));
                                        }
                                    }
                                    else
                                    {
                                        arrTableA = null;
                                        arrTableB = null;
                                        arrTableD = null;
                                    }


                                }
                                else if (i != 0 & i < 255)
                                #endregion KeyData
                                {
                                    // Wenn das Feld  in beiden Datensätze bedient werden kann...
                                    if (dicFieldsB.ContainsKey(i) && dicFieldsA.ContainsKey(i))
                                    {
                                        // Erstelle eine neue Message für den Vergleich, in der ent. FAlls ausgewertet wird.
                                        RuntimeDataField runtimeDiff = new RuntimeDataField();

                                        // The difference field takes every descriptive member from
                                        // B, so the difference tables show B's name, group, bin
                                        // counts and table options. Only Values gets a fresh array
                                        // with B's dimensions.
                                        runtimeDiff.AccessPermitted = dicFieldsB[i].AccessPermitted;
                                        runtimeDiff.Charting = dicFieldsB[i].Charting;
                                        // This copy of B's DataIsValid is overwritten once the
                                        // subtraction below finishes or fails.
                                        runtimeDiff.DataIsValid = dicFieldsB[i].DataIsValid;
                                        runtimeDiff.FieldName = dicFieldsB[i].FieldName;
                                        runtimeDiff.Group = dicFieldsB[i].Group;
                                        runtimeDiff.GroupName = dicFieldsB[i].GroupName;
                                        runtimeDiff.ID = dicFieldsB[i].ID;
                                        runtimeDiff.ShowInVersionSmallerEight = dicFieldsB[i].ShowInVersionSmallerEight;
                                        runtimeDiff.TabelAbsPartPossible = dicFieldsB[i].TabelAbsPartPossible;
                                        runtimeDiff.TabelDiagramPossible = dicFieldsB[i].TabelDiagramPossible;
                                        runtimeDiff.TabelFieldSumPossible = dicFieldsB[i].TabelFieldSumPossible;
                                        runtimeDiff.TabelPercentagePossible = dicFieldsB[i].TabelPercentagePossible;
                                        runtimeDiff.TabelPercentageSumPossible = dicFieldsB[i].TabelPercentageSumPossible;
                                        // The new array starts with all zeros. Any cell that the
                                        // subtraction loop does not reach therefore stays 0.
                                        runtimeDiff.Values = new int[dicFieldsB[i].Values.GetLength(0), dicFieldsB[i].Values.GetLength(1)];
                                        runtimeDiff.XCollect = dicFieldsB[i].XCollect;
                                        runtimeDiff.xNum = dicFieldsB[i].xNum;
                                        runtimeDiff.XYCollect = dicFieldsB[i].XYCollect;
                                        runtimeDiff.YCollect = dicFieldsB[i].YCollect;
                                        runtimeDiff.yNum = dicFieldsB[i].yNum;
                                        runtimeDiff.zTypes = dicFieldsB[i].zTypes;

                                        try
                                        {
                                            // The subtraction walks A's dimensions and stores B
                                            // minus A per cell, so B 12 and A 5 give 7. If A is
                                            // larger than B in either dimension, the index error
                                            // is caught and DataIsValid becomes false, keeping the
                                            // cells already written. If A is smaller, B's extra
                                            // cells stay 0.
                                            for (int a = 0; a < dicFieldsA[i].Values.GetLength(0); a++)
                                            {
                                                for (int b = 0; b < dicFieldsA[i].Values.GetLength(1); b++)
                                                {
                                                    runtimeDiff.Values[a, b] = dicFieldsB[i].Values[a, b] - dicFieldsA[i].Values[a, b];
                                                }
                                            }

                                            // Reached only when every cell of A's range had a
                                            // matching cell in B.
                                            runtimeDiff.DataIsValid = true;
                                        }
                                        catch { runtimeDiff.DataIsValid = false; }

                                        // und erstelle die drei Tabellen (Excel-ExcelCell-array)
                                        arrTableA = CreateExcelRuntimeFieldTables(dicFieldsA[i]);
                                        // The three lists come from the same builder. A's optional
                                        // columns follow A's own flags, while B's and the
                                        // difference's follow B's flags, since the difference
                                        // copied them from B.
                                        arrTableB = CreateExcelRuntimeFieldTables(dicFieldsB[i]);
                                        arrTableD = CreateExcelRuntimeFieldTables(runtimeDiff);

                                        // The sheet is named even when a list is null. It is added
                                        // to the workbook only if all three lists pass the checks
                                        // below, and the link is recorded only when none of them
                                        // is null.
                                        workSheet.Name = "ID_" + i.ToString("X") + "h";
                                        if (arrTableA != null && arrTableB != null && arrTableD != null)
                                        {
                                            objLinks.Liste.Add(new LinkItem(dicFieldsA[i].FieldName, "#'ID_" + i.ToString("X") + "h'!A1"));
                                        }
                                    }
                                    else
                                    {
                                        arrTableA = null;
                                        arrTableB = null;
                                        arrTableD = null;
                                    }
                                }

                                // Wenn die gesammelten Tabellen nicht null (sprich Tabelle für das Runtimefield konnte erstellt werden) und Einträge enthalten ...
                                if (arrTableA != null && arrTableB != null && arrTableD != null && arrTableA.Count > 0 && arrTableB.Count > 0 && arrTableD.Count > 0
                                                    && (arrTableA.Count == arrTableB.Count) && (arrTableA.Count == arrTableD.Count))
                                {
                                    /////////////////////////////////////////////
                                    // Durchlaufe die Liste von Tabellen für Runtime-Field, sammle ZEilen und maximale Spaltenzahl
                                    ////////////////////////////////////////////

                                    int countLines = 1 + 5;
                                    // The sheet is built only when all three lists are non-empty
                                    // and of equal length, which keeps the three blocks aligned
                                    // table for table. Heights come from A alone. Six reserved
                                    // rows cover the header band, a blank row, the coloured
                                    // file-label row at index 3 and two more blanks, and each
                                    // table adds its own rows plus two blank rows.
                                    int maxCols = 1;

                                    foreach (ExcelCell[,] singleTable in arrTableA)
                                    {
                                        countLines += singleTable.GetLength(0) + 2;
                                        maxCols = Math.Max(maxCols, singleTable.GetLength(1));
                                    }
                                    // Each block is as wide as the widest table of A, with one
                                    // empty column after it. Worked example: a widest table of 7
                                    // columns gives offsetCols 8 and offsetColsDuo 16. B then
                                    // fills columns 0 to 6, A 8 to 14 and the difference 16 to 22,
                                    // with columns 7 and 15 empty, in a sheet 3·7+2 = 23 columns
                                    // wide.
                                    int offsetCols = maxCols + 1;
                                    int offsetColsDuo = offsetCols * 2;
                                    maxCols = (maxCols * 3) + 2;

                                    /////////////////////////////////////////////
                                    // Glatte Tabelle erstellen
                                    ////////////////////////////////////////////
                                    // Create Object Array
                                    workSheet.CellMatrix = new ExcelCell[countLines, maxCols];

                                    // And create the cell inside the cell matrix
                                    for (int i_cols = 0; i_cols < maxCols; i_cols++)
                                    {
                                        for (int i_rows = 0; i_rows < countLines; i_rows++)
                                        {
                                            workSheet.CellMatrix[i_rows, i_cols] = new ExcelCell();
                                        }
                                    }

                                    // Die Headerzeile des Arbeitsblatts füllen
                                    for (int i_cols = 0; i_cols < maxCols; i_cols++)
                                    {
                                        workSheet.CellMatrix[0, i_cols].Style = blueStyle;
                                        workSheet.CellMatrix[1, i_cols].Style = blueStyle;

                                        workSheet.CellMatrix[0, i_cols].Style.CellTyp = Celltyp.Header;
                                        workSheet.CellMatrix[1, i_cols].Style.CellTyp = Celltyp.Header;

                                        // Row 3 is coloured per block: red below offsetCols - 1,
                                        // yellow from offsetCols up to offsetColsDuo - 2, and
                                        // light gray from offsetColsDuo on. The two separator
                                        // columns meet none of the conditions and keep their
                                        // default cell. In the 7-column example that is red 0–6,
                                        // yellow 8–14 and gray 16–22.
                                        if (i_cols < offsetCols - 1)
                                        {
                                            workSheet.CellMatrix[3, i_cols].Style = redStyle;
                                            workSheet.CellMatrix[3, i_cols].Style.CellTyp = Celltyp.Header;

                                        }
                                        else if (i_cols < offsetColsDuo - 1 && i_cols >= offsetCols)
                                        {
                                            workSheet.CellMatrix[3, i_cols].Style = yellowStyle;
                                            workSheet.CellMatrix[3, i_cols].Style.CellTyp = Celltyp.Header;
                                        }
                                        else if (i_cols >= offsetColsDuo)
                                        {
                                            workSheet.CellMatrix[3, i_cols].Style = grayBrightStyle;
                                            workSheet.CellMatrix[3, i_cols].Style.CellTyp = Celltyp.Header;
                                        }

                                        // The block titles sit in the first column of each block:
                                        // B at column 0, A at offsetCols and the difference at
                                        // offsetColsDuo. B comes first, and the difference is
                                        // labelled B minus A, matching the subtraction above.
                                        if (i_cols == 0)
                                        {
                                            workSheet.CellMatrix[3, 0].Value("ECU File B");
                                        }

                                        if (i_cols == offsetCols)
                                        {
                                            workSheet.CellMatrix[3, i_cols].Value("ECU File A");
                                        }

                                        if (i_cols == offsetColsDuo)
                                        {
                                            workSheet.CellMatrix[3, i_cols].Value("Difference [File B - File A]");
                                        }
                                    }

                                    workSheet.CellMatrix[0, 0].Value(ZenririxHeader1);
                                    workSheet.CellMatrix[1, 0].Value(ZenririxHeader2);

                                    /////////////////////////////////////////////
                                    // Zeilenzaehler auf 6 lassen, um Überschriften nicht mit rein zu schreiben
                                    // laufe die Tabelle erneut, erstelle 
                                    // um eine vollständige Datentabelle zu erhalten
                                    ////////////////////////////////////////////
                                    int rowCount = 6;
                                    // The copy indexes B's and the difference's tables with A's
                                    // row and column counts. Each of them must therefore be at
                                    // least as large as A's table at the same position, or an
                                    // index error ends the export in the outer catch. Rows start
                                    // at 6 and advance by table height plus two, as countLines
                                    // assumed.
                                    for (int i_tab = 0; i_tab < arrTableA.Count; i_tab++)
                                    {
                                        for (int i_rows = 0; i_rows < arrTableA[i_tab].GetLength(0); i_rows++)
                                        {
                                            for (int i_cols = 0; i_cols < arrTableA[i_tab].GetLength(1); i_cols++)
                                            {
                                                // Erster Satz: Datei B
                                                workSheet.CellMatrix[rowCount + i_rows, i_cols] = arrTableB[i_tab][i_rows, i_cols];
                                                // Zweiter Satz mit Offset: Datei A
                                                workSheet.CellMatrix[rowCount + i_rows, i_cols + offsetCols] = arrTableA[i_tab][i_rows, i_cols];
                                                // Dritter Satz mit doppeltem Offset: Differenz
                                                workSheet.CellMatrix[rowCount + i_rows, i_cols + offsetColsDuo] = arrTableD[i_tab][i_rows, i_cols];
                                            }
                                        }

                                        // rowcount + 2 (rows)
                                        rowCount += arrTableA[i_tab].GetLength(0) + 2;

                                    }

                                    // Wenn Tabelle nicht leer ist, ist Voraussetzung dass nicht nur der Header eingefügt wurde.
                                    objWorkbook.WorkSheets.Add(workSheet);
                                }
                            }
                        }///////////////////////////

                        ////// Erstelle jetzt das Overview-Table
                        ExcelWorkSheet overview = new ExcelWorkSheet();
                        overview.Name = "Overview";
                        // The comparison overview has 17 fixed rows plus one per link, and five
                        // columns. B's metadata sits in columns 0–1, column 2 is a gap, and A's
                        // metadata sits in columns 3–4. Links go into column 0 from row 17, so
                        // three links occupy rows 17 to 19.
                        overview.CellMatrix = new ExcelCell[(17 + objLinks.Liste.Count), 5];

                        // leeres Array erstellen, das muss laut Excel-Lib so sein
                        for (int i_row = 0; i_row < overview.CellMatrix.GetLength(0); i_row++)
                        {
                            for (int i_col = 0; i_col < overview.CellMatrix.GetLength(1); i_col++)
                            {
                                overview.CellMatrix[i_row, i_col] = new ExcelCell();
                            }
                        }

                        // Zenririx-Header
                        overview.CellMatrix[0, 0].Value(ZenririxHeader1);
                        overview.CellMatrix[1, 0].Value(ZenririxHeader2);

                         // Überschrift auf Header-Style
                        overview.CellMatrix[0, 0].Style = blueStyle;
                        overview.CellMatrix[1, 0].Style = blueStyle;

                        overview.CellMatrix[0, 1].Style = blueStyle;
                        overview.CellMatrix[1, 1].Style = blueStyle;
                        
                        overview.CellMatrix[0, 2].Style = blueStyle;
                        overview.CellMatrix[1, 2].Style = blueStyle;

                        overview.CellMatrix[0, 3].Style = blueStyle;
                        overview.CellMatrix[1, 3].Style = blueStyle;
                        
                        overview.CellMatrix[0, 4].Style = blueStyle;
                        overview.CellMatrix[1, 4].Style = blueStyle;

                        overview.CellMatrix[0, 0].Style.CellTyp = Celltyp.Header;
                        overview.CellMatrix[1, 0].Style.CellTyp = Celltyp.Header;

                        // Row 4 labels each block in its file colour, with an empty header-typed
                        // cell beside the label. Rows 6 to 14 repeat the single-report title and
                        // metadata layout for that file.
                        overview.CellMatrix[4, 0].Style = redStyle;
                        overview.CellMatrix[4, 0].Value("ECU File B");

                        overview.CellMatrix[4, 1].Style = redStyle;
                        overview.CellMatrix[4, 1].Style.CellTyp = Celltyp.Header;
                        overview.CellMatrix[4, 1].Value("");

                        // Frame B

                        overview.CellMatrix[6, 0].Style = blueStyle;
                        overview.CellMatrix[6, 0].Value("Zenririx Turbo");

                        overview.CellMatrix[6, 1].Style = blueStyle;
                        overview.CellMatrix[6, 1].Value("Runtime Data Difference Report");

                        overview.CellMatrix[7, 0].Style = whiteStyle;
                        overview.CellMatrix[7, 0].Value("Projekt");

                        overview.CellMatrix[7, 1].Style = whiteStyle;
                        overview.CellMatrix[7, 1].Value(projectTyperB.ToString());

                        overview.CellMatrix[8, 0].Style = whiteStyle;
                        overview.CellMatrix[8, 0].Value("Software:");

                        overview.CellMatrix[8, 1].Style = whiteStyle;
                        overview.CellMatrix[8, 1].Value(comSoftwareB);

                        overview.CellMatrix[9, 0].Style = whiteStyle;
                        overview.CellMatrix[9, 0].Value("DataSet:");

                        overview.CellMatrix[9, 1].Style = whiteStyle;
                        overview.CellMatrix[9, 1].Value(comDataSetB);

                        overview.CellMatrix[10, 0].Style = whiteStyle;
                        overview.CellMatrix[10, 0].Value("Runtime version:");

                        overview.CellMatrix[10, 1].Style = whiteStyle;
                        overview.CellMatrix[10, 1].Value(runtimeVersionB.ToString());

                        overview.CellMatrix[11, 0].Style = whiteStyle;
                        overview.CellMatrix[11, 0].Value("Filename:");

                        overview.CellMatrix[11, 1].Style = whiteStyle;
                        overview.CellMatrix[11, 1].Value(Path.GetFileName(ECUfilenameB));

                        overview.CellMatrix[12, 0].Style = whiteStyle;
                        overview.CellMatrix[12, 0].Value("BRAROLIA version:");

                        overview.CellMatrix[12, 1].Style = whiteStyle;
                        overview.CellMatrix[12, 1].Value(comECUfileversionB);

                        overview.CellMatrix[13, 0].Style = whiteStyle;
                        overview.CellMatrix[13, 0].Value("User:");

                        overview.CellMatrix[13, 1].Style = whiteStyle;
                        overview.CellMatrix[13, 1].Value(comECUuserB);

                        overview.CellMatrix[14, 0].Style = whiteStyle;
                        overview.CellMatrix[14, 0].Value("Date:");

                        overview.CellMatrix[14, 1].Style = whiteStyle;
                        overview.CellMatrix[14, 1].Value(comECUdateB);

                        // Frame A

                        overview.CellMatrix[4, 3].Style = yellowStyle;
                        // A's frame mirrors B's rows exactly, shifted three columns to the right,
                        // and is filled with A's own values and file name.
                        overview.CellMatrix[4, 3].Value("ECU File A");

                        overview.CellMatrix[4, 4].Style = yellowStyle;
                        overview.CellMatrix[4, 4].Style.CellTyp = Celltyp.Header;
                        overview.CellMatrix[4, 4].Value("");

                        overview.CellMatrix[6, 3].Style = blueStyle;
                        overview.CellMatrix[6, 3].Value("Zenririx Turbo");

                        overview.CellMatrix[6, 4].Style = blueStyle;
                        overview.CellMatrix[6, 4].Value("Runtime Data Difference Report");

                        overview.CellMatrix[7, 3].Style = whiteStyle;
                        overview.CellMatrix[7, 3].Value("Projekt");

                        overview.CellMatrix[7, 4].Style = whiteStyle;
                        overview.CellMatrix[7, 4].Value(projectTyperA.ToString());

                        overview.CellMatrix[8, 3].Style = whiteStyle;
                        overview.CellMatrix[8, 3].Value("Software:");

                        overview.CellMatrix[8, 4].Style = whiteStyle;
                        overview.CellMatrix[8, 4].Value(comSoftwareA);

                        overview.CellMatrix[9, 3].Style = whiteStyle;
                        overview.CellMatrix[9, 3].Value("DataSet:");

                        overview.CellMatrix[9, 4].Style = whiteStyle;
                        overview.CellMatrix[9, 4].Value(comDataSetA);

                        overview.CellMatrix[10, 3].Style = whiteStyle;
                        overview.CellMatrix[10, 3].Value("Runtime version:");

                        overview.CellMatrix[10, 4].Style = whiteStyle;
                        overview.CellMatrix[10, 4].Value(runtimeVersionA.ToString());

                        overview.CellMatrix[11, 3].Style = whiteStyle;
                        overview.CellMatrix[11, 3].Value("Filename:");

                        overview.CellMatrix[11, 4].Style = whiteStyle;
                        overview.CellMatrix[11, 4].Value(Path.GetFileName(ECUfilenameA));

                        overview.CellMatrix[12, 3].Style = whiteStyle;
                        overview.CellMatrix[12, 3].Value("BRAROLIA version:");

                        overview.CellMatrix[12, 4].Style = whiteStyle;
                        overview.CellMatrix[12, 4].Value(comECUfileversionA);

                        overview.CellMatrix[13, 3].Style = whiteStyle;
                        overview.CellMatrix[13, 3].Value("User:");

                        overview.CellMatrix[13, 4].Style = whiteStyle;
                        overview.CellMatrix[13, 4].Value(comECUuserA);

                        overview.CellMatrix[14, 3].Style = whiteStyle;
                        overview.CellMatrix[14, 3].Value("Date:");

                        overview.CellMatrix[14, 4].Style = whiteStyle;
                        overview.CellMatrix[14, 4].Value(comECUdateA);

                        // Wieder eine Header-Zeile schreiben
                        int savedLinkCount = 0;
                        // Row 16 heads the link list. Unlike the single report, the links here go
                        // into column 0, below the "Runtime data" heading.
                        overview.CellMatrix[16, 1].Value("Available Sheets");
                        overview.CellMatrix[16, 1].Style = blueStyle;
                        overview.CellMatrix[16, 0].Value("Runtime data");
                        overview.CellMatrix[16, 0].Style = blueStyle;


                        foreach (LinkItem linkObject in objLinks.Liste)
                        {
                            Link objLink = new Link();
                            objLink.Title = linkObject.Title;
                            objLink.Reference = linkObject.Reference;

                            overview.CellMatrix[17 + savedLinkCount, 0].Value(objLink);

                            overview.CellMatrix[17 + savedLinkCount, 0].Style = linkStyle;
                            savedLinkCount ++;
                        }


                        // Diese Reihenfolge! Da Excel erst bei create prüft!
                        objWorkbook.WorkSheets.Insert(0, overview);
                        objWorkbook.Create();

                        return true;
                    }
                    catch(Exception ex)
                    {
                        // Both the message and the stack trace are shown to the user before false
                        // is returned, so a failed comparison is visible even if the caller
                        // ignores the result.
                        MessageBox.Show("Main Catch: " + ex.Message.ToString() + ex.StackTrace.ToString());
                        return false;
                    }
                }
            #endregion DifferenceRuntimeData_Report

            #region Write_Report-Tables

                /// <summary>
                /// Erstellt aus einem Objekt des Typs RuntimeDataField mehrere Excel-
                /// Tabellen (Array aus Objekten des Typs ExcelCell)
                /// </summary>
                /// <param name="runtimeField">
                /// Das RuntimeDataField-Objekt
                /// </param>
                /// <returns>
                /// Liste aus einem oder mehreren Tabellen
                /// </returns> 
                private List<ExcelCell[,]> CreateExcelRuntimeFieldTables(RuntimeDataField runtimeField)
                {
                    // Exceptions thrown directly here turn the whole result into null, which both
                    // export methods treat as "no sheet for this field". These include errors from
                    // the report update, the lookups, the bin summaries and the header builder,
                    // which has no catch of its own.
                    try
                    {
                        RuntimeDataManager runtimeDataManager = new RuntimeDataManager();

                        // The field is replaced by the object RuntimeUpdateForReport returns.
                        // Every later step reads that updated object, including its xNum, yNum,
                        // Values and table flags.
                        runtimeField = runtimeDataManager.RuntimeUpdateForReport(runtimeField);

                        // The header table is always the first entry. After it come, each only if
                        // its condition holds, the X comment and X data, then the Y comment and Y
                        // data, then the raw X/Y matrix.
                        List<ExcelCell[,]> arrTable = new List<ExcelCell[,]>();

                        // Header
                        arrTable.Add(CreateExcleRuntimeTableHeader(runtimeField, -1));

                        // Each collect array stays null unless its axis branch runs, and it is
                        // passed on only inside that branch.
                        int[,] singleCollect = null;
                        int[,] lineCollect = null;

                        string fieldDimensionString = "";
                        string[] legendArray = null;
                        string unitString = "";

                       // Wenn das Runtimefield ein Eindimensionales Histogramm ist... (dann sind Y-Daten vorhanden)
                        if (runtimeField.XCollect == 1 || runtimeField.Group == 10) // oder (is gas pedal)
                        {
                            // Xcollect holen
                            singleCollect = GetXcollect(runtimeField);
                            // The X branch also runs for group 10 whatever XCollect says. Labels
                            // and unit are read under "Id" plus the ID as four hexadecimal digits,
                            // so ID 26 gives "Id001A". The text "?" marks a missing entry, and
                            // then no X tables are added.
                            fieldDimensionString = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                            unitString = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");
                           

                            // Textliche Modifkation der BD-Texte
                            if (fieldDimensionString != "?")
                            {
                                // The label text is a semicolon-separated list with one entry per
                                // X bin. The two X tables are added only when the entry count
                                // equals xNum, so a label list of another length leaves both out.
                                // The array allocated first is replaced by the Split result.
                                legendArray = new string[fieldDimensionString.Split(';').Length];
                                legendArray = fieldDimensionString.Split(';');
                                // NumericField CheckFieldnumber
                                if (legendArray.Length == runtimeField.xNum)
                                {
                                    // Größenordnungen Formatieren
                                    legendArray = FormatUnits(legendArray, unitString);
                                    // Erstelle Überschriften
                                    arrTable.Add(CreateExcelRuntimeTableComment(runtimeField, "X"));
                                    // Kommentar, hier flag (X (oder Y))
                                    arrTable.Add(CreateExcelRuntimeTableData(runtimeField, singleCollect, true, false, legendArray, unitString));
                                }
                            }
                        }

                        // Wenn das Runtimefield ein Zweidimensionales Histogramm ist (dann sind Y-Daten vorhanden)
                        if (runtimeField.YCollect == 1)
                        {
                            // Ycollect holen
                            lineCollect = GetYcollect(runtimeField);
                            // The Y branch mirrors the X branch with its own labels and unit, and
                            // checks the entry count against yNum. unitString and legendArray are
                            // overwritten here, so nothing from the X branch carries over.
                            fieldDimensionString = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                            unitString = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");

                            // Textliche Modifkation der BD-Texte
                            if (fieldDimensionString != "?")
                            {
                                legendArray = new string[fieldDimensionString.Split(';').Length];
                                legendArray = fieldDimensionString.Split(';');
                                // NumericField CheckFieldnumber
                                if (legendArray.Length == runtimeField.yNum)
                                {
                                    // Größenordnungen Formatieren
                                    legendArray = FormatUnits(legendArray, unitString);
                                    // Erstelle Überschriften
                                    arrTable.Add(CreateExcelRuntimeTableComment(runtimeField, "Y"));
                                    // Kommentar, hier flag (X (oder Y))
                                    arrTable.Add(CreateExcelRuntimeTableData(runtimeField, lineCollect, false, true, legendArray, unitString));
                                }
                            }
                        }

                        // if xNum + yNum
                        if (runtimeField.xNum > 1 && runtimeField.yNum > 1)
                        {
                            // The raw matrix is added only when both axes have more than one bin.
                            // A field of 10 by 1 bins, for example, gets only its axis summaries.
                            arrTable.Add(CreateExcelRuntimeTableRawField(runtimeField));
                        }

                        // On success the list holds between one and six tables, in the order
                        // described above.
                        return arrTable;
                    }
                    catch
                    {
                        return null;
                    }
                }

                /// <summary>
                /// Erstellt aus dem DIWA5-Keyfigures-Objekt ein ExcelCell-Array
                /// </summary>
                /// <param name="MyKeyData">
                /// das DIWA5Keyfigures-Objekt
                /// </param>
                /// <returns>ExcelCell-Array</returns>
                private List<ExcelCell[,]> CreateExcleRuntimeTableKeyData(DIWAKeyFigues MyKeyData)
                {
                    // Builds one fixed table of 42 rows by three columns: label, formatted value
                    // and unit. Row 0 holds the three column headings. Empty spacer rows between
                    // groups keep the gray label style so the groups stay visibly separated. A
                    // null key figures object or a member that throws makes the method return
                    // null.
                    try
                    {
                        ExcelCell[,] Array = new ExcelCell[42, 3];

                        // Alle Elemente müssen im Excel-Array initialisiert werden, auch wenn man direkt setzt!
                        for (int i_row = 0; i_row < Array.GetLength(0); i_row++)
                        {
                            for (int i_col = 0; i_col < Array.GetLength(1); i_col++)
                            {
                                Array[i_row, i_col] = new ExcelCell();
                                // Every cell defaults to whiteStyle. Headings and label cells are
                                // restyled afterwards.
                                Array[i_row, i_col].Style = whiteStyle;
                            }
                        }

                        //// Cell  Types...
                        Array[0, 0].Style = blueStyle;
                        Array[0, 1].Style = blueStyle;
                        Array[0, 2].Style = blueStyle;

                        Array[0, 0].Style.CellTyp = Celltyp.Header;
                        Array[0, 1].Style.CellTyp = Celltyp.Header;
                        Array[0, 2].Style.CellTyp = Celltyp.Header;

                        // Each label lookup passes "???" as its last argument.
                        // CreateExcelRuntimeTableComment tests for exactly that text to detect a
                        // missing node, so a missing label shows as "???" instead of failing.
                        Array[0, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000301", "???"));
                        Array[0, 1].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000302", "???"));
                        Array[0, 2].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000303", "???"));

                        Array[1, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000001", "???"));
                        // Value and unit are taken as the already formatted strings of each key
                        // figure, so no rounding or unit conversion happens in this table.
                        Array[1, 1].Value(MyKeyData.E300keyData.TotalTime.FormatedValue);
                        Array[1, 2].Value(MyKeyData.E300keyData.TotalTime.FormatedUnit);
                        Array[1, 0].Style = grayBrightStyle;
                        Array[1, 1].Style = whiteStyle;
                        Array[1, 2].Style = whiteStyle;

                        // Spacer rows such as this one get styles but no value. They are rows 2,
                        // 8, 12, 17, 20, 27, 29, 31, 36 and 40.
                        Array[2, 0].Style = grayBrightStyle;
                        Array[2, 1].Style = whiteStyle;
                        Array[2, 2].Style = whiteStyle;

                        Array[3, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000002", "???"));
                        Array[3, 1].Value(MyKeyData.E300keyData.TotalMileage.FormatedValue);
                        Array[3, 2].Value(MyKeyData.E300keyData.TotalMileage.FormatedUnit);
                        Array[3, 0].Style = grayBrightStyle;
                        Array[3, 1].Style = whiteStyle;
                        Array[3, 2].Style = whiteStyle;
                        
                        Array[4, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000003", "???"));
                        Array[4, 1].Value(MyKeyData.E300keyData.Mileage1Gear.FormatedValue);
                        Array[4, 2].Value(MyKeyData.E300keyData.Mileage1Gear.FormatedUnit);
                        Array[4, 0].Style = grayBrightStyle;
                        Array[4, 1].Style = whiteStyle;
                        Array[4, 2].Style = whiteStyle;
                        
                        Array[5, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000004", "???"));
                        Array[5, 1].Value(MyKeyData.E300keyData.Mileage2Gear.FormatedValue);
                        Array[5, 2].Value(MyKeyData.E300keyData.Mileage2Gear.FormatedUnit);
                        Array[5, 0].Style = grayBrightStyle;
                        Array[5, 1].Style = whiteStyle;
                        Array[5, 2].Style = whiteStyle;
                        
                        Array[6, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000005", "???"));
                        Array[6, 1].Value(MyKeyData.E300keyData.Mileage3Gear.FormatedValue);
                        Array[6, 2].Value(MyKeyData.E300keyData.Mileage3Gear.FormatedUnit);
                        Array[6, 0].Style = grayBrightStyle;
                        Array[6, 1].Style = whiteStyle;
                        Array[6, 2].Style = whiteStyle;
                        
                        Array[7, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000006", "???"));
                        Array[7, 1].Value(MyKeyData.E300keyData.Mileage4Gear.FormatedValue);
                        Array[7, 2].Value(MyKeyData.E300keyData.Mileage4Gear.FormatedUnit);
                        Array[7, 0].Style = grayBrightStyle;
                        Array[7, 1].Style = whiteStyle;
                        Array[7, 2].Style = whiteStyle;

                        Array[8, 0].Style = grayBrightStyle;
                        Array[8, 1].Style = whiteStyle;
                        Array[8, 2].Style = whiteStyle;

                        Array[9, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000009", "???"));
                        Array[9, 1].Value(MyKeyData.E300keyData.NumOfStopsPerKm.FormatedValue);
                        Array[9, 2].Value(MyKeyData.E300keyData.NumOfStopsPerKm.FormatedUnit);
                        Array[9, 0].Style = grayBrightStyle;
                        Array[9, 1].Style = whiteStyle;
                        Array[9, 2].Style = whiteStyle;
                        
                        Array[10, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000010", "???"));
                        Array[10, 1].Value(MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedValue);
                        Array[10, 2].Value(MyKeyData.E300keyData.NumOfBrakingsPerKm.FormatedUnit);
                        Array[10, 0].Style = grayBrightStyle;
                        Array[10, 1].Style = whiteStyle;
                        Array[10, 2].Style = whiteStyle;
                        
                        Array[11, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000011", "???"));
                        Array[11, 1].Value(MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedValue);
                        Array[11, 2].Value(MyKeyData.E300keyData.NumOfShiftingsPerKm.FormatedUnit);
                        Array[11, 0].Style = grayBrightStyle;
                        Array[11, 1].Style = whiteStyle;
                        Array[11, 2].Style = whiteStyle;


                        Array[12, 0].Style = grayBrightStyle;
                        Array[12, 1].Style = whiteStyle;
                        Array[12, 2].Style = whiteStyle;

                        Array[13, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000012", "???"));
                        Array[13, 1].Value(MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedValue);
                        Array[13, 2].Value(MyKeyData.E300keyData.RatioDriveToStandstillTime.FormatedUnit);
                        Array[13, 0].Style = grayBrightStyle;
                        Array[13, 1].Style = whiteStyle;
                        Array[13, 2].Style = whiteStyle;
                        
                        Array[14, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000013", "???"));
                        Array[14, 1].Value(MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedValue);
                        Array[14, 2].Value(MyKeyData.E300keyData.RatioLoadTimeToDriveTime.FormatedUnit);
                        Array[14, 0].Style = grayBrightStyle;
                        Array[14, 1].Style = whiteStyle;
                        Array[14, 2].Style = whiteStyle;
                        
                        Array[15, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000014", "???"));
                        Array[15, 1].Value(MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedValue);
                        Array[15, 2].Value(MyKeyData.E300keyData.RatioBrakeTimeToDriveTime.FormatedUnit);
                        Array[15, 0].Style = grayBrightStyle;
                        Array[15, 1].Style = whiteStyle;
                        Array[15, 2].Style = whiteStyle;
                        
                        Array[16, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000015", "???"));
                        Array[16, 1].Value(MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedValue);
                        Array[16, 2].Value(MyKeyData.E300keyData.RatioCruiseTimeToDriveTime.FormatedUnit);
                        Array[16, 0].Style = grayBrightStyle;
                        Array[16, 1].Style = whiteStyle;
                        Array[16, 2].Style = whiteStyle;
                        
                        Array[17, 0].Style = grayBrightStyle;
                        Array[17, 1].Style = whiteStyle;
                        Array[17, 2].Style = whiteStyle;
                                                
                        Array[18, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000016", "???"));
                        Array[18, 1].Value(MyKeyData.E300keyData.AverageSpeedWithStops.FormatedValue);
                        Array[18, 2].Value(MyKeyData.E300keyData.AverageSpeedWithStops.FormatedUnit);
                        Array[18, 0].Style = grayBrightStyle;
                        Array[18, 1].Style = whiteStyle;
                        Array[18, 2].Style = whiteStyle;
                        
                        Array[19, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000017", "???"));
                        Array[19, 1].Value(MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedValue);
                        Array[19, 2].Value(MyKeyData.E300keyData.AverageSpeedWithoutStops.FormatedUnit);
                        Array[19, 0].Style = grayBrightStyle;
                        Array[19, 1].Style = whiteStyle;
                        Array[19, 2].Style = whiteStyle;

                        Array[20, 0].Style = grayBrightStyle;
                        Array[20, 1].Style = whiteStyle;
                        Array[20, 2].Style = whiteStyle;

                        Array[21, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000018", "???"));
                        Array[21, 1].Value(MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedValue);
                        Array[21, 2].Value(MyKeyData.E300keyData.AverageTemperatureTransOil.FormatedUnit);
                        Array[21, 0].Style = grayBrightStyle;
                        Array[21, 1].Style = whiteStyle;
                        Array[21, 2].Style = whiteStyle;
                        
                        Array[22, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000019", "???"));
                        Array[22, 1].Value(MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedValue);
                        Array[22, 2].Value(MyKeyData.E300keyData.AverageTemperatureRetOil.FormatedUnit);
                        Array[22, 0].Style = grayBrightStyle;
                        Array[22, 1].Style = whiteStyle;
                        Array[22, 2].Style = whiteStyle;
                        
                        Array[23, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000020", "???"));
                        Array[23, 1].Value(MyKeyData.E300keyData.NumOfGearShifts.FormatedValue);
                        Array[23, 2].Value(MyKeyData.E300keyData.NumOfGearShifts.FormatedUnit);
                        Array[23, 0].Style = grayBrightStyle;
                        Array[23, 1].Style = whiteStyle;
                        Array[23, 2].Style = whiteStyle;
                        
                        Array[24, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000021", "???"));
                        Array[24, 1].Value(MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedValue);
                        Array[24, 2].Value(MyKeyData.E300keyData.NumOfGearShifts1_2.FormatedUnit);
                        Array[24, 0].Style = grayBrightStyle;
                        Array[24, 1].Style = whiteStyle;
                        Array[24, 2].Style = whiteStyle;
                        
                        Array[25, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000022", "???"));
                        Array[25, 1].Value(MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedValue);
                        Array[25, 2].Value(MyKeyData.E300keyData.NumOfGearShifts2_3.FormatedUnit);
                        Array[25, 0].Style = grayBrightStyle;
                        Array[25, 1].Style = whiteStyle;
                        Array[25, 2].Style = whiteStyle;
                        
                        Array[26, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000023", "???"));
                        Array[26, 1].Value(MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedValue);
                        Array[26, 2].Value(MyKeyData.E300keyData.NumOfGearShifts3_4.FormatedUnit);
                        Array[26, 0].Style = grayBrightStyle;
                        Array[26, 1].Style = whiteStyle;
                        Array[26, 2].Style = whiteStyle;

                        Array[27, 0].Style = grayBrightStyle;
                        Array[27, 1].Style = whiteStyle;
                        Array[27, 2].Style = whiteStyle;

                        Array[28, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000026", "???"));
                        Array[28, 1].Value(MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedValue);
                        Array[28, 2].Value(MyKeyData.E300keyData.NumOfGearShiftsPerHour.FormatedUnit);
                        Array[28, 0].Style = grayBrightStyle;
                        Array[28, 1].Style = whiteStyle;
                        Array[28, 2].Style = whiteStyle;
                        
                        Array[29, 0].Style = grayBrightStyle;
                        Array[29, 1].Style = whiteStyle;
                        Array[29, 2].Style = whiteStyle;

                        Array[30, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000027", "???"));
                        Array[30, 1].Value(MyKeyData.E300keyData.PartOfRetarderBraking.FormatedValue);
                        Array[30, 2].Value(MyKeyData.E300keyData.PartOfRetarderBraking.FormatedUnit);
                        Array[30, 0].Style = grayBrightStyle;
                        Array[30, 1].Style = whiteStyle;
                        Array[30, 2].Style = whiteStyle;
                        
                        Array[31, 0].Style = grayBrightStyle;
                        Array[31, 1].Style = whiteStyle;
                        Array[31, 2].Style = whiteStyle;

                        Array[32, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000028", "???"));
                        Array[32, 1].Value(MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedValue);
                        Array[32, 2].Value(MyKeyData.E300keyData.PartOfDriveTime1Gear.FormatedUnit);
                        Array[32, 0].Style = grayBrightStyle;
                        Array[32, 1].Style = whiteStyle;
                        Array[32, 2].Style = whiteStyle;
                        
                        Array[33, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000029", "???"));
                        Array[33, 1].Value(MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedValue);
                        Array[33, 2].Value(MyKeyData.E300keyData.PartOfDriveTime2Gear.FormatedUnit);
                        Array[33, 0].Style = grayBrightStyle;
                        Array[33, 1].Style = whiteStyle;
                        Array[33, 2].Style = whiteStyle;
                        
                        Array[34, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000030", "???"));
                        Array[34, 1].Value(MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedValue);
                        Array[34, 2].Value(MyKeyData.E300keyData.PartOfDriveTime3Gear.FormatedUnit);
                        Array[34, 0].Style = grayBrightStyle;
                        Array[34, 1].Style = whiteStyle;
                        Array[34, 2].Style = whiteStyle;
                        
                        Array[35, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000031", "???"));
                        Array[35, 1].Value(MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedValue);
                        Array[35, 2].Value(MyKeyData.E300keyData.PartOfDriveTime4Gear.FormatedUnit);
                        Array[35, 0].Style = grayBrightStyle;
                        Array[35, 1].Style = whiteStyle;
                        Array[35, 2].Style = whiteStyle;

                        Array[36, 0].Style = grayBrightStyle;
                        Array[36, 1].Style = whiteStyle;
                        Array[36, 2].Style = whiteStyle;

                        Array[37, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000034", "???"));
                        Array[37, 1].Value(MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedValue);
                        Array[37, 2].Value(MyKeyData.E300keyData.AverageSpeedForwardEngaged.FormatedUnit);
                        Array[37, 0].Style = grayBrightStyle;
                        Array[37, 1].Style = whiteStyle;
                        Array[37, 2].Style = whiteStyle;
                        
                        Array[38, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000035", "???"));
                        Array[38, 1].Value(MyKeyData.E300keyData.TotalFuelConsumption.FormatedValue);
                        Array[38, 2].Value(MyKeyData.E300keyData.TotalFuelConsumption.FormatedUnit);
                        Array[38, 0].Style = grayBrightStyle;
                        Array[38, 1].Style = whiteStyle;
                        Array[38, 2].Style = whiteStyle;
                        
                        Array[39, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000036", "???"));
                        Array[39, 1].Value(MyKeyData.E300keyData.RetOilAgingIndex.FormatedValue);
                        Array[39, 2].Value(MyKeyData.E300keyData.RetOilAgingIndex.FormatedUnit);
                        Array[39, 0].Style = grayBrightStyle;
                        Array[39, 1].Style = whiteStyle;
                        Array[39, 2].Style = whiteStyle;

                        Array[40, 0].Style = grayBrightStyle;
                        Array[40, 1].Style = whiteStyle;
                        Array[40, 2].Style = whiteStyle;

                        Array[41, 0].Value(objXmlReader.GetLanguageNode("WelsatroKeydata", "ID_000037", "???"));
                        Array[41, 1].Value(MyKeyData.E300keyData.BlockedBrakePoint.FormatedValue);
                        Array[41, 2].Value(MyKeyData.E300keyData.BlockedBrakePoint.FormatedUnit);
                        Array[41, 0].Style = grayBrightStyle;
                        Array[41, 1].Style = whiteStyle;
                        Array[41, 2].Style = whiteStyle;

                        // The single table is wrapped in a list so the export methods can size,
                        // stack and copy key data exactly like field table lists.
                        return new System.Collections.Generic.List<ExcelCell[,]>() { Array };
                    }
                    catch
                    {
                        return null;
                    }
                    
                }

                /// <summary>
                /// Erstellt eine ExcelCell-Matrix für den den Kommentar..
                /// </summary>
                /// <param name="runtimeField">Das Datenobjket vom Typ RuntimeDataField</param> 
                /// <param name="IdentifierXY">Entweder "X" oder "Y".</param> 
                private ExcelCell[,] CreateExcelRuntimeTableComment(RuntimeDataField runtimeField, string IdentifierXY)
                {
                    // The comment node is looked up under "Id" plus the ID in at least two
                    // hexadecimal digits, so ID 26 gives "Id1A", not the four-digit form used for
                    // labels. Every "|" is then replaced by "<br>", keeping a multi-line comment
                    // in one cell string. The result is a one-row, two-column table of label and
                    // text, and an exception yields null.
                    try
                    {
                        // String Comment aus XML holen, BD-spezifisch.
                        string Comment = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X2"), "Comment" + IdentifierXY, "???");

                        // The "???" fallback returned by the first lookup is replaced by a general
                        // text from the strings node. A field without its own comment therefore
                        // still gets a readable line.
                        if (Comment == "???") //zeigt dass es nicht gefunden wurde...
                        {
                            // ... Dann XML lesen
                            Comment = xmlTextaccessBDaxels.GetLanguageNode("BDstrings", "S000006", "???");
                        }
                        // MultiLine /MultiText implementieren
                        
                        Comment = Comment.Replace("|", "<br>");
                        
                        
                        // Tabelle erstellen, vorhandenen Inhalt zeichen-Maschinen kodiert formatieren.
                        ExcelCell[,] Array = new ExcelCell[1, 2];

                        // Alle Elemente müssen im Excel-Array initialisiert werden, auch wenn man direkt setzt!
                        for (int i_row = 0; i_row < Array.GetLength(0); i_row++)
                        {
                            for (int i_col = 0; i_col < Array.GetLength(1); i_col++)
                            {
                                Array[i_row, i_col] = new ExcelCell();
                                Array[i_row, i_col].Style = whiteStyle;
                            }
                        }

                        Array[0, 0].Value("Comment:");
                        Array[0, 1].Value(Comment);

                        Array[0, 0].Style = whiteStyle;
                        Array[0, 1].Style = whiteStyle;

                        Array[0, 0].Style.CellTyp = Celltyp.Header;
                        Array[0, 1].Style.CellTyp = Celltyp.Header;



                        return Array;
                    }
                    catch { return null; }
                }

                /// <summary>
                /// Erstellt Kopfzeilen innerhalb von Nutzdaten.
                /// </summary>
                /// <param name="runtimeField">Das Datenobjekt des Typs RuntimeDataField</param> 
                private ExcelCell[,] CreateExcleRuntimeTableHeader(RuntimeDataField runtimeField, int runtimeVersion)
                {
                    string BD_Language;
                    string HeaderName = "";

                    // Builds the six-row block that opens every field's table list: group name,
                    // field name, ID, the two bin counts and the data type. The name is read under
                    // "Id" plus at least two hex digits, and the group name under "Group" plus the
                    // decimal group number, so group 10 gives "Group10". There is no catch here,
                    // so a lookup exception propagates to CreateExcelRuntimeFieldTables.
                    BD_Language = xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X2"), "L", "???");
                    HeaderName = xmlTextaccessBDaxels.GetLanguageNode("BDgroups", "Group" + runtimeField.Group.ToString(), "???");

                    // Six rows by two columns: fixed labels in column 0 and the field's values in
                    // column 1, all white.
                    ExcelCell[,] Array = new ExcelCell[6, 2];

                    for (int i_row = 0; i_row < Array.GetLength(0); i_row++)
                    {
                        for (int i_col = 0; i_col < Array.GetLength(1); i_col++)
                        {
                            Array[i_row, i_col] = new ExcelCell();
                            Array[i_row, i_col].Style = whiteStyle;
                        }
                    }


                    Array[0, 0].Value("Group");
                    Array[1, 0].Value("Name:");
                    Array[2, 0].Value("ID:");
                    Array[3, 0].Value("Dimension X:");
                    Array[4, 0].Value("Dimension Y:");
                    Array[5, 0].Value("Type:");

                    Array[0, 1].Value(HeaderName);
                    Array[1, 1].Value(BD_Language);
                    // ID 26 is shown as "1Ah". The dimension rows show xNum and yNum as plain
                    // decimal numbers.
                    Array[2, 1].Value(runtimeField.ID.ToString("X") + "h");
                    Array[3, 1].Value(runtimeField.xNum.ToString());
                    Array[4, 1].Value(runtimeField.yNum.ToString());
                    Array[5, 1].Value(runtimeField.zTypes.ToString());

                    return Array;
                }

                /// <summary>
                /// Erstellt die eigentliche DatenExcelTabelle (einen bis vier)
                /// </summary>
                /// <param name="runtimeField">
                /// Das RuntimeDataField-Objekt
                /// </param>
                /// <param name="collective">
                /// Integer-Array der Runtime-Collect-Werte.
                /// Länge je nach X/Y-Collect unterschiedlich.
                /// </param>
                /// <param name="IsX">
                /// Ist diese erste Achse x? (false Y).
                /// </param>
                /// <param name="IsY">
                /// Ist diese die zweite Achse x? (true).
                /// </param>
                /// <param name="Legendarray">Die Legenden-ARraystrings</param>
                /// <param name="Unit">Die Einheit</param>
                /// <returns>Excel-Array</returns>
                private ExcelCell[,] CreateExcelRuntimeTableData(RuntimeDataField runtimeField, 
                                                                int[,] collective, 
                                                                bool IsX, 
                                                                bool IsY, 
                                                                string[] Legendarray, 
                                                                string Unit)
                {
                    try
                    {
                        // Builds the histogram table for one axis. Row 0 holds headings, then each
                        // bin gets a row with its number, its legend text and the value columns
                        // that the settings and field flags allow. A fresh reader on the general
                        // text file is opened on each call for the optional headings. Any
                        // exception shows a message box with message and stack trace and returns
                        // null.
                        XMLReader xmlReader = new XMLReader(objFilenameManager.FilenameReporterXML);

                        int lineIndex = 0;

                        // This first allocation is a placeholder that one of the two axis branches
                        // below replaces. If both or neither flag is set, the placeholder with
                        // xNum + 1 rows and nine columns stays and lineIndex stays 0, so the row
                        // loop writes nothing.
                        ExcelCell[,] Array = new ExcelCell[runtimeField.xNum + 1, 9];

                        string axis = "X";

                        // Setting User
                        bool ShowValueSum = objSettings.AllSettings.ReportingSets.RuntimeDataShowValueSum;
                        bool ShowPercentSum = objSettings.AllSettings.ReportingSets.RuntimeDataShowPercentSum;
                        bool ShowPercentRel = objSettings.AllSettings.ReportingSets.RuntimeDataShowPercentRel;
                        bool ShowPercentAbs = objSettings.AllSettings.ReportingSets.RuntimeDataShowPercentAbs;
                        bool ShowValueRaw = objSettings.AllSettings.ReportingSets.RuntimeDataShowValueRaw;

                        // Columns 0 to 2 (number, legend, accumulated value) are always present.
                        // Each enabled optional column widens the table and shifts every later
                        // column by one. Worked example: raw on, absolute share on and allowed,
                        // relative share off, cumulative share and field sum on and allowed gives
                        // 7 columns. Raw then sits at 3, absolute share at 4, cumulative share at
                        // 5 and field sum at 6.
                        int TabelHeadColumns = 3;
                        int indexForNumber = 0;
                        int indexForLegend = 1;
                        int indexForValueSum = 2;
                        int indexForValue = 3;
                        int indexForValueAbs = 3;
                        int indexForValueRel = 3;
                        int indexForValuePercentSum = 3;
                        int indexForFieldSum = 3;

                        // Spaltenanzahl und Spaltenpositionen abhängig von den Einstellungen
                        if (ShowValueRaw)
                        {
                            TabelHeadColumns++;
                            indexForValueAbs++;
                            indexForValueRel++;
                            indexForValuePercentSum++;
                            indexForFieldSum++;
                        }
                        // Each share column and the field sum need both the user setting and the
                        // field's own permission flag. The raw value column depends on the setting
                        // alone.
                        if (ShowPercentAbs && runtimeField.TabelAbsPartPossible)
                        {
                            TabelHeadColumns++;
                            indexForValueRel++;
                            indexForValuePercentSum++;
                            indexForFieldSum++;
                        }
                        if (ShowPercentRel && runtimeField.TabelPercentagePossible)
                        {
                            TabelHeadColumns++;
                            indexForValuePercentSum++;
                            indexForFieldSum++;
                        }
                        if (ShowPercentSum && runtimeField.TabelPercentageSumPossible)
                        {
                            TabelHeadColumns++;
                            indexForFieldSum++;
                        }
                        if (ShowValueSum && runtimeField.TabelFieldSumPossible)
                        {
                            TabelHeadColumns++;
                        }

                        // Gaspedal: feste Spaltenanzahl
                        if (runtimeField.Group == 10)
                        {
                            // Group 10 ignores the optional columns entirely. It uses six columns
                            // when the data type's numeric value is 0 and three otherwise,
                            // matching the fixed layout written in the else branch further down.
                            if ((int)runtimeField.zTypes == 0)
                            {
                                TabelHeadColumns = 6;
                            }
                            else
                            {
                                TabelHeadColumns = 3;
                            }
                        }

                        if (IsX & !IsY)
                        {
                            // One row per bin plus the heading row, so the X table of a field with
                            // 10 X bins has 11 rows.
                            lineIndex = runtimeField.xNum + 1;
                            Array = new ExcelCell[lineIndex, TabelHeadColumns];
                            axis = "X";
                        }
                        else if (IsY & !IsX)
                        {
                            lineIndex = runtimeField.yNum + 1;
                            Array = new ExcelCell[lineIndex, TabelHeadColumns];
                            axis = "Y";
                        }

                        // Alle Elemente müssen im Excel-Array initialisiert werden, auch wenn man direkt setzt!
                        for (int i_row = 0; i_row < Array.GetLength(0); i_row++)
                        {
                            for (int i_col = 0; i_col < Array.GetLength(1); i_col++)
                            {
                                Array[i_row, i_col] = new ExcelCell();
                                Array[i_row, i_col].Style = whiteStyle; 
                            }
                        }

                        // Row i uses bin i - 1 of both the collect array and the legend list.
                        // Legendarray must therefore hold at least lineIndex - 1 entries, and the
                        // caller passes only lists whose length equals the bin count.
                        for (int i_row = 1; i_row < lineIndex; i_row++)
                        {
                            Array[i_row, indexForNumber].Value(i_row);
                            Array[i_row, indexForNumber].Style = grayBrightStyle;
                            Array[i_row, indexForNumber].Style.CellTyp = Celltyp.Header;
                            Array[i_row, indexForLegend].Value(Legendarray[i_row - 1]);
                            Array[i_row, indexForLegend].Style = whiteStyle;
                            ////////////////////////////////////////////////////
                            // Werte setzen (collective)
                            ///////////////////////////////////////////////////
                            if (runtimeField.Group != 10)
                            {
                                // Collect value
                                if (runtimeField.zTypes == RuntimeDataType.Event)
                                {
                                    // Column 0 of the collect array holds the bin total summed
                                    // across the other axis. Both branches of this type test write
                                    // that same value.
                                    Array[i_row, indexForValueSum].Value(collective[i_row-1, 0]);
                                }
                                else
                                {
                                    Array[i_row, indexForValueSum].Value(collective[i_row-1, 0]);
                                }
                                // Absolute Wert dazu
                                if (ShowValueRaw) 
                                {
                                    // The raw value column shows the same column 0 total as the
                                    // accumulated column at index 2.
                                    Array[i_row, indexForValue].Value(collective[i_row-1, 0]);
                                }
                                if (ShowPercentAbs && runtimeField.TabelAbsPartPossible)
                                {
                                    // Columns 1 to 3 of the collect array are in thousandths of a
                                    // percent. They are converted to fractions before being
                                    // written, so 25000 becomes 0.25.
                                    Array[i_row, indexForValueAbs].Value(GetIntToExcelProzent(collective[i_row-1, 1]));
                                }
                                if (ShowPercentRel && runtimeField.TabelPercentagePossible)
                                {
                                    Array[i_row, indexForValueRel].Value(GetIntToExcelProzent(collective[i_row-1, 2]));
                                }
                                if (ShowPercentSum && runtimeField.TabelPercentageSumPossible)
                                {
                                    Array[i_row, indexForValuePercentSum].Value(GetIntToExcelProzent(collective[i_row-1, 3]));
                                }
                                // cummulative field every time....
                                // Hier collect 4
                                if (ShowValueSum && runtimeField.TabelFieldSumPossible)
                                {
                                    if (runtimeField.zTypes == RuntimeDataType.Event)
                                    {
                                        // Column 4 is the running total of bin totals, so the last
                                        // row shows the sum over all bins. Both type branches
                                        // write it the same way.
                                        Array[i_row, indexForFieldSum].Value(collective[i_row-1, 4]);
                                    }
                                    else
                                    {
                                        Array[i_row, indexForFieldSum].Value(collective[i_row-1, 4]);
                                    }
                                }



                                /////////////////////////////////////////////////////
                                // Header...
                                ////////////////////////////////////////////////////
                                Array[0, indexForNumber].Value("N°");
                                // Headings are rewritten on every pass through the row loop. They
                                // appear once at least one data row exists, and a table without
                                // data rows keeps empty heading cells.
                                Array[0, indexForLegend].Value(xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"),"LegendDescription" + axis, "???"));
                                Array[0, indexForValueSum].Value(xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???"));

                                Array[0, indexForNumber].Style = blueStyle;
                                Array[0, indexForLegend].Style = blueStyle;
                                Array[0, indexForValueSum].Style = blueStyle;

                                /////////////////////////////////////////////
                                // Header Settings-dependent
                                ///////////////////////////////////////////

                                if (ShowValueRaw)
                                {
                                    // The optional headings come from the general text file opened
                                    // at the start of this call, one node per column kind.
                                    Array[0, indexForValue].Value(xmlReader.GetLanguageNode("WELSATRO", "ID_004001", "???"));
                                    Array[0, indexForValue].Style = blueStyle;
                                    Array[0, indexForValue].Style.CellTyp = Celltyp.Header;
                                }
                                if (ShowPercentAbs && runtimeField.TabelAbsPartPossible)
                                {
                                    Array[0, indexForValueAbs].Value(xmlReader.GetLanguageNode("WELSATRO", "ID_004002", "???"));
                                    Array[0, indexForValueAbs].Style = blueStyle;
                                    Array[0, indexForValueAbs].Style.CellTyp = Celltyp.Header; 
                                }
                                if (ShowPercentRel && runtimeField.TabelPercentagePossible)
                                {
                                    Array[0, indexForValueRel].Value(xmlReader.GetLanguageNode("WELSATRO", "ID_004003", "???"));
                                    Array[0, indexForValueRel].Style = blueStyle;
                                    Array[0, indexForValueRel].Style.CellTyp = Celltyp.Header;
                                }
                                if (ShowPercentSum && runtimeField.TabelPercentageSumPossible)
                                {
                                    Array[0, indexForValuePercentSum].Value(xmlReader.GetLanguageNode("WELSATRO", "ID_004004", "???"));
                                    Array[0, indexForValuePercentSum].Style = blueStyle;
                                    Array[0, indexForValuePercentSum].Style.CellTyp = Celltyp.Header;
                                }
                                if (ShowValueSum && runtimeField.TabelFieldSumPossible)
                                {
                                    Array[0, indexForFieldSum].Value(xmlReader.GetLanguageNode("WELSATRO", "ID_004005", "???"));
                                    Array[0, indexForFieldSum].Style = blueStyle;
                                    Array[0, indexForFieldSum].Style.CellTyp = Celltyp.Header;
                                }

                            }
                            else //Gaspedal, einfaches binäres Histogramm
                            {
                                // For group 10, column 2 always takes column 0 of the collect
                                // array. With data type value 0 that array is the field's raw
                                // matrix from GetXcollect, and its columns 1 to 3 fill table
                                // columns 3 to 5, so it needs at least four columns.
                                Array[i_row, 2].Value(collective[i_row - 1, 0]);
                                

                                if ((int)runtimeField.zTypes == 0)
                                {
                                    Array[i_row, 3].Value(collective[i_row - 1, 1]);
                                    Array[i_row, 4].Value(collective[i_row - 1, 2]);
                                    Array[i_row, 5].Value(collective[i_row - 1, 3]);
                                }
                                /////////////////////////////////////////////////////
                                // Header...
                                ////////////////////////////////////////////////////
                                Array[0, indexForNumber].Value("N°");
                                Array[0, indexForLegend].Value(xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendDescription" + axis, "???"));
                                Array[0, indexForValueSum].Value(xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LegendCummulation", "???"));

                                Array[0, indexForNumber].Style = blueStyle;
                                Array[0, indexForLegend].Style = blueStyle;
                                Array[0, indexForValueSum].Style = blueStyle;

                                Array[0, indexForNumber].Style.CellTyp = Celltyp.Header;
                                Array[0, indexForLegend].Style.CellTyp = Celltyp.Header;
                                Array[0, indexForValueSum].Style.CellTyp = Celltyp.Header; 

                                if ((int)runtimeField.zTypes == 0)
                                {
                                    // These lookups pass English default texts as the last
                                    // argument, and those texts are shown when the nodes are
                                    // missing.
                                    Array[0, 2].Value(xmlTextaccessBDaxels.GetLanguageNode("BDstrings", "S000009", "Nr. of activations"));
                                    Array[0, 3].Value(xmlTextaccessBDaxels.GetLanguageNode("BDstrings", "S000010", "Time slice active sig"));
                                    Array[0, 4].Value(xmlTextaccessBDaxels.GetLanguageNode("BDstrings", "S000011", "Time slice faulty sig"));
                                    Array[0, 5].Value(xmlTextaccessBDaxels.GetLanguageNode("BDstrings", "S000012", "Time slice n.a. sig"));

                                    Array[0, 2].Style = blueStyle;
                                    Array[0, 3].Style = blueStyle;
                                    Array[0, 4].Style = blueStyle;
                                    Array[0, 5].Style = blueStyle;

                                    Array[0, 2].Style.CellTyp = Celltyp.Header;
                                    Array[0, 3].Style.CellTyp = Celltyp.Header;
                                    Array[0, 4].Style.CellTyp = Celltyp.Header;
                                    Array[0, 5].Style.CellTyp = Celltyp.Header;
                                }
                            }
                        }

                        return Array;

                    }/////////
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message.ToString() + Environment.NewLine + ex.StackTrace.ToString());

                        return null;
                    }
                }

                /// <summary>
                /// Erstellt mit den RAWX/Y Feldern eine Tablle mit dem x/y-Tabellenstil.
                /// </summary>
                /// <param name="runtimeField">
                /// Das Datenobjekt RuntimeDataField
                /// </param>
                /// 
                private ExcelCell[,] CreateExcelRuntimeTableRawField(RuntimeDataField runtimeField)
                {
                    try
                    {
                        // Lays out the full value matrix: one row per X bin, one column per Y bin,
                        // X legends down column 0, Y legends across row 0 and "X/Y Matrix" in the
                        // corner. The array is indexed [x, y], so the loop variable i_col walks X
                        // (sheet rows) and i_row walks Y (sheet columns). For 3 X and 2 Y bins the
                        // table is 4 rows by 3 columns.
                        int dimX = runtimeField.xNum + 1, yDim = runtimeField.yNum + 1;

                        string fieldDimensionStringX = "";
                        string fieldDimensionStringY = "";

                        string unitStringX = "";
                        string unitStringY = "";

                        // Textliche Modifikation der FieldDimensions

                        fieldDimensionStringX = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldX", "?");
                        fieldDimensionStringY = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "LabelFieldY", "?");
                        unitStringX = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitX", "?");
                        unitStringY = this.xmlTextaccessBDaxels.GetLanguageNodeBD("BDdata", "Id" + runtimeField.ID.ToString("X4"), "UnitY", "?");

                        string [] legendArrayX;
                        string[] legendArrayY;

                        // Unlike the axis tables, these legends are used even when their count
                        // does not match; only the unit formatting is skipped then. A missing node
                        // returns "?", which splits into the single legend "?". Header cells past
                        // the end of a short list get "???" through the catches below.
                        legendArrayX = new string[fieldDimensionStringX.Split(';').Length];
                        legendArrayY = new string[fieldDimensionStringY.Split(';').Length];

                        legendArrayX = fieldDimensionStringX.Split(';');
                        legendArrayY = fieldDimensionStringY.Split(';');

                        if (legendArrayX.Length == runtimeField.xNum)
                        {
                            legendArrayX = FormatUnits(legendArrayX, unitStringX);
                        }

                        if (legendArrayY.Length == runtimeField.yNum)
                        {
                            legendArrayY = FormatUnits(legendArrayY, unitStringY);
                        }

                        ExcelCell[,] Array = new ExcelCell[dimX, yDim];

                        // Alle Elemente müssen im Excel-Array initialisiert werden, auch wenn man direkt setzt!
                        for (int i_row = 0; i_row < yDim; i_row++)
                        {
                            for (int i_col = 0; i_col < dimX; i_col++)
                            {
                                Array[i_col, i_row] = new ExcelCell();

                                if (i_row == 0 && i_col == 0)
                                {
                                
                                    Array[i_col, i_row].Style = blueStyle;
                                    Array[i_col, i_row].Value("X/Y Matrix");
                                }
                                else
                                {
                                    if (i_row == 0)
                                    {
                                        try
                                        {
                                            // legendArrayX[i_col - 1] throws once the list is
                                            // shorter than the bin count. The catch then writes
                                            // "???" instead of ending the whole table.
                                            Array[i_col, i_row].Value(legendArrayX[i_col - 1]);
                                            Array[i_col, i_row].Style = grayBrightStyle;
                                            
                                        }
                                        catch
                                        {

                                            Array[i_col, i_row].Value("???");
                                            Array[i_col, i_row].Style = grayBrightStyle;

                                        }
                                        continue;
                                    }
                                    if (i_col == 0)
                                    {
                                        try
                                        {
                                            Array[i_col, i_row].Value(legendArrayY[i_row - 1]);
                                            Array[i_col, i_row].Style = blueStyle;
                                        }
                                        catch
                                        {
                                            Array[i_col, i_row].Value("???");
                                            Array[i_col, i_row].Style = blueStyle;
                                        }

                                        continue;
                                    }

                                    // Einzelner Matrixinhalt, entweder Zeit (bei Bin) oder Anzahl
                                    if ((int)runtimeField.zTypes == 0)
                                    {
                                        string tempStringCell = VALLAREX.BasisApplicationLayer.Converter.Converter.GetTimeString(runtimeField.Values[i_col - 1, i_row - 1]);
                                        // Both branches write the raw integer for the bin pair.
                                        // The cell at sheet row x + 1 and column y + 1 takes
                                        // Values[x, y].
                                        Array[i_col, i_row].Value(runtimeField.Values[i_col - 1, i_row - 1]);
                                    }
                                    else
                                    {
                                        Array[i_col, i_row].Value(runtimeField.Values[i_col -1, i_row -1]);
                                    }

                                    Array[i_col, i_row].Style = whiteStyle;
                                }       
                            
                            }

                        }
                        return Array;
                    }
                    catch
                    {
                        return null;
                    }
                }

            #endregion Write_Report-Tables

            #region RuntimeData_Calculation_Helper

                /// <summary>
                /// Reduces the matrix to one summary row per X bin by summing over all Y bins. The
                /// five result columns are the bin total, its share of the grand total, its share
                /// of the largest bin total, the running share and the running bin total. Both
                /// shares are in thousandths of a percent. Example: totals 1 and 3 give 25000/75000
                /// in column 1, 33333/100000 in column 2, 25000/100000 in column 3 and 1/4 in
                /// column 4.
                /// </summary>
                private int[,] GetXcollect(RuntimeDataField runtimeField)
                {
                    // Detailliert auf 0.001 Prozent, Spalte 1
                    // Array-Dimensionen: arrHunderdth[x-Value, 0,1,2,3,4]:
                    // 0: X-Collect, Values
                    // 1: X-Collect, 0,xxx % Wert
                    // 2: X-Collect, relativer Wert
                    // 3: X-Collect, Anteil fortgeschrieben
                    // 4: X-Collect, Werte fortgeschrieben
                    int[,] arrHunderdth = null;
                    // totalSum and relativeMaximum are replaced by 1 when they stay 0 after the
                    // first pass. An all-zero field then gets shares of 0 instead of a division by
                    // zero, and an all-negative one is divided by its total or by 1.
                    int totalSum = 0;
                    int relativeMaximum = 0;

                    int totalSumAbs = 0;
                    int totalSumRel = 0;

                    // Values must have at least xNum rows and yNum columns. A smaller matrix
                    // throws an index error, which CreateExcelRuntimeFieldTables catches before
                    // returning null.
                    arrHunderdth = new int[runtimeField.xNum, 5];

                    // Alle X-Collect durchlaufen
                    for (int i_collect = 0; i_collect < runtimeField.xNum; i_collect++)
                    {
                        // Collect-Summe auf Null
                        int tempRowSum = 0;

                        // Y-Feld durchlaufen
                        for (int i_y = 0; i_y < runtimeField.yNum; i_y++)
                        {
                            tempRowSum += runtimeField.Values[i_collect, i_y];
                        }

                        // Aktuelle Spaltensumme
                        arrHunderdth[i_collect, 0] = tempRowSum;

                        // Zur Gesamtsumme dazu
                        totalSum += tempRowSum;

                        // Maximalwert prüfen
                        if (tempRowSum >= relativeMaximum) relativeMaximum = tempRowSum;
                    }
                    // Evtl keine Werte vorhanden => auf 1 für Prozentwert setzen
                    if (totalSum == 0) totalSum = 1;

                    // Evtl kein Maximalwert => 1für Prozentwert
                    if (relativeMaximum == 0) relativeMaximum = 1;

                    // Durchlaufe X-Variable, setze Anteil am Gesamt und Anteil am relativem Maximalwert
                    for (int i_collect = 0; i_collect < runtimeField.xNum; i_collect++)
                    {
                        // Absteil am Gesamt
                        arrHunderdth[i_collect, 1] = (int)(100000d * Convert.ToDouble(arrHunderdth[i_collect, 0]) / totalSum);

                        // Anteil am relativen Maximum
                        arrHunderdth[i_collect, 2] = (int)(100000d * Convert.ToDouble(arrHunderdth[i_collect, 0]) / relativeMaximum);

                        // Gesamtwert im Gesamt fortschreiben
                        totalSumAbs += arrHunderdth[i_collect, 1];
                        // Each share is truncated to an integer, so the running share can end just
                        // below 100000. For three bins with total 1 each, every share is 33333 and
                        // the last running share is 99999, which GetIntToExcelProzent then shows
                        // as 1.
                        totalSumRel += arrHunderdth[i_collect, 0];

                        // Absolut fortgeschrieben
                        arrHunderdth[i_collect, 3] = totalSumAbs;

                        // Relativ fortgeschrieben
                        arrHunderdth[i_collect, 4] = totalSumRel;
                    }

                    // Group 10 with data type value 0 skips the summary and returns the field's
                    // own matrix, whose columns are Y bins rather than the five summary columns.
                    // CreateExcelRuntimeTableData reads columns 0 to 3 of it in that case.
                    if (runtimeField.Group == 10)
                    {
                        if ((int)runtimeField.zTypes == 0)
                        {
                            return runtimeField.Values;
                        }
                        else
                        {
                            return arrHunderdth;
                        }

                    }
                    return arrHunderdth;
                }
                
                /// <summary>
                /// Produces the same five-column summary as GetXcollect, but per Y bin, summing
                /// over all X bins of the [x, y] matrix. It has no group 10 exception, and the last
                /// row's column 4 holds the grand total.
                /// </summary>
                private int[,] GetYcollect(RuntimeDataField runtimeField)
                {
                    // Detailliert auf 0.001 Prozent, Spalte 1

                    int[,] arrHunderdth = null;
                    int totalSum = 0;
                    int relativeMaximum = 0;

                    int totalSumAbs = 0;
                    int totalSumRel = 0;

                    arrHunderdth = new int[runtimeField.yNum, 5];
                    // Alle Y-Collect durchlaufen
                    for (int i_collect = 0; i_collect < runtimeField.yNum; i_collect++)
                    {
                        // Collect-Summe auf Null
                        int tempRowSum = 0;

                        // X-Feld durchlaufen
                        for (int i_y = 0; i_y < runtimeField.xNum; i_y++)
                        {
                            tempRowSum += runtimeField.Values[i_y, i_collect];
                        }

                        // Aktuelle Spaltensumme
                        arrHunderdth[i_collect, 0] = tempRowSum;

                        // Zur Gesamtsumme dazu
                        totalSum += tempRowSum;

                        // Maximalwert prüfen
                        if (tempRowSum >= relativeMaximum) relativeMaximum = tempRowSum;
                    }
                    // Evtl keine Werte vorhanden => auf 1 für Prozentwert setzen
                    if (totalSum == 0) totalSum = 1;

                    // Evtl kein Maximalwert => 1für Prozentwert
                    if (relativeMaximum == 0) relativeMaximum = 1;

                    // Durchlaufe Y-Variable, setze Anteil am Gesamt und Anteil am relativem Maximalwert
                    for (int i_collect = 0; i_collect < runtimeField.yNum; i_collect++)
                    {
                        // Absteil am Gesamt
                        arrHunderdth[i_collect, 1] = (int)(100000d * Convert.ToDouble(arrHunderdth[i_collect, 0]) / totalSum);

                        // Anteil am relativen Maximum
                        arrHunderdth[i_collect, 2] = (int)(100000d * Convert.ToDouble(arrHunderdth[i_collect, 0]) / relativeMaximum);

                        // Gesamtwert im Gesamt fortschreiben
                        totalSumAbs += arrHunderdth[i_collect, 1];
                        totalSumRel += arrHunderdth[i_collect, 0];

                        // Absolut fortgeschrieben
                        arrHunderdth[i_collect, 3] = totalSumAbs;

                        // Relativ fortgeschrieben
                        arrHunderdth[i_collect, 4] = totalSumRel;
                    }
                    
                    return arrHunderdth;
                }
            
                /// <summary>
                /// Converts thousandths of a percent to a fraction. It divides by 1000, rounds to
                /// two decimals, raises values from 99.98 up to 100, lowers negatives to 0 and
                /// divides by 100. Example: 12346 gives 12.346, rounded to 12.35, and the method
                /// returns 0.1235.
                /// </summary>
                private double GetIntToExcelProzent(int value)
                {
                    double rueckgabe;
                    rueckgabe = Convert.ToDouble(value)/1000;
                    rueckgabe = System.Math.Round(rueckgabe, 2);

                    // This catches running shares that truncation left just short of the full
                    // amount. 99999 gives 99.999, rounded to 100, and 99985 lands at 99.98 or
                    // 99.99 after rounding; both return exactly 1.
                    if (rueckgabe >= (99.980))
                    {
                        rueckgabe = 100;
                    }
                    // Negative shares can come from negative bin totals, as in a difference field
                    // where A exceeds B, and they are shown as 0.
                    if (rueckgabe < 0) { rueckgabe = 0; }

                    return rueckgabe/100;
                }

                // Formatierung der Texteinheiten, z.B. [0, 215]...
                private string[] FormatUnits(string[] strarray, string Unit)
                {
                    // Picks a legend formatter by the exact unit text from the XML. Any other
                    // unit, including "?" for a missing unit, returns the labels unchanged. The
                    // formatters rewrite strarray's entries in place, so the array returned by the
                    // catch after a parse failure already holds the entries changed before the
                    // failure.
                    string[] tempArray;
                    try
                    {
                        switch (Unit)
                        {
                            case "Nm":
                                {
                                    tempArray = FormatUnitsForce(strarray);
                                    break;
                                }
                            case "U/min":
                                {
                                    tempArray = FormatUnitsRotation(strarray);
                                    break;
                                }
                            case "km/h":
                                {
                                    tempArray = FormatUnitsSpeed(strarray);
                                    break;
                                }
                            case "°C":
                                {
                                    tempArray = FormatUnitsTemp(strarray);
                                    break;
                                }
                            case "m":
                                {
                                    tempArray = FormatUnitsLengthM(strarray);
                                    break;
                                }
                            case "mm":
                                {
                                    tempArray = FormatUnitsLengthMM(strarray);
                                    break;
                                }
                            case "V":
                                {
                                    tempArray = FormatUnitsVoltage(strarray);
                                    break;
                                }
                            case "sec":
                                {
                                    tempArray = FormatUnitsTime(strarray);
                                    break;
                                }
                            case "kW":
                                {
                                    tempArray = FormatUnitsPower(strarray);
                                    break;
                                }
                            default:
                                {
                                    tempArray = strarray;
                                    break;
                                }
                        }
                    }
                    catch { tempArray = strarray; }
                    return tempArray;
                }

                /// <summary>
                /// Each entry is expected as a bracketed pair of bounds separated by a comma, and
                /// the brackets become spaces. The first entry parses only its upper bound and the
                /// last only its lower bound, with "#END" in them becoming "&lt; " or "&gt; ".
                /// Middle entries parse both bounds and join them with " - ". A single entry counts
                /// as the first, and an entry without a comma throws on data[1] at index 0.
                /// </summary>
                private string[] FormatUnitsForce(string[] strarray)
                {
                    double start, ende;
                    string[] data = new string[2];

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        // -999 marks a bound that this entry's position does not read. The US
                        // branch below uses it to choose between the open-ended and the range
                        // text.
                        start = -999;
                        ende = -999;

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');
                        data = strarray[i].Split(',');

                        if (i == 0)
                        {
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else if (i == strarray.Length - 1)
                        {
                            start = Convert.ToDouble(data[0]);
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            start = Convert.ToDouble(data[0]);
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }


                        // In US mode the cleaned text is discarded and rebuilt from the parsed
                        // bounds, multiplied by 0.7375621 and rounded to whole numbers by
                        // Convert.ToInt32. Example: the middle entry "[100,200]" becomes "74-148
                        // lbf ft", and a first entry with upper bound 50 becomes "< 37 lbf ft".
                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            if (start != -999)
                            {
                                start = start * 0.7375621;
                            }

                            if (ende != -999)
                            {
                                ende = ende * 0.7375621;
                            }

                            if (start == -999)
                            {
                                strarray[i] = "< " + Convert.ToInt32(ende) + " lbf ft";
                            }
                            else if (ende == -999)
                            {
                                // The last entry puts the value before the marker, so a lower
                                // bound of 200 becomes "148 > lbf ft".
                                strarray[i] = Convert.ToInt32(start) + " > lbf ft";
                            }
                            else
                            {
                                strarray[i] = Convert.ToInt32(start) + "-" + Convert.ToInt32(ende) + " lbf ft";
                            }

                        }
                        else
                        {
                            // In metric mode the cleaned text keeps its spaces and only gets " Nm"
                            // appended. "[100,200]" in a middle position becomes " 100 - 200  Nm".
                            strarray[i] = strarray[i] + " Nm";
                        }
                    }
                    return strarray;
                }

                /// <summary>
                /// Only rewrites text and never parses numbers, so bounds need not be numeric. The
                /// suffix is " rpm" in US mode and " U/min" otherwise. Unlike the converting
                /// formatters, middle entries also replace "#END" with "&gt; ".
                /// </summary>
                private string[] FormatUnitsRotation(string[] strarray)
                {
                    for (int i = 0; i < strarray.Length; i++)
                    {

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');

                        if (i == 0)
                        {
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }

                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            strarray[i] = strarray[i] + " rpm";
                        }
                        else
                        {
                            strarray[i] = strarray[i] + " U/min";
                        }

                    }
                    return strarray;
                }

                /// <summary>
                /// Parses bounds like the torque formatter. US mode multiplies by 0.6215 and prints
                /// one decimal, and metric mode appends " kmh". Example: the middle entry "[20,40]"
                /// becomes "12.4-24.9 mph".
                /// </summary>
                private string[] FormatUnitsSpeed(string[] strarray)
                {
                    double start, ende;
                    string[] data = new string[2];

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        start = -999;
                        ende = -999;

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');
                        data = strarray[i].Split(',');

                        if (i == 0)
                        {
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            start = Convert.ToDouble(data[0]);
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            start = Convert.ToDouble(data[0]);
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }


                        // ToString("0.0") uses the current culture's decimal separator, so the mph
                        // figures may show a comma instead of a point.
                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            if (start != -999)
                            {
                                // This multiplies the bound by 0.6215 and prints one decimal.
                                // Example: 10 gives 6.2.
                                start = start * 0.6215;
                            }

                            if (ende != -999)
                            {
                                ende = ende * 0.6215;
                            }

                            if (start == -999)
                            {
                                strarray[i] = "< " + ende.ToString("0.0") + " mph";
                            }
                            else if (ende == -999)
                            {
                                strarray[i] = start.ToString("0.0") + " > mph";
                            }
                            else
                            {
                                strarray[i] = start.ToString("0.0") + "-" + ende.ToString("0.0") + " mph";
                            }
                        }
                        else
                        {
                            strarray[i] = strarray[i] + " kmh";
                        }

                    }
                    return strarray;
                }

                /// <summary>
                /// US mode converts each bound with ×1.8 + 32 and rounds to whole degrees. The
                /// middle entry "[60,100]" becomes "140-212 °F", and a first entry with upper bound
                /// 0 becomes "&lt; 32 °F".
                /// </summary>
                private string[] FormatUnitsTemp(string[] strarray)
                {
                    double start, ende;
                    string[] data = new string[2];

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        start = -999;
                        ende = -999;

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');
                        data = strarray[i].Split(',');

                        if (i == 0)
                        {
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            start = Convert.ToDouble(data[0]);
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            start = Convert.ToDouble(data[0]);
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }


                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            if (start != -999)
                            {
                                // Start and end are converted separately, so a negative bound such
                                // as -40 stays -40 after conversion.
                                start = start * (1.8) + 32;
                            }

                            if (ende != -999)
                            {
                                ende = ende * (1.8) + 32;
                            }

                            if (start == -999)
                            {
                                strarray[i] = "< " + Convert.ToInt32(ende) + " °F";
                            }
                            else if (ende == -999)
                            {
                                strarray[i] = Convert.ToInt32(start) + " > °F";
                            }
                            else
                            {
                                strarray[i] = Convert.ToInt32(start) + "-" + Convert.ToInt32(ende) + " °F";
                            }

                        }
                        else
                        {
                            strarray[i] = strarray[i] + " °C";
                        }

                    }
                    return strarray;
                }

                /// <summary>
                /// US mode multiplies by 39.37 and rounds to whole inches, so the middle entry
                /// "[1,2]" becomes "39-79 in.". Metric entries get " m" appended.
                /// </summary>
                private string[] FormatUnitsLengthM(string[] strarray)
                {
                    double start, ende;
                    string[] data = new string[2];

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        start = -999;
                        ende = -999;

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');
                        data = strarray[i].Split(',');

                        if (i == 0)
                        {
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            start = Convert.ToDouble(data[0]);
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            start = Convert.ToDouble(data[0]);
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }


                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            if (start != -999)
                            {
                                start = start * (39.37);
                            }

                            if (ende != -999)
                            {
                                ende = ende * (39.37);
                            }

                            if (start == -999)
                            {
                                strarray[i] = "< " + Convert.ToInt32(ende) + " in.";
                            }
                            else if (ende == -999)
                            {
                                strarray[i] = Convert.ToInt32(start) + " > in.";
                            }
                            else
                            {
                                strarray[i] = Convert.ToInt32(start) + "-" + Convert.ToInt32(ende) + " in.";
                            }

                        }
                        else
                        {
                            strarray[i] = strarray[i] + " m";
                        }

                    }
                    return strarray;
                }

                /// <summary>
                /// US mode multiplies by 0.03937 and prints two decimals, so the middle entry
                /// "[10,20]" becomes "0.39-0.79 in.". Metric entries get " mm" appended.
                /// </summary>
                private string[] FormatUnitsLengthMM(string[] strarray)
                {
                    double start, ende;
                    string[] data = new string[2];

                    for (int i = 0; i < strarray.Length; i++)
                    {
                        start = -999;
                        ende = -999;

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');
                        data = strarray[i].Split(',');

                        if (i == 0)
                        {
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            start = Convert.ToDouble(data[0]);
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            start = Convert.ToDouble(data[0]);
                            ende = Convert.ToDouble(data[1]);
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }


                        if (objSettings.AllSettings.ApplicationSets.Unit == Units.US)
                        {
                            if (start != -999)
                            {
                                start = start * 0.03937;
                            }

                            if (ende != -999)
                            {
                                ende = ende * 0.03937;
                            }

                            if (start == -999)
                            {
                                strarray[i] = "< " + ende.ToString("0.00") + " in.";
                            }
                            else if (ende == -999)
                            {
                                strarray[i] = start.ToString("0.00") + " > in.";
                            }
                            else
                            {
                                strarray[i] = start.ToString("0.00") + "-" + ende.ToString("0.00") + " in.";
                            }

                        }
                        else
                        {
                            strarray[i] = strarray[i] + " mm";
                        }

                    }
                    return strarray;
                }

                /// <summary>
                /// A text-only formatter with no US variant. Brackets become spaces, the first and
                /// last entries turn "#END" into "&lt; " or "&gt; " and drop the comma, middle
                /// entries join bounds with " - ", and every entry gets " V".
                /// </summary>
                private string[] FormatUnitsVoltage(string[] strarray)
                {
                    for (int i = 0; i < strarray.Length; i++)
                    {

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');

                        if (i == 0)
                        {
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }

                        strarray[i] = strarray[i] + " V";

                    }
                    return strarray;
                }

                /// <summary>
                /// Applies the same text-only rewrite as the voltage formatter with the suffix "
                /// sec". Nothing is converted in either unit mode.
                /// </summary>
                private string[] FormatUnitsTime(string[] strarray)
                {
                    for (int i = 0; i < strarray.Length; i++)
                    {

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');

                        if (i == 0)
                        {
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }

                        strarray[i] = strarray[i] + " sec";

                    }
                    return strarray;
                }

                /// <summary>
                /// Applies the same text-only rewrite with the suffix " kW", which is kept in both
                /// unit modes.
                /// </summary>
                private string[] FormatUnitsPower(string[] strarray)
                {
                    for (int i = 0; i < strarray.Length; i++)
                    {

                        strarray[i] = strarray[i].Replace('[', ' ');
                        strarray[i] = strarray[i].Replace(']', ' ');

                        if (i == 0)
                        {
                            strarray[i] = strarray[i].Replace("#END", "< ");
                            strarray[i] = strarray[i].Replace(",", " ");

                        }
                        else if (i == strarray.Length - 1)
                        {
                            strarray[i] = strarray[i].Replace("#END", "> ");
                            strarray[i] = strarray[i].Replace(",", " ");
                        }
                        else
                        {
                            strarray[i] = strarray[i].Replace(",", " - ");
                        }

                        strarray[i] = strarray[i] + " kW";

                    }
                    return strarray;
                }
            #endregion RuntimeData_Calculation_Helper



                /// <summary>
                /// Pairs a visible title with an in-workbook target such as "#'Key data'!A1". The
                /// export methods collect one per data sheet and turn each into a Link cell on the
                /// overview. As a struct it is copied when read from the list, so changing Title or
                /// Reference on an item taken from Liste leaves the stored entry unchanged.
                /// </summary>
                public struct LinkItem
                {
                    private string strName;
                    private string strReference;

                    public LinkItem(string Name, string Reference)
                    {
                        strReference = Reference;
                        strName = Name;

                    }

                    /// <summary>
                    /// Gibt die Linkreferenz als String wieder.
                    /// </summary>
                    /// <value>
                    /// Linkreferenz
                    /// </value>
                    /// <remarks>
                    /// Die Linkreferenz wird in einer Datei als Link in einem f-anchor hinterlegt
                    /// <example>
                    /// beispielsweise "#general"
                    /// </example>
                    /// </remarks>
                    public string Reference
                    {
                        get { return strReference; }
                        set { strReference = value; }
                    }

                    /// <summary>
                    /// Gibt den Linknamen als String wieder.
                    /// </summary>
                    /// <value>
                    /// Linkname
                    /// </value>
                    public string Title
                    {
                        get { return strName; }
                        set { strName = value; }
                    }

                }

                /// <summary>
                /// Holds the links collected during one export. Each export method creates its own
                /// instance, so links never carry over between calls. The setter replaces the whole
                /// list object.
                /// </summary>
                public class LinkList
                {
                    private List<LinkItem> objLinkList;

                    /// <summary>
                    /// Konstruktor, der die Liste erstellt.
                    /// </summary>
                    public LinkList()
                    {
                        // The list is created empty here, so Liste can be added to and enumerated
                        // right after construction, and an export with no data sheets simply finds
                        // no links.
                        objLinkList = new List<LinkItem>();
                    }

                    /// <summary>
                    /// Übergibt eine Liste von Links.
                    /// </summary>
                    /// <value>
                    /// Liste von Objekten des Typs LinkItem
                    /// </value>
                    public List<LinkItem> Liste
                    {
                        get { return objLinkList; }
                        set { objLinkList = value; }
                    }
                }
        }
}
