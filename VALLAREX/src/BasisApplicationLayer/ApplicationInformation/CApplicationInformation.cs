/*
 * Collects facts about the running application, its folders, the current Windows user, the machine
 * and the operating system, and exposes them read-only through properties and matching Get methods
 * of IApplicationInformation. All values live in static fields, so every instance shares them. The
 * constructor runs the collection only while the shared valid flag is false, so the first
 * successful construction fills the values for all later instances. The OS name, major version and
 * service pack come from three helpers that each read Environment.OSVersion. If any step throws,
 * the exception is logged, every field is reset to the error constants and the flag stays false,
 * so the next construction tries again.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Principal;
using System.Threading;
using System.Globalization;
using System.Linq;
using System.Security.Claims;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO.Logging;


namespace VALLAREX.BasisApplicationLayer.ApplicationInformation
{
    /// <summary>
    /// Instances are thin views over shared static state, so creating more of them after the first
    /// successful one costs only a flag check.
    /// </summary>
    public sealed class CApplicationInformation : IApplicationInformation
    {
        public CApplicationInformation()
        {
           // The flag is static, so after one successful run every later constructor skips
           // collection and the new instance sees the cached values. After a failed run the flag
           // is still false, and the whole collection is repeated.
           if (!bDataIsValid)
            {
                Run_Konsturktor();
            }
        }

        /// <summary>
        /// Fills every static field in sequence inside a single try block. The only ordering need
        /// is that the company and application names are set before the folder paths, which are
        /// built from them.
        /// </summary>
        private void Run_Konsturktor()
        {
            try
            {

                Assembly objAssembly;
                objAssembly = Assembly.GetExecutingAssembly();

                // Reads the type library GUID (the Guid attribute) of the executing assembly, so the value comes from
                // this library's assembly even when a different executable hosts it.
                strApplicationGUID = new Guid(((GuidAttribute)Attribute.GetCustomAttribute(objAssembly, typeof(GuidAttribute))).Value).ToString();
                // Name and version are fixed literals and are not read from assembly attributes,
                // so a release must change them here. The name also becomes the last segment of
                // both folder paths below.
                strApplicationName = "BRAROLIA";
                strApplicationVersion = "3.7.1";
                // The company name comes from the Windows Forms Application class and feeds both
                // folder paths, so a different company name moves the data, logging and
                // program-files folders together.
                strApplicationCompanyName = Application.CompanyName;
                // ExecutablePath includes the executable's file name, while StartupPath is only
                // the folder that contains it.
                strApplicationExecutablePath = Application.ExecutablePath;
                strApplicationStartupPath = Application.StartupPath;


                // The shared data folder is built as CommonApplicationData, then company name,
                // then application name. An example is C:\ProgramData\<CompanyName>\BRAROLIA.
                strApplicationBasicPath = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData).ToString();
                strApplicationBasicPath = Path.Combine(strApplicationBasicPath, strApplicationCompanyName);
                strApplicationBasicPath = Path.Combine(strApplicationBasicPath, strApplicationName);

                // The logging folder sits under the shared data folder, for example
                // C:\ProgramData\<CompanyName>\BRAROLIA\System Logging. Only path strings are
                // built here; nothing in this class checks for or creates these folders.
                strApplicationLoggingPath = Path.Combine(strApplicationBasicPath, "System Logging");


                // The program-files path follows the same pattern as the data folder: the result
                // of Constants.ProgramFilesx86, then the company name, then the application name.
                strApplicationProgramFilesPath = Constants.ProgramFilesx86().ToString();
                strApplicationProgramFilesPath = Path.Combine(strApplicationProgramFilesPath, strApplicationCompanyName);
                strApplicationProgramFilesPath = Path.Combine(strApplicationProgramFilesPath, strApplicationName);





                iApplicationCurrentProcessID = Process.GetCurrentProcess().Id;
                strApplicationCurrentUser = WindowsIdentity.GetCurrent().Name.ToString();
                // The SID is read from the identity's primary SID claim; where the identity has no
                // SID (Mono), the value stays null.
                strApplicationCurrentUserSID = WindowsIdentity.GetCurrent().Claims.Where(c => c.Type == ClaimTypes.PrimarySid).Select(c => c.Value).FirstOrDefault();
                bApplicationCurrentUserIsGuest = WindowsIdentity.GetCurrent().IsGuest;


                strApplicationCurrentMachnineName = Environment.MachineName;
                // Each of the three OS helpers reads Environment.OSVersion on its own, and none of
                // them uses another's result.
                strApplicationCurrentOS = GetOS();
                strApplicationCurrentOSNumber = GetOSNumber();
                strApplicationCurrentServicePack = GetServicepack();

            

                // Captures the calling thread's culture at the moment of construction. Later
                // culture changes on any thread are not reflected, because the value is never read
                // again once the flag is true.
                ciApplicationCurrentCultureInfo = Thread.CurrentThread.CurrentCulture;

            

                // Set as the last step, so an exception in any earlier step skips it and leaves
                // the data marked invalid.
                bDataIsValid = true;
            }
            catch (Exception ex)
            {
                // The exception is logged first. Then every field is overwritten, including those
                // filled before the throw, so callers never see a mix of real values and error
                // values.
                StaticLog.Write(ex);
                strApplicationCompanyName = Constants.strError;
                strApplicationName = Constants.strError;
                strApplicationVersion = Constants.strError;
                strApplicationGUID = Constants.strError;
                iApplicationCurrentProcessID = Constants.i32Error;
                strApplicationExecutablePath = Constants.strError;
                strApplicationStartupPath = Constants.strError;
                strApplicationProgramFilesPath = Constants.strError;
                strApplicationBasicPath = Constants.strError;
                strApplicationLoggingPath = Constants.strError;

                strApplicationCurrentUser = Constants.strError;
                strApplicationCurrentUserSID = Constants.strError;
                // On failure the guest flag falls back to true and the culture to the installed UI
                // culture. These are the same values the field initialisers use.
                bApplicationCurrentUserIsGuest = true;

                strApplicationCurrentMachnineName = Constants.strError;
                strApplicationCurrentOS = Constants.strError;
                strApplicationCurrentOSNumber = Constants.i32Error;
                strApplicationCurrentServicePack = Constants.strError;
                ciApplicationCurrentCultureInfo = CultureInfo.InstalledUICulture;


                bDataIsValid = false;
            }
        }

        /// <summary>
        /// Maps the major and minor version of Environment.OSVersion to a product name through
        /// nested switches. For example, 5.1 gives "Windows XP" and 6.1 gives "Windows 7". A major
        /// version other than 5 or 6, such as 10, or an unlisted minor such as 5.3, returns
        /// OperatingSystem.ToString, the framework's own description.
        /// </summary>
        private string GetOS()
        {
            OperatingSystem objOS;
            string strOSversion;


            objOS = Environment.OSVersion;

            switch (objOS.Version.Major)
            {
                // Major version 5 covers three names: minor 0 is Windows 2000, minor 1 is XP and
                // minor 2 is Server 2003.
                case 5:
                    {
                        switch (objOS.Version.Minor)
                        {
                            case 0:
                                strOSversion = "Windows 2000";
                                break;
                            case 1:
                                strOSversion = "Windows XP";
                                break;
                            case 2:
                                strOSversion = "Windows Server 2003";
                                break;
                            default:
                                strOSversion = objOS.ToString();
                                break;
                        }
                        break;
                    }
                // Each known 6.x minor version maps to its own name; unknown minors fall back to
                // OperatingSystem.ToString.
                case 6:
                    {
                        switch (objOS.Version.Minor)
                        {
                            case 0:
                                strOSversion = "Windows Vista";
                                break;
                            case 1:
                                strOSversion = "Windows 7";
                                break;
                            case 2:
                                strOSversion = "Windows 8";
                                break;
                            case 3:
                                strOSversion = "Windows 8.1";
                                break;
                            default:
                                strOSversion = objOS.ToString();
                                break;
                        }
                        break;
                    }
                default:
                    {
                        strOSversion = objOS.ToString();
                        break;
                    }
            }


            string strOSString;

            strOSString = objOS.VersionString;

            return strOSversion;
        }

        /// <summary>
        /// Returns only the major version, so Vista, 7, 8 and 8.1 all give 6. This is the value
        /// exposed as ApplicationCurrentOSNumber.
        /// </summary>
        private int GetOSNumber()
        {
            OperatingSystem objOS;
            int intOSver;

            objOS = Environment.OSVersion;
            intOSver = objOS.Version.Major;

            return intOSver;
        }

        private string GetServicepack()
        {
            OperatingSystem objOS;
            string strOSServicepack;

            objOS = Environment.OSVersion;

            switch (objOS.Version.Major)
            {
                case 5:
                    {
                        switch (objOS.Version.Minor)
                        {
                            case 0:
                                {
                                    break;
                                }
                            case 1:
                                {
                                    break;
                                }
                            case 2:
                                {
                                    break;
                                }
                            default:
                                {
                                    string strOSString;
                                    strOSString = objOS.ToString();

                                    break;
                                }
                        }
                        break;
                    }
                case 6:
                    {
                        break;
                    }
                default:
                    {
                        string strOSString;
                        strOSString = objOS.ToString();

                        break;
                    }
            }
            // For every OS version the result is OperatingSystem.ServicePack, which is an empty
            // string when no service pack is installed.
            strOSServicepack = objOS.ServicePack;

            return strOSServicepack;
        }


        #region Eigenschaften
        /// <summary>
        /// Each property below returns its static field unchanged. The Description and Category
        /// attributes are read only by design-time tools such as a PropertyGrid.
        /// </summary>
        [Description("Application Information Company Name")]
        [Category("Behavior")]
        public string ApplicationCompanyName
        {
            get
            {
                return strApplicationCompanyName;
            }
        }


        [Description("Application Infromation Application Name")]
        [Category("Behavior")]
        public string ApplicationName
        {
            get
            {
                return strApplicationName;
            }
        }

     

        [Description("Application Infromation Application Version")]
        [Category("Behavior")]
        public string ApplicationVersion
        {
            get
            {
                return strApplicationVersion;
            }
        }

        [Description("Application Infromation Application GUID")]
        [Category("Behavior")]
        public string ApplicationGUID
        {
            get
            {
                return strApplicationGUID;
            }
        }


        [Description("Application Infromation Running Application Process ID")]
        [Category("Behavior")]
        public int ApplicationCurrentProcessID
        {
            get
            {
                return iApplicationCurrentProcessID;
            }
        }

        [Description("Application Infromation Executable Path")]
        [Category("Behavior")]
        public string ApplicationExecutablePath
        {
            get
            {
                return strApplicationExecutablePath;
            }
        }

        [Description("Application Infromation Startup Path")]
        [Category("Behavior")]
        public string ApplicationStartupPath
        {
            get
            {
                return strApplicationStartupPath;
            }
        }

        [Description("Application Infromation Program Files Path")]
        [Category("Behavior")]
        public string ApplicationProgramFilesPath
        {
            get
            {
                return strApplicationProgramFilesPath;
            }
        }


        [Description("Application Infromation Bais Application Path")]
        [Category("Behavior")]
        public string ApplicationBasicPath
        {
            get
            {
                return strApplicationBasicPath;
            }
        }

        [Description("Application Logging Path")]
        [Category("Behavior")]
        public string ApplicationLoggingPath
        {
            get
            {
                return strApplicationLoggingPath;
            }
        }

        [Description("Application Current User")]
        [Category("Behavior")]
        public string ApplicationCurrentUser
        {
            get
            {
                return strApplicationCurrentUser;
            }
        }

        /// <summary>
        /// May hold null even when the data is valid, if the identity carries no primary SID claim.
        /// </summary>
        [Description("Application Current User SID")]
        [Category("Behavior")]
        public string ApplicationCurrentUserSID
        {
            get
            {
                return strApplicationCurrentUserSID;
            }
        }

        [Description("Application Current User is Guest")]
        [Category("Behavior")]
        public bool ApplicationCurrentUserIsGuest
        {
            get
            {
                return bApplicationCurrentUserIsGuest;
            }
        }

 

        [Description("Application Current Machine Name")]
        [Category("Behavior")]
        public string ApplicationCurrentMachnineName
        {
            get
            {
                return strApplicationCurrentMachnineName;
            }
        }

        [Description("Application Current Machine OS")]
        [Category("Behavior")]
        public string ApplicationCurrentOS
        {
            get
            {
                return strApplicationCurrentOS;
            }
        }

        [Description("Application Current Machine OS Number")]
        [Category("Behavior")]
        public int ApplicationCurrentOSNumber
        {
            // Returns the major OS version from GetOSNumber, or Constants.i32Error when collection
            // failed.
            get
            {
                return strApplicationCurrentOSNumber;
            }
        }

        [Description("Application Current Machine ServicePack")]
        [Category("Behavior")]
        public string ApplicationCurrentServicePack
        {
            get
            {
                return strApplicationCurrentServicePack;
            }
        }


        [Description("Application Current Culture")]
        [Category("Behavior")]
        public CultureInfo ApplicationCurrentCultureInfo
        {
            get
            {
                return ciApplicationCurrentCultureInfo;
            }
        }

        /// <summary>
        /// Tells callers whether the other values are real. When it is false, strings hold
        /// Constants.strError, integers hold Constants.i32Error, the guest flag is true and the
        /// culture is the installed UI culture.
        /// </summary>
        [Description("Application Data Is Valid")]
        [Category("Behavior")]
        public bool _ApplicationDataIsValid
        {
            get
            {
                return bDataIsValid;
            }
        }
        #endregion

        #region Interface funktionen
        /// <summary>
        /// The interface methods mirror the properties one to one and read the same static fields,
        /// so both routes return identical values.
        /// </summary>
        public string GetApplicationCompanyName()
        {
            return strApplicationCompanyName;
        }
        public string GetApplicationName()
        {
            return strApplicationName;
        }
        public string GetApplicationVersion()
        {
            return strApplicationVersion;
        }
        public string GetApplicationGUID()
        {
            return strApplicationGUID;
        }
        public int GetApplicationCurrentProcessID()
        {
            return iApplicationCurrentProcessID;
        }

        public string GetApplicationExecutablePath()
        {
            return strApplicationExecutablePath;
        }
        public string GetApplicationStartupPath()
        {
            return strApplicationStartupPath;
        }
        public string GetApplicationProgramFilesPath()
        {
            return strApplicationProgramFilesPath;
        }
        public string GetApplicationBasicPath()
        {
            return strApplicationBasicPath;
        }
        public string GetApplicationLoggingPath()
        {
            return strApplicationLoggingPath;
        }


        public string GetApplicationCurrentUser()
        {
            return strApplicationCurrentUser;
        }
        public string GetApplicationCurrentUserSID()
        {
            // Callers need to check for null as well as Constants.strError, because a successful
            // run can still leave the SID null.
            return strApplicationCurrentUserSID;
        }
        public bool GetApplicationCurrentUserIsGuest()
        {
            return bApplicationCurrentUserIsGuest;
        }


        public string GetApplicationCurrentMachnineName()
        {
            return strApplicationCurrentMachnineName;
        }

        public string GetApplicationCurrentOS()
        {
            return strApplicationCurrentOS;
        }

        public int GetApplicationCurrentOSNumber()
        {
            return strApplicationCurrentOSNumber;
        }

        public string GetApplicationCurrentServicePack()
        {
            return strApplicationCurrentServicePack;
        }

        /// <summary>
        /// Reads through the _ApplicationDataIsValid property and not the field directly, but both
        /// give the same static flag.
        /// </summary>
        public bool GetApplicationDataIsValid()
        {
            return _ApplicationDataIsValid;
        }

        public CultureInfo GetApplicationCurrentCultureInfo()
        {
            return ciApplicationCurrentCultureInfo;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Every field is static and starts at an error value. Before the first successful run, and
        /// after a failed one, all getters return these fallbacks.
        /// </summary>
        private static string strApplicationCompanyName = Constants.strError;
        private static string strApplicationName = Constants.strError;

        private static string strApplicationVersion = Constants.strError;
        private static string strApplicationGUID = Constants.strError;
        private static int iApplicationCurrentProcessID = Constants.i32Error;

        private static string strApplicationExecutablePath = Constants.strError;
        private static string strApplicationStartupPath = Constants.strError;
        private static string strApplicationProgramFilesPath = Constants.strError;
        private static string strApplicationBasicPath = Constants.strError;
        private static string strApplicationLoggingPath = Constants.strError;


        private static string strApplicationCurrentUser = Constants.strError;
        private static string strApplicationCurrentUserSID = Constants.strError;
        private static bool bApplicationCurrentUserIsGuest = true;

        private static string strApplicationCurrentMachnineName = Constants.strError;
        private static string strApplicationCurrentOS = Constants.strError;
        /// <summary>
        /// Despite its prefix this field is an int holding the OS major version.
        /// </summary>
        private static int strApplicationCurrentOSNumber = Constants.i32Error;
        private static string strApplicationCurrentServicePack = Constants.strError;

        private static CultureInfo ciApplicationCurrentCultureInfo = CultureInfo.InstalledUICulture;


        /// <summary>
        /// The shared validity flag is read by the constructor. Once set to true it stays true for
        /// the life of the process, because only the catch block clears it, and that code runs only
        /// while the flag is false.
        /// </summary>
        private static bool bDataIsValid = false;

        #endregion
    }
}
