/*
 * Holds RuntimeDataField entries keyed by Int32, a Version number and a nested
 * KWP_DIWA3_E200_EcuRuntimeDataField. The constructor leaves the dictionary empty and sets Version
 * to Constants.i32NotAvailable. It also marks the nested E200 object with DataIsValid false, so a
 * fresh instance reports no version and an invalid E200 part.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    public class KWP_DIWA5_ECURuntimeDataField : ECUField
    {
        private Dictionary<Int32, RuntimeDataField> diDataFields;
        private Int32 iVersion;
        private KWP_DIWA3_E200_EcuRuntimeDataField objE200RuntimeData;

        public KWP_DIWA3_E200_EcuRuntimeDataField E200RuntimeData
        {
            get { return objE200RuntimeData; }
            set { objE200RuntimeData = value; }
        }

        public Int32 Version
        {
            get { return iVersion; }
            set { iVersion = value; }
        }

        public Dictionary<Int32, RuntimeDataField> DataFields
        {
            get { return diDataFields; }
            set { diDataFields = value; }
        }


        public KWP_DIWA5_ECURuntimeDataField()
        {
            diDataFields = new Dictionary<int, RuntimeDataField>();
            iVersion = Constants.i32NotAvailable;
            objE200RuntimeData = new KWP_DIWA3_E200_EcuRuntimeDataField();
            objE200RuntimeData.DataIsValid = false;
        }
    }
}
