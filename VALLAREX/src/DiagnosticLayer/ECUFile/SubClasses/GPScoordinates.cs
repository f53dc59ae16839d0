/*
 * Stores one GPS position in two parallel forms, plus a map link string. One form is decimal
 * Latitude and Longitude; the other is degree, minute and second parts with hemisphere directions.
 * Every member is a plain get/set property with no conversion between the forms, so setting one
 * form leaves the other unchanged.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    using BasisApplicationLayer.Defines;
    using Defines;

    public class GPScoordinates : ECUField
    {
         #region Fields

        private string strGoogleMapsString;
        private double fLatitude;
        private double fLongitude;
        private int iLatGrad;
        private double fLatMin;
        private double fLatSec;
        private GPSLatitudeDirection objLatDirect;
        private int iLongGrad;
        private double fLongMin;
        private double fLongSec;
        private GPSLongitudeDirection objLongDirect;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Sets each numeric part to the shared not-available sentinels and sets DataIsValid, which
        /// is inherited from ECUField, to false, so an unfilled position can be told apart from
        /// real coordinates. The direction enums still start at N and O.
        /// </summary>
        public GPScoordinates()
        {
            DataIsValid = false;
            fLatitude = Constants.dNotAvailable;
            fLongitude = Constants.dNotAvailable;
            iLatGrad = Constants.i32NotAvailable;
            fLatMin = Constants.dNotAvailable;
            fLatSec = Constants.dNotAvailable;
            objLatDirect = GPSLatitudeDirection.N;
            iLongGrad = Constants.i32NotAvailable;
            fLongMin = Constants.dNotAvailable;
            fLongSec = Constants.dNotAvailable;
            objLongDirect = GPSLongitudeDirection.O;
            // This member is set through the property rather than its field, unlike the others;
            // the result is the same because the setter only stores the value.
            GoogleMapsLink = Constants.strNotAvailable;
        }
        #endregion Constructors

        #region Properties

        public string GoogleMapsLink
        {
            get { return strGoogleMapsString; }
            set { strGoogleMapsString = value; }
        }

        public double Latitude
        {
            get { return fLatitude; }
            set { fLatitude = value; }
        }

        public double Longitude
        {
            get { return fLongitude; }
            set { fLongitude = value; }
        }

        /// <summary>
        /// Degrees are int while minutes and seconds are double. Fractional seconds are therefore
        /// kept, but a fractional degree has to be split into minutes by whoever fills these
        /// properties.
        /// </summary>
        public int DegreeOfLatitude
        {
            get { return iLatGrad; }
            set { iLatGrad = value; }
        }

        public double MinutesOfLatitude
        {
            get { return fLatMin; }
            set { fLatMin = value; }
        }

        public double SecondsOfLatitude
        {
            get { return fLatSec; }
            set { fLatSec = value; }
        }

        public GPSLatitudeDirection DirectionOfLatitude
        {
            get { return objLatDirect; }
            set { objLatDirect = value; }
        }

        public int DegreeOfLongitude
        {
            get { return iLongGrad; }
            set { iLongGrad = value; }
        }

        public double MinutesOfLongitude
        {
            get { return fLongMin; }
            set { fLongMin = value; }
        }

        public double SecondsOfLongitude
        {
            get { return fLongSec; }
            set { fLongSec = value; }
        }

        public GPSLongitudeDirection DirectionOfLongitude
        {
            get { return objLongDirect; }
            set { objLongDirect = value; }
        }
        #endregion Properties
    }
}
