/*
 * Public delegate and event arguments for StaticInstance.ChangedEvent. The arguments carry the
 * name and the newer ID another object received for it, both fixed when the arguments are
 * constructed.
 */
using System;
using VALLAREX.BasisApplicationLayer.IO.Logging;



namespace VALLAREX.BasisApplicationLayer
{
    public delegate void StaticInstanceChangedEvent(object sender, StaticInstanceChangedArgs e);

    public class StaticInstanceChangedArgs : System.EventArgs
    {
        private string strName = "";
        private int iID;

        public StaticInstanceChangedArgs(string strName, int iID)
        {
            this.strName = strName;
            this.iID = iID;
        }

        public string Name
        {
            get
            {
                return strName;
            }
        }

        public int ID
        {
            get
            {
                return iID;
            }
        }
    }
}
