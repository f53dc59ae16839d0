using System;
using System.Collections.Generic;
using VALLAREX.BasisApplicationLayer.IO;

namespace VALLAREX.BasisApplicationLayer.IO
{
    /// <summary>
    /// Usage:  CIniDataChangedEventArgs(List<IniItem> myIniItem)
    /// Given a list of changed inival objects, this class allows
    /// us to (as listeners) to find out which value(s) have changed.
    /// </summary>
    public class CIniDataChangedEventArgs : EventArgs
    {
        /// <summary>
        /// "myList" contains ALL changed Inival objects
        /// </summary>
        private List<IniItem> myList = new List<IniItem>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="IniItems">Pointer to a list of INI objects</param>
        public CIniDataChangedEventArgs(List<IniItem> IniItems) : base()
        {
            // keep a reference to the incoming list
            myList = IniItems;
        }

        /// <summary>
        /// Hands out the list held by the event arguments, so a listener changing it also changes
        /// what other listeners see.
        /// </summary>
        public List<IniItem> IniItems
        {
            get
            {
                return myList;
            }
        }
    }
}
