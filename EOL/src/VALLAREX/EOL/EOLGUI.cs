/*
 * Runs the window for reading, editing and writing groups of EOL parameters through an EOLmanager.
 * EOLGUI_Load builds settings, security and the manager, loads the display texts, then starts a
 * read on a BackgroundWorker. When the read completes, FillTreeview adds one tree node per
 * EOLGroup, and selecting a node binds that group's DataTable to the grid. The cell-edit handlers
 * check typed values against per-type value bands and mark changed rows, and the write worker
 * sends the whole array back before a fresh read. The handlers share EOLDataSet, DataGridIndex and
 * LastValue, and they assume that tree child index, array index and grid row index match the
 * table's order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.BasisApplicationLayer.Security;
using VALLAREX.BasisApplicationLayer.IO.XML;
using VALLAREX.ZenririxBrowser;
using System.Runtime.InteropServices;
using VALLAREX.DiagnosticLayer.Defines;
using BRAROLIA.DisplayCorrect;
using System.IO;
using System.Reflection;
using BRAROLIA.TalraNor.Renderers;
using VALLAREX.EOL.ProtocolLayer;

namespace VALLAREX.EOL
{
   public partial class EOLGUI : System.Windows.Forms.Form
   {
      /// <summary>
      /// Win32 POINT layout: two sequential ints, so MINMAXINFO can be unmarshalled from a
      /// message's lParam.
      /// </summary>
      [StructLayout(LayoutKind.Sequential)]
      internal struct POINT
      {
         public int x;
         public int y;
      }
      /// <summary>
      /// The five POINTs of the Windows size-limit record, in the order Windows lays them out.
      /// GetLParam maps fields by position, so their order must not change.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
      internal struct MINMAXINFO
      {
         public POINT ptReserved;
         public POINT ptMaxSize;
         public POINT ptMaxPosition;
         public POINT ptMinTrackSize;
         public POINT ptMaxTrackSize;
      }
      /// <summary>
      /// Message number of WM_GETMINMAXINFO, which Windows sends whenever it needs the window's
      /// size limits, including while the window is being created.
      /// </summary>
      private const long WM_GETMINMAXINFO = 0x24;
      /// <summary>
      /// Handles size-limit queries before the base form sees them. Every message, this one
      /// included, is still passed to base.WndProc at the end.
      /// </summary>
      protected override void WndProc(ref Message m)
      {
         if (m.Msg == WM_GETMINMAXINFO)
         {
            // Adjust the maximum size of the window:
            MINMAXINFO mmi =
               (MINMAXINFO)m.GetLParam(typeof(MINMAXINFO));
            // Copies the form's MinimumSize (800 x 599 in the designer) into the unmarshalled copy
            // of the record.
            mmi.ptMinTrackSize.x = this.MinimumSize.Width;
            mmi.ptMinTrackSize.y = this.MinimumSize.Height;
            // A MaximumSize of 0 x 0 means the form sets no maximum, so the tracking maximum keeps
            // the value Windows supplied.
            if (this.MaximumSize.Width != 0 || this.MaximumSize.Height != 0)
            {
               mmi.ptMaxTrackSize.x = this.MaximumSize.Width;
               mmi.ptMaxTrackSize.y = this.MaximumSize.Height;
            }
            // Keeps the maximised size that Windows reports. EOLGUI_Load later uses MaxWidth as
            // the width part of MaximumSize and replaces MaxHeight with its own value.
            MaxWidth = mmi.ptMaxSize.x;
            MaxHeight = mmi.ptMaxSize.y;
         }
         // Reached for every message, so default handling still happens after the values are
         // recorded.
         base.WndProc(ref m);
      }

      #region define parameter and variables

      /// <summary>
      /// Inclusive raw-value bands for each parameter type, used by GetParameterState. "Value" is
      /// the normal range, "EI" the error-indicator band and "NA" the not-available band. For UC,
      /// 0..250 is a value, 254 an error indicator and 255 not available. The values 251..253 fall
      /// in no band, so they are classed as out of range.
      /// </summary>
      private const int Def_UC_Value_UB = 250;
      private const int Def_UC_Value_LB = 0;
      private const int Def_UC_EI_UB = 254;
      private const int Def_UC_EI_LB = 254;
      private const int Def_UC_NA_UB = 255;
      private const int Def_UC_NA_LB = 255;
      /// <summary>
      /// SC bands: -128..122 is a value, 126 an error indicator and 127 not available. The values
      /// 123..125 are out of range.
      /// </summary>
      private const int Def_SC_Value_UB = 122;
      private const int Def_SC_Value_LB = -128;
      private const int Def_SC_EI_UB = 126;
      private const int Def_SC_EI_LB = 126;
      private const int Def_SC_NA_UB = 127;
      private const int Def_SC_NA_LB = 127;
      /// <summary>
      /// US bands: 0..64255 is a value, 65024..65279 an error indicator and 65280..65535 not
      /// available. The values 64256..65023 are out of range.
      /// </summary>
      private const int Def_US_Value_UB = 64255;
      private const int Def_US_Value_LB = 0;
      private const int Def_US_EI_UB = 65279;
      private const int Def_US_EI_LB = 65024;
      private const int Def_US_NA_UB = 65535;
      private const int Def_US_NA_LB = 65280;
      /// <summary>
      /// SS bands: -32768..31487 is a value, 32256..32511 an error indicator and 32512..32767 not
      /// available. The values 31488..32255 are out of range.
      /// </summary>
      private const int Def_SS_Value_UB = 31487;
      private const int Def_SS_Value_LB = -32768;
      private const int Def_SS_EI_UB = 32511;
      private const int Def_SS_EI_LB = 32256;
      private const int Def_SS_NA_UB = 32767;
      private const int Def_SS_NA_LB = 32512;
      /// <summary>
      /// BIN bands: 0 and 1 are values, 2 is an error indicator, 3 is not available, and anything
      /// else is out of range.
      /// </summary>
      private const int Def_Bin_Value_UB = 1;
      private const int Def_Bin_Value_LB = 0;
      private const int Def_Bin_EI_UB = 2;
      private const int Def_Bin_EI_LB = 2;
      private const int Def_Bin_NA_UB = 3;
      private const int Def_Bin_NA_LB = 3;
      /// <summary>
      /// Cod bands. The COD case of GetParameterState checks against the literal range 0..255
      /// rather than these constants.
      /// </summary>
      private const int Def_Cod_Value_UB = 250;
      private const int Def_Cod_Value_LB = 0;
      private const int Def_Cod_EI_UB = 254;
      private const int Def_Cod_EI_LB = 254;
      private const int Def_Cod_NA_UB = 255;
      private const int Def_Cod_NA_LB = 255;
      private const int Def_COD_Value_UB = 255;
      private const int Def_COD_Value_LB = 0;

      /// <summary>
      /// Column positions in each group's DataTable and so in the bound grid. Much of the code
      /// below uses the bare numbers instead: 5 for DefCoLCurrent, 4+2 for DefCoLCurrentHex, 9 for
      /// DefCoLState and 16..18 for the min, max and default states. A layout change has to be made
      /// in both places.
      /// </summary>
      private const int DefCoLTyp = 1;
      private const int DefCoLName = 0;
      private const int DefCoLMin = 2;
      private const int DefCoLMax = 3;
      private const int DefCoLDefault = 4;
      private const int DefCoLCurrent = 5;
      private const int DefCoLCurrentHex = 6;
      private const int DefCoLUnit = 7;
      private const int DefCoLResolution = 8;
      private const int DefCoLState = 9;
      private const int DefCoLByte = 10;
      private const int DefCoLByteStart = 11;
      private const int DefCoLByteLength = 12;
      private const int DefCoLBit = 13;
      private const int DefCoLBitStart = 14;
      private const int DefCoLBitLength = 15;
      private const int DefCoLMinState = 16;
      private const int DefCoLMaxState = 17;
      private const int DefCoLDefaultState = 18;
      /// <summary>
      /// Set by CheckCurrentValueToDefaultValueDifferences when the current value differs from the
      /// default. Column 22 (DefCoLDiffImage) holds the matching image.
      /// </summary>
      private const int DefCoLParameterDefValueDiff = 19;
      private const int DefCoLParameterIsReadOnly = 20;
      /// <summary>
      /// Set by CellEndEdit and ResetActualGroup. It drives the tree's changed icon and the save
      /// prompt in CloseMe.
      /// </summary>
      private const int DefCoLParameterChanged = 21;
      private const int DefCoLDiffImage = 22;

      private VALLAREX.BasisApplicationLayer.Settings.Settings MySettings;
      private VALLAREX.BasisApplicationLayer.Security.Security MySecurity;
      /// <summary>
      /// Stays 96 unless the display check in EOLGUI_Load measures another value, in which case the
      /// controls get corrected.
      /// </summary>
      private int DPIx = 96;
      /// <summary>
      /// Help window. It is created on demand in OpenHelp and then reused.
      /// </summary>
      private VALLAREX.ZenririxBrowser.ZenririxBrowser MyBrowser;
      private string HelpLink = "";
      private string BasicHelpName = "";
      /// <summary>
      /// Base path for the browser URLs built in EOLDataGrid_SelectionChanged.
      /// </summary>
      private string XMLFilename = "";
      /// <summary>
      /// Groups as read from the unit. Index i matches tree child node i and is the value
      /// DataGridIndex takes. The read worker replaces the array, and it is null after a failed
      /// read.
      /// </summary>
      private EOLGroup[] EOLDataSet;
      EOLmanager MyEOLmanager;

      /// <summary>
      /// Height passed to the manager's message window and subtracted from the screen's working
      /// height in EOLGUI_Load.
      /// </summary>
      private int MessageWindowHeight = 200;
      private int MessageWindowWidth = 200;

      /// <summary>
      /// Shown in the root tree node as "EOL Version: " plus this text.
      /// </summary>
      private string ConfigVersion = "";
      /// <summary>
      /// Built-in texts. ReadLanguageFile passes each one to GetLanguageNode as the third argument
      /// and stores the returned text over it.
      /// </summary>
      private string TextStrProjectName = "?_";
      private string TextStrProjectVers = "_?.?_";
      private string TextStrWindowName = "?_WelneDex Manager";
      private string ToolTipExit = "";
      private string ToolTipHelp = "";
      private string Message_OutOfPossibleRange = "?_Der Wert liegt außerhalb des möglichen Zahlenraums.";
      private string Message_OutOfDataRange = "?_Der Wert liegt außerhalb des gültigen Wertebereichs.";
      private string Message_SetBack = "?_Wollen Sie den neuen Wert übernehmen?";
      private string Message_BadData = "?_Die Eingabe enthält ungültige Zeichen";
      private string Message_Errorindicator = "?_Achtung. Sie setzten den Parameter auf - ErrorIndicator -";
      private string Message_NotAvailable = "?_Achtung. Sie setzten den Parameter auf - Not available -";
      /// <summary>
      /// The '|' marks a line break, which MakeCrLF turns into CR LF.
      /// </summary>
      private string Message_Save = "?_Änderungen an der EOL-Konfiguration sind noch nicht ins Steuergerät geschrieben." +
         "|Möchten Sie die EOL-Konfiguration ins Steuergerät schreiben.";


      private string StatusReady = "?_Fertig";
      private string StatusRead = "?_Lese EOL Konfiguration...";
      private string StatusWrite = "?_Schreibe EOL Konfiguration...";
      private string StatusError = "?_Fehler in EOL-Kommunikation oder EOL-Konfiguration!";
      private string StatusSecurity = "?_Schreibzugriff ist in ihrem User-Level nicht aktiviert.";
      private string StatusHardwareDetect = "?_Suche Interface...";
      private string StatusHardwareSamtec = "?_Samtec Interface gefunden.";
      private string StatusHardwareDiana = "?_Diana Interface gefunden.";
      private string StatusHardwareBluecom = "?_Bluecom Interface gefunden.";
      private string Message_ComLayerNotAvailable = "?_Die Kommunikationsschicht konnte nicht gestartet werden!";
      private string Message_RestartApplication = "?_Starten Sie den PC neu!";
      private string Message_SettingsChanged = "?_Um die neuen Einstellungen zu übernehmen, muß der EOL-Manager neu gestartet werden.";
      private string Message_Restart = "?_Soll der EOL-Manager neu gestartet werden?";

      private string Message_ResetGroupAttention = "?_Achtung! Folgende Gruppe wird auf Ihre Defaultwerte zurückgesetzt:";
      private string Message_ResetGroupQuestion = "?_Möchten Sie die Gruppe zurücksetzten?";
      private string Message_ResetParaNotPossible = "?_Achtung! Folgender Parameter kann nicht zurückgesetzt werden:";
      /// <summary>
      /// Message00..Message11 are the group tooltips picked by GetTreeviewToolTipText. The first
      /// digit follows its first tristate argument and the second digit follows the second
      /// argument.
      /// </summary>
      private string Message00 = "?_EOL-Parametergruppe kann nicht parametriert werden und wird beim Datensatz laden aucht nicht überschrieben."
                                 + Environment.NewLine + "Gültig ist immer der Erstdatensatz.";
      private string Message01 = "?_EOL-Parametergruppe kann nicht parametriert werden, wird beim Datensatz laden überschrieben." + Environment.NewLine + "Gültig ist immer die Datensatz-Einstellung.";
      private string Message10 = "?_EOL-Parametergruppe kann parametriert werden und wird beim Datensatz laden nicht überschrieben." + Environment.NewLine + "EOL-Parametrierung bleibt erhalten.";
      private string Message11 = "?_EOL-Parametergruppe kann parametriert werden, wird aber beim Datensatz laden überschrieben." + Environment.NewLine + "EOL-Parametrierung wird durch Datensatz laden überschrieben";
      private string MessageXX = "?_Es sind liegen keine weiteren Infromationen über diese EOL-Gruppe vor.";
      private string MessageXXNotAvailable = "?_Diese EOL-Parametergruppe wird vom Steuergerät nicht unterstützt.";
      private string Message_ResetGroupNotPossible = "?_Achtung! Diese Gruppe kann nicht zurückgesetzt werden.";
      private string Message_CheckEOLSettings = "?_Achtung! Bitte prüfen Sie, ob das Steuergerät Ihre EOL-Einstellungen verwendet." + Environment.NewLine +
                                                "Ein -PositiveResponse- bedeutet nicht, dass die EOL-Einstellungen übernommen worden sind." + Environment.NewLine +
                                                "Die aktuellen EOL-Einstellungen werden jetzt aus dem Steuergerät gelesen.";

      private string ToolTipRead = "";
      private string ToolTipWrite = "";
      private string ToolTipReset = "";
      private string ToolTipConfig = "";
      private string ToolTipSetting = "";
      private string TextStrConfig = "?_Show EOL-Configuration";
      private string TextStrSettings = "?_Einstellungen";
      private string TextStrClose = "?_Beenden";
      private string TextStrReadECU = "?_Read from ECU";
      private string TextStrWriteECU = "?_Write to ECU";
      private string TextStrSetToDefault = "?_Gruppe zurücksetzten";
      private string TextStrWork = "?_Bearbeiten";

      private string ButtonStrYes = "?_Ja";
      private string ButtonStrNo = "?_Nein";
      private string ButtonStrOK = "?_OK";

      /// <summary>
      /// Index of the group bound to the grid, or -1 when none is bound. The grid handlers index
      /// EOLDataSet with it, and at -1 the indexing throws and their catch blocks absorb it.
      /// </summary>
      private int DataGridIndex = -1;
      /// <summary>
      /// The current-column value captured when an edit begins. It is written back on a conversion
      /// error, on empty input and when the user rejects a value.
      /// </summary>
      private int LastValue = -999999999;
      private Color ColorGroupNotSupportedByECU = Color.Gray;
      private Color ColorValueNotSupportedByECU = Color.LightGray;
      private Color ColorValueIsReadOnly = Color.Gray;
      private Color ColorSelctionBackground = Color.FromArgb(204, 204, 204);
      private Color ColorValueBackgroundAccessGranded = Color.FromArgb(221, 221, 255);
      private Color ColorValueBackgroundAccessDenied = Color.FromArgb(255, 255, 255);

      private VALLAREX.BasisApplicationLayer.LanguageCodesControl LanguageControl;
      private VALLAREX.BasisApplicationLayer.LanguageCodesHelpDesc LanguageHelp;
      /// <summary>
      /// Read from security settings at load. It gates the write and reset controls and whether the
      /// current-value column can be edited.
      /// </summary>
      private bool WriteAccessGranded = false;
      /// <summary>
      /// Written by the write worker and read by its completion handler. That handler runs only
      /// after DoWork has returned.
      /// </summary>
      private bool WriteStateOK = false;
      /// <summary>
      /// Set when CloseMe postpones closing for a running worker or a write. The read completion
      /// handler exits the application when it finds the flag set, and a failed write clears it.
      /// </summary>
      private bool CloseFormIsRequested = false;

      private BRAROLIA.DisplayCorrect.DisplayCorrection CheckDisplay;
      /// <summary>
      /// Font put back on a row by EOLDataGrid_CellLeave after CellEnter made that row bold.
      /// </summary>
      private Font LastFont = new Font("Arial", 9, FontStyle.Regular);
      /// <summary>
      /// Row and group whose font CellEnter changed, each -1 when none is recorded.
      /// </summary>
      private int LastSelectionRowIndex = -1;
      private int LastTableIndex = -1;
      /// <summary>
      /// Group index to reselect after the tree is rebuilt, or -1 to select the first group.
      /// </summary>
      private int LastTreeViewSelect = -1;
      private int MaxWidth;
      private int MaxHeight;
      private int MessageWindowPosX;
      private int MessageWindowPosY;

      /// <summary>
      /// Column-visibility choices from the settings, applied in SetDataGridProperties.
      /// </summary>
      private bool EOLShowByte;
      private bool EOLShowByteStart;
      private bool EOLShowByteLength;
      private bool EOLShowBit;
      private bool EOLShowBitStart;
      private bool EOLShowBitLength;
      private bool EOLShowParameterChanged;
      private bool EOLShowReadOnlyValue;
      private bool EOLShowValueState;
      private bool EOLShowValueHex;

      /// <summary>
      /// When true, groups whose GroupIsReadOnly is tfalse are not shown as locked in the tree and
      /// their grid stays editable.
      /// </summary>
      private bool IgnoreEOL_Enable_EOL_Sel = false;

      /// <summary>
      /// True while CellEnter's bold font is applied to a row.
      /// </summary>
      private bool FontChanged = false;
      #endregion

      #region Constructor

      /// <summary>
      /// Builds only the designer controls. Settings, the manager and the first read wait for
      /// EOLGUI_Load.
      /// </summary>
      public EOLGUI()
      {
         InitializeComponent();
      }
      #endregion

      #region Create Arrays
      /// <summary>
      /// Order matters here. Security is read before ReadLanguageFile, which appends a notice when
      /// write access is missing. Settings are read before the tree is filled, because FillTreeview
      /// picks names by LanguageControl. The manager's events are subscribed before any read
      /// starts, and ReadEOLData runs last.
      /// </summary>
      private void EOLGUI_Load(object sender, EventArgs e)
      {
         MySettings = new VALLAREX.BasisApplicationLayer.Settings.Settings();
         MySecurity = new VALLAREX.BasisApplicationLayer.Security.Security();
         CheckDisplay = new DisplayCorrection();

         WriteAccessGranded = MySecurity.AllSecurity.EOLAccess.WriteAccess;

         // A DPI other than the default 96 makes the display helper rescale the form's controls.
         DPIx = CheckDisplay.CheckDisplaySettings();
         if (DPIx != 96)
         {
            CheckDisplay.CorrectDisplaySettings(Controls, this);
         }

         BRAROLIARenderer myColor = new BRAROLIARenderer();
         menuStripEOLManager.Renderer = myColor;

         // The progress and connection-state events can arrive from worker threads, and both
         // handlers marshal them to the GUI thread.
         MyEOLmanager = new EOLmanager(ProjectTyp.Diagnostic, LanguageControl);
         MyEOLmanager.Progress += new EOLManagerProgressHandler(EolManagerProgressEvent);
         MyEOLmanager.ConnectionState += new EOLManagerConnectionStateHandler(EolManagerConnectionStateEvent);
         ReadSettings();
         ReadLanguageFile();
         // Writing stays disabled until a read succeeds.
         glassButtonWrite.Enabled = false;
         MyEOLmanager.CheckEOLManager();
         // Puts a "No Data" root in the tree until the first read fills it. ReadEOLData clears
         // this root.
         EmptyTreeView();
         XMLFilename = MyEOLmanager.GetEolDefenitionXMLfilename(ProjectTyp.Diagnostic);
         ConfigVersion = MyEOLmanager.GetEOLConfigVersion();

         ShowXML();

         Screen myScreen = Screen.PrimaryScreen;
         // Leaves room under the form for the message window. For example, a 1040-pixel working
         // area gives 1040 - 200 = 840.
         MaxHeight = myScreen.WorkingArea.Height - MessageWindowHeight;
         this.MaximumSize = new System.Drawing.Size(MaxWidth, MaxHeight);

         // The message window goes directly below the form and is as wide as the form.
         MessageWindowWidth = this.Width;
         MessageWindowPosX = this.Location.X;
         MessageWindowPosY = this.Location.Y + this.Height;
         SetMessageWindowPosition();

         // Returns at once. The data arrives in backgroundWorkerReadEOL_RunWorkerCompleted on the
         // GUI thread.
         ReadEOLData();
      }

      /// <summary>
      /// Raised by the manager during a read or write. The value is assigned to the progress bar.
      /// </summary>
      void EolManagerProgressEvent(object sender, ProgressEventArgs e)
      {
         // The manager raises this on the read or write worker thread; the bar is set on the GUI thread.
         if (InvokeRequired) { BeginInvoke(new EOLManagerProgressHandler(EolManagerProgressEvent), sender, e); return; }
         braroliaProgressBar1.Value = e.Progress;
      }
      /// <summary>
      /// Shows the manager's connection state in the status label. Read, write and start-up states
      /// map to local texts; any other state shows the manager's own message.
      /// </summary>
      void EolManagerConnectionStateEvent(object sender, ConnectStateEventArgs e)
      {
         if (InvokeRequired) { BeginInvoke(new EOLManagerConnectionStateHandler(EolManagerConnectionStateEvent), sender, e); return; }
         // Every status text shown here gets the same run of trailing spaces.
         string null_values = "                                      ";
         if (e.iState == InterfaceConnectionState.ReadData)
         {
            customLabelStatus.Text = StatusRead + null_values;
         }
         else if (e.iState == InterfaceConnectionState.WriteData)
         {
            customLabelStatus.Text = StatusWrite + null_values;
         }
         else if (e.iState == InterfaceConnectionState.StartUp)
         {
            customLabelStatus.Text = StatusHardwareDetect + null_values;
         }
         else
         {
            customLabelStatus.Text = e.Message + null_values;
         }
      }
      #endregion
      #region read language and settings
      /// <summary>
      /// Copies the language choice and the column-visibility flags into fields. FillTreeview reads
      /// LanguageControl, and SetDataGridProperties reads the flags each time a group is bound.
      /// </summary>
      private void ReadSettings()
      {
         this.LanguageControl = MySettings.AllSettings.ApplicationSets.ActualControlLanguage;
         this.LanguageHelp = MySettings.AllSettings.ApplicationSets.ActualHelpDescLanguage;

         this.EOLShowByte = MySettings.AllSettings.EOLSets.EOLShowByte;
         this.EOLShowByteStart = MySettings.AllSettings.EOLSets.EOLShowByteStart;
         this.EOLShowByteLength = MySettings.AllSettings.EOLSets.EOLShowByteLength;
         this.EOLShowBit = MySettings.AllSettings.EOLSets.EOLShowBit;
         this.EOLShowBitStart = MySettings.AllSettings.EOLSets.EOLShowBitStart;
         this.EOLShowBitLength = MySettings.AllSettings.EOLSets.EOLShowBitLength;
         this.EOLShowParameterChanged = MySettings.AllSettings.EOLSets.EOLShowParameterChanged;
         this.EOLShowReadOnlyValue = MySettings.AllSettings.EOLSets.EOLShowReadOnlyValue;
         this.EOLShowValueState = MySettings.AllSettings.EOLSets.EOLShowValueState;
         this.EOLShowValueHex = MySettings.AllSettings.EOLSets.EOLShowValueHex;
         this.IgnoreEOL_Enable_EOL_Sel = MySettings.AllSettings.EOLSets.EOLIgnoreEditDataset;

         Assembly myAssembly = Assembly.GetExecutingAssembly();
         string myGuidString = new Guid(((GuidAttribute)Attribute.GetCustomAttribute(myAssembly, typeof(GuidAttribute))).Value).ToString();
         string myApplicationName = Application.ProductName;
         string myApplicationVersion = Application.ProductVersion;
         string myApplicationPath = Application.ExecutablePath;
      }
      /// <summary>
      /// Loads display texts from the XML file named by FilenameManagement. Each lookup is keyed by
      /// the section "EOLGUIclass" and an ID. The results are then applied to the window title, the
      /// menu items and the tooltips.
      /// </summary>
      private void ReadLanguageFile()
      {
         FilenameManagement myFilenameManagement = new FilenameManagement();
         XMLReader MyXMLReaderLanguage = new XMLReader(myFilenameManagement.FilenameEOLXML);

         CApplicationInformation MyNameVersionInformation = new CApplicationInformation();
         // The application's name and version go into the window title.
         TextStrProjectName = MyNameVersionInformation.GetApplicationName();
         TextStrProjectVers = MyNameVersionInformation.GetApplicationVersion();

         TextStrWindowName = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ID_000000", TextStrWindowName);
         // The tooltip lookups pass "???" as the third argument instead of a built-in text.
         ToolTipExit = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000001", "???");
         ToolTipHelp = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000002", "???");

         Message_OutOfPossibleRange = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000001", Message_OutOfPossibleRange);
         Message_OutOfDataRange = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000002", Message_OutOfDataRange);
         Message_SetBack = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000003", Message_SetBack);
         Message_BadData = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000004", Message_BadData);
         Message_Errorindicator = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000005", Message_Errorindicator);
         Message_NotAvailable = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000006", Message_NotAvailable);

         Message_ComLayerNotAvailable = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000007", Message_ComLayerNotAvailable);
         Message_RestartApplication = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000008", Message_RestartApplication);

         StatusSecurity = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000037", StatusSecurity);

         StatusReady = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000009", StatusReady);
         StatusRead = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000010", StatusRead);
         StatusWrite = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000011", StatusWrite);
         StatusError = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000012", StatusError);

         StatusHardwareDetect = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000040", StatusHardwareDetect);
         StatusHardwareSamtec = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000041", StatusHardwareSamtec);
         StatusHardwareDiana = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000042", StatusHardwareDiana);
         StatusHardwareBluecom = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000043", StatusHardwareBluecom);

         Message_SettingsChanged = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000013", Message_SettingsChanged);
         Message_Restart = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000014", Message_Restart);

         Message_ResetGroupAttention = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000015", Message_ResetGroupAttention);
         Message_ResetGroupQuestion = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000016", Message_ResetGroupQuestion);
         Message_ResetParaNotPossible = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000017", Message_ResetParaNotPossible);
         Message_Save = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000026", Message_Save);

         Message00 = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000018", Message00);
         Message01 = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000019", Message01);
         Message10 = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000020", Message10);
         Message11 = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000021", Message11);
         MessageXX = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000022", MessageXX);
         MessageXXNotAvailable = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000023", MessageXXNotAvailable);
         Message_ResetGroupNotPossible = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000024", Message_ResetGroupNotPossible);
         Message_CheckEOLSettings = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000025", Message_CheckEOLSettings);

         // Only these multi-line messages get the '|' to line-break conversion and the trailing
         // padding.
         Message00 = MakeCrLF(Message00);
         Message01 = MakeCrLF(Message01);
         Message10 = MakeCrLF(Message10);
         Message11 = MakeCrLF(Message11);
         MessageXX = MakeCrLF(MessageXX);
         MessageXXNotAvailable = MakeCrLF(MessageXXNotAvailable);
         Message_ResetGroupNotPossible = MakeCrLF(Message_ResetGroupNotPossible);
         Message_CheckEOLSettings = MakeCrLF(Message_CheckEOLSettings);
         Message_Save = MakeCrLF(Message_Save);

         TextStrConfig = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000030", TextStrConfig);
         TextStrSettings = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000031", TextStrSettings);
         TextStrClose = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000032", TextStrClose);
         TextStrReadECU = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000033", TextStrReadECU);
         TextStrWriteECU = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000034", TextStrWriteECU);
         TextStrSetToDefault = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000035", TextStrSetToDefault);
         TextStrWork = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "Message_000036", TextStrWork);
         ToolTipRead = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000003", "???");
         ToolTipWrite = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000004", "???");
         ToolTipReset = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000005", "???");
         ToolTipConfig = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000006", "???");
         ToolTipSetting = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ToolTip_000007", "???");

         ButtonStrYes = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ID_000001", ButtonStrYes);
         ButtonStrNo = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ID_000002", ButtonStrNo);
         ButtonStrOK = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ID_000003", ButtonStrOK);

         this.BasicHelpName = MyXMLReaderLanguage.GetLanguageNode("EOLGUIclass", "ID_000004", "no");

         // Without write access the ready status carries the security notice, as in "<ready>   -
         // <security text>!".
         if (!WriteAccessGranded)
         {
            StatusReady = StatusReady +"   -   "+ StatusSecurity + "!";
         }
         // Four spaces are put on each side of every menu text.
         string MenustripItemEmpty = "    ";
         // Title layout: project name, version and window name, separated by two spaces each.
         this.Text = TextStrProjectName + "  " + TextStrProjectVers + "  " + TextStrWindowName;

         toolStripMenuItemEOLManager.Text = MenustripItemEmpty + TextStrWindowName + MenustripItemEmpty;
         ToolStripMenuItemShowXMLConfig.Text = MenustripItemEmpty + TextStrConfig + MenustripItemEmpty;
         ToolStripMenuItemWork.Text = MenustripItemEmpty + TextStrWork + MenustripItemEmpty;
         ToolStripMenuItemClose.Text = MenustripItemEmpty + TextStrClose + MenustripItemEmpty;
         ToolStripMenuItemRead.Text = MenustripItemEmpty +TextStrReadECU + MenustripItemEmpty;
         ToolStripMenuItemWrite.Text =   MenustripItemEmpty + TextStrWriteECU + MenustripItemEmpty;
         ToolStripMenuItemSetToDefault.Text =   MenustripItemEmpty + TextStrSetToDefault + MenustripItemEmpty;

         EOLtoolTip.SetToolTip(ButtonExit, ToolTipExit);
         EOLtoolTip.SetToolTip(ButtonHelp, ToolTipHelp);
         EOLtoolTip.SetToolTip(glassButtonRead, ToolTipRead);
         EOLtoolTip.SetToolTip(glassButtonWrite, ToolTipWrite);
         EOLtoolTip.SetToolTip(glassButtonReset, ToolTipReset);
         ToolStripMenuItemClose.ToolTipText = ToolTipExit;
         ToolStripMenuItemShowXMLConfig.ToolTipText = ToolTipConfig;
         ToolStripMenuItemWrite.ToolTipText = ToolTipWrite;
         ToolStripMenuItemRead.ToolTipText = ToolTipRead;
         ToolStripMenuItemSetToDefault.ToolTipText = ToolTipReset;

         this.Invalidate();
      }

      /// <summary>
      /// Turns each '|' into seven spaces plus CR LF and appends six spaces at the end. For
      /// example, "A|B" becomes "A", seven spaces, CR LF, "B" and six spaces.
      /// </summary>
      private string MakeCrLF(string Text)
      {
         string cr = ((char)13).ToString();
         string lf = ((char)10).ToString();
         string replace = "  ";
         Text = Text.Replace("|", replace + replace + replace + " " + cr +lf);
         return Text + replace + replace + replace;
      }
      #endregion

      #region EOL communication with ECU

      //Read EOL
      #region Read EOL
      private void ReadEOLData()
      {
         // Turns off every read, write and reset entry point. This stops RunWorkerAsync from being
         // called while a worker is busy, which BackgroundWorker rejects with an exception, and
         // stops anyone editing data that is about to be replaced.
         this.glassButtonRead.Enabled = false;
         this.glassButtonWrite.Enabled = false;
         this.glassButtonReset.Enabled = false;
         ToolStripMenuItemRead.Enabled = false;
         ToolStripMenuItemWrite.Enabled = false;
         ToolStripMenuItemSetToDefault.Enabled = false;

         // Unbinds the grid and empties the tree, so no grid or tree handler touches the old
         // EOLDataSet while the worker replaces it.
         this.EOLDataGrid.DataSource = null;
         this.EOLTreeView.Nodes.Clear();
         this.customLabelStatus.Text = StatusRead;
         this.braroliaProgressBar1.Value = 0;
         this.braroliaProgressBar1.Visible = true;
         // Moves the label to the right of the bar: 12 + 222 + 8 = 242 with the designer layout.
         this.customLabelStatus.Location = new Point(braroliaProgressBar1.Location.X + braroliaProgressBar1.Width + 8,
                                                     braroliaProgressBar1.Location.Y);

         this.backgroundWorkerReadEOL.RunWorkerAsync();
      }
      /// <summary>
      /// Runs on the worker thread. It only replaces the field and touches no control.
      /// </summary>
      private void backgroundWorkerReadEOL_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
      {
         EOLDataSet = MyEOLmanager.GetEOLDataSet();
      }
      /// <summary>
      /// Runs on the GUI thread after the read. A null data set means the read failed: only Read is
      /// enabled again, and the tree shows the "No Data" root.
      /// </summary>
      private void backgroundWorkerReadEOL_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
      {
         if (EOLDataSet == null)
         {
            this.glassButtonRead.Enabled = true;
            this.glassButtonWrite.Enabled = false;
            ToolStripMenuItemRead.Enabled = true;
            ToolStripMenuItemWrite.Enabled = false;
            ToolStripMenuItemSetToDefault.Enabled = false;
            this.customLabelStatus.Text = StatusError;
            EmptyTreeView();
         }
         else
         {
            // Rebuilding the tree reselects a group, which binds the grid through
            // EOLTreeView_AfterSelect.
            FillTreeview();
            this.glassButtonRead.Enabled = true;
            ToolStripMenuItemRead.Enabled = true;
            // Write and reset come back only for users with write access.
            if (WriteAccessGranded)
            {
               this.glassButtonWrite.Enabled = true;
            }
            if (WriteAccessGranded)
            {
               this.glassButtonReset.Enabled = true;
            }
            if (WriteAccessGranded)
            {
               ToolStripMenuItemWrite.Enabled = true;
            }
            if (WriteAccessGranded)
            {
               ToolStripMenuItemSetToDefault.Enabled = true;
            }
            this.customLabelStatus.Text = StatusReady;
         }
         // Hides the bar and moves the label back to where the bar was.
         this.braroliaProgressBar1.Visible = false;
         this.customLabelStatus.Location = braroliaProgressBar1.Location;

         // Completes a close that CloseMe postponed. A successful write also ends here, because
         // its completion starts a new read.
         if (CloseFormIsRequested)
         {
            Application.Exit();
         }
      }
      #endregion

      #region functions to fill or empty the EOLTreeView with valuess of EOLDataSet
      /// <summary>
      /// Builds a root node "EOL Version: ..." with one child per group, in array order. Child
      /// Index therefore equals the array index, which AfterSelect, SetToDefault, CellEndEdit and
      /// ResetActualGroup rely on. Any exception leaves the tree as it was when it happened.
      /// </summary>
      private void FillTreeview()
      {
         try
         {
            // Image indices follow the designer keys: 1 TreeOK, 2 TreeError, 3 treeChanged, 4
            // EOL.bmp and 5 TreeOKlocked2.
            EOLTreeView.ImageList = TreeViewimageList;
            int Length = EOLDataSet.Length;
            TreeNode RootTreeNode = new TreeNode("EOL Version: " + ConfigVersion);
            RootTreeNode.ImageIndex = 4;
            for (int i = 0; i < Length; i++)
            {
               TreeNode NewTreeNode;
               string Text = "";
               // Picks the group name for the control language. A language not listed falls back
               // to Name.
               switch (LanguageControl)
               {
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.german:
                     Text = EOLDataSet[i].Name;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.english:
                     Text = EOLDataSet[i].NameEN;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.spanish:
                     Text = EOLDataSet[i].NameES;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.french:
                     Text = EOLDataSet[i].NameFR;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.italian:
                     Text = EOLDataSet[i].NameIT;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.polish:
                     Text = EOLDataSet[i].NamePL;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.russian:
                     Text = EOLDataSet[i].NameRU;
                     break;
                  case VALLAREX.BasisApplicationLayer.LanguageCodesControl.turkish:
                     Text = EOLDataSet[i].NameTR;
                     break;
                  default:
                     Text = EOLDataSet[i].Name;
                     break;
               }

               // A blank localized name falls back to Name, and a blank Name falls back to "???".
               // For example, with English chosen and NameEN of "  ", the node shows Name.
               Text = Text.Trim();
               if (Text == "")
               {
                  Text = EOLDataSet[i].Name;
               }
               if (Text == "")
               {
                  Text = "???";
               }
               NewTreeNode = new TreeNode(Text);
               NewTreeNode.ToolTipText = GetTreeviewToolTipText(EOLDataSet[i].GroupIsReadOnly,
                                                                EOLDataSet[i].GroupISOverwriteSafe,
                                                                EOLDataSet[i].GroupIsAvailable);

               // The locked test comes before the availability test, so a locked group gets image
               // 5 even when the unit does not support it.
               if (EOLDataSet[i].GroupIsReadOnly == Tristate.tfalse && IgnoreEOL_Enable_EOL_Sel == false)
               {
                  NewTreeNode.ImageIndex = 5;
                  NewTreeNode.ForeColor = ColorGroupNotSupportedByECU;
               }
               else
               {
                  if (EOLDataSet[i].GroupIsAvailable == false)
                  {
                     // Only unavailable groups get a node Name, set to the English group name.
                     NewTreeNode.Name = EOLDataSet[i].NameEN;
                     NewTreeNode.ImageIndex = 2;
                     NewTreeNode.ForeColor = ColorGroupNotSupportedByECU;
                  }
                  else
                  {
                     NewTreeNode.ImageIndex = 1;
                  }
               }

               RootTreeNode.Nodes.Add(NewTreeNode);
            }
            EOLTreeView.Nodes.Add(RootTreeNode);
            EOLTreeView.ExpandAll();
            // Tries to reselect the group that was shown before the rebuild. An index past the new
            // group count throws and falls back to the first group. With no groups at all, the
            // fallback throws as well and the outer catch absorbs it. Setting SelectedNode raises
            // AfterSelect, which binds the grid.
            try
            {
               if (LastTreeViewSelect >= 0)
               {
                  EOLTreeView.SelectedNode = EOLTreeView.Nodes[0].Nodes[LastTreeViewSelect];
               }
               else
               {
                  EOLTreeView.SelectedNode = EOLTreeView.Nodes[0].Nodes[0];
               }
            }
            catch
            {
               EOLTreeView.SelectedNode = EOLTreeView.Nodes[0].Nodes[0];
            }
         }
         catch (Exception)
         {
         }
      }
      /// <summary>
      /// Adds a "No Data" root without clearing existing nodes. Callers clear the tree first,
      /// except at load, when it is still empty. The root is level 0, so selecting it unbinds the
      /// grid.
      /// </summary>
      private void EmptyTreeView()
      {
         try
         {
            TreeNode RootTreeNode = new TreeNode("No Data");
            EOLTreeView.Nodes.Add(RootTreeNode);
         }
         catch (Exception)
         {
         }
      }
      /// <summary>
      /// The unit not supporting the group takes precedence over everything else. Otherwise the two
      /// tristates choose Message00, Message01, Message10 or Message11, and any combination that
      /// includes a third tristate value yields MessageXX.
      /// </summary>
      private string GetTreeviewToolTipText(Tristate EnableEOLSel, Tristate OverwriteEOLSel, bool GroupIsAvailable)
      {
         if (GroupIsAvailable == false)
         {
            return MessageXXNotAvailable;
         }
         if (EnableEOLSel == Tristate.tfalse)
         {
            if (OverwriteEOLSel == Tristate.tfalse)
            {
               return Message00;
            }
            else if (OverwriteEOLSel == Tristate.ttrue)
            {
               return Message01;
            }
            else
            {
               return MessageXX;
            }
         }
         else if (EnableEOLSel == Tristate.ttrue)
         {
            if (OverwriteEOLSel == Tristate.tfalse)
            {
               return Message10;
            }
            else if (OverwriteEOLSel == Tristate.ttrue)
            {
               return Message11;
            }
            else
            {
               return MessageXX;
            }
         }
         else
         {
            return MessageXX;
         }
      }
      #endregion

      //Write EOL
      #region Write EOL
      private void WriteEOLData()
      {
         // Uses the same lockout as ReadEOLData. Clearing the tree and unbinding the grid prevents
         // edits while the whole array is being sent.
         this.glassButtonRead.Enabled = false;
         this.glassButtonWrite.Enabled = false;
         this.glassButtonReset.Enabled = false;
         ToolStripMenuItemRead.Enabled = false;
         ToolStripMenuItemWrite.Enabled = false;
         ToolStripMenuItemSetToDefault.Enabled = false;

         this.EOLDataGrid.DataSource = null;
         this.EOLTreeView.Nodes.Clear();
         this.customLabelStatus.Text = StatusWrite;
         this.braroliaProgressBar1.Value = 0;
         this.braroliaProgressBar1.Visible = true;
         this.customLabelStatus.Location = new Point(braroliaProgressBar1.Location.X + braroliaProgressBar1.Width + 8,
                                                     braroliaProgressBar1.Location.Y);
         this.backgroundWorkerWriteEOL.RunWorkerAsync();
      }
      /// <summary>
      /// Sends the whole array, unchanged groups included. The boolean result goes into
      /// WriteStateOK.
      /// </summary>
      private void backgroundWorkerWriteEOL_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
      {
         WriteStateOK = MyEOLmanager.SetEOLDataSet(EOLDataSet);
      }
      /// <summary>
      /// A positive result is followed by a warning and a fresh read, so the grid shows what the
      /// unit reports rather than what was sent. On failure the unwritten data is shown again with
      /// the error status, the buttons return and a close waiting for the write is dropped.
      /// </summary>
      private void backgroundWorkerWriteEOL_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
      {
         if (WriteStateOK)
         {
            String MessageText = Message_CheckEOLSettings;
            VALLAREXMessageBoxWindow myInfoWindow = new VALLAREXMessageBoxWindow(MessageText, "Information!", "EOL Data Changed",
                   VALLAREXMessageBoxButtons.OK, VALLAREXMessageBoxIcons.Info);
            // ReadEOLData disables the controls again, and its completion handler enables them and
            // honours a pending close.
            ReadEOLData();
         }
         else
         {
            // Rebuilds from the in-memory data, which still holds the edits and their changed
            // flags, so they can be written again.
            FillTreeview();
            this.glassButtonRead.Enabled = true;
            ToolStripMenuItemRead.Enabled = true;
            this.glassButtonWrite.Enabled = WriteAccessGranded;
            this.glassButtonReset.Enabled = WriteAccessGranded;
            ToolStripMenuItemWrite.Enabled = WriteAccessGranded;
            ToolStripMenuItemSetToDefault.Enabled = WriteAccessGranded;
            this.customLabelStatus.Text = StatusError;
            this.braroliaProgressBar1.Visible = false;
            this.customLabelStatus.Location = braroliaProgressBar1.Location;
            // Keeps the form open. The next close attempt checks the changed flags and asks again.
            CloseFormIsRequested = false;
         }
      }
      #endregion

      ///////////////////////////////////////////////////////////////////
      /// <summary>
      /// Close button
      /// </summary>
      private void ButtonExit_Click(object sender, EventArgs e)
      {
         // Goes through FormClosing, so CloseMe can still postpone or cancel the close.
         this.Close();
      }

      /// <summary>
      /// Moves focus to the menu bar panel when the window loses activation.
      /// </summary>
      private void EOLGUI_Deactivate(object sender, EventArgs e)
      {
         MenuBarPanel.Focus();
      }

      private void glassButtonRead_Click(object sender, EventArgs e)
      {
         ReadEOLData();
      }
      private void glassButtonWrite_Click(object sender, EventArgs e)
      {
         WriteEOLData();
      }
      /// <summary>
      /// CloseMe may set e.Cancel, either to wait for a worker or to write pending changes first.
      /// </summary>
      private void EOLGUI_FormClosing(object sender, FormClosingEventArgs e)
      {
         CloseMe(e);
      }

      /// <summary>
      /// Binds the grid to the selected group. The root node or the "No Data" node (level 0) and
      /// groups the unit does not support unbind it and set DataGridIndex to -1. Any exception,
      /// such as a null selection, only resets LastTreeViewSelect.
      /// </summary>
      private void EOLTreeView_AfterSelect(object sender, TreeViewEventArgs e)
      {
         try
         {
            TreeNode SelectedNode = EOLTreeView.SelectedNode;
            if (SelectedNode.Level == 0)
            {
               EOLDataGrid.DataSource = null;
               DataGridIndex = -1;
               LastTreeViewSelect = -1;
            }
            if (SelectedNode.Level == 1)
            {
               if (EOLDataSet[SelectedNode.Index].GroupIsAvailable)
               {
                  DataGridIndex = SelectedNode.Index;
                  LastTreeViewSelect = SelectedNode.Index;
                  // The grid generates its columns from the table, and grid row i shows table row
                  // i.
                  EOLDataGrid.DataSource = EOLDataSet[SelectedNode.Index].Table;
                  // Has to follow the binding, because it addresses the generated columns by
                  // index.
                  SetDataGridProperties();
               }
               else
               {
                  EOLDataGrid.DataSource = null;
                  DataGridIndex = -1;
                  LastTreeViewSelect = -1;
               }
            }
         }
         catch (Exception)
         {
            LastTreeViewSelect = -1;
         }
      }

      /// <summary>
      /// Applies editability, visibility, colours and tooltips for the bound group. The inner catch
      /// absorbs any failure and may leave the grid only partly set up, but the finally block still
      /// recomputes the default-difference marks.
      /// </summary>
      private void SetDataGridProperties()
      {
         try
         {
            try
            {
               // Clears a whole-grid lock that an earlier locked group may have left behind.
               this.EOLDataGrid.ReadOnly = false;
               // The handlers address table rows by grid row index, so the grid keeps the table's order.
               foreach (DataGridViewColumn Column in EOLDataGrid.Columns) { Column.SortMode = DataGridViewColumnSortMode.NotSortable; }
               int ColumnCount = EOLDataSet[DataGridIndex].Table.Columns.Count;
               int RowCount = EOLDataSet[DataGridIndex].Table.Rows.Count;
               // Every column is read-only except the current value (5) and
               // DefCoLParameterDefValueDiff (19), and column 19 is hidden.
               EOLDataGrid.Columns[1].ReadOnly = true;
               EOLDataGrid.Columns[0].ReadOnly = true;
               EOLDataGrid.Columns[2].ReadOnly = true;
               EOLDataGrid.Columns[3].ReadOnly = true;
               EOLDataGrid.Columns[4+2].ReadOnly = true;
               EOLDataGrid.Columns[4 + 0].ReadOnly = true;
               EOLDataGrid.Columns[7].ReadOnly = true;
               EOLDataGrid.Columns[8].ReadOnly = true;
               EOLDataGrid.Columns[9].ReadOnly = true;
               EOLDataGrid.Columns[10].ReadOnly = true;
               EOLDataGrid.Columns[11].ReadOnly = true;
               EOLDataGrid.Columns[12].ReadOnly = true;
               EOLDataGrid.Columns[13].ReadOnly = true;
               EOLDataGrid.Columns[14].ReadOnly = true;
               EOLDataGrid.Columns[15].ReadOnly = true;
               EOLDataGrid.Columns[DefCoLParameterChanged].ReadOnly = true;
               EOLDataGrid.Columns[DefCoLParameterDefValueDiff].ReadOnly = false;
               EOLDataGrid.Columns[DefCoLParameterIsReadOnly].ReadOnly = true;
               // Optional columns are hidden first and then shown again one by one according to
               // the settings.
               EOLDataGrid.Columns[4+2].Visible = false;
               EOLDataGrid.Columns[DefCoLParameterDefValueDiff].Visible = false;
               EOLDataGrid.Columns[10].Visible = false;
               EOLDataGrid.Columns[11].Visible = false;
               EOLDataGrid.Columns[12].Visible = false;
               EOLDataGrid.Columns[13].Visible = false;
               EOLDataGrid.Columns[14].Visible = false;
               EOLDataGrid.Columns[15].Visible = false;
               EOLDataGrid.Columns[DefCoLParameterChanged].Visible = false;
               EOLDataGrid.Columns[9].Visible = false;
               EOLDataGrid.Columns[DefCoLParameterIsReadOnly].Visible = false;
               if (EOLShowByte) { EOLDataGrid.Columns[10].Visible = true; }
               if (EOLShowByteStart) { EOLDataGrid.Columns[11].Visible = true; }
               if (EOLShowByteLength) { EOLDataGrid.Columns[12].Visible = true; }
               if (EOLShowBit) { EOLDataGrid.Columns[13].Visible = true; }
               if (EOLShowBitStart) { EOLDataGrid.Columns[14].Visible = true; }
               if (EOLShowBitLength) { EOLDataGrid.Columns[15].Visible = true; }
               if (EOLShowParameterChanged) { EOLDataGrid.Columns[DefCoLParameterChanged].Visible = true; }
               if (EOLShowValueState) { EOLDataGrid.Columns[9].Visible = true; }
               if (EOLShowReadOnlyValue) { EOLDataGrid.Columns[DefCoLParameterIsReadOnly].Visible = true; }
               if (EOLShowValueHex) { EOLDataGrid.Columns[4+2].Visible = true; }

               // Without write access the current-value column cannot be edited and keeps a plain
               // white background.
               if (WriteAccessGranded)
               {
                  this.EOLDataGrid.Columns[5].DefaultCellStyle.BackColor = this.ColorValueBackgroundAccessGranded;
                  this.EOLDataGrid.Columns[5].DefaultCellStyle.SelectionBackColor = this.ColorSelctionBackground;
               }
               else
               {
                  this.EOLDataGrid.Columns[5].ReadOnly = true;
                  this.EOLDataGrid.Columns[5].DefaultCellStyle.BackColor = this.ColorValueBackgroundAccessDenied;
               }
               // The min, max and default state columns stay hidden; their values appear only in
               // the cell tooltips set below.
               EOLDataGrid.Columns[16].Visible = false;
               EOLDataGrid.Columns[17].Visible = false;
               EOLDataGrid.Columns[18].Visible = false;


               this.EOLDataGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[19].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[20].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[21].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

               this.EOLDataGrid.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[8].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
               this.EOLDataGrid.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[15].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[19].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[20].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
               this.EOLDataGrid.Columns[21].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

               DataRow myDataRow;
               // Each cast unboxes a table cell, so columns 9 and 16..18 must hold
               // EOLparameterState values and column 20 a bool.
               for (int i = 0; i < RowCount; i++)
               {
                  myDataRow = EOLDataSet[DataGridIndex].Table.Rows[i];
                  EOLparameterState ParameterState = (EOLparameterState)myDataRow[9];
                  EOLparameterState ParameterStateForDescValue = (EOLparameterState)myDataRow[16];
                  EOLparameterState ParameterStateForMaxValue = (EOLparameterState)myDataRow[17];
                  EOLparameterState ParameterStateForDefaultValue = (EOLparameterState)myDataRow[18];
                  bool ReadOnly = (bool)myDataRow[DefCoLParameterIsReadOnly];

                  // The tooltip shows the enum name, as in "State: OK".
                  EOLDataGrid.Rows[i].Cells[2].ToolTipText = "State: " + ParameterStateForDescValue.ToString();
                  EOLDataGrid.Rows[i].Cells[3].ToolTipText = "State: " + ParameterStateForMaxValue.ToString();
                  EOLDataGrid.Rows[i].Cells[4].ToolTipText = "State: " + ParameterStateForDefaultValue.ToString();
                  EOLDataGrid.Rows[i].Cells[5].ToolTipText = "State: " + ParameterState.ToString();

                  // Rows the unit marks not available become read-only and grey. Rows marked
                  // NotInSoftwareVersion are hidden.
                  if (ParameterState == EOLparameterState.NotAvailable)
                  {
                     EOLDataGrid.Rows[i].ReadOnly = true;
                     EOLDataGrid.Rows[i].DefaultCellStyle.BackColor = ColorValueNotSupportedByECU;
                     EOLDataGrid.Rows[i].DefaultCellStyle.SelectionBackColor = ColorValueNotSupportedByECU;
                  }
                  else if (ParameterState == EOLparameterState.NotInSoftwareVersion)
                  {
                     EOLDataGrid.Rows[i].Visible = false;
                     EOLDataGrid.Rows[i].DefaultCellStyle.BackColor = ColorValueNotSupportedByECU;
                     EOLDataGrid.Rows[i].DefaultCellStyle.SelectionBackColor = ColorValueNotSupportedByECU;
                  }
                  // Applied after the state colouring, so a read-only row gets
                  // ColorValueIsReadOnly even when it is also not available.
                  if (ReadOnly)
                  {
                     EOLDataGrid.Rows[i].ReadOnly = true;
                     EOLDataGrid.Rows[i].DefaultCellStyle.BackColor = ColorValueIsReadOnly;
                     EOLDataGrid.Rows[i].DefaultCellStyle.SelectionBackColor = ColorValueIsReadOnly;
                  }
               }

            // A locked group makes the whole grid read-only. ResetActualGroup checks this same
            // flag and refuses to reset.
            if (EOLDataSet[DataGridIndex].GroupIsReadOnly == Tristate.tfalse && IgnoreEOL_Enable_EOL_Sel == false)
               {
                  this.EOLDataGrid.ReadOnly = true;
               }

            SizeToFit();
         }
            catch (Exception)
         {
         }
      }
         finally
         {
            // Runs even when the setup above throws.
            CheckCurrentValueToDefaultValueDifferences();
         }
   }

      /// <summary>
      /// Raised when the grid cannot store the typed text, for example "abc" in a numeric cell. The
      /// previous value goes back into the table cell, and a message explains the bad input.
      /// </summary>
      private void EOLDataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
      {
         try
         {
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;

            EOLDataSet[DataGridIndex].Table.Rows[RowIndex][ColIndex] = LastValue;

            string MessageText = Message_BadData + Environment.NewLine;
            VALLAREXMessageBoxWindow myOKWindow = new VALLAREXMessageBoxWindow(MessageText, "Datatyp error!", "Value out of range!",
               VALLAREXMessageBoxButtons.OK, VALLAREXMessageBoxIcons.Error);
            // The box has a single OK button; the second text passed here is not shown on any
            // button.
            myOKWindow.SetButtonsText(ButtonStrOK, ButtonStrNo);
            myOKWindow.ShowDialog();
         }
         catch (Exception MyException)
         {
         }
      }
      /// <summary>
      /// Records column 5 as LastValue, whichever column is being edited.
      /// </summary>
      private void EOLDataGrid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
      {
         try
         {
            int RowIndex = e.RowIndex;
            int ColIndex = e.ColumnIndex;

            DataRow myDataRow = EOLDataSet[DataGridIndex].Table.Rows[RowIndex];
            LastValue = Convert.ToInt32(myDataRow[5]);
         }
         catch (Exception MyException)
         {
         }
      }

      /// <summary>
      /// Validates an edited value and tracks changes. A value whose type band is OK but which lies
      /// outside the row's min..max may be kept if the user agrees. A value out of range for its
      /// type is always reverted. Error-indicator and not-available values need a confirmation.
      /// Afterwards the hex column, the changed flag and the tree icon are updated.
      /// </summary>
      private void EOLDataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            try
            {
               int RowIndex = e.RowIndex;
               int ColIndex = e.ColumnIndex;

               // Empty input is replaced by LastValue before any conversion happens.
               if (EOLDataSet[DataGridIndex].Table.Rows[RowIndex][ColIndex].ToString().Trim() == "")
               {
                  EOLDataSet[DataGridIndex].Table.Rows[RowIndex][ColIndex] = LastValue;
               }

               DataRow myDataRow = EOLDataSet[DataGridIndex].Table.Rows[RowIndex];
               // Min comes from column 2, max from column 3 and the value from column 5.
               int DescriptionValue = Convert.ToInt32(myDataRow[2]);
               int Max = Convert.ToInt32(myDataRow[3]);
               int Value = Convert.ToInt32(myDataRow[5]);

               // The parameter array is indexed by row number, so rows and parameters must stay in
               // the same order.
               EOLparameterTyps ParaType = EOLDataSet[DataGridIndex].EOLparameterArray[RowIndex].Typ;
               EOLparameterState ParaState = GetParameterState(ParaType, Value);

               // A value equal to LastValue skips every dialog and leaves the cell untouched.
               if (Value != LastValue)
               {
                  // Example with a UC row whose min is 10 and max is 100: entering 150 is within
                  // the UC value band of 0..250, so it counts as OK. It lies outside 10..100, so
                  // the user is asked, and answering No restores LastValue.
                  if (ParaState == EOLparameterState.OK)
                  {
                     if (Value < DescriptionValue || Value > Max)
                     {
                        String MessageText = Message_OutOfDataRange + Environment.NewLine;
                        MessageText = MessageText + "Value: " + Value.ToString() + Environment.NewLine;
                        MessageText = MessageText + "Min: " + DescriptionValue.ToString() + "    Max: " + Max.ToString() + Environment.NewLine;
                        MessageText = MessageText + Message_SetBack;
                        VALLAREXMessageBoxWindow myAskValueOutOfRange = new VALLAREXMessageBoxWindow(MessageText, "Information!", "Value out of range!",
                                         VALLAREXMessageBoxButtons.OkCancel, VALLAREXMessageBoxIcons.Info);
                        myAskValueOutOfRange.SetButtonsText(ButtonStrYes, ButtonStrNo);
                        if (myAskValueOutOfRange.ShowDialog() != DialogResult.OK)
                        {
                           Value = LastValue;
                        }
                     }
                  }
                  else if (ParaState == EOLparameterState.OutOfRange)
                  {
                     String MessageText = Message_OutOfPossibleRange + Environment.NewLine;
                     MessageText = MessageText + "Value: " + Value.ToString() + Environment.NewLine;
                     MessageText = MessageText + GetPossibleRangeString(ParaType);
                     VALLAREXMessageBoxWindow myAskWindow1 = new VALLAREXMessageBoxWindow(MessageText, "Error!", "Value out of range!",
                        VALLAREXMessageBoxButtons.OK, VALLAREXMessageBoxIcons.Error);
                     myAskWindow1.SetButtonsText(ButtonStrOK, ButtonStrNo);
                     myAskWindow1.ShowDialog();
                     Value = LastValue;
                  }
                  else if (ParaState == EOLparameterState.ErrorIndicator)
                  {
                     String MessageText = Message_Errorindicator;
                     MessageText = MessageText + Message_SetBack;
                     VALLAREXMessageBoxWindow myAskWindow2 = new VALLAREXMessageBoxWindow(MessageText, "Warning!", "",
                        VALLAREXMessageBoxButtons.OkCancel, VALLAREXMessageBoxIcons.Info);
                     myAskWindow2.SetButtonsText(ButtonStrYes, ButtonStrNo);
                     if (myAskWindow2.ShowDialog() != DialogResult.OK)
                     {
                        Value = LastValue;
                     }
                  }
                  else if (ParaState == EOLparameterState.NotAvailable)
                  {
                     String MessageText = Message_NotAvailable + Environment.NewLine;
                     MessageText = MessageText + Message_SetBack;
                     VALLAREXMessageBoxWindow myAskWindow3 = new VALLAREXMessageBoxWindow(MessageText, "Warning!", "",
                        VALLAREXMessageBoxButtons.OkCancel, VALLAREXMessageBoxIcons.Info);
                     myAskWindow3.SetButtonsText(ButtonStrYes, ButtonStrNo);
                     if (myAskWindow3.ShowDialog() != DialogResult.OK)
                     {
                        Value = LastValue;
                     }
                  }
                  // Writes the accepted or restored value back to the edited column and refreshes
                  // the hex column from it.
                  EOLDataSet[DataGridIndex].Table.Rows[RowIndex][ColIndex] = Value;
                  EOLDataSet[DataGridIndex].Table.Rows[RowIndex][4 + 2] = GetParameterHexValue(Value, ParaType);
               }
               // Compares against the value read from the unit rather than LastValue, so editing a
               // value back to its original clears the changed flag.
               int OldValue = EOLDataSet[DataGridIndex].EOLparameterArray[RowIndex].Value;
               if (Value != OldValue)
               {
                  EOLDataSet[DataGridIndex].Table.Rows[RowIndex][DefCoLParameterChanged] = true;
               }
               else
               {
                  EOLDataSet[DataGridIndex].Table.Rows[RowIndex][DefCoLParameterChanged] = false;
               }
               // If any row in the group is flagged, the group's tree node shows the changed icon
               // (3); otherwise it shows the OK icon (1).
               int rows = EOLDataSet[DataGridIndex].Table.Rows.Count;
               bool NeedToMark = false;
               for (int i = 0; i < rows; i++)
               {
                  bool m = (bool)EOLDataSet[DataGridIndex].Table.Rows[i][DefCoLParameterChanged];
                  if (m == true)
                  {
                     NeedToMark = true;
                  }
               }
               if (NeedToMark)
               {
                  EOLTreeView.Nodes[0].Nodes[DataGridIndex].ImageIndex = 3;
               }
               else
               {
                  EOLTreeView.Nodes[0].Nodes[DataGridIndex].ImageIndex = 1;
               }
            }
            catch (Exception MyException)
            {
            }
         }
         finally
         {
            // Updates the default-difference marks even when the validation above failed.
            CheckCurrentValueToDefaultValueDifferences();
         }
      }

      /// <summary>
      /// Checks the bands in this order: value, then error indicator, then not available; a value
      /// in none of them is out of range. For example, SS 32300 lies in 32256..32511 and gives
      /// ErrorIndicator. A type missing from the switch returns CouldNotRead.
      /// </summary>
      private EOLparameterState GetParameterState(EOLparameterTyps Typ, int Value)
      {
         try
         {
            EOLparameterState RetValue = EOLparameterState.CouldNotRead;
            switch (Typ)
            {
               case EOLparameterTyps.BIN:
                  if (Value >= Def_Bin_Value_LB && Value <= Def_Bin_Value_UB)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else if (Value >= Def_Bin_EI_LB && Value <= Def_Bin_EI_UB)
                  {
                     RetValue = EOLparameterState.ErrorIndicator;
                  }
                  else if (Value >= Def_Bin_NA_LB && Value <= Def_Bin_NA_UB)
                  {
                     RetValue = EOLparameterState.NotAvailable;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
               // COD accepts any value from 0 to 255 and has no indicator bands.
               case EOLparameterTyps.COD:
                  if (Value >= 0 && Value <= 255)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
               case EOLparameterTyps.SC:
                  if (Value >= Def_SC_Value_LB && Value <= Def_SC_Value_UB)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else if (Value >= Def_SC_EI_LB && Value <= Def_SC_EI_UB)
                  {
                     RetValue = EOLparameterState.ErrorIndicator;
                  }
                  else if (Value >= Def_SC_NA_LB && Value <= Def_SC_NA_UB)
                  {
                     RetValue = EOLparameterState.NotAvailable;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
               case EOLparameterTyps.SS:
                  if (Value >= Def_SS_Value_LB && Value <= Def_SS_Value_UB)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else if (Value >= Def_SS_EI_LB && Value <= Def_SS_EI_UB)
                  {
                     RetValue = EOLparameterState.ErrorIndicator;
                  }
                  else if (Value >= Def_SS_NA_LB && Value <= Def_SS_NA_UB)
                  {
                     RetValue = EOLparameterState.NotAvailable;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
               case EOLparameterTyps.UC:
                  if (Value >= Def_UC_Value_LB && Value <= Def_UC_Value_UB)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else if (Value >= Def_UC_EI_LB && Value <= Def_UC_EI_UB)
                  {
                     RetValue = EOLparameterState.ErrorIndicator;
                  }
                  else if (Value >= Def_UC_NA_LB && Value <= Def_UC_NA_UB)
                  {
                     RetValue = EOLparameterState.NotAvailable;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
               case EOLparameterTyps.US:
                  if (Value >= Def_US_Value_LB && Value <= Def_US_Value_UB)
                  {
                     RetValue = EOLparameterState.OK;
                  }
                  else if (Value >= Def_US_EI_LB && Value <= Def_US_EI_UB)
                  {
                     RetValue = EOLparameterState.ErrorIndicator;
                  }
                  else if (Value >= Def_US_NA_LB && Value <= Def_US_NA_UB)
                  {
                     RetValue = EOLparameterState.NotAvailable;
                  }
                  else
                  {
                     RetValue = EOLparameterState.OutOfRange;
                  }
                  break;
            }
            return RetValue;
         }
         catch (Exception MyException)
         {
            return EOLparameterState.CouldNotRead;
         }
      }
      /// <summary>
      /// Formats SS and US values with at least four hex digits and other types with at least two,
      /// so UC 255 gives "0xFF". A negative value prints as a 32-bit two's complement, so SC -128
      /// gives "0xFFFFFF80".
      /// </summary>
      private string GetParameterHexValue(int Value, EOLparameterTyps Typ)
      {
         if (Typ == EOLparameterTyps.SS || Typ == EOLparameterTyps.US)
         {
            return "0x" + Value.ToString("X4");
         }
         else
         {
            return "0x" + Value.ToString("X2");
         }
      }
      /// <summary>
      /// Builds the band text for the out-of-range message. The literals match the Def_ constants.
      /// For UC the text reads "Type: UC   Data Range: 0  to  250   Error Indicator: 254  to  254
      /// Not Available: 255  to  255".
      /// </summary>
      private string GetPossibleRangeString(EOLparameterTyps Typ)
      {
         String RetValue = "Type: " + Typ.ToString() + "   Data Range: ";
         switch (Typ)
         {
            case EOLparameterTyps.BIN:
               RetValue = RetValue + 0.ToString() + "  to  " + 1.ToString() + "   Error Indicator: " + 2.ToString() + "  to  " + 2.ToString() +
                          "   Not Available: " + 3.ToString() + "  to  " + 3.ToString();
               break;
            case EOLparameterTyps.COD:
               RetValue = RetValue + 0.ToString() + "  to  " + 255.ToString();
               break;
            case EOLparameterTyps.SC:
               RetValue = RetValue + Def_SC_Value_LB.ToString() + "  to  " + Def_SC_Value_UB.ToString() + "   Error Indicator: " + 126.ToString() + "  to  " + 126.ToString() +
                     "   Not Available: " + 127.ToString() + "  to  " + 127.ToString();
               break;
            case EOLparameterTyps.SS:
               RetValue = RetValue + Def_SS_Value_LB.ToString() + "  to  " + Def_SS_Value_UB.ToString() + "   Error Indicator: " + Def_SS_EI_LB.ToString() + "  to  " + Def_SS_EI_UB.ToString() +
                     "   Not Available: " + Def_SS_NA_LB.ToString() + "  to  " + Def_SS_NA_UB.ToString();
               break;
            case EOLparameterTyps.UC:
               RetValue = RetValue + 0.ToString() + "  to  " + 250.ToString() + "   Error Indicator: " + 254.ToString() + "  to  " + 254.ToString() +
                     "   Not Available: " + 255.ToString() + "  to  " + 255.ToString();
               break;
            case EOLparameterTyps.US:
               RetValue = RetValue + 0.ToString() + "  to  " + Def_US_Value_UB.ToString() + "   Error Indicator: " + Def_US_EI_LB.ToString() + "  to  " + Def_US_EI_UB.ToString() +
                     "   Not Available: " + Def_US_NA_LB.ToString() + "  to  " + Def_US_NA_UB.ToString();
               break;
            default:
               RetValue = RetValue + " is unknown!";
               break;
         }
         return RetValue;
      }

      /// <summary>
      /// For each row of the bound group, compares the default (column 4) with the current value
      /// (column 5) and sets the difference flag and image to match. The (int) unboxing needs int
      /// cells. With DataGridIndex at -1 the indexing throws, so nothing changes.
      /// </summary>
      private void CheckCurrentValueToDefaultValueDifferences()
      {
         try
         {
            int ColumnCount = EOLDataSet[DataGridIndex].Table.Columns.Count;
            int RowCount = EOLDataSet[DataGridIndex].Table.Rows.Count;
            for (int RowCounter = 0; RowCounter < RowCount; RowCounter++)
            {

               if ((int)EOLDataSet[DataGridIndex].Table.Rows[RowCounter][4] != (int)EOLDataSet[DataGridIndex].Table.Rows[RowCounter][5])
               {
                  EOLDataSet[DataGridIndex].Table.Rows[RowCounter][DefCoLParameterDefValueDiff] = true;
                  EOLDataSet[DataGridIndex].Table.Rows[RowCounter][22] = global::EOL.Properties.Resources.SetFillSimple;
               }
               else
               {
                  EOLDataSet[DataGridIndex].Table.Rows[RowCounter][DefCoLParameterDefValueDiff] = false;
                  EOLDataSet[DataGridIndex].Table.Rows[RowCounter][22] = global::EOL.Properties.Resources.SetEmptySimple;

               }
            }
            // Repaints the grid so the updated images show at once.
            this.EOLDataGrid.Update();
         }
         catch (Exception MyException)
         {
         }
      }

      /// <summary>
      /// Measures the columns once in AllCells mode, with column 8 taking the spare width, then
      /// fixes those widths so they stay the same until the next call.
      /// </summary>
      private void SizeToFit()
      {
         try
         {
            //Calculate automatic the needed sizes for the columns
            this.EOLDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            EOLDataGrid.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Processes pending paints on the form before the widths are read.
            this.Update();

            //Create a array eith the needed widths
            int[] ColWidths = new int[this.EOLDataGrid.Columns.Count];
            for (int i = 0; i < ColWidths.Length; i++)
            {
               ColWidths[i] = this.EOLDataGrid.Columns[i].Width;
            }

            //Switch off the later calculation of the width and restore the created width from the needed width list
            this.EOLDataGrid.AutoSize = false;
            this.EOLDataGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            EOLDataGrid.Columns[8].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            for (int i = 0; i < ColWidths.Length; i++)
            {
               this.EOLDataGrid.Columns[i].Width = ColWidths[i];
            }
         }
         catch (Exception MyException)
         {
         }
      }

      /// <summary>
      /// Measures the columns again once the user finishes resizing the window.
      /// </summary>
      private void EOLGUI_ResizeEnd(object sender, EventArgs e)
      {
         this.SizeToFit();
      }
      /// <summary>
      /// Any size change measures the columns again and moves the message window along with the
      /// form.
      /// </summary>
      private void EOLGUI_SizeChanged(object sender, EventArgs e)
      {
         SizeToFit();
         SetMessageWindowPosition();
      }

      private void EOLGUI_LocationChanged(object sender, EventArgs e)
      {
         SetMessageWindowPosition();
      }

      private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
      {
      }

      /// <summary>
      /// Also runs when the grid resizes because of the split containers.
      /// </summary>
      private void EOLDataGrid_SizeChanged(object sender, EventArgs e)
      {
         SizeToFit();
      }

      /// <summary>
      /// Places the manager's message window directly under the form, as wide as the form and 200
      /// pixels high. For example, a form at (100, 50) that is 599 pixels high puts the window at y
      /// = 649. Size and location events can arrive before EOLGUI_Load creates the manager, and the
      /// null check skips the call then.
      /// </summary>
      private void SetMessageWindowPosition()
      {
         try
         {
            MessageWindowWidth = this.Width;
            MessageWindowPosX = this.Location.X;
            MessageWindowPosY = this.Location.Y + this.Height;

            if (MyEOLmanager != null)
            {
               MyEOLmanager.SetMessageWindowPosition(MessageWindowPosX, MessageWindowPosY, MessageWindowWidth, MessageWindowHeight);
            }
         }
         catch
         {
         }
      }

      /// <summary>
      /// Shows the selected parameter's section in the browser pane, using XMLFilename + "?_Para_"
      /// + the parameter name from column 0. Stop cancels any navigation still running. With no
      /// selection, SelectedCells[0] throws and nothing changes.
      /// </summary>
      private void EOLDataGrid_SelectionChanged(object sender, EventArgs e)
      {
         try
         {
            int RowIndex = this.EOLDataGrid.SelectedCells[0].RowIndex;

            string Name = EOLDataSet[DataGridIndex].Table.Rows[RowIndex][0].ToString();
            EOLwebBrowser.Stop();
            EOLwebBrowser.Url = new Uri(XMLFilename + "?_Para_" + Name);
         }
         catch (Exception MyException)
         {
         }

      }

      private void glassButtonReset_Click(object sender, EventArgs e)
      {
         SetToDefault();
      }
      /// <summary>
      /// Asks for confirmation before resetting the selected group, naming the group by its Name
      /// field rather than its localized name. Only group nodes (level 1 or deeper) qualify. If an
      /// unsupported group is selected, DataGridIndex is -1, so ResetActualGroup throws and the
      /// catch here absorbs it.
      /// </summary>
      private void SetToDefault()
      {
         try
         {
            TreeNode SelectedNode = EOLTreeView.SelectedNode;
            if (SelectedNode.Level >= 1)
            {
               string Text = EOLDataSet[SelectedNode.Index].Name;
               String MessageText = Message_ResetGroupAttention +" "+ Text;
               MessageText += Environment.NewLine + Environment.NewLine + Message_ResetGroupQuestion + Environment.NewLine;

               VALLAREXMessageBoxWindow myResetWindow = new VALLAREXMessageBoxWindow(MessageText, "Information!", "EOL Configuration Reset!",
                  VALLAREXMessageBoxButtons.OkCancel, VALLAREXMessageBoxIcons.Info);
               myResetWindow.SetButtonsText(ButtonStrYes, ButtonStrNo);
               if (myResetWindow.ShowDialog() == DialogResult.OK)
               {
                  ResetActualGroup();
               }
            }
         }
         catch (Exception MyException)
         {
         }
      }
      /// <summary>
      /// Sets editable rows of the bound group back to their defaults. The grid's ReadOnly flag,
      /// set for locked groups in SetDataGridProperties, blocks the whole reset.
      /// </summary>
      private void ResetActualGroup()
      {
         int RowCount = EOLDataSet[DataGridIndex].Table.Rows.Count;
         DataRow myDataRow;

         bool isReadOnly = EOLDataGrid.ReadOnly;
         if (isReadOnly)
         {
            String MessageText = Message_ResetGroupNotPossible;
            VALLAREXMessageBoxWindow myInfoWindow = new VALLAREXMessageBoxWindow(MessageText, "Information!", "Group Reset",
                   VALLAREXMessageBoxButtons.OK, VALLAREXMessageBoxIcons.Info);
            myInfoWindow.SetButtonsText(ButtonStrOK, ButtonStrNo);
            myInfoWindow.ShowDialog();
         }
         else
         {
            for (int i = 0; i < RowCount; i++)
            {
               myDataRow = EOLDataSet[DataGridIndex].Table.Rows[i];
               int defaultValue = (int)myDataRow[4];
               bool StaticReadOnly = (bool)myDataRow[DefCoLParameterIsReadOnly];
               bool RowReadOnlY = EOLDataGrid.Rows[i].ReadOnly;
               EOLparameterState defaultValueState = (EOLparameterState)myDataRow[18];

               // A row is reset only if it is neither statically nor visually read-only and its
               // default is in the OK state. The value goes into the grid cell, and the row is
               // flagged as changed even when the default equals the current value.
               if (StaticReadOnly == false && RowReadOnlY == false && defaultValueState == EOLparameterState.OK)
               {
                  EOLDataGrid.Rows[i].Cells[5].Value = defaultValue;
                  EOLDataSet[DataGridIndex].Table.Rows[i][DefCoLParameterChanged] = true;
               }
               else
               {
                  // Every row that cannot be reset opens its own dialog, so a group with many such
                  // rows shows many boxes in a row.
                  String MessageText = Message_ResetParaNotPossible + Environment.NewLine + " " + myDataRow[0].ToString() + Environment.NewLine;
                  VALLAREXMessageBoxWindow myInfoWindow = new VALLAREXMessageBoxWindow(MessageText, "Information!", "Parameter Reset",
                         VALLAREXMessageBoxButtons.OK, VALLAREXMessageBoxIcons.Info);
                  myInfoWindow.SetButtonsText(ButtonStrOK, ButtonStrNo);
                  myInfoWindow.ShowDialog();
               }
            }
         }

         // Icon order: a locked group keeps the locked icon (5), otherwise any changed row gives
         // icon 3, and otherwise icon 1.
         int rows = EOLDataSet[DataGridIndex].Table.Rows.Count;
         bool NeedToMark = false;
         for (int i = 0; i < rows; i++)
         {
            bool m = (bool)EOLDataSet[DataGridIndex].Table.Rows[i][DefCoLParameterChanged];
            if (m == true)
            {
               NeedToMark = true;
            }
         }
         if (EOLDataSet[DataGridIndex].GroupIsReadOnly == Tristate.tfalse && IgnoreEOL_Enable_EOL_Sel == false)
         {
            EOLTreeView.Nodes[0].Nodes[DataGridIndex].ImageIndex = 5;
            EOLTreeView.Nodes[0].Nodes[DataGridIndex].ForeColor = ColorGroupNotSupportedByECU;
         }
         else if (NeedToMark)
         {
            EOLTreeView.Nodes[0].Nodes[DataGridIndex].ImageIndex = 3;
         }
         else
         {
            EOLTreeView.Nodes[0].Nodes[DataGridIndex].ImageIndex = 1;
         }

         // Applies row styles and default-difference marks again after the reset.
         this.SetDataGridProperties();
      }

      private void buttonSetup_Click(object sender, EventArgs e)
      {
         MenuBarPanel.Focus();
      }

      /// <summary>
      /// Loads the definition file with the "?_Konfiguration" suffix into the browser pane. Refresh
      /// reloads it even if the same address is already shown.
      /// </summary>
      private void ShowXML()
      {
         EOLwebBrowser.Url = new Uri(MyEOLmanager.GetEolDefenitionXMLfilename(ProjectTyp.Diagnostic) + "?_Konfiguration");
         EOLwebBrowser.Refresh();
      }

      /// <summary>
      /// Makes the entered row bold if it is editable and records the row and group, so CellLeave
      /// can restore the font. Read-only rows clear the record instead.
      /// </summary>
      private void EOLDataGrid_CellEnter(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            LastSelectionRowIndex = EOLDataGrid.SelectedCells[0].RowIndex;

            DataRow myDataRow = EOLDataSet[DataGridIndex].Table.Rows[LastSelectionRowIndex];
            int DefaultValue = (int)myDataRow[4];
            bool ReadOnly = (bool)myDataRow[DefCoLParameterIsReadOnly];
            bool RowReadOnly = EOLDataGrid.Rows[LastSelectionRowIndex].ReadOnly;
            EOLparameterState StateDefaultValue = (EOLparameterState)myDataRow[18];
            if (ReadOnly == false && RowReadOnly == false)
            {
               // Same family and size as the grid's default font, only bold.
               Font newFont = new Font(this.EOLDataGrid.DefaultCellStyle.Font.FontFamily, this.EOLDataGrid.DefaultCellStyle.Font.Size, FontStyle.Bold);
               LastFont = this.EOLDataGrid.DefaultCellStyle.Font;
               this.EOLDataGrid.Rows[LastSelectionRowIndex].DefaultCellStyle.Font = newFont;
               EOLDataGrid.Update();
               FontChanged = true;
               LastTableIndex = DataGridIndex;
            }
            else
            {
               FontChanged = false;
               LastSelectionRowIndex = -1;
               LastTableIndex = -1;
            }
         }
         catch (Exception MyException)
         {
         }
      }

      /// <summary>
      /// Restores the font only if the bold row belongs to the group that is still bound.
      /// </summary>
      private void EOLDataGrid_CellLeave(object sender, DataGridViewCellEventArgs e)
      {
         try
         {
            if (FontChanged && LastTableIndex == DataGridIndex && LastTableIndex > -1 && LastSelectionRowIndex > -1)
               this.EOLDataGrid.Rows[LastSelectionRowIndex].DefaultCellStyle.Font = LastFont;
         }
         catch (Exception MyException)
         {
         }
      }

      private void ToolStripMenuItemShowXMLConfig_Click(object sender, EventArgs e)
      {
         ShowXML();
      }

      private void toolStripMenuItemOpenProperties_Click(object sender, EventArgs e)
      {      }

      private void ToolStripMenuItemClose_Click(object sender, EventArgs e)
      {
         this.Close();
      }

      private void ToolStripMenuItemRead_Click(object sender, EventArgs e)
      {
         ReadEOLData();
      }

      private void ToolStripMenuItemWrite_Click(object sender, EventArgs e)
      {
         WriteEOLData();
      }

      private void ToolStripMenuItemSetToDefault_Click(object sender, EventArgs e)
      {
         SetToDefault();
      }
      /// <summary>
      /// Decides whether the window may close now. A running worker postpones the close; the read
      /// completion handler then exits, either directly or after a successful write's follow-up
      /// read. If any available group has a changed row, the user is asked whether to write first.
      /// </summary>
      private void CloseMe(FormClosingEventArgs e)
      {
         if (this.backgroundWorkerReadEOL.IsBusy || backgroundWorkerWriteEOL.IsBusy)
         {
            e.Cancel = true;
            CloseFormIsRequested = true;
         }
         else
         {
            try
            {
               bool DataChanged = false;
               // Stops at the first group that has a changed row. A null EOLDataSet, as after a
               // failed read, throws here, and the catch exits the application.
               for (int i = 0; i < EOLDataSet.Length; i++)
               {
                  if (EOLDataSet[i].GroupIsAvailable)
                  {
                     for (int jj = 0; jj < EOLDataSet[i].Table.Rows.Count; jj++)
                     {
                        if ((bool)EOLDataSet[i].Table.Rows[jj][DefCoLParameterChanged])
                        {
                           DataChanged = true;
                        }
                     }
                     if (DataChanged)
                     {
                        break;
                     }
                  }
               }
               if (DataChanged)
               {
               String MessageText = Message_Save + Environment.NewLine;

               VALLAREXMessageBoxWindow myResetWindow = new VALLAREXMessageBoxWindow(MessageText, "Information!", "EOL-Data Changed!",
                  VALLAREXMessageBoxButtons.OkCancel, VALLAREXMessageBoxIcons.Info);

               myResetWindow.SetButtonsText(ButtonStrYes, ButtonStrNo);
                  // Yes cancels this close and starts a write; the flag lets the follow-up read
                  // exit afterwards. No lets the close go ahead without writing.
                  if (myResetWindow.ShowDialog() == DialogResult.OK)
                  {
                     e.Cancel = true;
                     CloseFormIsRequested = true;
                     WriteEOLData();
                  }
               }
            }
            catch (Exception MyException)
            {
               //continue with closing;
               Application.Exit();
            }
         }
      }

      private void ButtonHelp_Click(object sender, EventArgs e)
      {
         MenuBarPanel.Focus();
         OpenHelp();
      }
      /// <summary>
      /// Opens the help page at PathDescFiles\&lt;language&gt;\ProgHelp\EOL_&lt;language&gt;.htm,
      /// where &lt;language&gt; is the name of the LanguageHelp value. Nothing happens if the file
      /// does not exist.
      /// </summary>
      private void OpenHelp()
      {
         try
         {
            HelpLink = System.IO.Path.Combine(MySettings.AllSettings.PathsAndFilesSets.PathDescFiles,
                                              LanguageHelp.ToString(), "ProgHelp", "EOL_" + (LanguageHelp).ToString() + ".htm");

            if (File.Exists(HelpLink))
            {
               // Reuses the existing help browser. If reuse fails, including on the first call
               // when MyBrowser is still null, the catch creates a new browser.
               try
               {
                  this.MyBrowser.SetURL(HelpLink);
                  // Places the help window directly to the right of the form, level with its top
                  // edge.
                  this.MyBrowser.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
                  this.MyBrowser.Show();
                  this.MyBrowser.RefreshURL();
                  this.MyBrowser.SetLocation(new Point(this.Location.X + this.Size.Width, this.Location.Y));
               }
               catch
               {
                  MyBrowser = new ZenririxBrowser.ZenririxBrowser();
                  this.MyBrowser.SetLocation(new Point(this.Location.X + this.Size.Width, this.Location.Y));
                  this.MyBrowser.SetURL(HelpLink);
                  this.MyBrowser.Show();
                  this.MyBrowser.RefreshURL();
                  this.MyBrowser.Location = new Point(this.Location.X + this.Size.Width, this.Location.Y);
               }
            }
         }
         catch
         {
         }
      }

      private void MenuBarPanel_Paint(object sender, PaintEventArgs e)
      {

      }

      #endregion
   }
}
