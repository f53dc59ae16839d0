/*
 * Holds identification and vehicle data for a SmartBox as an ECUField. This covers the vehicle
 * name, VIN, platform, phone identifier, IMEI, version, axle, dynamic tyre radius and mileage. The
 * constructor sets strings and ints to the not-available sentinels and sets DataIsValid, inherited
 * from ECUField, to false. The properties store values without any checks.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using System;
    using BasisApplicationLayer.Defines;

    public class SmartBoxInfo : ECUField
    {
         #region Fields

        private string strVehicleName;
        private string strVehicleVIN;
        private int iVersion;
        private int iAxle;
        private int iRdyn;
        /// <summary>
        /// Mileage is an int, so it holds values only up to int.MaxValue (2,147,483,647).
        /// </summary>
        private int iMileage;
        /// <summary>
        /// Holds the IMEI as a string, so leading zeros are kept and the value is not limited to
        /// the int range.
        /// </summary>
        private string iIMEI;
        private string strPlatform;
        private string strPhoneIdent;
        #endregion Fields

        #region Constructors

        public SmartBoxInfo()
        {
            strVehicleName = Constants.strNotAvailable;
            strVehicleVIN = Constants.strNotAvailable;
            strPlatform = Constants.strNotAvailable;
            strPhoneIdent = Constants.strNotAvailable;
            iVersion = Constants.i32NotAvailable;
            iAxle = Constants.i32NotAvailable;
            iRdyn = Constants.i32NotAvailable;
            iMileage = Constants.i32NotAvailable;
            iIMEI = Constants.strNotAvailable;
            DataIsValid = false;
        }
        #endregion Constructors

        #region Properties

        public string IMEI
        {
            get { return iIMEI; }
            set { iIMEI = value;  }
        }
        public int Mileage
        {
            get { return iMileage; }
            set { iMileage = value; }
        }

        /// <summary>
        /// Returns the Phone to identify the SmartBox
        /// </summary>
        public string PhoneIdent
        {
            get { return strPhoneIdent; }
            set { strPhoneIdent = value; }
        }

        /// <summary>
        /// Returns the Platfrom to identify the SmartBox
        /// </summary>
        public string Platform
        {
            get { return strPlatform; }
            set { strPlatform = value; }
        }

        public string VehicleName
        {
            get { return strVehicleName; }
            set { strVehicleName = value; }
        }

        public string VIN
        {
            get { return strVehicleVIN; }
            set { strVehicleVIN = value; }
        }

        public int Version
        {
            get { return iVersion; }
            set { iVersion = value; }
        }

        public int Axle
        {
            get { return iAxle; }
            set { iAxle = value; }
        }

        /// <summary>
        /// DynamicTyreRadius exposes the field iRdyn. No unit conversion happens here, so the value
        /// is in whatever unit the setter supplied.
        /// </summary>
        public int DynamicTyreRadius
        {
            get { return iRdyn; }
            set { iRdyn = value; }
        }
        #endregion Properties
    }
}
