/*
 * Reads single text values from an XML file. Each call loads the file afresh and walks either
 * relative element names or absolute XPath expressions built from section and key names. File
 * existence is checked only once, at construction, so a file deleted later makes Load throw inside
 * the lookup. Every lookup turns a missing file, a missing node or an error into an empty string
 * or a caller-supplied marker rather than throwing. The GetValue overloads pass the exception to
 * StaticLog.Write first; the language and event lookups discard it.
 */
using System;
using System.Xml;
using System.IO;

using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.BasisApplicationLayer.IO.XML
{
    /// <summary>
    /// No parsed document is kept between calls. Each lookup reparses the whole file, so an edit on
    /// disk is seen by the next call.
    /// </summary>
    public class XMLReader : xmlInterface
    {
        #region Variables

        /// <summary>
        /// This is the path exactly as given. A relative path resolves against the current working
        /// directory, both in File.Exists and in Load.
        /// </summary>
        private string xmlFilename;

        /// <summary>
        /// Only the constructor changes this flag. It stays true unless the file is absent at
        /// construction time.
        /// </summary>
        private bool FileExists = true;
        #endregion

        #region Properties

        public string Filename
        {
            get
            {
                return xmlFilename;
            }
        }
        #endregion

        #region Constructors

        public XMLReader(string Filename)
        {
            xmlFilename = Filename;
            // A null or empty name makes File.Exists return false. Every lookup then returns its
            // empty string or marker without touching the disk.
            if (!File.Exists(xmlFilename))
            {
                FileExists = false;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Gibt den Wert von Element1/Element2 zurück, wenn die Datei vorhanden ist und der Pfad gültig. Andernfalls einen leeren String
        /// </summary>
        public string GetValue(string Element1, string Element2)
        {
            try
            {
                // When the file is flagged missing, nothing is loaded and an empty string is
                // returned without logging.
                if (FileExists)
                {
                    string Result = "";

                    try
                    {
                        XmlDocument xmldoc = new XmlDocument();
                        // With the resolver cleared, Load does not fetch external DTDs or entities
                        // referenced by the file.
                        xmldoc.XmlResolver = null;
                        xmldoc.Load(xmlFilename);
                        XmlNode root = xmldoc.DocumentElement;
                        // Element1 and Element2 are XPath expressions, evaluated relative to the
                        // root element and then to the matched section. If either selects nothing,
                        // SelectSingleNode returns null, the next member access throws, and the
                        // catch returns an empty string.
                        XmlNode section = root.SelectSingleNode(Element1);
                        XmlNode whishedDataField = section.SelectSingleNode(Element2);
                        // InnerText joins the text of all descendants, so an element with child
                        // elements returns their text run together. This overload does not trim
                        // the result.
                        Result = whishedDataField.InnerText;

                        return Result;
                    }
                    catch (Exception e)
                    {
                        // Errors from loading, parsing or navigation are passed to
                        // StaticLog.Write, and then an empty string is returned.
                        StaticLog.Write(e);
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return "";
            }

        }

        /// <summary>
        /// Gibt den Wert von Element1/Element2 zurück, wenn die Datei vorhanden ist und der Pfad gültig. Andernfalls wird EmptyMarker zurückgegeben
        /// </summary>
        public string GetValue(string Element1, string Element2, string EmptyMarker)
        {
            // A single try wraps the whole lookup. A malformed file, a missing node or a bad
            // expression all reach the catch, which logs the error and returns EmptyMarker.
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    XmlNode root = xmldoc.DocumentElement;
                    XmlNode section = root.SelectSingleNode(Element1);
                    XmlNode whishedDataField = section.SelectSingleNode(Element2);
                    Result = whishedDataField.InnerText;

                    Result = Result.Trim();

                    // Content made only of whitespace counts as empty. For example, "   " trims to
                    // "" and returns EmptyMarker.
                    if (Result == "") return EmptyMarker;

                    return Result;
                }
                else
                {
                    return EmptyMarker;
                }
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert von Element1/Element2/Element3 zurück, wenn die Datei vorhanden ist und der Pfad gültig. Andernfalls wird EmptyMarker zurückgegeben
        /// </summary>
        public string GetValue(string Element1, string Element2, string Element3, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    XmlNode root = xmldoc.DocumentElement;
                    XmlNode section = root.SelectSingleNode(Element1);
                    XmlNode sectionNext = section.SelectSingleNode(Element2);
                    // This overload walks one level deeper: root, then Element1, then Element2,
                    // then Element3. A null at any step throws and ends in EmptyMarker.
                    XmlNode whishedDataField = sectionNext.SelectSingleNode(Element3);
                    Result = whishedDataField.InnerText;

                    Result = Result.Trim();

                    if (Result == "") return EmptyMarker;

                    return Result.Trim();
                }
                else
                {
                    return EmptyMarker;
                }
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert von Element1/Element2 zurück, wenn die Datei vorhanden ist und der Pfad gültig. Andernfalls wird EmptyMarker zurückgegeben.
        /// Strings in dem Wert, die in ReplaceThis gefunden werden, werden durch Replaces ersetzt. 
        /// </summary>
        public string GetValue(string Element1, string Element2, string EmptyMarker, string ReplaceThis, string Replaces)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    XmlNode root = xmldoc.DocumentElement;
                    XmlNode section = root.SelectSingleNode(Element1);
                    XmlNode whishedDataField = section.SelectSingleNode(Element2);
                    Result = whishedDataField.InnerText;

                    Result = Result.Trim();

                    // The empty check runs before replacing. A value that only becomes empty
                    // through Replace is returned as "", not as EmptyMarker. For example, "x" with
                    // ReplaceThis "x" and Replaces "" gives "".
                    if (Result == "") return EmptyMarker;

                    // A null or empty ReplaceThis makes String.Replace throw, so the catch returns
                    // EmptyMarker. The trim that follows also removes spaces the replacement put
                    // at either end.
                    Result = Result.Replace(ReplaceThis, Replaces);

                    return Result.Trim();
                }
                else
                {
                    return EmptyMarker;
                }
            }
            catch (Exception e)
            {
                StaticLog.Write(e);
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert des Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// </summary>
        /// <param name="Section">aka Elemen1</param>
        /// <param name="Title">aka Element2</param>
        public string GetLanguageNode(string Section, string Title)
        {
            try
            {
                if (FileExists)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    // Section and Title are pasted between single quotes without escaping, so
                    // neither may contain an apostrophe. If one does, the XPath is invalid,
                    // SelectSingleNode throws, and the catch returns an empty string.
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/Section [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/Key [@Name='" + Title + "']";
                    // The absolute XPath requires the root element to be
                    // ZenririxDiagnosticToolsLanguage. For example, Section "Main" and Title
                    // "Start" resolve
                    // /ZenririxDiagnosticToolsLanguage/Section[@Name='Main']/Key[@Name='Start'].
                    // If several keys match, the first one in document order wins.
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    // The whole path is resolved in one XPath call, so a missing section and a
                    // missing key both give null here. Neither case needs an exception.
                    if (whishedField != null)
                    {
                        return whishedField.InnerText.Trim();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }

            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Gibt den Wert des Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// </summary>
        /// <param name="EmptyMarker">Marker, der verwendet werden soll, wenn der Wert "nicht verfügbar" ist.</param>
        public string GetLanguageNode(string Section, string Title, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/Section [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/Key [@Name='" + Title + "']";
                    // Unlike the two-argument form, every failure path here returns EmptyMarker
                    // rather than an empty string, and that includes blank key text.
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        Result = whishedField.InnerText.Trim();
                        if (Result == "") return EmptyMarker;

                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }

            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert des Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// Strings in dem Wert, die in ReplaceThis gefunden werden, werden durch Replaces ersetzt.
        /// </summary>
        public string GetLanguageNode(string Section, string Title, string EmptyMarker, string ReplaceThis, string Replaces)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/Section [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/Key [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        Result = whishedField.InnerText.Trim();
                        if (Result == "") return EmptyMarker;

                        // The replacement runs after the empty check, and no trim follows it.
                        // Unlike the GetValue overload, spaces introduced at the ends by Replaces
                        // are kept.
                        Result = Result.Replace(ReplaceThis, Replaces);
                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }

            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert des Feldes Field im Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// </summary>
        public string GetLanguageNodeBD(string Section, string Title, string Field, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    // This lookup uses BDDataSection and BDKey elements under the same root in
                    // place of Section and Key, matched by their Name attributes.
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/BDDataSection [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/BDKey [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        // Field is a relative XPath under the matched BDKey. Its result is not
                        // null-checked, so a missing field throws, and the catch maps that to
                        // EmptyMarker. Only a missing key is handled explicitly.
                        XmlNode finalField = whishedField.SelectSingleNode(Field);
                        Result = finalField.InnerText.Trim();
                        if (Result == "") return EmptyMarker;

                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }

            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert des Feldes Field im Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// </summary>
        public string GetLanguageNodeBD200(string Section, string Title, string Field, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    // The lookup is the same as in GetLanguageNodeBD, but over BD200DataSection
                    // and BD200Key elements.
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/BD200DataSection [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/BD200Key [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        // Field is resolved under the matched BD200Key with the same unchecked
                        // lookup. A miss throws and returns EmptyMarker.
                        XmlNode finalField = whishedField.SelectSingleNode(Field);
                        Result = finalField.InnerText.Trim();
                        if (Result == "") return EmptyMarker;

                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }

            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        /// <summary>
        /// Gibt den Wert des Eintrags Item im Schlüssel Title aus der Sektion Section aus.
        /// Benötigt xml-Datei "Language.xml" 
        /// </summary>
        public string GetLanguageNodeBD200(string Section, string Title, string Field, string Item, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/BD200DataSection [@Name='" + Section + "']";
                    string PathToField = PathToSection + "/BD200Key [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        // The child is chosen by the Name attribute of an Item element. For
                        // example, Item "Max" selects the first Item with Name='Max' under the
                        // key. The extra space before the predicate does not change the match.
                        XmlNode finalField = whishedField.SelectSingleNode("Item  [@Name='" + Item + "']");
                        Result = finalField.InnerText.Trim();
                        if (Result == "") return EmptyMarker;

                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }

            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        /// <summary>
        /// LIefert den Ereignise-Text zum Ereignis Title aus der Ereignis-Sektion EventSection. 
        /// Benötigt xml-Datei "Events_en_US.xml"!
        /// </summary>
        public string GetEventNode(string EventSection, string Title)
        {
            try
            {
                if (FileExists)
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    // This lookup searches EventSection elements. The Key level and the
                    // Name-attribute matching are the same as in GetLanguageNode, and so is the
                    // rule that names must not contain an apostrophe.
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/EventSection [@Name='" + EventSection + "']";
                    string PathToField = PathToSection + "/Key [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        return whishedField.InnerText.Trim();
                    }
                    else
                    {
                        return "";
                    }
                }
                else
                {
                    return "";
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// LIefert den Ereignise-Text zum Ereignis Title aus der Ereignis-Sektion EventSection. 
        /// Benötigt xml-Datei "Events_en_US.xml"!
        /// </summary>
        /// <param name="EmptyMarker">Wenn kein Wert gefunden wurde, soll dieser Marker eingetragen werden.</param>
        public string GetEventNode(string EventSection, string Title, string EmptyMarker)
        {
            try
            {
                if (FileExists)
                {
                    string Result = "";
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.XmlResolver = null;
                    xmldoc.Load(xmlFilename);
                    string PathToSection = "/ZenririxDiagnosticToolsLanguage/EventSection [@Name='" + EventSection + "']";
                    string PathToField = PathToSection + "/Key [@Name='" + Title + "']";
                    XmlNode whishedField = xmldoc.SelectSingleNode(PathToField);
                    if (whishedField != null)
                    {
                        Result = whishedField.InnerText.Trim();
                        // Blank text returns EmptyMarker, and so do a missing key, a missing file
                        // and any error.
                        if (Result == "") return EmptyMarker;

                        return Result;
                    }
                    else
                    {
                        return EmptyMarker;
                    }
                }
                else
                {
                    return EmptyMarker;
                }
            }
            catch (Exception)
            {
                return EmptyMarker;
            }
        }
        #endregion
    }
}
