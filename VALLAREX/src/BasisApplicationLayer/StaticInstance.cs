/*
 * Numbers named registrations across all StaticInstance objects in the process and tells earlier
 * holders of a name when a newer registration of it appears. Every object shares one static
 * InternalStaticInstance, subscribes to its internal event in the constructor and calls
 * SetMyInstance to take the next count for its name. Each registration raises the internal event
 * to every subscriber. An object already holding an ID for that name raises its public
 * ChangedEvent when it sees a larger ID.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.BasisApplicationLayer
{
    public class StaticInstance
    {
        /// <summary>
        /// Created by the first constructor call and shared by all objects; through each subscribed
        /// handler it keeps a reference to every object.
        /// </summary>
        private static StaticInstance.InternalStaticInstance IIobject = null;
        private string strMyName = "";
        /// <summary>
        /// Stays -1 until SetMyInstance returns, and while it is -1 internal events are ignored.
        /// </summary>
        private int iMyID = -1;


        public StaticInstance()
        {
            if (IIobject == null)
                IIobject = new InternalStaticInstance();
            IIobject.internalIIEventSender += new StaticInstance.internalIIEventHandler(this.IIobject_internalIIEventSender);
        }

        public void SetMyInstance(string MyName)
        {
            this.strMyName = MyName;
            // iMyID is assigned only after SetStaticInstance has raised its event, so a first
            // registration does not report itself. Calling again with the same name yields a
            // higher ID, which the object then reacts to.
            this.iMyID = IIobject.SetStaticInstance(MyName);
        }

        private void IIobject_internalIIEventSender(object sender, StaticInstance.internalIIEventArgs e)
        {
            // Example: A registers "X" and gets 1. When B then registers "X" and gets 2, A sees 2
            // > 1 and raises ChangedEvent with ("X", 2), while B still holds -1 and ignores the
            // event.
            if (!(e.Name == this.strMyName) || e.ID <= this.iMyID || this.iMyID == -1) return;
            this.OnChangedEvent(new StaticInstanceChangedArgs(e.Name, e.ID));
        }
        private StaticInstanceChangedEvent changedEventHandlers;
        public event StaticInstanceChangedEvent ChangedEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.changedEventHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.changedEventHandlers -= value;
            }
        }

        protected virtual void OnChangedEvent(StaticInstanceChangedArgs e)
        {
            try
            {
                // Copying the delegate first means a handler removed on another thread cannot null
                // the field between the check and the call; handler exceptions are logged, not
                // rethrown.
                StaticInstanceChangedEvent handlers = this.changedEventHandlers;
                if (handlers != null)
                    handlers.Invoke(this, e);
            }
            catch(Exception ex)
            {
                StaticLog.Write(ex);
            }
        }

        internal class InternalStaticInstance
        {
            private static Dictionary<string, int> InstanceList;

            public int SetStaticInstance(string MyName)
            {
                // On the first use of a name the indexer throws KeyNotFoundException, the catch
                // stores 1 and num stays 1. Later uses increment the stored count, giving 1, 2, 3
                // for a repeated name.
                int num = 1;
                if (InstanceList == null) 
                    InstanceList = new Dictionary<string, int>();
                try
                {
                    num = InstanceList[MyName];
                    ++num;
                    InstanceList[MyName] = num;
                    return num;
                }
                catch
                {
                    InstanceList.Add(MyName, 1);
                    return num;
                }
                finally
                {
                    // Raised in finally, so both paths notify every subscriber with the number
                    // just stored.
                    this.OninternalIIEventSenderMethode(new StaticInstance.internalIIEventArgs(MyName, num));
                }
            }

            private StaticInstance.internalIIEventHandler internalEventHandlers;
            public event StaticInstance.internalIIEventHandler internalIIEventSender
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    this.internalEventHandlers += value;
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    this.internalEventHandlers -= value;
                }
            }

            protected virtual void OninternalIIEventSenderMethode(StaticInstance.internalIIEventArgs e)
            {
                try
                {
                    // An exception from any handler is swallowed and skips the handlers after it
                    // in the list.
                    this.internalEventHandlers.Invoke(this, e);
                }
                catch
                {
                }
            }
        }
        internal class internalIIEventArgs : EventArgs
        {
            private string strName = "";
            private int iID;

            public internalIIEventArgs(string strName, int iID)
            {
                this.strName = strName;
                this.iID = iID;
            }

            public string Name
            {
                get
                {
                    return this.strName;
                }
            }

            public int ID
            {
                get
                {
                    return this.iID;
                }
            }
        }

        internal delegate void internalIIEventHandler(object sender, StaticInstance.internalIIEventArgs e);


    }
}
