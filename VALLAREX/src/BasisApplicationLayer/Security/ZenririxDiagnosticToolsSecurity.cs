/*
 * Works out a user's access level from a mail string and a code kept in the current user's
 * registry area, then turns that level into permission flags for reporting and EOL features. The
 * constructor runs LoadSecurity, which reads the stored values and may switch to a same-day code.
 * It then writes the active mail and code into the application settings and ends with SetRights.
 * The mail and code setters follow the same order: update the fields, persist them, then call
 * SetRights, so the level and the Reporter and EOL objects are rebuilt from strMail and strCode. A
 * code matches a level only when it equals the six-character serial that Calculate_Key derives
 * from the mail for that level.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.BasisApplicationLayer.Security;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings;

namespace VALLAREX.BasisApplicationLayer.Security
{
    public class ZenririxDiagnosticToolsSecurity
    {
        private EOL objEOLSecurity;
        private Reporter objReportSecurity;
        UserLevel objActualUserLevel;
        /// <summary>
        /// Active credentials; SetRights and SaveDataToSetting read only these two, and during
        /// one-day access they hold the one-day mail and code.
        /// </summary>
        string strMail = Constants.strError;
        string strCode = Constants.strError;
        /// <summary>
        /// strOneDayTime holds a day-of-month number as text, written by the one-day code setter
        /// and checked on load.
        /// </summary>
        string strOneDayTime = Constants.strError;
        string strOneDayMail = Constants.strError;
        string strOneDayCode = Constants.strError;
        /// <summary>
        /// Values shown through the public properties, which can differ from the active credentials
        /// while one-day access is in use.
        /// </summary>
        private string sGUIMail = "";
        private string sGUICode = "";
        private string sGUIonDayCode = "";
        private string sGUIonDayMail = "";
        RegistryAccessClass regAccess;
        Settings.Settings myset;
        /// <summary>
        /// Registry value names, all read and written under the KeySecCodeSubFolder subkey of the
        /// user base.
        /// </summary>
        private string KeySecCodeValueName = "Mail";
        private string KeySecCodeValueCode = "KeyCode";
        private string KeySecCodeOneDayValueTime = "CodeLicense";
        private string KeySecCodeOneDayValueName = "CodeName";
        private string KeySecCodeOneDayValueCode = "CodeKey";
        private string KeySecCodeSubFolder = "SecurityArea";
        /// <summary>
        /// Set only when one-day credentials have replaced the permanent ones, either on load or
        /// through UserOneDaySecurityCode.
        /// </summary>
        private bool bOneDayAcces = false;

        public ZenririxDiagnosticToolsSecurity()
        {
            LoadSecurity();
        }

        private void LoadSecurity()
        {
            regAccess = new RegistryAccessClass();
            // Each value is trimmed and then compared below with Constants.strError to tell set
            // values from unset ones.
            strMail = regAccess.GetRegistrySValue(KeySecCodeValueName, KeySecCodeSubFolder, RegistryKeyBase.User); 
            strMail = strMail.Trim();
            strCode = regAccess.GetRegistrySValue(KeySecCodeValueCode, KeySecCodeSubFolder, RegistryKeyBase.User); 
            strCode = strCode.Trim();
            strOneDayTime = regAccess.GetRegistrySValue(KeySecCodeOneDayValueTime, KeySecCodeSubFolder, RegistryKeyBase.User); 
            strOneDayTime = strOneDayTime.Trim();
            strOneDayMail = regAccess.GetRegistrySValue(KeySecCodeOneDayValueName, KeySecCodeSubFolder, RegistryKeyBase.User); 
            strOneDayMail = strOneDayMail.Trim();
            strOneDayCode = regAccess.GetRegistrySValue(KeySecCodeOneDayValueCode, KeySecCodeSubFolder, RegistryKeyBase.User); 
            strOneDayCode = strOneDayCode.Trim();
            

            // The one-day values are considered only when a permanent mail and code are both
            // present.
            if ((strMail != Constants.strError) &&
                (strCode != Constants.strError))
            {
                sGUIMail = strMail;
                sGUICode = strCode;
                UserLevel userLevel = CalculateUserLevel(strMail, strCode);

                if ((strOneDayTime != Constants.strError) &&
                    (strOneDayMail != Constants.strError) &&
                    (strOneDayCode != Constants.strError))
                {
                    sGUIonDayCode = strOneDayCode;
                    sGUIonDayMail = strOneDayMail;

                    UserLevel userLevelonDay = CalculateUserLevel(strOneDayMail, strOneDayCode);

                    // Only the day of the month is compared; for example, a stored "14" matches on
                    // the 14th of any month.
                    if (strOneDayTime == DateTime.Now.Day.ToString())
                    {
                        // A one-day code takes over only if it grants a strictly higher level;
                        // otherwise the permanent credentials stay active.
                        if (userLevelonDay > userLevel)
                        {
                            strMail = strOneDayMail;
                            strCode = strOneDayCode;
                            objActualUserLevel = userLevelonDay;
                            bOneDayAcces = true;
                        }
                    }
                    else
                    {
                        objActualUserLevel = userLevel;
                        // On any other day the one-day values are overwritten with the error
                        // marker, so the next load skips this branch.
                        regAccess.SetRegistrySValue(Constants.strError, KeySecCodeOneDayValueTime, KeySecCodeSubFolder, false,RegistryKeyBase.User);
                        regAccess.SetRegistrySValue(Constants.strError, KeySecCodeOneDayValueName, KeySecCodeSubFolder, false,RegistryKeyBase.User);
                        regAccess.SetRegistrySValue(Constants.strError, KeySecCodeOneDayValueCode, KeySecCodeSubFolder, false,RegistryKeyBase.User);
                        sGUIonDayCode = "";
                        sGUIonDayMail = "";
                        bOneDayAcces = false;
                        SaveDataToSetting();
                    }

                }
                else
                {
                    objActualUserLevel = userLevel;
                    sGUIonDayCode = "";
                    sGUIonDayMail = "";
                }
            }
            else
            {
                // Without stored credentials the user is a Customer, and the active and displayed
                // values become empty.
                objActualUserLevel = UserLevel.Customer;
                strMail = "";
                strCode = "";
                sGUIMail = "";
                sGUICode = "";
            }
            // SetRights recomputes objActualUserLevel from strMail and strCode, so the level
            // assigned in the branches above is replaced here.
            SaveDataToSetting();
            SetRights();
        }

        public UserLevel UserLevel { get { return objActualUserLevel; }}

        /// <summary>
        /// Setting only the mail re-evaluates it against the current code, so the level can drop to
        /// Customer until a matching code is also set.
        /// </summary>
        public string UserMailAdr
        {
            get { return sGUIMail; }
            set 
            { 
                sGUIMail = value;
                strMail = sGUIMail;
                regAccess.SetRegistrySValue(strMail, KeySecCodeValueName, KeySecCodeSubFolder, true,RegistryKeyBase.User);
                SaveDataToSetting();
                SetRights();
            }
        }

        /// <summary>
        /// Stored and re-evaluated against the current mail, in the same order as the mail setter.
        /// </summary>
        public string UserSecurityCode
        {
            get { return sGUICode; }
            set
            {
                sGUICode = value;
                strCode = sGUICode;
                regAccess.SetRegistrySValue(strCode,KeySecCodeValueCode, KeySecCodeSubFolder, true, RegistryKeyBase.User);
                SaveDataToSetting();
                SetRights();
            }
        }

        /// <summary>
        /// Uses strOneDayMail, so UserOneDaySecurityMail has to be set first; otherwise the value
        /// loaded from the registry (or the error marker) is used.
        /// </summary>
        public string UserOneDaySecurityCode
        {
            get { return sGUIonDayCode; }
            set 
            {
                sGUIonDayCode = value;
                strOneDayCode = value;
                UserLevel userLevel = CalculateUserLevel(strOneDayMail,strOneDayCode);
                // A code that grants no more than the current level changes only the displayed
                // value and nothing persistent.
                if (userLevel > objActualUserLevel)
                {
                    // The current day number is stored so that LoadSecurity accepts these
                    // credentials only on a matching day.
                    regAccess.SetRegistrySValue(DateTime.Now.Day.ToString(), KeySecCodeOneDayValueTime, KeySecCodeSubFolder, true,RegistryKeyBase.User);
                    regAccess.SetRegistrySValue(strOneDayMail, KeySecCodeOneDayValueName, KeySecCodeSubFolder, true, RegistryKeyBase.User);
                    regAccess.SetRegistrySValue(sGUIonDayCode, KeySecCodeOneDayValueCode, KeySecCodeSubFolder, true, RegistryKeyBase.User);
                    strMail = strOneDayMail;
                    strCode = strOneDayCode;
                    SaveDataToSetting();
                    SetRights();
                    bOneDayAcces = true;
                }
            }
        }

        /// <summary>
        /// Builds the full one-day mail by wrapping the entered text in a fixed prefix and suffix.
        /// Only the displayed field keeps the raw text, and nothing is persisted until a code is
        /// set.
        /// </summary>
        public string UserOneDaySecurityMail
        {
            get { return sGUIonDayMail; }
            set
            {
                sGUIonDayMail = value;
                strOneDayMail = "DIWA"+value+"Turbo@Zenririx.com";
            }
        }

        public bool OneDayAccess
        {
            get { return bOneDayAcces; }
        }

        public Reporter ReportingAccess
        {
            get { return objReportSecurity; }
        }

        public EOL EOLAccess
        {
            get { return objEOLSecurity; }
        }

        /// <summary>
        /// Reporting permissions fixed at construction; all flags default to false, so a Customer
        /// gets none.
        /// </summary>
        public class Reporter
        {
            private bool bServiceComment;
            private bool bAdaptionLights;
            private bool bRuntimeDataAdmin;
            private bool bRuntimedataExcelExport;
            private bool bServiceManReport;

            /// <summary>
            /// Developer gets every flag, Expert every flag except Excel export, and Service only
            /// the service report.
            /// </summary>
            public Reporter(UserLevel UserLevel)
            {
                if (UserLevel == UserLevel.Developer)
                {
                    bRuntimedataExcelExport = true;
                }
                if ((UserLevel == UserLevel.Expert) || (UserLevel == UserLevel.Developer))
                {
                    bServiceComment = true;
                    bAdaptionLights = true;
                    bRuntimeDataAdmin = true;
                }
                if ((UserLevel == UserLevel.Developer) || (UserLevel == UserLevel.Expert) || (UserLevel == UserLevel.Service))
                {
                    bServiceManReport = true;
                }
            }

            public bool ServiceComment
            {
                get { return bServiceComment; }
            }

            public bool RuntimeDataExcelExport
            {
                get { return bRuntimedataExcelExport; }
            }

            public bool ServiceReport
            {
                get { return bServiceManReport; }
            }
            public bool AdaptionLights
            {
                get { return bAdaptionLights; }
            }

            public bool RuntimeDataAdmin
            {
                get { return bRuntimeDataAdmin; }
            }
        }

        /// <summary>
        /// Read and write access are granted together, only to Expert or Developer.
        /// </summary>
        public class EOL
        {
            private bool bReadAccess;
            private bool bWriteAccess;

            public EOL(UserLevel UserLevel)
            {
                if ((UserLevel == UserLevel.Expert) || (UserLevel == UserLevel.Developer))
                {
                    bReadAccess = true;
                    bWriteAccess = true;
                }
            }

            public bool ReadAccess
            {
                get { return bReadAccess; }
            }

            public bool WriteAccess
            {
                get { return bWriteAccess; }
            }
        }

        /// <summary>
        /// Serials are tested from level 3 down, so a code that matched several serials would give
        /// the highest level; no match gives Customer.
        /// </summary>
        private UserLevel CalculateUserLevel(string UserMail, string UserSecCode)
        {
            UserMail = UserMail.Trim();
            UserMail = UserMail.ToLower();
            UserSecCode = UserSecCode.Trim();
            UserSecCode = UserSecCode.ToLower();
            string KeySerial_1 = Calculate_Key(UserMail, 1);
            string KeySerial_2 = Calculate_Key(UserMail, 2);
            string KeySerial_3 = Calculate_Key(UserMail, 3);

            if (KeySerial_3 == UserSecCode)
            {
                return UserLevel.Developer;
            }
            else
            {
                if (KeySerial_2 == UserSecCode)
                {
                    return UserLevel.Expert;
                }
                else
                {
                    if (KeySerial_1 == UserSecCode)
                    {
                        return UserLevel.Service;
                    }
                    else
                    {
                        return UserLevel.Customer;
                    }
                }
            }
        }

        /// <summary>
        /// Maps each character of the normalized mail through the level's replacement table. It
        /// then adds the character codes, each weighted by mail length and level, onto 200000,
        /// appends the level digit, and keeps six characters.
        /// </summary>
        private string Calculate_Key(string UserMail, int iLevel)
        {
            string DatenKey = UserMail;
            int iAlgorithGen = iLevel;
            int STMP;
            int FinallNumber = 200000;
            string GenChars = "1234567890@abcdefghijklmnopqrstuvwxyz.+-*#_ ";
            string GenCharsReplacment1 = "@zyxwvutsrqponmlka1b2c3d4e5f6g7h8i9j0.+-*#_ ";
            string GenCharsReplacment2 = "0@zyxwvutsrqponmlka1b2c3d4e5f6g7h8i9j.+-*#_ ";
            string GenCharsReplacment3 = "j0@zyxwvutsrqponmlka1b2c3d4e5f6g7h8i9.+-*#_ ";
            string GenCharsSumm = "";
            string CharChanger = "";
            string ReturnSerial = "";

            if (iAlgorithGen == 1)
            {
                CharChanger = GenCharsReplacment1;
            }
            if (iAlgorithGen == 2)
            {
                CharChanger = GenCharsReplacment2;
            }
            if (iAlgorithGen == 3)
            {
                CharChanger = GenCharsReplacment3;
            }
            
            DatenKey = DatenKey.ToLower();
            DatenKey = DatenKey.Trim();
            int L = DatenKey.Length;
            for (int j = 0; j < L; j++)
            {
                // The character's position in GenChars selects the character at the same position
                // in the level's replacement table.
                int pos = GenChars.IndexOf(DatenKey[j]);
                GenCharsSumm = GenCharsSumm + CharChanger[pos];
            }
            for (int j = 0; j < L; j++)
            {
                // Convert.ToInt16 on a char yields its UTF-16 code; with a 10-character mail at
                // level 2, each code is multiplied by 20.
                STMP = Convert.ToInt16(GenCharsSumm[j]);
                STMP = STMP * L*iAlgorithGen;
                FinallNumber = FinallNumber + STMP;
            }
            ReturnSerial = FinallNumber.ToString()+iAlgorithGen.ToString();
            // The leading digit is dropped; for example, FinallNumber 234567 at level 2 gives
            // "2345672" and then "345672".
            ReturnSerial = ReturnSerial.Substring(1, 6);
            ReturnSerial = ReturnSerial.Trim();
            ReturnSerial = ReturnSerial.ToLower();
            return ReturnSerial;
        }

        /// <summary>
        /// A new Settings object is created and saved on each call, storing whichever credentials
        /// are currently active.
        /// </summary>
        private void SaveDataToSetting()
        {
            myset = new Settings.Settings();
            myset.AllSettings.ApplicationSets.SecCode = strCode;
            myset.AllSettings.ApplicationSets.UserEMail = strMail;
            myset.SaveSettings();
        }
        /// <summary>
        /// New Reporter and EOL objects are created, so references obtained earlier through
        /// ReportingAccess or EOLAccess keep their old flags.
        /// </summary>
        private void SetRights()
        {
            objActualUserLevel=CalculateUserLevel(strMail, strCode);
            objReportSecurity = new Reporter(objActualUserLevel);
            objEOLSecurity = new EOL(objActualUserLevel);
        }

    }
}
