/*
 * Defines the data shapes for one UDS event-memory entry read from an ECU. statusOfDTCTyp and
 * DTCStatusMaskType are small holders for flag groups. The two enums classify the memory layout
 * and the storage state of a DTC. UDS_EventMem_Entrie_HaveToS is the entry itself: an ECUField
 * that owns one status object and one status mask, plus many integer fields. Those integer fields
 * are grouped as counters, times, times after power-on, mileages and calendar parts for the first
 * occurrence, last occurrence and last disappearance. No parsing happens here; every member starts
 * as "not available" or false, and other code fills it in through the setters.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /// <summary>
    /// Summary status of one DTC. It is not an ECUField, so it has no DataIsValid of its own and
    /// depends on the owning entry for that.
    /// </summary>
    public class statusOfDTCTyp
    {
        private Int32 iDTCFaultSymptom;
        private bool bDTCReadinessFlag;
        private DTCStorageStateTyp objDTCStorageState;
        private bool bDTCWarningLampCalibrationStatus;

        /// <summary>
        /// The fault symptom starts as Constants.i32NotAvailable and the storage state starts as
        /// NotDefined. The two flags start false, which cannot be told apart from a flag that was
        /// read as false.
        /// </summary>
        public statusOfDTCTyp()
        {
            this.iDTCFaultSymptom = Constants.i32NotAvailable;
            this.bDTCReadinessFlag = false;
            this.objDTCStorageState = DTCStorageStateTyp.NotDefined;
            this.bDTCWarningLampCalibrationStatus = false;
        }
        public Int32 DTCFaultSymptom { get { return this.iDTCFaultSymptom; } set { this.iDTCFaultSymptom = value; } }
        public bool DTCReadinessFlag { get { return this.bDTCReadinessFlag; } set { this.bDTCReadinessFlag = value; } }
        public DTCStorageStateTyp DTCStorageState { get { return this.objDTCStorageState; } set { this.objDTCStorageState = value; } }
        public bool DTCWarningLampCalibrationStatus { get { return this.bDTCWarningLampCalibrationStatus; } set { this.bDTCWarningLampCalibrationStatus = value; } }
    }
    /// <summary>
    /// The members take implicit values Regular = 0 up to DIWAhybrid = 5, with DIWAhybrid placed
    /// after NotDefined. Inserting a member anywhere but the end renumbers every member after it,
    /// which matters wherever these values are cast to or from integers.
    /// </summary>
    public enum eventMemoryVersion
    {
        Regular,
        Enlarged,
        Concurrent,
        Custom,
        NotDefined,
        DIWAhybrid
    };
    /// <summary>
    /// The first three members are 0, 1 and 2, as their comments say. The remaining members
    /// continue implicitly: NotDefined = 3, noDTCDetected = 4, DTCNotPresent = 5,
    /// DTCMaturingIntermittent = 6, DTCPresent = 7. Reordering shifts these numbers.
    /// </summary>
    public enum DTCStorageStateTyp
    {
        NotStored, //0
        Stored, //1
        Cleared, //2
        NotDefined,
        noDTCDetected,
        DTCNotPresent,
        DTCMaturingIntermittent,
        DTCPresent
    };

    /// <summary>
    /// The eight flags are declared in the bit order of the UDS status-of-DTC byte, from bit 0
    /// testFailed to bit 7 warningIndicatorRequested. With that layout, a status byte of 0x09 sets
    /// bits 0 and 3, that is testFailed and confirmedDTC. The class only stores the flags; it does
    /// no packing or unpacking of the byte.
    /// </summary>
    public class DTCStatusMaskType
    {
        private bool btestFailed;
        private bool btestFailedThisOperationCycle;
        private bool bpendingDTC;
        private bool bconfirmedDTC;  
        private bool btestNotCompletedSinceLastClear;
        private bool btestFailedSinceLastClear;
        private bool btestNotCompletedThisOperationCycle;
        private bool bwarningIndicatorRequested;

        /// <summary>
        /// All flags start false, the same as a status byte of 0x00, so a new mask cannot be told
        /// apart from a read that reported no bits set.
        /// </summary>
        public DTCStatusMaskType()
        {
            this.btestFailed = false;
            this.btestFailedThisOperationCycle = false;
            this.bpendingDTC = false;
            this.bconfirmedDTC = false;
            this.btestNotCompletedSinceLastClear = false;
            this.btestFailedSinceLastClear = false;
            this.btestNotCompletedThisOperationCycle = false;
            this.bwarningIndicatorRequested = false;
        }
        public bool testFailed { get { return this.btestFailed; } set { this.btestFailed = value; } }
        public bool testFailedThisOperationCycle { get { return this.btestFailedThisOperationCycle; } set { this.btestFailedThisOperationCycle = value; } }
        public bool pendingDTC { get { return this.bpendingDTC; } set { this.bpendingDTC = value; } }
        public bool confirmedDTC { get { return this.bconfirmedDTC; } set { this.bconfirmedDTC = value; } }
        public bool testNotCompletedSinceLastClear { get { return this.btestNotCompletedSinceLastClear; } set { this.btestNotCompletedSinceLastClear = value; } }
        public bool testFailedSinceLastClear { get { return this.btestFailedSinceLastClear; } set { this.btestFailedSinceLastClear = value; } }
        public bool testNotCompletedThisOperationCycle { get { return this.btestNotCompletedThisOperationCycle; } set { this.btestNotCompletedThisOperationCycle = value; } }
        public bool warningIndicatorRequested { get { return this.bwarningIndicatorRequested; } set { this.bwarningIndicatorRequested = value; } }
    }


    /// <summary>
    /// One event-memory entry. Its integer members share a single "unset" value,
    /// Constants.i32NotAvailable, rather than 0. A consumer must therefore compare against that
    /// constant, because 0 can be a real counter, time or mileage.
    /// </summary>
    public class UDS_EventMem_Entrie_HaveToS : ECUField
    {
        private Int32 iReadStatusofDTC;
        private Int32 iNumberOfDTC;
        private Int32 iDTC;
        private statusOfDTCTyp objStatusOfDTC;
        private eventMemoryVersion objEventMemoryVersion;
        private Int32 iEreignissort;
        private Int32 iEreignisartAktuell;
        private Int32 iEreignisartVorherig;
        private DTCStatusMaskType objDTCStatusMask;
        private Int32 iPriority;
        private Int32 iOccurenceCounter;
        private Int32 iPassiveCounter;

        /// <summary>
        /// Three parallel groups follow: a time, a time after power-on, and a mileage, each
        /// recorded for the first occurrence, the last occurrence and the last disappearance. Each
        /// group is filled independently, so one group can be set while another still holds the
        /// unset value.
        /// </summary>
        private Int32 iTimeOfFirstOcc;
        private Int32 iTimeOfLasttOcc;
        private Int32 iTimeOfLasttDisappear;

        private Int32 iTimeOfFirstOccAfterPowerOn;
        private Int32 iTimeOfLastOccAfterPowerOn;
        private Int32 iTimeOfLasDisappearAfterPowerOn;

        private Int32 iMileageAtFirstOcc;
        private Int32 iMileageAtLastOcc;
        private Int32 iMileageAtLastDisappear;


        /// <summary>
        /// Calendar moments are kept as six separate integers each, from seconds to year, for the
        /// same three events. No DateTime is built and no range check is made, so an impossible
        /// combination such as month 13 is stored as given.
        /// </summary>
        private Int32 iSecondsAtFirstOcc;
        private Int32 iMinutesAtFirstOcc;
        private Int32 iHoursAtFirstOcc;
        private Int32 iDayAtFirstOcc;
        private Int32 iMonthAtFirstOcc;
        private Int32 iYearAtFirstOcc;
        private Int32 iSecondsAtLastOcc;
        private Int32 iMinutesAtLastOcc;
        private Int32 iHoursAtLastOcc;
        private Int32 iDayAtLastOcc;
        private Int32 iMonthAtLastOcc;
        private Int32 iYearAtLastOcc;
        private Int32 iSecondsAtLastDisappear;
        private Int32 iMinutesAtLastDisappear;
        private Int32 iHoursAtLastDisappear;
        private Int32 iDayAtLastDisappear;
        private Int32 iMonthAtLastDisappear;
        private Int32 iYearAtLastDisappear;

        /// <summary>
        /// Every integer starts at Constants.i32NotAvailable and the enum starts at NotDefined, so
        /// an unread field cannot be mistaken for a read of zero.
        /// </summary>
        public UDS_EventMem_Entrie_HaveToS()
        {

            iReadStatusofDTC=Constants.i32NotAvailable;
            iNumberOfDTC=Constants.i32NotAvailable;
            iDTC=Constants.i32NotAvailable;
            // The entry owns fresh statusOfDTCTyp and DTCStatusMaskType instances, so their
            // getters never return null until a setter replaces them.
            objStatusOfDTC=new statusOfDTCTyp();
            objEventMemoryVersion=eventMemoryVersion.NotDefined;
            iEreignissort = Constants.i32NotAvailable;
            iEreignisartAktuell = Constants.i32NotAvailable;
            iEreignisartVorherig = Constants.i32NotAvailable; 
            objDTCStatusMask = new DTCStatusMaskType();
            iPriority = Constants.i32NotAvailable;
            iOccurenceCounter = Constants.i32NotAvailable;
            iPassiveCounter = Constants.i32NotAvailable;
            iTimeOfFirstOcc = Constants.i32NotAvailable;
            iTimeOfLasttOcc = Constants.i32NotAvailable;
            iTimeOfLasttDisappear = Constants.i32NotAvailable;  
            iTimeOfFirstOccAfterPowerOn = Constants.i32NotAvailable; 
            iTimeOfLastOccAfterPowerOn = Constants.i32NotAvailable; 
            iTimeOfLasDisappearAfterPowerOn = Constants.i32NotAvailable; 
            iMileageAtFirstOcc = Constants.i32NotAvailable;
            iMileageAtLastOcc = Constants.i32NotAvailable;
            iMileageAtLastDisappear = Constants.i32NotAvailable;
            iSecondsAtFirstOcc = Constants.i32NotAvailable; 
            iMinutesAtFirstOcc = Constants.i32NotAvailable; 
            iHoursAtFirstOcc = Constants.i32NotAvailable; 
            iDayAtFirstOcc = Constants.i32NotAvailable; 
            iMonthAtFirstOcc = Constants.i32NotAvailable;
            iYearAtFirstOcc = Constants.i32NotAvailable;
            iSecondsAtLastOcc = Constants.i32NotAvailable;
            iMinutesAtLastOcc = Constants.i32NotAvailable;
            iHoursAtLastOcc = Constants.i32NotAvailable;
            iDayAtLastOcc = Constants.i32NotAvailable;
            iMonthAtLastOcc = Constants.i32NotAvailable;
            iYearAtLastOcc = Constants.i32NotAvailable;
            iSecondsAtLastDisappear = Constants.i32NotAvailable;
            iMinutesAtLastDisappear = Constants.i32NotAvailable;
            iHoursAtLastDisappear = Constants.i32NotAvailable;
            iDayAtLastDisappear = Constants.i32NotAvailable;
            iMonthAtLastDisappear = Constants.i32NotAvailable;
            iYearAtLastDisappear = Constants.i32NotAvailable;
            // DataIsValid, inherited from ECUField, starts false. Code that fills the fields has
            // to set it once the entry holds read data.
            DataIsValid = false;
        }
        public Int32 ReadStatusofDTC { get { return iReadStatusofDTC; } set { iReadStatusofDTC = value; } }
        public Int32 NumberOfDTC { get { return iNumberOfDTC; } set { iNumberOfDTC = value; } }
        public Int32 DTC { get { return iDTC; } set { iDTC = value; } }
        public statusOfDTCTyp StatusOfDTC { get { return objStatusOfDTC; } set { objStatusOfDTC = value; } }
        public eventMemoryVersion EventMemoryVersion { get { return objEventMemoryVersion; } set { objEventMemoryVersion = value; } }
        public Int32 Ereignissort { get { return iEreignissort; } set { iEreignissort = value; } }
        public Int32 EreignisartAktuell { get { return iEreignisartAktuell; } set { iEreignisartAktuell = value; } }
        public Int32 EreignisartVorherig { get { return iEreignisartVorherig; } set { iEreignisartVorherig = value; } }
        public DTCStatusMaskType DTCStatusMask { get { return objDTCStatusMask; } set { objDTCStatusMask = value; }  }
        public Int32 Priority { get { return iPriority; } set { iPriority = value; } }
        public Int32 OccurenceCounter { get { return iOccurenceCounter; } set { iOccurenceCounter = value; } }
        public Int32 PassiveCounter { get { return iPassiveCounter; } set { iPassiveCounter = value; } }

        public Int32 TimeOfFirstOcc { get { return iTimeOfFirstOcc; } set { iTimeOfFirstOcc = value; } }
        /// <summary>
        /// TimeOfLastOcc reads and writes iTimeOfLasttOcc. The property and field names differ, so
        /// a search for one name will not find the other.
        /// </summary>
        public Int32 TimeOfLastOcc { get { return iTimeOfLasttOcc; } set { iTimeOfLasttOcc = value; } }
        public Int32 TimeOfLasttDisappear { get { return iTimeOfLasttDisappear; } set { iTimeOfLasttDisappear = value; } }

        public Int32 TimeOfFirstOccAfterPowerOn { get { return iTimeOfFirstOccAfterPowerOn; } set { iTimeOfFirstOccAfterPowerOn = value; } }
        public Int32 TimeOfLastOccAfterPowerOn { get { return iTimeOfLastOccAfterPowerOn; } set { iTimeOfLastOccAfterPowerOn = value; } }
        /// <summary>
        /// TimeOfLastDisappearAfterPowerOn is backed by iTimeOfLasDisappearAfterPowerOn.
        /// </summary>
        public Int32 TimeOfLastDisappearAfterPowerOn { get { return iTimeOfLasDisappearAfterPowerOn; } set { iTimeOfLasDisappearAfterPowerOn = value; } }

        public Int32 MileageAtFirstOcc { get { return iMileageAtFirstOcc; } set { iMileageAtFirstOcc = value; } }
        public Int32 MileageAtLastOcc { get { return iMileageAtLastOcc; } set { iMileageAtLastOcc = value; } }
        public Int32 MileageAtLastDisappear { get { return iMileageAtLastDisappear; } set { iMileageAtLastDisappear = value; } }

        public Int32 SecondsAtFirstOcc { get { return iSecondsAtFirstOcc; } set { iSecondsAtFirstOcc = value; } }
        public Int32 MinutesAtFirstOcc { get { return iMinutesAtFirstOcc; } set { iMinutesAtFirstOcc = value; } }
        public Int32 HoursAtFirstOcc { get { return iHoursAtFirstOcc; } set { iHoursAtFirstOcc = value; } }
        public Int32 DayAtFirstOcc { get { return iDayAtFirstOcc; } set { iDayAtFirstOcc = value; } }
        public Int32 MonthAtFirstOcc { get { return iMonthAtFirstOcc; } set { iMonthAtFirstOcc = value; } }
        public Int32 YearAtFirstOcc { get { return iYearAtFirstOcc; } set { iYearAtFirstOcc = value; } }

        public Int32 SecondsAtLastOcc { get { return iSecondsAtLastOcc; } set { iSecondsAtLastOcc = value; } }
        public Int32 MinutesAtLastOcc { get { return iMinutesAtLastOcc; } set { iMinutesAtLastOcc = value; } }
        public Int32 HoursAtLastOcc { get { return iHoursAtLastOcc; } set { iHoursAtLastOcc = value; } }
        public Int32 DayAtLastOcc { get { return iDayAtLastOcc; } set { iDayAtLastOcc = value; } }
        public Int32 MonthAtLastOcc { get { return iMonthAtLastOcc; } set { iMonthAtLastOcc = value; } }
        public Int32 YearAtLastOcc { get { return iYearAtLastOcc; } set { iYearAtLastOcc = value; } }

        public Int32 SecondsAtLastDisappear { get { return iSecondsAtLastDisappear; } set { iSecondsAtLastDisappear = value; } }
        public Int32 MinutesAtLastDisappear { get { return iMinutesAtLastDisappear; } set { iMinutesAtLastDisappear = value; } }
        public Int32 HoursAtLastDisappear { get { return iHoursAtLastDisappear; } set { iHoursAtLastDisappear = value; } }
        /// <summary>
        /// Callers reach the day of the last disappearance through the property named
        /// DayAtLastDisappea, which is backed by iDayAtLastDisappear.
        /// </summary>
        public Int32 DayAtLastDisappea { get { return iDayAtLastDisappear; } set { iDayAtLastDisappear = value; } }
        public Int32 MonthAtLastDisappear { get { return iMonthAtLastDisappear; } set { iMonthAtLastDisappear = value; } }
        public Int32 YearAtLastDisappear { get { return iYearAtLastDisappear; } set { iYearAtLastDisappear = value; } }
    }
}
