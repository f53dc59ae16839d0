/*
 * Declares the settings contract as three read-write properties, each holding one group of
 * settings typed by a nested class of ZenririxDiagnosticToolsSetting: application, Communcation,
 * and paths-and-files values.
 */
namespace VALLAREX.Basis_Application_Layer.Settings.SettingsObject {
    /// <summary>
    /// Interface for voithdiagnostictoolssetting.
    /// </summary>
    interface IZenririxDiagnosticToolsSetting {
        
        VALLAREX.BasisApplicationLayer.Settings.ZenririxDiagnosticToolsSetting.Application ApplicationSets {
            get;
            set;
        }

        VALLAREX.BasisApplicationLayer.Settings.ZenririxDiagnosticToolsSetting.Communcation CommuncationSets {
            get;
            set;
        }

        VALLAREX.BasisApplicationLayer.Settings.ZenririxDiagnosticToolsSetting.PathsAndFiles PathsAndFilesSets {
            get;
            set;
        }
    }
}
