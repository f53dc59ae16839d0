/*
 * Models service data as a validity flag plus a list of items, each naming a group and a field by
 * enum and by numeric ID, with a string value. The list starts empty and DataIsValid starts false;
 * the Data setter replaces the list and accepts null.
 */
using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ServiceData
{
    public class ServiceDataItem
    {
        public ServiceGroups Group { get; set; }
        public int GroupID { get; set; }
        public ServiceFields Field { get; set; }
        public int FieldID { get; set; }
        public String Value { get; set; }

        public ServiceDataItem()
        {
            Group = ServiceGroups.Unknown;
            GroupID= Constants.i32NotAvailable;
            Field= ServiceFields.Unknown;
            FieldID = Constants.i32NotAvailable;
            Value = Constants.strNotAvailable;
        }
    }

    public class ServiceData
    {
        public bool DataIsValid { get; set; }
        public List<ServiceDataItem> Data { get; set; }

        public ServiceData()
        {
        Data = new List<ServiceDataItem>();
        DataIsValid = false;
        }
    }
}
