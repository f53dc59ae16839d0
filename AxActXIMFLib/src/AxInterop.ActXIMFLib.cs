/*
 * Receives callbacks from the ActiveX control through its event interface and passes each one on
 * to the owning AxActXIMF wrapper. Each handler packs its arguments into a matching event-argument
 * object and calls the wrapper's Raise method for that event, naming the wrapper as sender.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security;
using AxHost = System.Windows.Forms.AxHost;

namespace AxActXIMFLib 
{
    /// <summary>
    /// With ClassInterfaceType.None, COM sees only the implemented event interface and no generated
    /// class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxActXIMFEventMulticaster : ActXIMFLib._DActXIMFEvents
    {
        /// <summary>
        /// Every callback is forwarded to this wrapper, which is set once in the constructor and
        /// serves as both target and sender.
        /// </summary>
        private AxActXIMF parent;

        public AxActXIMFEventMulticaster(AxActXIMF parent)
        {
            this.parent = parent;
        }
        public virtual void TestEvent()
        {
            // TestEvent carries no values, so a plain EventArgs is sent.
            EventArgs e = new System.EventArgs();
            parent.RaiseOnTestEvent(parent, e);
        }
        public virtual void SaxStatusMessage(int lMessage, int lMode, string strOptionalText)
        {
            _DActXIMFEvents_SaxStatusMessageEvent e = new _DActXIMFEvents_SaxStatusMessageEvent(lMessage, lMode, strOptionalText);
            parent.RaiseOnSaxStatusMessage(parent, e);
        }
        public virtual void SaxDataChanged(int lMode)
        {
            _DActXIMFEvents_SaxDataChangedEvent e = new _DActXIMFEvents_SaxDataChangedEvent(lMode);
            parent.RaiseOnSaxDataChanged(parent, e);
        }
        public virtual void SaxRefreshDownloadProgress(string lpstrProgress)
        {
            _DActXIMFEvents_SaxRefreshDownloadProgressEvent e = new _DActXIMFEvents_SaxRefreshDownloadProgressEvent(lpstrProgress);
            parent.RaiseOnSaxRefreshDownloadProgress(parent, e);
        }
        public virtual void SaxLoadProgress(int lBlock, int lProgress)
        {
            _DActXIMFEvents_SaxLoadProgressEvent e = new _DActXIMFEvents_SaxLoadProgressEvent(lBlock, lProgress);
            parent.RaiseOnSaxLoadProgress(parent, e);
        }
        public virtual void SaxRemoteNotify(int lCommand1, int lCommand2, string strCmdStr)
        {
            _DActXIMFEvents_SaxRemoteNotifyEvent e = new _DActXIMFEvents_SaxRemoteNotifyEvent(lCommand1, lCommand2, strCmdStr);
            parent.RaiseOnSaxRemoteNotify(parent, e);
        }
    }
}
