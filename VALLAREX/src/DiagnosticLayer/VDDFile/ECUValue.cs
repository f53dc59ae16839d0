/*
 * Holds what ECUData.GetValues produces: the converted integers in slice order, plus a display
 * string. The list starts empty and DataString starts as Constants.strError until GetValues
 * replaces it.
 */
using System.Collections.Generic;

using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.VDDFile
{
    public class ECUValue
    {
        
        private List<int> objValueList;
        private string strDataString;

        public ECUValue()
        {
            this.objValueList = new List<int>();
            this.strDataString = Constants.strError;
        }

        public string DataString
        {
            get { return this.strDataString; }
            set { this.strDataString = value; }
        }

        public List<int> valueList
        {
             get { return this.objValueList; }
            set { this.objValueList = value; }
        }
    }
}
