using System;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;
using VALLAREX.DiagnosticLayer.ServiceData;

namespace VALLAREX.DiagnosticLayer.IntelHexFile
{
    /** \brief
     * Namespace: VALLAREX.DiagnosticLayer.IntelHexFile.Converter \n
     * Stellt Methoden bereit, um Statusdaten in das Intel Hex Statusdatenformat zu konvertieren
     */
    public static class Converter
    {
        /** \brief
         * Liefert einen Datensatz vom Typ ServiceData zurück 
         * \param data vom Datentyp ServiceData
         * \return Statusdaten vom Typ VALLAREX.DiagnosticLayer.IntelHexFile.ServiceData
         */
        public static ServiceData ToServiceData(VALLAREX.DiagnosticLayer.ServiceData.ServiceData data)
        {
            // Converts the diagnostic-layer service data into the hex-file record type. The result
            // is never null; it is marked not OK when the input is invalid.
            ServiceData ServData = new ServiceData();
            if (data.DataIsValid)
            {
                // This array is replaced immediately by ToArray on the next line. The final
                // entries are a copy made from the list.
                ServData.Entries = new ServiceDataItem[data.Data.Count];
                ServData.Entries = data.Data.ToArray();
                // This stays strNotAvailable in both branches, because the record is built from
                // parsed entries, not from a hex string.
                ServData.OrginalIntelHexString = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;
                ServData.DataIsOk = true;
            }
            else
            {
                // An invalid input gives null Entries. Readers must check DataIsOk before using
                // Entries.
                ServData.DataIsOk = false;
                ServData.Entries = null;
                ServData.OrginalIntelHexString = VALLAREX.BasisApplicationLayer.Defines.Constants.strNotAvailable;
            }
            return ServData;
        }
    }
}
