using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.BasisApplicationLayer.Settings;

namespace VALLAREX.DiagnosticLayer.FRAM
{
    /// <summary>
    /// This class manages the FRAM reprogramming process.
    /// </summary>
    public class Clone
    {
        /// <summary>
        /// Writes the FRAM content of the given ECU file into a clone file.
        /// </summary>
        /// <returns>Return path of clone if operation successful, else returns 'WriteError', 'EmptyFRAM' or 'GeneralError'</returns>
        public string GetFRAMClone(string filenameECUfile)
        {
            // Any exception from loading or parsing the file ends in the outer catch, and the
            // caller gets the string "GeneralError" instead of an exception.
            try
            {
                // local variables
                Settings oSettings;
                // Constants.strNotAvailable marks that no usable memory image was found. It stays
                // this way if the file type matches none of the three checks below.
                string strFRAMClone = Constants.strNotAvailable;
                string strDataset = "";

                // create and get an ECUData variable
                ECUfileManager oECUfileManager = new ECUfileManager(filenameECUfile);
                // The data is returned as object, so each supported file type is picked out by an
                // exact type comparison. A subclass of one of these types would not match.
                object oECUdata = oECUfileManager.GetECUData();

                // If ECU file type is WINhybrid WIN1.5
                if (oECUdata.GetType() == typeof(KWP_DIWA5_ECUFile))
                {
                    KWP_DIWA5_ECUFile oKWPECUfile = (KWP_DIWA5_ECUFile)oECUdata;
                    // The image is taken only when the file and its memory block are both valid
                    // and the image holds a real value. Otherwise the method returns "EmptyFRAM".
                    if (oKWPECUfile.DataIsValid && oKWPECUfile.FRAMData.DataIsValid && oKWPECUfile.FRAMData.CompleteFRAM != Constants.strNotAvailable)
                    {
                        strFRAMClone = oKWPECUfile.FRAMData.CompleteFRAM;
                        strDataset = oKWPECUfile.Dataset;
                    }
                }
                // If ECU file type is WINhybrid WIN2
                if (oECUdata.GetType() == typeof(KWP_DIWA5H_ECUFile))
                {
                    KWP_DIWA5H_ECUFile oKWPECUfile = (KWP_DIWA5H_ECUFile)oECUdata;
                    // This uses the same three checks as the first file type.
                    if (oKWPECUfile.DataIsValid && oKWPECUfile.FRAMData.DataIsValid && oKWPECUfile.FRAMData.CompleteFRAM != Constants.strNotAvailable)
                    {
                        strFRAMClone = oKWPECUfile.FRAMData.CompleteFRAM;
                        strDataset = oKWPECUfile.Dataset;
                    }
                }
                // If ECU file type is DIWAv3 E310
                if (oECUdata.GetType() == typeof(KWP_DIWA3_E310_ECUFile))
                {
                    KWP_DIWA3_E310_ECUFile oKWPECUfile = (KWP_DIWA3_E310_ECUFile)oECUdata;
                    // This uses the same three checks again.
                    if (oKWPECUfile.DataIsValid && oKWPECUfile.FRAMData.DataIsValid && oKWPECUfile.FRAMData.CompleteFRAM != Constants.strNotAvailable)
                    {
                        strFRAMClone = oKWPECUfile.FRAMData.CompleteFRAM;
                        strDataset = oKWPECUfile.Dataset;
                    }
                }

                // Only a found image leads to a file being written. In every other case
                // "EmptyFRAM" is returned.
                if (strFRAMClone != Constants.strNotAvailable)
                {
                    oSettings = new Settings();
                    // The file name comes from the dataset text, so two files with the same
                    // dataset write to the same clone path.
                    string strFilename = "clone_" + strDataset + ".hex";
                    string strClonePath = oSettings.AllSettings.PathsAndFilesSets.PathECUClone;

                    // get the full name including the path
                    strClonePath = Path.Combine(strClonePath, strFilename);

                    // Create/Overwrite file
                    FileStream fs = null;
                    StreamWriter sw = null;

                    try
                    {
                        // FileMode.Create truncates an existing file, so a second clone overwrites
                        // the first.
                        fs = new FileStream(strClonePath, FileMode.Create, FileAccess.Write);
                        sw = new StreamWriter(fs, Encoding.ASCII);
                        // After truncation the end of the stream is position zero, so writing
                        // starts at the beginning.
                        sw.BaseStream.Seek(0, SeekOrigin.End);
                        // Trim removes whitespace at both ends of the image. WriteLine then adds a
                        // single line break at the end.
                        sw.WriteLine(strFRAMClone.Trim());
                        sw.Flush();
                        // return the name including the absolute path
                        return strClonePath;
                    }
                    catch
                    {
                        // Any failure while creating or writing the file returns "WriteError". The
                        // finally block still runs to close the stream.
                        return "WriteError";
                    }
                    finally
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                    }
                }

                // Callers must tell a returned path apart from the fixed result strings
                // "WriteError", "EmptyFRAM" and "GeneralError".
                return "EmptyFRAM";
            }
            catch
            {
                return "GeneralError";
            }
        }
    }
}
