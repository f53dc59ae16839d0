using System.IO;
using System.Xml.Serialization;
using VALLAREX.Basis_Application_Layer.Settings.SettingsObject;

namespace VALLAREX.BasisApplicationLayer.Settings
{
    /// <summary>
    /// Root part of the settings object: one replaceable object per section. Settings writes it to
    /// GeneralDiagnosticConfiguration.xml; the root element carries the name that the settings XSL
    /// selects. A new object holds the defaults.
    /// </summary>
    [XmlRoot("ZenririxDiagnosticToolsSettings")]
    public partial class ZenririxDiagnosticToolsSetting : IZenririxDiagnosticToolsSetting
    {
        public ZenririxDiagnosticToolsSetting()
        {
            ApplicationSets = new Application();
            CommuncationSets = new Communcation();
            PathsAndFilesSets = new PathsAndFiles();
            EOLSets = new EOL();
            ReportingSets = new Reporting();
            ServiceReportClassification = new ServiceClassification();
            DIWAAdaptionSets = new DIWAAdaption();
            DIWAHybridAdaptionSets = new DIWAHybridAdaption();
        }

        public Application ApplicationSets { get; set; }
        public Communcation CommuncationSets { get; set; }
        public PathsAndFiles PathsAndFilesSets { get; set; }
        public EOL EOLSets { get; set; }
        public Reporting ReportingSets { get; set; }
        public ServiceClassification ServiceReportClassification { get; set; }
        public DIWAAdaption DIWAAdaptionSets { get; set; }
        public DIWAHybridAdaption DIWAHybridAdaptionSets { get; set; }

        /// <summary>
        /// Languages, unit system and the user's mail address and access code (written by
        /// Security).
        /// </summary>
        public class Application
        {
            public Application()
            {
                ActualControlLanguage = LanguageCodesControl.english;
                ActualHelpDescLanguage = LanguageCodesHelpDesc.english;
                Unit = Units.SI;
                SecCode = "";
                UserEMail = "";
            }

            public LanguageCodesControl ActualControlLanguage { get; set; }
            public LanguageCodesHelpDesc ActualHelpDescLanguage { get; set; }
            public Units Unit { get; set; }
            public string SecCode { get; set; }
            public string UserEMail { get; set; }
        }

        /// <summary>
        /// Communication section; it holds no setting yet.
        /// </summary>
        public class Communcation
        {
        }

        /// <summary>
        /// Folders of the data files that are installed with the programs, by default sub-folders
        /// of the program folder (the programs are installed side by side). Each path ends with a
        /// separator, because some callers append file names directly.
        /// </summary>
        public class PathsAndFiles
        {
            public PathsAndFiles()
            {
                string install = System.Windows.Forms.Application.StartupPath;
                PathLanguageFiles = Folder(install, "Language");
                PathDescFiles = Folder(install, "Description");
                PathEventINIFiles = Folder(install, "EventINI");
                PathDatasetDescription = Folder(install, "DatasetDescription");
                PathECUClone = Folder(install, "ECUClone");
                PathEOLDefinition = Folder(install, "EOL");
                PathEventTabFiles = Folder(install, "EventTab");
                PathVDDFiles = Folder(install, "VDD");
                PathServiceDataDefinition = Folder(install, "");
            }

            private static string Folder(string install, string name)
            {
                return Path.Combine(install, name).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            }

            public string PathLanguageFiles { get; set; }
            public string PathDescFiles { get; set; }
            public string PathEventINIFiles { get; set; }
            public string PathDatasetDescription { get; set; }
            public string PathECUClone { get; set; }
            public string PathEOLDefinition { get; set; }
            public string PathEventTabFiles { get; set; }
            public string PathVDDFiles { get; set; }
            public string PathServiceDataDefinition { get; set; }
        }

        /// <summary>
        /// Which optional columns the EOL editor shows, and whether it ignores the edit lock of a
        /// dataset.
        /// </summary>
        public class EOL
        {
            public bool EOLShowByte { get; set; }
            public bool EOLShowByteStart { get; set; }
            public bool EOLShowByteLength { get; set; }
            public bool EOLShowBit { get; set; }
            public bool EOLShowBitStart { get; set; }
            public bool EOLShowBitLength { get; set; }
            public bool EOLShowParameterChanged { get; set; }
            public bool EOLShowReadOnlyValue { get; set; }
            public bool EOLShowValueState { get; set; }
            public bool EOLShowValueHex { get; set; }
            public bool EOLIgnoreEditDataset { get; set; }
        }

        /// <summary>
        /// Optional columns of the runtime data export.
        /// </summary>
        public class Reporting
        {
            public bool RuntimeDataShowValueSum { get; set; }
            public bool RuntimeDataShowPercentSum { get; set; }
            public bool RuntimeDataShowPercentRel { get; set; }
            public bool RuntimeDataShowPercentAbs { get; set; }
            public bool RuntimeDataShowValueRaw { get; set; }
        }

        /// <summary>
        /// Warning limit of one service report classification value and whether it is rated.
        /// </summary>
        public class ClassificationLimit
        {
            public double Limit { get; set; }
            public bool EvaluateLimit { get; set; }
        }

        /// <summary>
        /// Limits of the service report classification; Settings also keeps them in
        /// ClassificationDiagnosticConfiguration.xml.
        /// </summary>
        public class ServiceClassification
        {
            public ServiceClassification()
            {
                APPXSets = new ClassificationLimit();
                G4to3SORT1Sets = new ClassificationLimit();
                G4to3SORT2Sets = new ClassificationLimit();
                G4to3SORT3Sets = new ClassificationLimit();
                G4to3SORT4Sets = new ClassificationLimit();
                RB2500Sets = new ClassificationLimit();
                RB3000Sets = new ClassificationLimit();
                RBA90n2Sets = new ClassificationLimit();
                T100Sets = new ClassificationLimit();
                TmaxRetSets = new ClassificationLimit();
                TmaxSumpSets = new ClassificationLimit();
                TretSets = new ClassificationLimit();
            }

            public ClassificationLimit APPXSets { get; set; }
            public ClassificationLimit G4to3SORT1Sets { get; set; }
            public ClassificationLimit G4to3SORT2Sets { get; set; }
            public ClassificationLimit G4to3SORT3Sets { get; set; }
            public ClassificationLimit G4to3SORT4Sets { get; set; }
            public ClassificationLimit RB2500Sets { get; set; }
            public ClassificationLimit RB3000Sets { get; set; }
            public ClassificationLimit RBA90n2Sets { get; set; }
            public ClassificationLimit T100Sets { get; set; }
            public ClassificationLimit TmaxRetSets { get; set; }
            public ClassificationLimit TmaxSumpSets { get; set; }
            public ClassificationLimit TretSets { get; set; }
        }
    }
}
