/*
 * Holds the measured values shown in a service report, each as an ECUField subclass with a numeric
 * Value. Most classes add a Warning flag and a WarningLimit with its own default, T100Value adds a
 * unit, and n2K adds a two-dimensional array. Every constructor sets the inherited DataIsValid to
 * false, so a new field starts by reporting no valid data.
 */
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.DIWAServiceReport
{
    public class T100Value : ECUField
    {

        /// <summary>
        /// Warning is only stored: nothing in these classes compares Value with WarningLimit, so
        /// whoever fills the field must set the flag.
        /// </summary>
        private bool bWarning;
        private double dValue;
        /// <summary>
        /// The defaults are unit "%" and warning limit 80, and both can be replaced through Unit
        /// and WarningLimit.
        /// </summary>
        private string strUnit = "%";
        private double dWarningLimit = 80;

        public T100Value()
        {
            DataIsValid = false;
        }

        public bool Warning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public double WarningLimit
        {
            get { return dWarningLimit; }
            set { dWarningLimit = value; }
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }

        public string Unit
        {
            get { return strUnit; }
            set { strUnit = value; }
        }
    }

    public class S2700 : ECUField
    {
        private bool bWarning;
        private double dValue;

        /// <summary>
        /// This field defaults to a warning limit of 5, against 80 for T100Value, and unlike that
        /// class it has no Unit.
        /// </summary>
        private double dWarningLimit = 5;

        public S2700()
        {
            DataIsValid = false;
        }

        public bool Warning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public double WarningLimit
        {
            get { return dWarningLimit; }
            set { dWarningLimit = value; }
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }
    }

    public class S3000 : ECUField
    {
        private bool bWarning;

        private double dValue;

        /// <summary>
        /// As in S2700, Warning is a stored flag and the default limit here is 1.
        /// </summary>
        private double dWarningLimit = 1;

        public S3000()
        {
            DataIsValid = false;
        }

        public bool Warning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public double WarningLimit
        {
            get { return dWarningLimit; }
            set { dWarningLimit = value; }
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }
    }

    public class G4to3 : ECUField
    {
        /// <summary>
        /// This class has only a value, with no warning flag or limit.
        /// </summary>
        private double dValue;

        public G4to3()
        {
            DataIsValid = false;
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }
    }

    public class Lrel : ECUField
    {
        private double dValue;
        private bool bWarning;
        /// <summary>
        /// As in the other classes, Warning is not derived from this limit of 3.5.
        /// </summary>
        private double dWarningLimit = 3.5;

        public Lrel()
        {
            DataIsValid = false;
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }

        public bool Warning
        {
            get { return bWarning; }
            set { bWarning = value; }
        }

        public double WarningLimit
        {
            get { return dWarningLimit; }
            set { dWarningLimit = value; }
        }
    }

    public class n2K : ECUField
    {
        /// <summary>
        /// The array has no set shape and stays null until assigned through Grafics, so readers
        /// must check it for null.
        /// </summary>
        private double[,] dGrafics;
        private double dValue;


        public n2K()
        {
            DataIsValid = false;
        }

        public double[,] Grafics
        {
            get { return dGrafics; }
            set { dGrafics = value; }
        }

        public double Value
        {
            get { return dValue; }
            set { dValue = value; }
        }
    }
}
