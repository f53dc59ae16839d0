/*
 * Stores one position twice: as decimal Latitude and Longitude, and as degree, minute, second and
 * direction parts, plus a link string. The two forms are independent fields, so setting one never
 * updates the other, and the code filling this object must keep them consistent.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DIWASmartNET
{
    public class SmartGPS : ECUField
    {
        /// <summary>
        /// Decimal coordinates start at -1 while the degree, minute and second parts start at 0, so
        /// an unset object shows -1 and 0 side by side; -1 lies inside the valid range for both, so
        /// it cannot by itself mark a missing position.
        /// </summary>
        private double fLatitude = -1;
        private double fLongitude = -1;
        private string strGoogleMapsString = Constants.strNotAvailable;
        private int iLatGrad=0;
        private double fLatMin=0;
        private double fLatSec=0;
        /// <summary>
        /// Direction fields have no initializer and start at the enum's zero value.
        /// </summary>
        private GPSLatitudeDirection objLatDirect;
        private int iLongGrad = 0;
        private double fLongMin = 0;
        private double fLongSec = 0;

        private GPSLongitudeDirection objLongDirect;

        public SmartGPS()
        {
            // Set false so a new object reads as not valid until it is filled.
            DataIsValid = false;
        }

        public string GoogleMapsLink
        {
            set { strGoogleMapsString = value; }
            get { return strGoogleMapsString; }
        }
        public int DegreeOfLatitude
        {
            set { iLatGrad = value; }
            get { return iLatGrad; }
        }
        public double MinutesOfLatitude
        {
            set { fLatMin = value; }
            get { return fLatMin; }
        }
        public double SecondsOfLatitude
        {
            set { fLatSec = value; }
            get { return fLatSec; }
        }
        public GPSLatitudeDirection DirectionOfLatitude
        {
            set { objLatDirect = value; }
            get { return objLatDirect; }
        }
        public int DegreeOfLongitude
        {
            set { iLongGrad = value; }
            get { return iLongGrad; }
        }
        public double MinutesOfLongitude
        {
            set { fLongMin = value; }
            get { return fLongMin; }
        }
        public double SecondsOfLongitude
        {
            set { fLongSec = value; }
            get { return fLongSec; }
        }
        public GPSLongitudeDirection DirectionOfLongitude
        {
            set { objLongDirect = value; }
            get { return objLongDirect; }
        }
        public double Longitude
        {
            set { fLongitude = value; }
            get { return fLongitude; }
        }
        public double Latitude
        {
            set { fLatitude = value; }
            get { return fLatitude; }
        }
    }
}
