/*
 * Keeps an INI file or INI text in memory and reads, changes, deletes and writes its sections and
 * key=value entries. CIniFileAccess is the public facade: it owns one SubC_IniFileData, forwards
 * each call to it, and raises IniDataChanged with IniItem records after SetValue, DeleteValue and
 * DeleteSection succeed. SubC_IniFileData parses the text and stores values under lookup names,
 * which are lowercased when case-insensitive, while keeping the names as first written for output.
 * It rewrites the whole file on Save, which it calls after each change while AutoSave is on, and
 * its saved event is relayed by the facade as IniFileSaved. Changing the filename or the case mode
 * replaces the data object with a new one and subscribes to its saved event again.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;

using StaticLog = VALLAREX.BasisApplicationLayer.IO.Logging.StaticLog;
using Constants = VALLAREX.BasisApplicationLayer.Defines.Constants;
using CApplicationInformation = VALLAREX.BasisApplicationLayer.ApplicationInformation.CApplicationInformation;

namespace VALLAREX.BasisApplicationLayer.IO
{
	/* --------------------------------------------------------------------------------------- */
	/*							E V E N T		 H A N D L I N G	
	/* --------------------------------------------------------------------------------------- */
	public delegate void OnIniDataChanged(object sender, CIniDataChangedEventArgs e);

    /// <summary>
    /// Signature of the saved notification; the args carry WatcherChangeTypes.Changed with the path
    /// split into directory and file name, as built in SubC_IniFileData.Save.
    /// </summary>
    public delegate void OnIniFileSaved(object sender, System.IO.FileSystemEventArgs e);

    /* --------------------------------------------------------------------------------------- */
    /*							C L A S S		I M P L E M E N T A T I O N	
    /* --------------------------------------------------------------------------------------- */ 
    public class CIniFileAccess :
        IiniFileAccess
    {
        //Konstruktoren
        public CIniFileAccess(string Filename)
        {
            // Loads the file at once; a missing file leaves the data empty without an error, and
            // the first save creates it because Save opens with FileMode.Create.
            InitClass(Filename);
        }

        /// <summary>
        /// The bool parameter only tells this overload apart from the filename one; its value is
        /// never read. The text is parsed like a file, but Save returns false for such an instance
        /// because bIsFile is false, so writing it out needs SaveCopy.
        /// </summary>
        public CIniFileAccess(string Content, bool dummy)
        {
            //hierdurch sind nur lesende Zugriffe möglich
            strFilename = "Is not set";
            bIsFile = false;
            bAutoSave = false; //erzwingt von außen gesteuertes speichern

            // Field initializers have already run before this body, so the data object gets the
            // defaults: case-sensitive and Unicode encoding.
            objTheIniData = new SubC_IniFileData(bIsCaseSensitive, mCoding, Content);
            // The data object's setters for encoding, empty entries and header call Save while its
            // own AutoSave is on, so copying false here keeps them from writing to the placeholder
            // filename.
            objTheIniData.AutoSave = bAutoSave;
            objTheIniData.sub_IniFileSaved += new OnIniFileSaved(TheIniData_sub_IniFileSaved);
        }

        /// <summary>
        /// Relays the data object's saved notification so subscribers see this facade as sender; it
        /// is attached in each place a data object is created.
        /// </summary>
        void TheIniData_sub_IniFileSaved(object sender, System.IO.FileSystemEventArgs e)
        {
            SendIniFileSavedEvent(e);
        }

        //Felder
        private string strFilename;

        /// <summary>
        /// Holds all parsed data; InitClass and ReloadFromContent replace it rather than clear it,
        /// so no reference to an older instance should be kept.
        /// </summary>
        private SubC_IniFileData objTheIniData;
        /// <summary>
        /// A fresh list is assigned before each change event, so a list handed to earlier handlers
        /// is not refilled by later changes.
        /// </summary>
        private List<IniItem> oaChangeList;
                                                                                                             
        /// <summary>
        /// These flags mirror settings the data object needs; each setter below stores the flag
        /// here and also pushes it into objTheIniData.
        /// </summary>
        private bool bIsCaseSensitive = true;
        private bool bAutoSave = true;
        private bool bAcceptEmptyKeys = true;
        private bool bAcceptEmptySections = true;
        private bool bUseHeader = true;
        /// <summary>
        /// Encoding.Unicode is UTF-16 little-endian; the setting shapes only writing, since Load
        /// detects the encoding from a byte order mark.
        /// </summary>
        private Encoding mCoding = Encoding.Unicode;
        /// <summary>
        /// True for instances bound to a path; it decides whether Save writes at all and whether a
        /// case switch reloads from disk or from memory.
        /// </summary>
        private bool bIsFile = true;
        
        //Properties
        /// <summary>
        /// Summary description for Filename.
        /// </summary>
        [DescriptionAttribute("Set and Get the Filename")]
        [CategoryAttribute("Behavior")]
        public string Filename 
        { 
            get{ return strFilename; } 
            set
            {
                strFilename = value;
                // InitClass re-reads the new path, so entries held in memory are dropped rather
                // than carried over to the new file.
                InitClass(strFilename);
            } 
        }

        /// <summary>
        /// Summary description for Encoder.
        /// </summary>
        [DescriptionAttribute("Set and Get the Encoding")]
        [CategoryAttribute("Behavior")]
        public Encoding Encoder 
        { 
            get{ return mCoding; } 
            set{ 
                mCoding = value;
                // With auto-save on, the data object rewrites the file at once in the new
                // encoding.
                objTheIniData.Encoding = mCoding;
            } 
        }
        
        /// <summary>
        /// Summary description for IsCaseSensetive.
        /// </summary>
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Set and Get the Case Sensitiviy")]
        public bool IsCaseSensetive 
        { 
            get{ return bIsCaseSensitive; } 
            // Changing case handling reloads the file so the lowercase lookup keys are built
            // again; an instance built from text re-parses its current data instead. For a file,
            // values set in memory but never saved are dropped before the save that follows.
            set{
                bIsCaseSensitive = value;
                if (bIsFile)
                    InitClass(strFilename);
                else
                    ReloadFromContent();
                if (bIsFile && bAutoSave)
                    objTheIniData.Save();
            } 
        }
        
        /// <summary>
        /// Summary description for AutoSave.
        /// </summary>
        [DescriptionAttribute("Set and Get the Auto Save Option")]
        [CategoryAttribute("Behavior")]
        public bool AutoSave 
        { 
            get{ return bAutoSave; } 
            set
            {
                bAutoSave = value;
                // Pushed into the data object because its setters, SetValue and the delete methods
                // decide by its own copy of the flag, not by this field.
                objTheIniData.AutoSave = bAutoSave;
            }
        }
        
        /// <summary>
        /// Summary description for WriteEmptyKeys.
        /// </summary>
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Write empty Keys to INI-File")]
        public bool WriteEmptyKeys 
        { 
            get{ return bAcceptEmptyKeys; }    
            set{ 
                bAcceptEmptyKeys = value;
                // The rule is applied when Save writes the file; with auto-save on, the data
                // object's setter saves at once.
                objTheIniData.AcceptEmptyKeys = bAcceptEmptyKeys;
            }
        }
        
        /// <summary>
        /// Summary description for WriteEmptySections.
        /// </summary>
        [CategoryAttribute("Behavior")]
        [DescriptionAttribute("Write empty Sections to INI-File")]
        public bool WriteEmptySections 
        { 
            get{ return bAcceptEmptySections; }
            set
            {
                bAcceptEmptySections = value;
                // Same pattern as WriteEmptyKeys: the rule only matters when Save writes the file,
                // which happens immediately under auto-save.
                objTheIniData.AcceptEmptySections = bAcceptEmptySections;
            }
        }
        
        /// <summary>
        /// Summary description for UseFileHeader.
        /// </summary>
        [DescriptionAttribute("Use File Header")]
        [CategoryAttribute("Behavior")]
        public bool UseFileHeader 
        { 
            get{ return bUseHeader; }
            set
            {
                bUseHeader = value;
                // Controls whether the comment header is written; SetUseHeader saves immediately
                // while auto-save is on.
                objTheIniData.SetUseHeader(bUseHeader);
            } 
        }
        
        /// <summary>
        /// Raised after SetValue, DeleteValue or DeleteSection succeed, each time with a new list
        /// of IniItem records.
        /// </summary>
        public event OnIniDataChanged IniDataChanged;

        /// <summary>
        /// Handler exceptions are swallowed so a failing subscriber cannot turn a successful change
        /// into an error for the caller; any subscribers after the failing one in the invocation
        /// list are not called.
        /// </summary>
        protected virtual void SendIniDataChangedEvent(CIniDataChangedEventArgs e)
        {
            try
            {
                if (IniDataChanged != null)
                {
                    IniDataChanged(this, e);
                }
            }
            catch { }
        }


        /// <summary>
        /// Raised after each successful write by the data object, including auto-saves and
        /// SaveCopy.
        /// </summary>
        public event OnIniFileSaved IniFileSaved;

        /// <summary>
        /// Same swallowing of handler exceptions as SendIniDataChangedEvent; the sender is this
        /// facade, not the data object.
        /// </summary>
        protected virtual void SendIniFileSavedEvent(System.IO.FileSystemEventArgs e)
        {
            try
            {
                if (IniFileSaved != null)
                {
                    IniFileSaved(this, e);
                }
            }
            catch { }
        }

        #region internal classes
        /* --------------------------------------------------------------------------------------- */
        /*							S U B			C L A S S E S
        /* --------------------------------------------------------------------------------------- */	
        /// <summary>
        /// Summary description for SubC_IniSectionData.
        /// </summary>
        internal class SubC_IniSectionData :
            Dictionary<string, string>
        {
            /// <summary>
            /// Maps lookup key to value inside one section; diKeyNameMemory reuses the same type to
            /// map lookup key to the key text as written.
            /// </summary>
            public SubC_IniSectionData() : base() { }
        }
        
        /// <summary>
        /// Summary description for SubC_IniFileData.
        /// </summary>
        internal class SubC_IniFileData :
            Dictionary<string, SubC_IniSectionData>
        {
            //Felder
            private Dictionary<string, string> diSectionNameMemory;
            /// <summary>
            /// Together with diSectionNameMemory, this keeps the written name for each lookup name.
            /// Every section in this dictionary needs entries in both, because Save, GetItems and
            /// GetAllItems index them without checks.
            /// </summary>
            private Dictionary<string, SubC_IniSectionData> diKeyNameMemory;
            
            /// <summary>
            /// Target of Save() and the value shown in the header's filename line.
            /// </summary>
            private string strFileName;

            private bool bIsCaseSensitive;
            private Encoding mCoder;
            /// <summary>
            /// Header lines without the comment prefix; GetFileHeader adds it.
            /// </summary>
            private string[] straFileHeader;
            


            //Events
            protected void sub_SendIniFileSavedEvent(System.IO.FileSystemEventArgs e)
            {
                // Handler exceptions are swallowed, so a failing subscriber does not make Save
                // report failure.
                try
                {
                    if (sub_IniFileSaved != null)
                    {
                        sub_IniFileSaved(this, e);
                    }
                }
                catch { }
            }


            internal event OnIniFileSaved sub_IniFileSaved;


            
            //standard settings
            private bool bWriteHeader = true;
            /// <summary>
            /// Defaults until the facade pushes its own settings in; AutoSave starts on, so a
            /// file-based instance writes on its first change.
            /// </summary>
            private bool bAcceptEmptyKeys = true;
            private bool bAcceptEmptySections = true;
            private bool bAutoSave = true;


            /// <summary>
            /// Fields are set before Load because parsing uses the case mode and the header records
            /// the filename.
            /// </summary>
            public SubC_IniFileData(string file, bool IsCaseSensitive, Encoding Coder)
            {
                strFileName = file;
                bIsCaseSensitive = IsCaseSensitive;
                mCoder = Coder;

                Load();
            }

            /// <summary>
            /// Same as the file constructor, but parses the given text; the filename is a
            /// placeholder that also appears in the header.
            /// </summary>
            public SubC_IniFileData(bool IsCaseSensitive, Encoding Coder, string content)
            {
                strFileName = "Is not set";
                bIsCaseSensitive = IsCaseSensitive;
                mCoder = Coder;
                Load(content);
            }




            //properties
            /// <summary>
            /// Summary description for AutoSave.
            /// </summary>
            [DescriptionAttribute("Set and Get the Auto Save Function")]
            [CategoryAttribute("Behavior")]
            public bool AutoSave
            {
                get { return bAutoSave; }
                set
                {
                    bAutoSave = value; 
                }
            }

            /// <summary>
            /// Summary description for Encoding.
            /// </summary>
            [DescriptionAttribute("Set and Get the Encoding")]
            [CategoryAttribute("Behavior")]
            public Encoding Encoding
            {
                get { return mCoder; }
                set
                {
                    mCoder = value;
                    // Changing the encoding rewrites the file straight away when auto-save is on.
                    if (bAutoSave)
                        Save();

                }
            }

            /// <summary>
            /// Summary description for AcceptEmptyKeys.
            /// </summary>
            [CategoryAttribute("Behavior")]
            [DescriptionAttribute("Write empty Keys to INI-File")]
            public bool AcceptEmptyKeys
            {
                get { return bAcceptEmptyKeys; }
                set
                {
                    bAcceptEmptyKeys = value;
                    if (bAutoSave)
                        Save();

                }
            }

            /// <summary>
            /// Summary description for AcceptEmptySections.
            /// </summary>
            [DescriptionAttribute("Write empty Sections to INI-File")]
            [CategoryAttribute("Behavior")]
            public bool AcceptEmptySections
            {
                get { return bAcceptEmptySections; }
                set
                {
                    bAcceptEmptySections = value;
                    if (bAutoSave)
                        Save();
                }
            }


            //Methoden
            #region Load
            public bool Load()
            {
                // Name memories start empty, and the header is reset to the standard one before
                // any reading.
                diSectionNameMemory = new Dictionary<string, string>();
                diKeyNameMemory = new Dictionary<string, SubC_IniSectionData>();
                CreateStandardHeader();

                System.IO.StreamReader fs = null;
                
                try
                {
                    // A missing file gives false with an empty data set; the constructor ignores
                    // the result.
                    if (!System.IO.File.Exists(strFileName))
                    {
                        return false;
                    }

                    // The true argument lets the reader choose the encoding from a byte order
                    // mark, so a file saved in a Unicode encoding reads back; without a mark it
                    // reads as UTF-8.
                    fs = new System.IO.StreamReader(strFileName, true);

                    //this string will be preceded to every contend immediately
                    //which not follows a section element
                    string akt_Section = "";

                    string section;
                    string section_mem;
                    string[] values;

                    // Reads line by line to the end; each trimmed line is treated as a section
                    // header, an entry, or ignored.
                    while (fs.Peek() != -1)
                    {
                        section = fs.ReadLine();
                        //remove left and right spaces and tabs
                        section = section.Trim();
                        if (section != "")
                        {
                            // A section header is any trimmed line wrapped in brackets, and its
                            // inner text is taken as is, so "[ A ]" gives the name " A ". "[]" is
                            // skipped, and the previous section stays current.
                            if (section.StartsWith("[") && section.EndsWith("]"))
                            {
                                section = section.Substring(1, section.Length - 2);
                                if (section != "")
                                {
                                    // The lowercased name is the lookup key when case-insensitive;
                                    // the written form goes to diSectionNameMemory for output.
                                    if (!bIsCaseSensitive)
                                        section_mem = section.ToLower();
                                    else
                                        section_mem = section;

                                    //only in the event that the section does not already exist 
                                    try
                                    {
                                        // A repeated header makes this Add throw before anything
                                        // is added, so the first section and its written name are
                                        // kept and the later lines merge into it.
                                        Add(section_mem, new SubC_IniSectionData());
                                        diKeyNameMemory.Add(section_mem, new SubC_IniSectionData());

                                        //memorising it miss the subsequent operation
                                        diSectionNameMemory.Add(section_mem, section);
                                    }
                                    catch { }

                                    //following variable is updated foreach new section
                                    akt_Section = section_mem;
                                }
                            }
                            else
                            {
                                // Entries count only after a section header and only if they
                                // contain '='. Lines before the first section are dropped here,
                                // including the header's rows of '='. This is why a saved file's
                                // header never reappears as data.
                                if ((akt_Section.Length != 0) && (section != "") && (section.IndexOf('=') >= 0))
                                {
                                    values = new string[2];
                                    // Splits at the first '=' only: "Path = a=b" gives the key
                                    // text "Path " and, after trimming, the value "a=b".
                                    values = section.Split(new char[] { '=' }, 2);
                                    string key_memory;
                                    
                                    // The lookup key is trimmed, and lowercased when
                                    // case-insensitive. The untrimmed key text is what Save writes
                                    // back, so "Path " comes out as "Path =a=b".
                                    if (!bIsCaseSensitive)
                                        key_memory = values[0].ToLower().Trim();
                                    else
                                        key_memory = values[0].Trim();
                                               
                                    try
                                    { //only in the event that the key does not already exist
                                        // Add throws on a repeated key; the catch then lets the
                                        // later line's value replace the earlier one, while the
                                        // key as first written is kept.
                                        this[akt_Section].Add(key_memory, values[1].Trim());
                                        diKeyNameMemory[akt_Section].Add(key_memory, values[0]);
                                    }
                                    catch
                                    { //if it exists only the value will be overwritten
                                        try
                                        {
                                            //this array is changed directly
                                            this[akt_Section][key_memory] = values[1];
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
                catch { return false; }
                finally
                {
                    try { fs.Close(); }
                    catch { }
                }
            }

            /// <summary>
            /// Same parsing rules as Load() but over a string; a null content makes the
            /// StringReader constructor throw, which is caught and gives false with empty data.
            /// </summary>
            public bool Load(string content)
            {
                diSectionNameMemory = new Dictionary<string, string>();
                diKeyNameMemory = new Dictionary<string, SubC_IniSectionData>();
                CreateStandardHeader();

                System.IO.StringReader fs = null;
                
                try
                {
                    fs = new System.IO.StringReader(content);

                    //this string will be preceded to every contend immediately
                    //which not follows a section element
                    string akt_Section = "";

                    while (fs.Peek() != -1)
                    {
                        string section = fs.ReadLine();
                        //remove left and right spaces and tabs
                        section = section.Trim();
                        if (section != "")
                        {
                            if (section.StartsWith("[") && section.EndsWith("]"))
                            {
                                section = section.Substring(1, section.Length - 2);
                                if (section != "")
                                {
                                    string section_mem;
                                    if (!bIsCaseSensitive)
                                        section_mem = section.ToLower();
                                    else
                                        section_mem = section;

                                    //only in the event that the section does not already exist 
                                    try
                                    {
                                        Add(section_mem, new SubC_IniSectionData());
                                        diKeyNameMemory.Add(section_mem, new SubC_IniSectionData());

                                        //memorising it miss the subsequent operation
                                        diSectionNameMemory.Add(section_mem, section);
                                    }
                                    catch { }

                                    //following variable is updated foreach new section
                                    akt_Section = section_mem;
                                }
                            }
                            else
                            {
                                if ((akt_Section.Length != 0) && (section != "") && (section.IndexOf('=') >= 0))
                                {
                                    string[] values = new string[2];
                                    values = section.Split(new char[] { '=' }, 2);
                                    string key_memory;

                                    if (!bIsCaseSensitive)
                                        key_memory = values[0].ToLower().Trim();
                                    else
                                        key_memory = values[0].Trim();

                                    try
                                    { //only in the event that the key does not already exist
                                        this[akt_Section].Add(key_memory, values[1].Trim());
                                        diKeyNameMemory[akt_Section].Add(key_memory, values[0]);
                                    }
                                    catch
                                    { //if it exists only the value will be overwritten
                                        try
                                        {
                                            //this array is changed directly
                                            this[akt_Section][key_memory] = values[1];
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    return true;
                }
                catch { return false; }
                finally
                {
                    try { fs.Close(); }
                    catch { }
                }
            }
            #endregion
          
            #region Save
            /// <summary>
            /// Every auto-save goes through here, writing to the path given at construction.
            /// </summary>
            public bool Save()
            {
                return Save(strFileName);
            }

            /// <summary>
            /// Rewrites the whole file from memory, so anything that was in the file but not kept
            /// at load, such as comments or lines without '=', is gone after a save.
            /// </summary>
            public bool Save(string Filename)
            {
                System.IO.FileStream fs = null;

                try
                {
                    System.IO.StreamWriter sw = null;
                    /* create; create file and overwrite if it exists */
                    fs = new System.IO.FileStream(Filename, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                    // Writes in the configured encoding; StreamWriter puts that encoding's byte
                    // order mark, if it has one, at the start of the new file.
                    sw = new System.IO.StreamWriter(fs, mCoder);

                    /* write the header to file */
                    if (bWriteHeader)
                        sw.WriteLine(GetFileHeader());

                    // Sections and their keys are written in dictionary enumeration order, using
                    // the written names from the two name memories; each written section block
                    // ends with a blank line.
                    foreach (string section_mem in Keys)
                    {
                        // Both flags on: every section and entry is written, including "[S]" with
                        // no entries and lines such as "Key=".
                        if (bAcceptEmptySections == true && bAcceptEmptyKeys == true)
                        {                            
                            sw.WriteLine("[" + diSectionNameMemory[section_mem] + "]");
                            foreach (string key_mem in this[section_mem].Keys)
                            {
                                sw.WriteLine(diKeyNameMemory[section_mem][key_mem] + "=" + this[section_mem][key_mem]);
                            }                     
                            sw.WriteLine();
                        }
                        else if (bAcceptEmptySections == true && bAcceptEmptyKeys == false)
                        {
                            // Empty sections are kept, but entries whose key text or value is
                            // empty are left out; a section holding only "Key=" is written as a
                            // bare header.
                            sw.WriteLine("[" + diSectionNameMemory[section_mem] + "]");
                            foreach (string key_mem in this[section_mem].Keys)
                            {
                                /* filter empty keys and empty values (only if they're empty) */
                                if ((diKeyNameMemory[section_mem][key_mem] != "") && (this[section_mem][key_mem] != ""))
                                    sw.WriteLine(diKeyNameMemory[section_mem][key_mem] + "=" + this[section_mem][key_mem]);
                            }
                            sw.WriteLine();
                        }
                        else if (bAcceptEmptySections == false && bAcceptEmptyKeys == true)
                        {
                            // Every entry is written, but a section with no entries at all is
                            // omitted.
                            if (this[section_mem].Count > 0)
                            {
                                sw.WriteLine("[" + diSectionNameMemory[section_mem] + "]");
                                foreach (string key_mem in this[section_mem].Keys)
                                {
                                    sw.WriteLine(diKeyNameMemory[section_mem][key_mem] + "=" + this[section_mem][key_mem]);
                                }
                                sw.WriteLine();
                            }
                        }
                        else
                        {
                            // Both flags off: a section is written only if at least one entry has
                            // both key text and value, and then only those entries. For example, a
                            // section with "A=" and "B=1" becomes "[S]" followed by "B=1".
                            bool no_section;
                            //are there no accounts without values? (only then there will be saved there're some entrys)
                            no_section = true;
                            foreach (string key_mem in this[section_mem].Keys)
                            {
                                if ((diKeyNameMemory[section_mem][key_mem] != "") && (this[section_mem][key_mem] != ""))
                                    no_section = false;
                            }

                            if (no_section == false)
                            {
                                sw.WriteLine("[" + diSectionNameMemory[section_mem] + "]");
                                foreach (string key_mem in this[section_mem].Keys)
                                {
                                    /* filter empty keys and empty values (only if they're empty) */
                                    if ((diKeyNameMemory[section_mem][key_mem] != "") && (this[section_mem][key_mem] != ""))
                                        sw.WriteLine(diKeyNameMemory[section_mem][key_mem] + "=" + this[section_mem][key_mem]);
                                }
                                sw.WriteLine();
                            }
                        }
                        //write the current buffer to the file 
                        sw.Flush();
                    }

                    //write the last buffer to the file
                    sw.Flush();
                    // The file is closed before the saved event so handlers can open it; the
                    // finally closes it again, which a FileStream allows.
                    fs.Close();
                    // The event args split the path into directory and file name; the facade
                    // forwards them unchanged.
                    sub_SendIniFileSavedEvent(new System.IO.FileSystemEventArgs(System.IO.WatcherChangeTypes.Changed,
                                                                                System.IO.Path.GetDirectoryName(Filename),
                                                                                System.IO.Path.GetFileName(Filename)));

                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure while writing, including a section missing from the name
                    // memories, is logged and reported as false.
                    StaticLog.Write(ex);
                    return false;
                }
                finally
                {
                    try { fs.Close(); }
                    catch { }
                }
            }
            #endregion
            
            #region Delete
            /// <summary>
            /// Both names are normalized like every lookup. A missing section throws
            /// KeyNotFoundException, which is logged and gives false; a missing key in an existing
            /// section changes nothing and still returns true.
            /// </summary>
            public bool DeleteValue(string Section, string Key)
            {
                try
                {
                    string section_mem;
                    string key_mem;

                    if (!bIsCaseSensitive)
                    {
                        section_mem = Section.ToLower();
                        key_mem = Key.ToLower();
                    }
                    else
                    {
                        section_mem = Section;
                        key_mem = Key;
                    }

                    // Removed from both dictionaries so value and written name stay in step.
                    this[section_mem].Remove(key_mem);
                    diKeyNameMemory[section_mem].Remove(key_mem);

                    if (bAutoSave)
                        Save();

                    return true;
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);
                    return false;
                }
            }

            /// <summary>
            /// Removing a section that is not there changes none of the three dictionaries and does
            /// not throw, so this returns true and still auto-saves.
            /// </summary>
            public bool DeleteSection(string Section)
            {
                try
                {
                    string section_mem;

                    if (!bIsCaseSensitive)
                    {
                        section_mem = Section.ToLower();
                    }
                    else
                    {
                        section_mem = Section;
                    }

                    Remove(section_mem);
                    diKeyNameMemory.Remove(section_mem);
                    diSectionNameMemory.Remove(section_mem);

                    if (bAutoSave)
                        Save();

                    return true;
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);
                    return false;
                }
            }
            #endregion

            #region Get
            /// <summary>
            /// Returns the stored value, or Constants.strError when the section or key is absent or
            /// a name is null, since those exceptions are caught; callers compare against that
            /// marker, not against null.
            /// </summary>
            public string GetValue(string Section, string Key)
            {
                try
                {
                    if (!bIsCaseSensitive)
                    {
                        Section = Section.ToLower();
                        Key = Key.ToLower();
                    }

                    if (ContainsKey(Section))
                    {
                        if (this[Section].ContainsKey(Key))
                        {
                            return this[Section][Key];
                        }
                        else
                        {
                            return Constants.strError;
                        }
                    }
                    else
                    {
                        return Constants.strError;
                    }
                }
                catch (Exception ex) 
                {
                    StaticLog.Write(ex);
                    return  Constants.strError; 
                }
            }
            #endregion

            #region Set
            /// <summary>
            /// Names passed here become the written names only when first created. For example,
            /// when case-insensitive, SetValue("Net","Port","80") on empty data stores the lookups
            /// "net" and "port" and writes "[Net]" and "Port=80". A later
            /// SetValue("NET","PORT","81") changes only the value.
            /// </summary>
            public bool SetValue(string Section, string Key, string Value)
            {
                try
                {
                    string section_mem;
                    string key_mem;

                    if (!bIsCaseSensitive)
                    {
                        section_mem = Section.ToLower();
                        key_mem = Key.ToLower();
                    }
                    else
                    {
                        section_mem = Section;
                        key_mem = Key;
                    }

                    // HasSection and GetValue take the names as given and normalize them
                    // themselves.
                    if (HasSection(Section))
                    {
                        /* check if the key exists */
                        if (GetValue(Section, Key) != Constants.strError)
                        { /* already existing */
                            this[section_mem][key_mem] = Value;
                        }
                        else
                        { /* key doesn't exist */
                            this[section_mem].Add(key_mem, Value);
                            diKeyNameMemory[section_mem].Add(key_mem, Key);
                        }
                    }
                    else
                    {
                        // A new section gets entries in all three dictionaries at once, so Save
                        // and the item getters can index them.
                        this.Add(section_mem, new SubC_IniSectionData());
                        diKeyNameMemory.Add(section_mem, new SubC_IniSectionData());
                        diSectionNameMemory.Add(section_mem, Section);
                        this[section_mem].Add(key_mem, Value);
                        diKeyNameMemory[section_mem].Add(key_mem, Key);
                    }
                    // Saves after each successful change while auto-save is on; a failed save is
                    // logged inside Save and does not change this method's true result.
                    if (bAutoSave)
                        Save();

                    return true;
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);
                    return false;
                }
            }
            #endregion

            #region Has
            /// <summary>
            /// Compares the normalized name with each lookup key in turn, which gives the same
            /// answer as ContainsKey.
            /// </summary>
            public bool HasSection(string section)
            {
                if (!bIsCaseSensitive)
                    section = section.ToLower();

                foreach (KeyValuePair<string, SubC_IniSectionData> section_mem in this)
                {
                    if (section_mem.Key == section)
                        return true;
                }

                return false;
            }
            #endregion   
            #region GetAll
            /// <summary>
            /// Returns lookup names, which are lowercased in case-insensitive mode; GetAllKeys and
            /// the item getters return names as written.
            /// </summary>
            public List<string> GetAllSections()
            {
                try
                {
                    List<string> saSections = new List<string>();
                    foreach (string section_mem in this.Keys)
                    {
                        saSections.Add(section_mem);
                    }
                    return saSections;
                }
                catch (Exception ex)
                {
                    StaticLog.Write(ex);
                    return (List<string>)Constants.CollectionError;
                }
            }

            /// <summary>
            /// Keys of one section as written, in enumeration order; an unknown section throws
            /// inside, is logged and gives the collection error value.
            /// </summary>
            public List<string> GetAllKeys(string Section)
            {
                try
                {
                    if (!bIsCaseSensitive)
                        Section = Section.ToLower();

                    List<string> saKeys = new List<string>();
                    foreach (string key_mem in this[Section].Keys)
                    {
                        saKeys.Add(diKeyNameMemory[Section][key_mem]);
                    }
                    return saKeys;
                }
                catch (Exception ex) 
                { 
                    StaticLog.Write(ex);
                    
                    return (List<string>)Constants.CollectionError; 
                }
            }

            /// <summary>
            /// Flattens the keys of all sections, so the same key text appears once for each
            /// section that holds it; an entry missing from the name memory is skipped.
            /// </summary>
            public List<string> GetAllKeys()
            {
                try
                {
                    List<string> saKeys = new List<string>();
                    foreach (string section_mem in this.Keys)
                    {
                        foreach (string key_mem in this[section_mem].Keys)
                        {
                            try 
                            { saKeys.Add(diKeyNameMemory[section_mem][key_mem]); }
                            catch { }
                        }
                    }
                    return saKeys;
                }
                catch (Exception ex) 
                { 
                    StaticLog.Write(ex);

                    return (List<string>)Constants.CollectionError; 
                }
            }

            /// <summary>
            /// Builds new IniItem records with written names and State Idle; changing the returned
            /// items does not change the stored data.
            /// </summary>
            public List<IniItem> GetItems(string Section)
            {
                try
                {
                    if (!bIsCaseSensitive)
                        Section = Section.ToLower();
                    
                    List<IniItem> tirItems = new List<IniItem>();
                    foreach (string key_mem in this[Section].Keys)
                    {
                        IniItem tItem = new IniItem();
                        tItem.Key = diKeyNameMemory[Section][key_mem];
                        tItem.Value = this[Section][key_mem];
                        tItem.Section = diSectionNameMemory[Section];
                        tItem.State = IniItemState.Idle;

                        tirItems.Add(tItem);
                    }
                    return tirItems;
                }
                catch (Exception ex)
                { 
                    StaticLog.Write(ex);

                    return (List<IniItem>)Constants.CollectionError; 
                }
            }

            /// <summary>
            /// Same records for every section, grouped section by section; ReloadFromContent relies
            /// on this grouping to write each header once.
            /// </summary>
            public List<IniItem> GetAllItems()
            {
                try
                {
                    List<IniItem> tirItems = new List<IniItem>();
                    foreach (string section_mem in this.Keys)
                    {
                        foreach (string key_mem in this[section_mem].Keys)
                        {
                            IniItem tItem = new IniItem();

                            tItem.Key = diKeyNameMemory[section_mem][key_mem];
                            tItem.Value = this[section_mem][key_mem];
                            tItem.Section = diSectionNameMemory[section_mem];
                            tItem.State = IniItemState.Idle;

                            tirItems.Add(tItem);
                        }
                    }
                    return tirItems;
                }
                catch (Exception ex)
                { 
                    StaticLog.Write(ex);

                    return (List<IniItem>)Constants.CollectionError; 
                }
            }

            /// <summary>
            /// For each value: trim it, substitute EmptyMarker when empty, replace each Replace
            /// string with a space, then trim again. For example, " a_b " with Replace ["_"] gives
            /// "a b". The marker itself also passes through the replacements.
            /// </summary>
            public List<IniItem> GetAllItems(string EmptyMarker, List<string> Replace)
            {
                try
                {
                    List<IniItem> tirItems = new List<IniItem>();
                    foreach (string section_mem in this.Keys)
                    {
                        foreach (string key_mem in this[section_mem].Keys)
                        {
                                                               
                            IniItem tItem = new IniItem();

                            tItem.Key = diKeyNameMemory[section_mem][key_mem];

                            tItem.Value = this[section_mem][key_mem].Trim();
                            if (tItem.Value == "")
                                tItem.Value = EmptyMarker;
                            
                            foreach (string strReplace in Replace)
                            {
                                tItem.Value = tItem.Value.Replace(strReplace, " ");
                            }
                            
                            tItem.Value = tItem.Value.Trim();
                            
                            tItem.Section = diSectionNameMemory[section_mem];
                            tItem.State = IniItemState.Idle;

                            tirItems.Add(tItem);
                        }
                    }
                    return tirItems;
                }
                catch (Exception ex)
                { 
                    StaticLog.Write(ex);

                    return (List<IniItem>)Constants.CollectionError; 
                }
            }
            #endregion

            #region Header
            /// <summary>
            /// Header use takes effect on the next write; with auto-save on, that write happens
            /// now.
            /// </summary>
            public void SetUseHeader(bool value)
            {
                bWriteHeader = value;

                if (bAutoSave)
                    Save();
            }

            /// <summary>
            /// Replaces the header lines; a null array makes GetFileHeader throw inside Save, which
            /// then logs it and returns false.
            /// </summary>
            public void SetNewHeader(string[] TheHeader)
            {
                straFileHeader = TheHeader;

                if (bAutoSave)
                    Save();
            }

            /// <summary>
            /// Builds eight header lines from the application information when it is valid,
            /// otherwise from "Unknown" values and the installed UI culture. The date uses that
            /// culture's short date pattern and is taken when the data loads, not when it is saved.
            /// </summary>
            private void CreateStandardHeader()
            {
                //get the application informations
                CApplicationInformation objCAppinfo = new CApplicationInformation();

                string strCompanyName = "Unknown";
                string strUser = "Unknown";
                string strApplicationName = "Unknown";
                string strApplicationVersion = "Unknown";
                System.Globalization.CultureInfo culture = System.Globalization.CultureInfo.InstalledUICulture;
                

                if (objCAppinfo._ApplicationDataIsValid)
                {
                    strCompanyName = objCAppinfo.ApplicationCompanyName;
                    strApplicationName = objCAppinfo.ApplicationName;
                    strApplicationVersion = objCAppinfo.ApplicationVersion;
                    strUser = objCAppinfo.ApplicationCurrentUser;
                    culture = objCAppinfo.ApplicationCurrentCultureInfo;
                }

                //get the date
                DateTime tDTime = DateTime.Now;

                //set the header
                straFileHeader = new string[8];
                straFileHeader[0] = "===========================================================================================";
                                   
                straFileHeader[1] = "Application:  " + strApplicationName;
                straFileHeader[2] = "Namespace:    " + strCompanyName;
                straFileHeader[3] = "Filename:     " + strFileName;
                straFileHeader[4] = "Version:      " + strApplicationVersion;
                         
                straFileHeader[5] = "Last Change:  " + tDTime.ToString("d", culture);
                straFileHeader[6] = "User:         " + strUser;
                straFileHeader[7] = "===========================================================================================";
            }

            /// <summary>
            /// Prefixes every line with "// " and ends each with a newline; Save's WriteLine adds
            /// one more, leaving a blank line between the header and the first section.
            /// </summary>
            public string GetFileHeader()
            {
                StringBuilder sbFileHeader = new StringBuilder();
                for (int line = 0; line < straFileHeader.Length; line++)
                {
                    sbFileHeader.Append("// " + straFileHeader[line] + Environment.NewLine);
                }
                return sbFileHeader.ToString();
            }
            #endregion

        }
        #endregion
        #region interface
        /* ------------------------------------------------------------------------------------------ */
        /*                      I N T E R F A C E    I M P L E M E N T A T I O N
        /* ------------------------------------------------------------------------------------------ */
        //GET, SET Filename
        public string GetFilename() { return strFilename; }
        /// <summary>
        /// Same as setting the Filename property: the path is re-read and in-memory entries are
        /// dropped.
        /// </summary>
        public void SetFilename(string Filename)
        {
            strFilename = Filename;
            InitClass(strFilename);
        }

        //GET, SET Encoder
        public Encoding GetEncoding() { return mCoding; }
        /// <summary>
        /// Same as the Encoder property setter.
        /// </summary>
        public void SetEncoding(Encoding Encoder)
        {
            mCoding = Encoder;
            objTheIniData.Encoding = mCoding;
        }

        //GET, SET IsCaseSensetive
        public bool GetCaseSensitivity() { return bIsCaseSensitive; }
        /// <summary>
        /// Same steps as the IsCaseSensetive setter.
        /// </summary>
        public void SetCaseSensitivity(bool IsCaseSensitive)
        {
            bIsCaseSensitive = IsCaseSensitive;
            if (bIsFile)
                InitClass(strFilename);
            else
                ReloadFromContent();
            if (bIsFile && bAutoSave)
                objTheIniData.Save();
        }
     
        //GET, SET AutoSave
        public void SetAutoSave(bool value) 
        {
            if (bAutoSave)
            {
                bAutoSave = value;
                objTheIniData.AutoSave = bAutoSave; 
            }
        }

        public bool GetAutoSave()
        {
            return bAutoSave;
        }

        //SET WriteEmptyKeys
        public void SetWriteEmptyKeys(bool value)
        {
            bAcceptEmptyKeys = value;
            objTheIniData.AcceptEmptyKeys = value;
        }

        public bool GetWriteEmptyKeys()
        {
           return bAcceptEmptyKeys;
        }

        //SET WriteEmptySections
        public void SetWriteEmptySections(bool value)
        {
            bAcceptEmptySections = value;
            objTheIniData.AcceptEmptySections = value;  
        }

        public bool GetWriteEmptySections()
        {
            return bAcceptEmptySections;
        }

        public void SetUseFileHeader(bool value)
        {
            bUseHeader = value;
            objTheIniData.SetUseHeader(bUseHeader);
        }

        public bool GetUseFileHeader()
        {
            return bUseHeader;
        }
               
        //SET, GET Filehandling
        public void SetNewFileHeader(string[] header) 
        {
            // Forwards the lines; the data object saves at once while auto-save is on.
            objTheIniData.SetNewHeader(header);
        }

        public string GetFileHeader() 
        { 
            return objTheIniData.GetFileHeader(); 
        }

        /// <summary>
        /// Returns false without touching the disk for content-based instances, because &amp;&amp;
        /// stops before the data object's Save is called.
        /// </summary>
        public bool Save() 
        { 
            return  (bIsFile && objTheIniData.Save()); 
        }

        /// <summary>
        /// Writes the current data to another path in the configured encoding and fires
        /// IniFileSaved for that path; the instance stays bound to its own filename.
        /// </summary>
        public bool SaveCopy(string Filename)
        {
            return objTheIniData.Save(Filename);
        }

        //DELETE Operations
        public bool DeleteValue(string Section, string Key)
        {
            //Store the old value
            string strOldValue = GetValue(Section, Key);
            // The old value must be read before this call, since afterwards GetValue only returns
            // the error marker.
            bool bSuccess = objTheIniData.DeleteValue(Section, Key);

            if (bSuccess)
            {
                oaChangeList = new List<IniItem>();
                IniItem tirItem = new IniItem();
                                    
                // The event reports the value that was removed, with the section and key as the
                // caller passed them, not as written in the file.
                tirItem.Value = strOldValue;
                tirItem.Key = Key;
                tirItem.Section = Section;
                
                tirItem.State = IniItemState.Deleted;
                                    
                oaChangeList.Add(tirItem);

                SendIniDataChangedEvent(new CIniDataChangedEventArgs(oaChangeList));
            } 

            return bSuccess;
        }

        public bool DeleteSection(string Section)
        {
            try
            {
                // Items are collected before deleting so the event can list every removed entry
                // with its value; the event uses the caller's section name and the keys as
                // written.
                List<IniItem> tirItems = GetAllValues(Section);
                bool bSuccess = objTheIniData.DeleteSection(Section);

                if (bSuccess)
                {
                    oaChangeList = new List<IniItem>();

                    for (int i = 0; i < tirItems.Count; i++)
                    {
                        IniItem tirItem = new IniItem();
                        tirItem.State = IniItemState.Deleted;
                        tirItem.Section = Section;
                        tirItem.Key = tirItems[i].Key;
                        tirItem.Value = tirItems[i].Value;

                        oaChangeList.Add(tirItem);
                    }

                    //Fire a IniDataChangedEvent
                    SendIniDataChangedEvent(new CIniDataChangedEventArgs(oaChangeList));
                }
                return bSuccess;
            }
            catch { return false; }
        }
        //GET, SET IniValue Methods
        public string GetValue(string Section, string Key) 
        {
            // Returns Constants.strError when the entry is absent; the overloads below map that
            // marker to a caller's placeholder.
            return objTheIniData.GetValue(Section, Key);
        }

        /// <summary>
        /// Missing entries and empty values both come back as EmptyMarker, so the caller cannot
        /// tell them apart.
        /// </summary>
        public string GetValue(string Section, string Key, string EmptyMarker)
        {
            string value = objTheIniData.GetValue(Section, Key);
            if (value == Constants.strError)
            {
                return EmptyMarker;
            }
            else
            {
                if (value == "")
                    return EmptyMarker;
                else
                    return value;
            }
        }

        /// <summary>
        /// Replacing happens after the empty check, so a value that becomes empty after replacing
        /// and trimming is returned as "" rather than EmptyMarker. For example, "__" with Replace
        /// ["_"] gives "".
        /// </summary>
        public string GetValue(string Section, string Key, string EmptyMarker, List<string> Replace)
        {
            string value = objTheIniData.GetValue(Section, Key);
            if (value == Constants.strError)
            {
                return EmptyMarker;
            }
            else
            {
                if (value == "")
                    return EmptyMarker;
                else
                {
                    //First Replace all strings
                    if (Replace != null)
                    {
                        foreach (string str in Replace)
                        {
                            value = value.Replace(str, " ");
                        }
                    }
                    //Then Trim the value
                    value = value.Trim();
                    return value;
                }
            }
        }

        /// <summary>
        /// Each key of Replace is swapped for its mapped value in dictionary enumeration order, and
        /// each step works on the previous result. For example, applying "a"→"b" before "b"→"c"
        /// turns "ab" into "bb" and then "cc".
        /// </summary>
        public string GetValue(string Section, string Key, string EmptyMarker, Dictionary<string,string> Replace)
        {
            string value = objTheIniData.GetValue(Section, Key);
            if (value == Constants.strError)
            {
                return EmptyMarker;
            }
            else
            {
                if (value == "")
                    return EmptyMarker;
                else
                {
                    //First Replace all strings
                    if (Replace != null)
                    {
                        foreach (string str in Replace.Keys)
                        {
                            value = value.Replace(str, Replace[str]);
                        }
                    }
                    //Then Trim the value
                    value = value.Trim();
                    return value;
                }
            }
        }

        /// <summary>
        /// No event fires when the new value equals the old one, though the data object still
        /// auto-saves; setting "80" over "80" writes the file but raises nothing.
        /// </summary>
        public bool SetValue(string Section, string Key, string Value)
        { 
            try
            {
                //Store the old value
                string strOldValue = GetValue(Section, Key);
                bool bSuccess = objTheIniData.SetValue(Section, Key, Value);

                if (bSuccess && strOldValue != Value)
                {
                    //Fire a IniDataChangedEvent
                    oaChangeList = new List<IniItem>();
                    IniItem tirItem = new IniItem();
                    tirItem.Key = Key;
                    // The event carries only the new value; the old one is used just to choose
                    // between New and Modified.
                    tirItem.Value = Value;
                    tirItem.Section = Section;

                    // The error marker from the earlier GetValue means the section or key did not
                    // exist, so the change is reported as New.
                    if (strOldValue == Constants.strError)
                    {
                        tirItem.State = IniItemState.New;           //new section or new item in an existing section
                    }
                    else
                    {
                        tirItem.State = IniItemState.Modified;      //existing item is changed
                    }
                    oaChangeList.Add(tirItem);

                    SendIniDataChangedEvent(new CIniDataChangedEventArgs(oaChangeList));
                }

                return bSuccess;
            }
            catch
            {
                return false;
            }
        }

        //HAS, GetAll
        public bool CheckSection(string Section)
        {
            // Applies the same case normalization as every other lookup.
            return objTheIniData.HasSection(Section);
        }

        public List<string> GetAllSections() 
        { 
            return objTheIniData.GetAllSections(); 
        }

        public List<string> GetAllKeys() 
        { 
            return objTheIniData.GetAllKeys(); 
        }

        public List<string> GetAllKeys(string Section) 
        {
            return objTheIniData.GetAllKeys(Section); 
        }

        /// <summary>
        /// Returns the items of one section, each with key, value and written section name, taken
        /// from GetItems.
        /// </summary>
        public List<IniItem> GetAllValues(string Section) 
        { 
            return objTheIniData.GetItems(Section); 
        }

        public List<IniItem> GetAllValues() 
        { 
            return objTheIniData.GetAllItems(); 
        }

        public List<IniItem> GetAllValues(string EmptyMarker, List<string> Replace)
        { 
            return objTheIniData.GetAllItems(EmptyMarker, Replace); 
        }

        #endregion
        
        #region private methods
        /* ------------------------------------------------------------------------------------------ */
        /*                      P R I V A T E 		 M E T H O D E N  
        /* ------------------------------------------------------------------------------------------ */
        private void InitClass(string Filename)
        {
            // Binds this instance to a file path; bIsFile becomes true even for an instance first
            // built from text.
            strFilename = Filename;
            bIsFile = true;

            //Class, in which all settings are stored
            objTheIniData = new SubC_IniFileData(strFilename, bIsCaseSensitive, mCoding);

            // The old data object is dropped together with its subscription, so the handler is
            // attached again to the new one.
            objTheIniData.sub_IniFileSaved += new OnIniFileSaved(TheIniData_sub_IniFileSaved);
        }

        /// <summary>
        /// Turns the current data back into INI text using the written names and parses it again
        /// under the current case mode. For example, when switching to case-insensitive, entries
        /// "x=1" and "X=2" in one section merge into key "x" with value "2". A section without
        /// entries yields no items and so is not carried over.
        /// </summary>
        private void ReloadFromContent()
        {
            StringBuilder sbContent = new StringBuilder();
            string strLastSection = null;
            foreach (IniItem tItem in objTheIniData.GetAllItems())
            {
                // Items arrive grouped by section, so a header line is emitted only when the
                // section name changes.
                if (tItem.Section != strLastSection)
                {
                    sbContent.AppendLine("[" + tItem.Section + "]");
                    strLastSection = tItem.Section;
                }
                sbContent.AppendLine(tItem.Key + "=" + tItem.Value);
            }

            // Rebuilt under the new case mode; AutoSave is copied and the saved handler attached
            // again.
            objTheIniData = new SubC_IniFileData(bIsCaseSensitive, mCoding, sbContent.ToString());
            objTheIniData.AutoSave = bAutoSave;
            objTheIniData.sub_IniFileSaved += new OnIniFileSaved(TheIniData_sub_IniFileSaved);
        }

        #endregion

        private delegate void Sub_OnIniFileSaved(object sender, System.IO.FileSystemEventArgs e);
    }
}
