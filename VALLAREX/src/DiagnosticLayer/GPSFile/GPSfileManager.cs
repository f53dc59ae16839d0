/*
 * Reads a SmartBox GPS file once, at construction, and keeps the result. An INI reader over the
 * file supplies the GPS section, with its RMC or GGA sentences, and the optional SmartBoxInfo
 * section. The parsed coordinates, box information and file name parts are packed into a
 * GPSDataField that GetGPSData returns. If the GPS section has neither sentence key, the file is
 * also scanned as plain text for $GPGGA and $GPRMC lines. Read failures inside the try blocks
 * become empty objects or a false DataIsValid instead of exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.GPSFile
{
    public class GPSfileManager
    {
        /// <summary>
        /// Passed to every GetValue call on the INI reader. It holds "[", "]" and the double quote.
        /// </summary>
        private List<String> ReplaceList;
        private VALLAREX.BasisApplicationLayer.IO.CIniFileAccess objIniFileAccess;
        private String strFilename;
        private GPSDataField objGPS;
        private String NotAvailableString = "n.a.";


        #region Constructor
        /// <summary>
        /// Filemanager to read GPS data
        /// </summary>
        /// <param name="Filename"></param>
        public GPSfileManager(String Filename)
        {
            // Loading happens inside the constructor, so the file is read once and GetGPSData does
            // not see later changes to it.
            this.strFilename = Filename;
            this.LoadGPSFileManager();
        }

        #endregion


        /// <summary>
        /// Returns the object built at construction, which is non-null once the constructor has
        /// completed.
        /// </summary>
        public GPSDataField GetGPSData()
        {
            return this.objGPS;
        }
        

        /// <summary>
        /// init objects
        /// </summary>
        private void LoadGPSFileManager()
        {
            // The INI reader and ReplaceList must exist before LoadGPSData runs, because both
            // readers below use them.
            this.objIniFileAccess = new CIniFileAccess(this.strFilename);

            this.ReplaceList = new List<string>();
            this.ReplaceList.Add("[");
            this.ReplaceList.Add("]");
            this.ReplaceList.Add(((char)34).ToString()); // " -> ASCII 34

            try
            {
                this.objGPS = LoadGPSData();
            }
            catch
            {
                // A failure anywhere in LoadGPSData replaces the whole result with an empty field
                // marked invalid.
                this.objGPS = new GPSDataField();
                this.objGPS.DataIsValid = false;
            }
        }

        /// <summary>
        /// DataIsValid here only says this object was built. The GPS and SmartBoxInfo parts may
        /// still be empty, since their readers catch their own errors.
        /// </summary>
        private GPSDataField LoadGPSData()
        {

            return new GPSDataField()
            {
                BasicFilename = Path.GetFileName(this.strFilename),
                BasicPath = Path.GetDirectoryName(this.strFilename),
                FullPath = this.strFilename,
                GPS = ReadGPSData(),
                SmartBoxInfo = ReadSmartBoxInfo(),
                DataIsValid = true
            };
        }
        

        private GPScoordinates ReadGPSData()
        {
            try
            {
                // GGA1 and RMC1 in the GPS section are the first choice. "???" serves as the
                // not-found value in every lookup of this method.
                String strGGA = this.objIniFileAccess.GetValue("GPS", "GGA1", "???", ReplaceList);
                String strRMC = this.objIniFileAccess.GetValue("GPS", "RMC1", "???", ReplaceList);

                // Only when both keys are missing is the file read as plain text. Each later
                // matching line overwrites the earlier one, so the last $GPGGA line and the last
                // $GPRMC line are kept.
                if (strGGA == "???" && strRMC == "???")
                {
                    StreamReader objStreamReader = null;

                    try
                    {
                        if (File.Exists(this.strFilename))
                        {
                            // The second argument lets StreamReader detect the encoding from a
                            // byte order mark.
                            objStreamReader = new StreamReader(this.strFilename, true);

                            while (objStreamReader.Peek() != -1)
                            {
                                String strHelp = objStreamReader.ReadLine();
                                strHelp = strHelp.Trim();

                                if (strHelp != "")
                                {
                                    if (strHelp.IndexOf("$GPGGA") >= 0)
                                        strGGA = strHelp;

                                    if (strHelp.IndexOf("$GPRMC") >= 0)
                                        strRMC = strHelp;
                                }
                            }
                        }
                    }
                    catch
                    {
                        // A read error resets both sentences to "???", which ends in empty
                        // coordinates below.
                        strGGA = "???";
                        strRMC = "???";
                    }
                    finally
                    {
                        if (objStreamReader != null)
                            objStreamReader.Close();
                    }
                }

                // RMC is preferred over GGA. If COUNT exists, the sentence RMC<COUNT> is used
                // instead; for example, COUNT=4 gives the key "RMC4". When that key is absent, the
                // RMC found earlier is used.
                if (strRMC != "???")
                {
                    String strCountValue = this.objIniFileAccess.GetValue("GPS", "COUNT", "???", ReplaceList);

                    if (strCountValue != "???")
                    {
                        String strNewRMC = this.objIniFileAccess.GetValue("GPS", "RMC" + strCountValue, "???", ReplaceList);

                        if (strNewRMC != "???")
                        {
                            return Converter.strRMC2GPS(strNewRMC);
                        }
                        else
                        {
                            return Converter.strRMC2GPS(strRMC);
                        }
                    }
                    else
                    {
                        return Converter.strRMC2GPS(strRMC);
                    }
                }
                else if (strGGA != "???")
                {
                    // GGA is parsed only when no RMC sentence was found.
                    return Converter.strGGA2GPS(strGGA);
                }
                else
                {
                    return new GPScoordinates();
                }
            }
            catch
            {
                return new GPScoordinates();
            }
        }

        /// <summary>
        /// Without a SmartBoxInfo section, a fresh SmartBoxInfo is returned with nothing set here,
        /// including DataIsValid.
        /// </summary>
        private SmartBoxInfo ReadSmartBoxInfo()
        {
            try
            {
                SmartBoxInfo objSmartBoxInfo = new SmartBoxInfo();

                if (this.objIniFileAccess.CheckSection("SmartBoxInfo") == true)
                {
                    objSmartBoxInfo.VehicleName = objIniFileAccess.GetValue("SmartBoxInfo", "Vehicle", Constants.strNotAvailable, ReplaceList);
                    objSmartBoxInfo.VIN = objIniFileAccess.GetValue("SmartBoxInfo", "VIN", Constants.strNotAvailable, ReplaceList);
                    String strHelp = "";
                    strHelp = objIniFileAccess.GetValue("SmartBoxInfo", "Version", Constants.strNotAvailable, ReplaceList);

                    // Version, iAxle, rDyn and Mileage go through Convert.ToInt32. A non-numeric
                    // value such as "12a" throws, and the catch then returns an empty
                    // SmartBoxInfo, discarding the fields already read.
                    if (strHelp != Constants.strNotAvailable)
                        objSmartBoxInfo.Version = Convert.ToInt32(strHelp);

                    strHelp = objIniFileAccess.GetValue("SmartBoxInfo", "iAxle", Constants.strNotAvailable, ReplaceList);

                    if (strHelp != Constants.strNotAvailable)
                        objSmartBoxInfo.Axle = Convert.ToInt32(strHelp);

                    strHelp = objIniFileAccess.GetValue("SmartBoxInfo", "rDyn", Constants.strNotAvailable, ReplaceList);

                    if (strHelp != Constants.strNotAvailable)
                        objSmartBoxInfo.DynamicTyreRadius = Convert.ToInt32(strHelp);

                    strHelp = objIniFileAccess.GetValue("SmartBoxInfo", "IMEI", Constants.strNotAvailable, ReplaceList);
                    
                    if (strHelp != Constants.strNotAvailable)
                        objSmartBoxInfo.IMEI = strHelp;

                    strHelp = objIniFileAccess.GetValue("SmartBoxInfo", "Mileage", Constants.strNotAvailable, ReplaceList);

                    if (strHelp != Constants.strNotAvailable)
                        objSmartBoxInfo.Mileage = Convert.ToInt32(strHelp);

                    objSmartBoxInfo.DataIsValid = true;
                }

                return objSmartBoxInfo;
            }
            catch
            {
                return new SmartBoxInfo();
            }
        }
    }
}
