/*
 * Loads and saves the diagnostic tool configuration as XML files in a machine-wide folder under
 * CommonApplicationData, keeping one settings object in a static field shared by every instance.
 * The first instance constructed while that field is null resolves all file paths to the folder.
 * It then reads a general file plus separate adaption, hybrid adaption and classification files,
 * and writes defaults for each one that comes back null. The save methods serialize the general
 * object and its adaption sections to their files. They also regenerate an XSL stylesheet, and in
 * some paths a CSS file, so a browser can show the XML as an HTML table. Exceptions are caught and
 * absorbed everywhere except in LoadSettings(string), which lets them reach its caller.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using VALLAREX.BasisApplicationLayer.IO.Logging;
using static VALLAREX.BasisApplicationLayer.IO.XMLSerializer;

namespace VALLAREX.BasisApplicationLayer.Settings
{
    /// <summary>
    /// Every instance reads and writes the same static settings object, so creating a second
    /// instance neither reloads nor resets anything. Files are read only on the first construction,
    /// or on a construction after AllSettings was set to null.
    /// </summary>
    public class Settings
    {
        #region class variables

        /// <summary>
        /// Holds a bare file name until the private LoadSettings rewrites it in place to a full
        /// path under the settings folder, and every filename field below follows the same pattern.
        /// Path.Combine returns an already rooted second argument unchanged, so a repeated rewrite
        /// would not nest the folder twice.
        /// </summary>
        private static String FilenameSettingsXML = "GeneralDiagnosticConfiguration.xml";
        /// <summary>
        /// The adaption section lives in its own file, and on load its contents replace whatever
        /// the general file held for that section.
        /// </summary>
        private static String FilenameAdaptionSettingsXML = "AdaptionDiagnosticConfiguration.xml";
        /// <summary>
        /// The hybrid adaption section has its own file and follows the same override rule as the
        /// adaption file.
        /// </summary>
        private static String FilenameHybridAdaptionSettingsXML = "AdaptionHybridDiagnosticConfiguration.xml";
        /// <summary>
        /// The classification file is read at startup and written only by the startup fallback;
        /// neither save method touches it.
        /// </summary>
        private static String FilenameClassificationSettingsXML = "ClassificationDiagnosticConfiguration.xml";
        /// <summary>
        /// The stylesheet path is passed to every Serialize call, so all XML files written here
        /// share one XSL file.
        /// </summary>
        private static String FilenameSettingsXSL = "GeneralDiagnosticConfiguration.xsl";
        
        /// <summary>
        /// The XSL refers to this file by a bare relative name, so it only takes effect when it
        /// sits in the same folder as the XML being viewed, which the path rewrite ensures.
        /// </summary>
        private static String FilenameSettingsCSS = "GeneralDiagnosticConfiguration.css";
        
        /// <summary>
        /// This is the subfolder under CommonApplicationData, shared by all users on the machine.
        /// For example, on a typical install the general file ends up as
        /// C:\ProgramData\ZenririxDiagnosticTools\GeneralDiagnosticConfiguration.xml.
        /// </summary>
        private static String PathnameSettings = "ZenririxDiagnosticTools";
        
        /// <summary>
        /// A null value means nothing has been loaded yet. Any non-null value, whether loaded,
        /// defaulted or assigned through AllSettings, suppresses loading in later constructors.
        /// </summary>
        private static ZenririxDiagnosticToolsSetting MySettings = null;
        
        #endregion

        #region constructor

        /// <summary>
        /// Only the first construction pays for file access. Later instances simply reuse the
        /// static object, including any unsaved changes other instances made to it.
        /// </summary>
        public Settings()
        {
            // The private overload runs here and never throws out, because its catch falls back to
            // defaults. After this call MySettings is non-null unless a caller later assigns null.
            if (MySettings == null) LoadSettings();
        }

        #endregion

        #region Attribut

        /// <summary>
        /// Reading or writing this property affects every Settings instance because the backing
        /// field is static. Nothing is persisted until a save method runs.
        /// </summary>
        public ZenririxDiagnosticToolsSetting AllSettings
        {
            get { return MySettings; }
            // Assigning null here makes the next constructor reload from disk, and until then both
            // save methods silently do nothing.
            set { MySettings = value; }
        }

        #endregion

        #region Methode

        /// <summary>
        /// Reset builds a default object, then persists it so the files match the in-memory state.
        /// </summary>
        public void Reset()
        {
            MySettings = new ZenririxDiagnosticToolsSetting();
            // Uses the parameterless save, which overwrites the general, adaption and hybrid
            // adaption files but leaves the classification file on disk as it was.
            SaveSettings();
        }

        /// <summary>
        /// Save settings to XML-files in the common application data folder
        /// path of file is "CommonApplicationData"/ZenririxDiagnosticTools/
        /// </summary>
        public void SaveSettings()
        {
            // When nothing is loaded there is nothing to write, so the method returns without
            // touching any file.
            if (MySettings != null)
            {
                try
                {
                    // first delete existing files
                    try
                    {
                        // File.Delete raises no exception when the file is simply absent, so a
                        // first save on a fresh machine passes straight through.
                        File.Delete(FilenameSettingsXML);
                    }
                    catch (Exception error)
                    {
                        StaticLog.Write(error);
                        // The dialog blocks until dismissed, and execution then continues to write
                        // the files even though the delete failed.
                        System.Windows.Forms.MessageBox.Show("Setts 1: " + error.Message.ToString() + Environment.NewLine + error.StackTrace.ToString() );
                    }
                    // create settings-files
                    CreateXSLforGeneralDiagnosticConfig(FilenameSettingsXSL);
                    // The stylesheet is regenerated before any XML is serialized, so the XSL named
                    // in each file exists on disk by the time the XML does.
                    Serialize(MySettings, FilenameSettingsXML, FilenameSettingsXSL);
                    // Writes the adaption section on its own, so the same data appears both inside
                    // the general file and in its dedicated file.
                    Serialize(MySettings.DIWAAdaptionSets, FilenameAdaptionSettingsXML, FilenameSettingsXSL);
                    // Writes the hybrid section on its own, duplicating it in the same way as the
                    // adaption section.
                    Serialize(MySettings.DIWAHybridAdaptionSets, FilenameHybridAdaptionSettingsXML, FilenameSettingsXSL);
                }
                catch (Exception e)
                {
                    StaticLog.Write(e);
                    // Any failure after the delete lands here. Files written before the failure
                    // stay on disk, so the set can be left partly updated.
                    System.Windows.Forms.MessageBox.Show("Settings: " + e.Message.ToString() + Environment.NewLine + e.StackTrace.ToString());
                }

            }
        }

        /// <summary>
        /// Writes the full settings to a caller-chosen file in addition to the standard files.
        /// Failures are only logged, with no dialog, unlike the parameterless overload.
        /// </summary>
        public void SaveSettings(string filename)
        {
            if (MySettings != null)
            {
                try
                {
                    // first delete existing files
                    try
                    {
                        // Failures here are logged only, and the method goes on to write the files
                        // anyway.
                        File.Delete(FilenameSettingsXML);
                    }
                    catch (Exception error)
                    {
                        StaticLog.Write(error);
                    }

                    // The general file at its standard path is written before the stylesheet is
                    // regenerated. Together with the write to the caller's file below, the
                    // settings end up in two places.
                    VALLAREX.BasisApplicationLayer.IO.XMLSerializer.Serialize(MySettings, FilenameSettingsXML,
                                                                         FilenameSettingsXSL);

                    // create settings-files
                    CreateXSLforGeneralDiagnosticConfig(FilenameSettingsXSL);

                    // Besides the startup and load fallbacks, this is the only save path that also
                    // rewrites the CSS file.
                    CreateCSSforGeneralDiagnosticConfig(FilenameSettingsCSS);
                    // If filename equals the standard general path, this second write simply
                    // replaces the one made above.
                    Serialize(MySettings, filename, FilenameSettingsXSL);
                    Serialize(MySettings.DIWAAdaptionSets, FilenameAdaptionSettingsXML, FilenameSettingsXSL);
                    Serialize(MySettings.DIWAHybridAdaptionSets, FilenameHybridAdaptionSettingsXML, FilenameSettingsXSL);
                }
                catch (Exception e)
                {
                    // Any exception is logged and swallowed, so a caller cannot tell whether the
                    // export succeeded.
                    StaticLog.Write(e);
                }

            }
        }

        /// <summary>
        /// Has no try block, so deserialization or serialization exceptions propagate to the
        /// caller, unlike every other public method here.
        /// </summary>
        public void LoadSettings(string filename)
        {
            // Reads the whole settings type from the given file, including whatever adaption
            // sections that file contains. The separate adaption files are not consulted.
            var ret = Deserialize(typeof (ZenririxDiagnosticToolsSetting), filename);
            if (ret != null)
            {
                // Replaces the shared object wholesale, so every instance sees the imported values
                // and earlier in-memory edits are dropped.
                MySettings = (ZenririxDiagnosticToolsSetting) ret;
            }
            else
            {
                // On a null result the current settings are kept and rewritten to the standard
                // files, along with fresh XSL and CSS files. The given filename itself is not
                // created.
                CreateXSLforGeneralDiagnosticConfig(FilenameSettingsXSL);
                CreateCSSforGeneralDiagnosticConfig(FilenameSettingsCSS);
                Serialize(MySettings, FilenameSettingsXML, FilenameSettingsXSL);
                Serialize(MySettings.DIWAAdaptionSets, FilenameAdaptionSettingsXML, FilenameSettingsXSL);
                Serialize(MySettings.DIWAHybridAdaptionSets, FilenameHybridAdaptionSettingsXML, FilenameSettingsXSL);
            }
        }

        /// <summary>
        /// Imports only the adaption section from a standalone file and leaves the rest of the
        /// settings untouched. The result lives in memory until a save method writes it.
        /// </summary>
        public void LoadAdaptionSettings(string filename)
        {
            try
            {
                var ret = Deserialize(typeof(ZenririxDiagnosticToolsSetting.DIWAAdaption), filename);
                // A null result leaves the current adaption section as it was.
                if (ret != null) MySettings.DIWAAdaptionSets = (ZenririxDiagnosticToolsSetting.DIWAAdaption)ret;
            }
            catch (Exception e)
            {
                // Failures are logged and swallowed, so a bad file simply has no effect.
                StaticLog.Write(e);
            }

        }

        /// <summary>
        /// Runs once per process unless MySettings is reset to null. It resolves paths, reads four
        /// files, and fills the gaps with defaults written back to disk.
        /// </summary>
        private void LoadSettings()
        {
            // Defaults are created first so the fallback branches have an object to serialize and
            // the loaded sections have an object to attach to.
            MySettings = new ZenririxDiagnosticToolsSetting();
            try
            {
                // Turns the bare name into an absolute path. If CommonApplicationData were
                // D:\Data, the result would be
                // D:\Data\ZenririxDiagnosticTools\GeneralDiagnosticConfiguration.xml.
                FilenameSettingsXML = Path.Combine(Path.Combine(
                                                       Environment.GetFolderPath(
                                                           Environment.SpecialFolder.CommonApplicationData).ToString(),
                                                       PathnameSettings), FilenameSettingsXML);
                // Uses the same folder as the general file. The remaining rewrites below repeat
                // this so that all files, including the XSL and CSS, end up side by side.
                FilenameAdaptionSettingsXML = Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString(),
                                 PathnameSettings), FilenameAdaptionSettingsXML);
                FilenameHybridAdaptionSettingsXML = Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString(),
                                 PathnameSettings), FilenameHybridAdaptionSettingsXML);
                FilenameClassificationSettingsXML = Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString(),
                                 PathnameSettings), FilenameClassificationSettingsXML);
                FilenameSettingsXSL = Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString(),
                                 PathnameSettings), FilenameSettingsXSL);
                // The CSS must share the XML folder because the XSL links to it by its bare name.
                FilenameSettingsCSS = Path.Combine(
                    Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString(),
                                 PathnameSettings), FilenameSettingsCSS);


                // All four files are read before any result is applied, so a null from one file
                // does not stop the others from being read.
                var general = Deserialize(typeof (ZenririxDiagnosticToolsSetting), FilenameSettingsXML);
                var dwia = Deserialize(typeof (ZenririxDiagnosticToolsSetting.DIWAAdaption), FilenameAdaptionSettingsXML);
                var hdwia = Deserialize(typeof(ZenririxDiagnosticToolsSetting.DIWAHybridAdaption), FilenameHybridAdaptionSettingsXML);
                var classif = Deserialize(typeof(ZenririxDiagnosticToolsSetting.ServiceClassification), FilenameClassificationSettingsXML);

                // Reaching the general file first matters, because assigning it replaces the whole
                // object, defaults included.
                if (general != null)
                {
                    // Any section loaded below overwrites the matching property here. If both the
                    // general file and the adaption file carry adaption data, the adaption file's
                    // version wins.
                    MySettings = (ZenririxDiagnosticToolsSetting) general;
                }
                else
                {
                    // The stylesheet and CSS are regenerated only when the general file is
                    // missing. When it loads, existing XSL and CSS files are left as they are.
                    CreateXSLforGeneralDiagnosticConfig(FilenameSettingsXSL);
                    CreateCSSforGeneralDiagnosticConfig(FilenameSettingsCSS);
                    // Writes the default object so the next start finds a general file.
                    Serialize(MySettings, FilenameSettingsXML, FilenameSettingsXSL);
                }

                if (dwia != null)
                {
                    // Overrides the adaption section that came from the general file or from the
                    // defaults.
                    MySettings.DIWAAdaptionSets = (ZenririxDiagnosticToolsSetting.DIWAAdaption) dwia;
                }
                else
                {
                    // Writes the adaption section currently held, which is the general file's copy
                    // when that loaded, or the default otherwise.
                    Serialize(MySettings.DIWAAdaptionSets, FilenameAdaptionSettingsXML, FilenameSettingsXSL);
                }
                if (hdwia != null)
                {
                    // Overrides the hybrid section in the same way as the adaption section above.
                    MySettings.DIWAHybridAdaptionSets = (ZenririxDiagnosticToolsSetting.DIWAHybridAdaption) hdwia;
                }
                else
                {
                    // The written content is the hybrid section from the general file or from the
                    // defaults, whichever is in place.
                    Serialize(MySettings.DIWAHybridAdaptionSets, FilenameHybridAdaptionSettingsXML, FilenameSettingsXSL);
                }

                if (classif != null)
                {
                    // The classification section is read only at startup, so later saves do not
                    // write it back to this file.
                    MySettings.ServiceReportClassification = (ZenririxDiagnosticToolsSetting.ServiceClassification)classif;
                }
                else
                {
                    // Creates the classification file from the current section so it exists on the
                    // next start.
                    Serialize(MySettings.ServiceReportClassification, FilenameClassificationSettingsXML, FilenameSettingsXSL);
                }

            }
            catch (Exception)
            {
                // Any exception, whether from resolving paths, reading or writing, discards
                // everything loaded so far in favour of defaults. Nothing is logged.
                MySettings = new ZenririxDiagnosticToolsSetting();
            }
        }

        #endregion

        #region Funktions

        /// <summary>
        /// Writes a fixed XSLT 1.0 stylesheet that renders the general settings XML as a two-column
        /// HTML table. The row classes it uses are TabHead1, TabBorder1 and TabBody2, all defined
        /// in the CSS written below.
        /// </summary>
        private void CreateXSLforGeneralDiagnosticConfig(string Filename)
        {
            FileStream writer = null;
            StreamWriter streamw = null;
            try
            {
                // FileMode.Create truncates an existing file, so each call replaces the stylesheet
                // completely.
                writer = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                // Encoding.UTF8 writes a byte order mark at the start of the file, which matches
                // the utf-8 encoding declared in the first line.
                streamw = new StreamWriter(writer, System.Text.Encoding.UTF8);
                streamw.BaseStream.Seek(0, SeekOrigin.End);

                streamw.WriteLine("<?xml version='1.0' encoding='utf-8'?>");
                streamw.WriteLine("<!-- GeneralDiagnosticConfig.XSL -->");
                streamw.WriteLine("<xsl:stylesheet version='1.0'");
                streamw.WriteLine("xmlns:xsl='http://www.w3.org/1999/XSL/Transform'>");
                // The template matches the document root. The outer loop walks the children of the
                // element named ZenririxDiagnosticToolsSettings, and the inner loop shows each
                // grandchild's name and text. Deeper nesting is flattened by value-of.
                streamw.WriteLine("<xsl:template match=\' / \'>");
                streamw.WriteLine("<html>");

                streamw.WriteLine("   <head>");
                streamw.WriteLine("     <title>Zenririx Turbo GeneralDiagnosticConfig</title>");
                // The href is relative, so a browser resolves it against the XSL's location, which
                // is the shared settings folder.
                streamw.WriteLine(
                    "     <link href='GeneralDiagnosticConfiguration.css' rel='stylesheet' type='text/css' />");
                streamw.WriteLine("   </head>");

                streamw.WriteLine("    <body>");
                // A borderless table whose first row holds two header cells styled TabHead1,
                // splitting the width 40/60 between name and value.
                streamw.WriteLine("    <table border='0'>");
                streamw.WriteLine("      <tr>");
                streamw.WriteLine("        <td width='40%' class='TabHead1'>Zenririx Diagnostic Settings</td>");
                streamw.WriteLine("        <td width='60%' class='TabHead1'>Value</td>");
                streamw.WriteLine("      </tr>");

                // Each section row shows only the element name, with an empty value cell. For
                // example, a child element DIWAAdaptionSets would yield a row reading
                // DIWAAdaptionSets with a blank second cell.
                streamw.WriteLine("      <xsl:for-each select='ZenririxDiagnosticToolsSettings/*'>");
                streamw.WriteLine("         <tr>");
                streamw.WriteLine("            <td  class='TabBorder1'>");
                streamw.WriteLine("            <xsl:value-of select='name()'/>");
                streamw.WriteLine("            </td>");
                streamw.WriteLine("            <td  class='TabBorder1'>");
                streamw.WriteLine("            </td>");
                streamw.WriteLine("         </tr>");
                // Entry rows are styled TabBody2 and appear directly beneath their section row.
                streamw.WriteLine("         <xsl:for-each select='*'>");
                streamw.WriteLine("              <tr>");
                streamw.WriteLine("                  <td  class='TabBody2'>");
                streamw.WriteLine("                  <xsl:value-of select='name()'/>");
                streamw.WriteLine("                  </td>");
                streamw.WriteLine("                  <td  class='TabBody2'>");
                // value-of on the context node concatenates all descendant text. An entry holding
                // Min 1 and Max 9 as child elements would therefore show as 19.
                streamw.WriteLine("                  <xsl:value-of select='.'/>");
                streamw.WriteLine("                  </td>");
                streamw.WriteLine("              </tr>");
                streamw.WriteLine("         </xsl:for-each>");
                streamw.WriteLine("      </xsl:for-each>");
                streamw.WriteLine("    </table>");
                streamw.WriteLine("    </body>");

                streamw.WriteLine("</html>");
                streamw.WriteLine("</xsl:template>");
                streamw.WriteLine("</xsl:stylesheet>");
                // Only the FileStream is closed below, never the StreamWriter, so this Flush is
                // what moves the buffered text into the file. Without it the stylesheet would be
                // written empty or truncated.
                streamw.Flush();


            }
            catch
            {
            }

            finally
            {
                try
                {
                    // If opening the file failed, writer is still null, and the exception Close
                    // raises is absorbed by the empty catch just like any write failure.
                    writer.Close();
                }
                catch
                {
                }
            }
        }



        /// <summary>
        /// Writes a fixed stylesheet of text and table classes next to the XSL. It is opened and
        /// closed the same way as the XSL writer, and failures are silently ignored.
        /// </summary>
        private void CreateCSSforGeneralDiagnosticConfig(string Filename)
        {
            FileStream writer = null;
            StreamWriter streamw = null;
            try
            {
                // FileMode.Create replaces any existing CSS file in full, so manual edits to it
                // are lost on each regeneration.
                writer = new FileStream(Filename, FileMode.Create, FileAccess.Write);
                streamw = new StreamWriter(writer, System.Text.Encoding.UTF8);
                streamw.BaseStream.Seek(0, SeekOrigin.End);

                streamw.WriteLine("<!-- GeneralDiagnosticConfig.css -->");
                // Sets the base font for the page the XSL produces. Classes that specify only some
                // properties inherit the rest from here.
                streamw.WriteLine(
                    "body {font-family:Arial, Helvetica, sans-serif; font-size: 12px; font-style: normal; line-height: normal; font-weight: normal; font-variant: normal}");
                // The heading, footer, glossary and comment classes that follow are not referenced
                // by the XSL in this file. They differ from one another only in size, weight and
                // colour.
                streamw.WriteLine(
                    ".ueberschrift01 {font-family:Arial, Helvetica, sans-serif; font-size: 14px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".ueberschrift02 {font-family:Arial, Helvetica, sans-serif; font-size: 14px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #990000}");
                streamw.WriteLine(
                    ".ueberschrift03 {font-family:Arial, Helvetica, sans-serif; font-size: 16px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #CC0000}");
                streamw.WriteLine(
                    ".ueberschrift04 {font-family:Arial, Helvetica, sans-serif; font-size: 14px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".ueberschrift05 {font-family:Arial, Helvetica, sans-serif; font-size: 16px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".uRegCard01     {font-family:Arial, Helvetica, sans-serif; font-size: 14px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".uRegCard02     {font-family:Arial, Helvetica, sans-serif; font-size: 14px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #990000}");
                streamw.WriteLine(
                    ".fusszeile      {font-family:Arial, Helvetica, sans-serif; font-size:  8pt; font-style: normal; line-height: normal; font-weight: normal; font-variant: normal}");
                streamw.WriteLine(
                    ".glossar_link   {font-family:Arial, Helvetica, sans-serif; font-size: 12px; font-style: normal; line-height: normal; font-weight: bold; font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".table          {font-family:Arial, Helvetica, sans-serif; font-size: 12px; font-style: normal; font-weight: normal; font-variant: normal}");
                streamw.WriteLine(
                    ".comment01      {font-family: Verdana, Arial,  sans-serif; font-size: 10px; font-style: normal; font-weight: normal; font-variant: normal; color: #666666}");
                streamw.WriteLine(
                    ".comment02      {font-family: Verdana, Arial,  sans-serif; font-size: 10px; font-style: normal; font-weight: Bold;   font-variant: normal; color: #000099}");
                streamw.WriteLine(
                    ".td             {font-family:Arial, Helvetica, sans-serif; font-size: 12px; font-style: normal; font-weight: normal; font-variant: normal}");
                streamw.WriteLine(
                    ".content\t\t{font-family:Arial, Helvetica, sans-serif; font-size: 12px; font-style: normal; line-height: normal; font-weight: normal; font-variant: normal}");
                // A multi-line rule: each WriteLine emits one declaration, and the closing brace
                // comes at the end of the last one.
                streamw.WriteLine(".AppTagTitle {");
                streamw.WriteLine("color:          #EFEFEF;");
                streamw.WriteLine("font-family:    ARIAL;");
                streamw.WriteLine("font-size:      12px;");
                streamw.WriteLine("font-style:     normal;");
                streamw.WriteLine("font-weight:    bold;");
                streamw.WriteLine("padding-left:   10px;");
                streamw.WriteLine("padding-right:  10px;");
                streamw.WriteLine("padding-top:    10px;");
                streamw.WriteLine("padding-bottom: 10px;");
                streamw.WriteLine("text-decoration:none;}");

                // Used by the XSL for each section-name row: bold 12px text in #000099 on a grey
                // #CCCCCC background, with white right and bottom borders.
                streamw.WriteLine(".TabBorder1  {");
                streamw.WriteLine("use-for:             ZenririxGrayLight;");
                streamw.WriteLine("color:               #000099;");
                streamw.WriteLine("background-color:    #CCCCCC;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");


                // The TabBorder2 to TabBorder4 classes repeat the TabBorder1 layout of padding and
                // white borders, changing only the text and background colours.
                streamw.WriteLine(".TabBorder2  {");
                streamw.WriteLine("use-for:             ZenririxYellow;");
                streamw.WriteLine("color:               #000099;");
                streamw.WriteLine("background-color:    #FFEE00;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBorder3  {");
                streamw.WriteLine("use-for:             ZENRIRIX RED;");
                streamw.WriteLine("color:               #990000;");
                streamw.WriteLine("background-color:    #CCCCCC;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBorder4  {");
                streamw.WriteLine("use-for:             ZenririxRed;");
                streamw.WriteLine("color:               #FFFFFF;");
                streamw.WriteLine("background-color:    #990000;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // Used by the XSL for the two header cells: bold light text on a #000099
                // background.
                streamw.WriteLine(".TabHead1   {");
                streamw.WriteLine("use-for:             HeadlineBlue;");
                streamw.WriteLine("color:               #EFEFEF;");
                streamw.WriteLine("background-color:    #000099;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // The TabHead2 to TabHead6 classes share the TabHead1 layout and vary only the
                // background colour, and in one case the text colour.
                streamw.WriteLine(".TabHead2    {");
                streamw.WriteLine("use-for:             HeadlineLightBlue;");
                streamw.WriteLine("color:               #EFEFEF;");
                streamw.WriteLine("background-color:    #0033CC;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabHead3    {");
                streamw.WriteLine("use-for:             HeadlineYellow;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #FFFF00;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabHead4    {");
                streamw.WriteLine("use-for:             HeadlineRed;");
                streamw.WriteLine("color:               #EFEFEF;");
                streamw.WriteLine("background-color:    #990000;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabHead5    {");
                streamw.WriteLine("use-for:             HeadlineGreen;");
                streamw.WriteLine("color:               #EFEFEF;");
                streamw.WriteLine("background-color:    #009900;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabHead6    {");
                streamw.WriteLine("use-for:             HeadlineGrey;");
                streamw.WriteLine("color:               #EFEFEF;");
                streamw.WriteLine("background-color:    #999999;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           12px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         BOLD;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // The TabBody classes switch to normal-weight 11px text and keep the same padding
                // and border pattern as the head and border classes.
                streamw.WriteLine(".TabBody0     {");
                streamw.WriteLine("use-for:             ZenririxWhite;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #FFFFFF;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBody1     {");
                streamw.WriteLine("use-for:             ZenririxGrayUltralight;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #E9E9E9;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // Used by the XSL for each entry row under a section: black 11px text on a light
                // #F3F3F3 background.
                streamw.WriteLine(".TabBody2     {");
                streamw.WriteLine("use-for:             ZenririxGrayUltralight;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #F3F3F3;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBody3     {");
                streamw.WriteLine("use-for:             ZenririxYellow;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #FFEE00;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBody4     {");
                streamw.WriteLine("use-for:             ZenririxRed;");
                streamw.WriteLine("color:               #FFFFFF;");
                streamw.WriteLine("background-color:    #990000;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // The TabBar classes repeat the TabBody layout with their own background colours.
                streamw.WriteLine(".TabBar0      {");
                streamw.WriteLine("use-for:             ZenririxWhite;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #990000;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBar1      {");
                streamw.WriteLine("use-for:             ZenririxGrayUltralight;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:    #E9E9E9;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                streamw.WriteLine(".TabBar2      {");
                streamw.WriteLine("use-for:             ZenririxGrayUltralight;");
                streamw.WriteLine("color:               #000000;");
                streamw.WriteLine("background-color:     #F3F3F3;");
                streamw.WriteLine("font-family:         ARIAL;");
                streamw.WriteLine("font-size:           11px;");
                streamw.WriteLine("font-style:          Normal;");
                streamw.WriteLine("font-weight:         Normal;");
                streamw.WriteLine("padding-left:        4px;");
                streamw.WriteLine("padding-right:       4px;");
                streamw.WriteLine("padding-top:         2px;");
                streamw.WriteLine("padding-bottom:      2px;");
                streamw.WriteLine("border-right:solid   2px #FFFFFF;");
                streamw.WriteLine("border-bottom:solid  1px #FFFFFF;");
                streamw.WriteLine("text-decoration:     None;}");

                // A short rule that sets only borders and a dark blue background, with no font
                // settings.
                streamw.WriteLine(".CBLUE       {");
                streamw.WriteLine("use-for:             table cell ZENRIRIX DARK BLUE;");
                streamw.WriteLine(" border-right:       solid 2px #FFFFFF;");
                streamw.WriteLine("border-bottom:       solid 1px #FFFFFF;");
                streamw.WriteLine("background-color:    #000099;");
                streamw.WriteLine("ext-decoration:      none;}");


                // As in the XSL writer, this Flush is needed because only the underlying
                // FileStream is closed afterwards.
                streamw.Flush();


            }
            catch
            {
            }

            finally
            {
                try
                {
                    // A null writer, left from a failed open, throws here, and the empty catch
                    // absorbs it.
                    writer.Close();
                }
                catch
                {
                }
            }
        }


        #endregion
    }
}
