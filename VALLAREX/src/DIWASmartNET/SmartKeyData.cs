/*
 * Holds summary figures for one unit: operating hours, total mileage, total consumption, a runtime
 * version, three average speeds, two average temperatures, stops per kilometre, a time ratio and a
 * share of retarder braking. Integer figures start at Constants.i32NotAvailable and decimal ones
 * at Constants.dNotAvailable, so an unset figure still equals its constant. The class only stores
 * the numbers; nothing here computes an average or ratio from the others.
 */
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;


namespace VALLAREX.DIWASmartNET
{
    public class SmartKeyData : ECUField
    {
        /// <summary>
        /// Field names differ from the property names that callers see, so check which property
        /// uses a field before changing either.
        /// </summary>
        private int iBetriebsstunden = Constants.i32NotAvailable;
        private int iLaufleitsung = Constants.i32NotAvailable;
        private double fDurchschnittsGeschwindigkeitMitStops = Constants.dNotAvailable;
        private double fDurchschnittsGeschwindigkeitOhneStops = Constants.dNotAvailable;
        private double fDurchschnittsGeschwindigkeitInVorwärts = Constants.dNotAvailable;
        private double fDurchschnittsTemperaturGetriebe = Constants.dNotAvailable;
        private double fDurchschnittsTemperaturRetarder = Constants.dNotAvailable;
        private int iGesamtverbrauch = Constants.i32NotAvailable;
        private int iRuntimeVersion = Constants.i32NotAvailable;
        private double fAnzahlStopsProKilometer = Constants.dNotAvailable;
        private double fVerhältnisStandzuFahrzeit = Constants.dNotAvailable;
        private double fAnteilRetarderBremsungen = Constants.dNotAvailable;


        public SmartKeyData()
        {
            // DataIsValid from ECUField starts false, so a new object reads as not valid until it
            // is filled.
            DataIsValid = false;
        }
        
        public double NumOfStopsPerKm
        {
            set {fAnzahlStopsProKilometer = value;}
            get {return fAnzahlStopsProKilometer;}
        }

        /// <summary>
        /// Backed by fVerhältnisStandzuFahrzeit and, like the other ratio and share properties,
        /// stored as given without any range check.
        /// </summary>
        public double RatioCruiseTimeToDriveTime
        {
            set { fVerhältnisStandzuFahrzeit = value; }
            get { return fVerhältnisStandzuFahrzeit; }
        }
        
        public double PartOfRetarderBraking
        {
            set { fAnteilRetarderBremsungen = value; }
            get { return fAnteilRetarderBremsungen; }
        }
        

        public int RuntimeVersion
        {
            set{iRuntimeVersion = value;}
            get{return iRuntimeVersion;}
        }

        public int TotalConsumption
        {
            set { iGesamtverbrauch = value; }
            get { return iGesamtverbrauch; }
        }

        public int OperatingHours
        {
            set { iBetriebsstunden = value; }
            get { return iBetriebsstunden; }
        }

        /// <summary>
        /// TotalMilage is backed by iLaufleitsung; the setter takes any int, including negatives.
        /// </summary>
        public int TotalMilage
        {
            set { iLaufleitsung = value; }
            get { return iLaufleitsung; }
        }

        public double AverageSpeedForwardEngaged
        {
            set { fDurchschnittsGeschwindigkeitInVorwärts = value; }
            get { return fDurchschnittsGeschwindigkeitInVorwärts; }
        }

        public double AverageSpeedWithoutStops
        {
            set { fDurchschnittsGeschwindigkeitOhneStops = value; }
            get { return fDurchschnittsGeschwindigkeitOhneStops; }
        }

        public double AverageSpeedWithStops
        {
            set { fDurchschnittsGeschwindigkeitMitStops = value; }
            get { return fDurchschnittsGeschwindigkeitMitStops; }
        }

        
        public double AverageTemperatureTransmission
        {
            set { fDurchschnittsTemperaturGetriebe = value; }
            get { return fDurchschnittsTemperaturGetriebe; }
        }

        public double AverageTemperatureRetarder
        {
            set { fDurchschnittsTemperaturRetarder = value; }
            get { return fDurchschnittsTemperaturRetarder; }
        }
    }
}
