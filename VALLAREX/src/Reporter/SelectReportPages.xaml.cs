/*
 * Two value-type option sets: SelectedReportPages holds one flag per report page to include, and
 * CustomeEventMemory holds one flag per event priority from 1 to 8. Being structs, they are copied
 * on assignment, and an instance made without their constructors has every flag false.
 */
using System.Windows;

namespace VALLAREX.Reporter
{
    public struct SelectedReportPages
    {
        public bool ServiceReport;
        public bool Service;
        public bool Ident;
        public bool Event;
        public bool History;
        public bool Downloads;
        public bool Keydata;
        public bool Runtime;
        public bool Stoptimes;
        public bool SORT;
        public bool Adaption;
        public bool Dataset;
        public bool Configuration;
        public bool Scourcer;
        public bool LIDs;
        public bool EOL;
        public bool Overview;

        /// <summary>
        /// ServiceReport is the last parameter although it is the first field, so positional
        /// callers must follow the parameter order ending in Scourcer, LIDs, EOL, Overview,
        /// ServiceReport.
        /// </summary>
        public SelectedReportPages(bool Service, bool Ident, bool Event, bool History, bool Downloads, bool Keydata,
                                        bool Runtime, bool Stoptimes, bool SORT, bool Adaption, bool Dataset, bool Configuration, bool Scourcer, bool LIDs, bool EOL, bool Overview, bool ServiceReport)
        {
            this.Service = Service;
            this.Ident = Ident;
            this.Event = Event;
            this.History = History;
            this.Downloads = Downloads;
            this.Keydata = Keydata;
            this.Runtime = Runtime;
            this.Stoptimes = Stoptimes;
            this.SORT = SORT;
            this.Adaption = Adaption;
            this.Dataset = Dataset;
            this.Configuration = Configuration;
            this.Scourcer = Scourcer;
            this.EOL = EOL;
            this.LIDs = LIDs;
            this.Overview = Overview;
            this.ServiceReport = ServiceReport;
        }
    }

    public struct CustomeEventMemory
    {
        public bool Prio1;
        public bool Prio2;
        public bool Prio3;
        public bool Prio4;
        public bool Prio5;
        public bool Prio6;
        public bool Prio7;
        public bool Prio8;

        /// <summary>
        /// Arguments map one to one onto Prio1 through Prio8 in order.
        /// </summary>
        public CustomeEventMemory(bool Prio1, bool Prio2, bool Prio3, bool Prio4, bool Prio5, bool Prio6, bool Prio7, bool Prio8)
        {
            this.Prio1 = Prio1;
            this.Prio2 = Prio2;
            this.Prio3 = Prio3;
            this.Prio4 = Prio4;
            this.Prio5 = Prio5;
            this.Prio6 = Prio6;
            this.Prio7 = Prio7;
            this.Prio8 = Prio8;
        }
    }
}
