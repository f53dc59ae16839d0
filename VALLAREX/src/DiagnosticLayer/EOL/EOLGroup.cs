/*
 * Describes one EOL group: an ID, a name with per-language variants, a hex SID string,
 * availability and read-only/overwrite flags, an optional DataTable, and its parameter list. The
 * constructor fills names and the SID with Constants.strNotAvailable and the ID with
 * Constants.i32NotAvailable. The list is empty and Table is null.
 */
using System.Collections.Generic;
using System.Data;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLGroup
    {
        public EOLGroup()
        {
            EOLParameters = new List<EOLParameter>();
            ID = Constants.i32NotAvailable;
            Name = Constants.strNotAvailable;
            NameEN = Constants.strNotAvailable;
            NameIT = Constants.strNotAvailable;
            NameFR = Constants.strNotAvailable;
            NameES = Constants.strNotAvailable;
            NameRU = Constants.strNotAvailable;
            NamePL = Constants.strNotAvailable;
            NameTR = Constants.strNotAvailable;
            hexSID = Constants.strNotAvailable;
            IsAvailable = false;
            // Tristate lets these flags carry a third state beyond plain true and false.
            IsReadOnly = Tristate.False;
            IsOverwriteSafe = Tristate.False;
            Table = null;
        }

        public List<EOLParameter> EOLParameters { get; set; }

        public int ID { get; set; }

        public string Name { get; set; }

        public string NameEN { get; set; }

        public string NameIT { get; set; }

        public string NameFR { get; set; }

        public string NameES { get; set; }

        public string NameRU { get; set; }

        public string NamePL { get; set; }

        public string NameTR { get; set; }

        public string hexSID { get; set; }

        public bool IsAvailable { get; set; }

        public Tristate IsReadOnly { get; set; }

        public Tristate IsOverwriteSafe { get; set; }

        public DataTable Table { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays null until assigned.
        /// </summary>
        public string OrginalECUResponse { get; set; }
    }
}
