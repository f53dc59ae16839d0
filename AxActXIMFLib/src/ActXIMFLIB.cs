/*
 * Hosts a COM control, identified by the CLSID on the class, inside a Windows Forms AxHost and
 * forwards typed properties and methods to its dispatch interface. AxHost drives the lifecycle.
 * AttachInterfaces stores the control object in ocx, CreateSink connects an event multicaster to
 * the control's event interface, and DetachSink disconnects it again. Every forwarding member
 * first checks ocx and throws InvalidActiveXStateException while no control is attached.
 * Subscribers are held in private delegate fields kept by the public event accessors and invoked
 * by the internal RaiseOn methods. Small parameter classes and delegates at the end carry each
 * event's arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxActXIMFLib
{
    [DefaultEvent("TestEvent")]
    [AxHost.ClsidAttribute("{3b0e7765-2aae-4ab8-8ac5-c6aab4d4c260}")]
    [DesignTimeVisible(true)]
    public partial class AxActXIMF : System.Windows.Forms.AxHost
    {
        /// <summary>
        /// Typed reference to the running control. It stays null until AttachInterfaces succeeds,
        /// and each property and method below tests it before use.
        /// </summary>
        private ActXIMFLib._DActXIMF ocx = null;        
        /// <summary>
        /// Event sink registered with the control's connection point. It receives this control in
        /// its constructor.
        /// </summary>
        private AxActXIMFEventMulticaster eventMulticaster;
        /// <summary>
        /// Connection point registration created in CreateSink and released by DetachSink through
        /// Disconnect. It stays null if CreateSink failed.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the public events. Each is null while no handler is subscribed,
        /// and the RaiseOn methods check for that before invoking.
        /// </summary>
        private System.EventHandler TestEventEvent;        
        /// <summary>
        /// Each of these fields uses one of the delegate types declared at the end of the
        /// namespace, which take a sender and a parameter object.
        /// </summary>
        private _DActXIMFEvents_SaxStatusMessageEventHandler SaxStatusMessageEvent;
        private _DActXIMFEvents_SaxDataChangedEventHandler SaxDataChangedEvent;
        private _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler SaxRefreshDownloadProgressEvent;
        private _DActXIMFEvents_SaxLoadProgressEventHandler SaxLoadProgressEvent;
        private _DActXIMFEvents_SaxRemoteNotifyEventHandler SaxRemoteNotifyEvent;
        /// <summary>
        /// Passes the CLSID string to AxHost, which uses it to create the COM object. It matches
        /// the ClsidAttribute on the class.
        /// </summary>
        public AxActXIMF() : base("3b0e7765-2aae-4ab8-8ac5-c6aab4d4c260")
        {
            // Registers AboutBox with AxHost so the host's about-box request is routed there.
            // AboutBox itself throws if no control is attached yet.
            SetAboutBoxDelegate(new System.Windows.Forms.AxHost.AboutBoxDelegate(AboutBox));
        }

        /// <summary>
        /// Hidden keeps the Windows Forms designer from writing this property into generated code,
        /// so designer code never touches it before the control exists. DispId 18 binds it to the
        /// control's dispatch member.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(18)]
        public virtual System.String ConnectType
        {
            // Reading before AttachInterfaces has set ocx throws InvalidActiveXStateException
            // tagged PropertyGet, rather than a NullReferenceException.
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConnectType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.ConnectType);
            }
            // Uses the same guard, tagged PropertySet so the exception names the direction of the
            // failed access. No validation happens here, so a null or empty string reaches the
            // control unchanged.
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConnectType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.ConnectType = (System.String)value;
            }
        }

        /// <summary>
        /// Integer property at DispId 19 with the same guarded pattern. Its accepted range is
        /// whatever the control enforces, since nothing is checked on this side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(19)]
        public virtual System.Int32 lActiveInterface
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lActiveInterface", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.Int32)(ocx.lActiveInterface);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("lActiveInterface", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.lActiveInterface = (System.Int32)value;
            }
        }

        /// <summary>
        /// String property at DispId 20. It is writable as well as readable, and the wrapper
        /// forwards any value the caller assigns.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(20)]
        public virtual System.String SaxVersion
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.SaxVersion);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxVersion", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxVersion = (System.String)value;
            }
        }

        /// <summary>
        /// Boolean at DispId 21. Like every property here it has a setter, so the wrapper does not
        /// stop a caller from assigning it.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(21)]
        public virtual bool SaxIsBusy
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxIsBusy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                // The value comes straight from the control on each read and is never cached, so
                // two reads can differ if the control changes it in between.
                return (bool)(ocx.SaxIsBusy);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxIsBusy", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxIsBusy = (bool)value;
            }
        }

        /// <summary>
        /// String at DispId 22, forwarded without checking the path or file name it holds.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(22)]
        public virtual System.String SaxECUDataFilename
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxECUDataFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.SaxECUDataFilename);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxECUDataFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxECUDataFilename = (System.String)value;
            }
        }

        /// <summary>
        /// Int32 at DispId 23. Values outside what the control accepts fail, if at all, inside the
        /// control, and any COM error surfaces from the setter.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(23)]
        public virtual System.Int32 SaxPortNumber
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxPortNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.Int32)(ocx.SaxPortNumber);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxPortNumber", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxPortNumber = (System.Int32)value;
            }
        }

        /// <summary>
        /// String at DispId 24, following the same get/set guard as ConnectType.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(24)]
        public virtual System.String SaxECUDataPathname
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxECUDataPathname", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.SaxECUDataPathname);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxECUDataPathname", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxECUDataPathname = (System.String)value;
            }
        }

        /// <summary>
        /// String at DispId 25. A null value is passed through to the control as is.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(25)]
        public virtual System.String SaxIniFilename
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxIniFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.SaxIniFilename);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxIniFilename", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxIniFilename = (System.String)value;
            }
        }

        /// <summary>
        /// Boolean at DispId 26, sharing the guarded forwarding pattern.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(26)]
        public virtual bool SaxRemote
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemote", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (bool)(ocx.SaxRemote);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemote", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxRemote = (bool)value;
            }
        }

        /// <summary>
        /// Boolean at DispId 27, distinct from SaxRemote at 26. Each maps to its own dispatch
        /// member.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(27)]
        public virtual bool SaxRemoteServer
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemoteServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (bool)(ocx.SaxRemoteServer);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemoteServer", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxRemoteServer = (bool)value;
            }
        }

        /// <summary>
        /// String at DispId 28, forwarded verbatim with no format check on this side.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(28)]
        public virtual System.String SaxRemoteServerAddress
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemoteServerAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.String)(ocx.SaxRemoteServerAddress);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemoteServerAddress", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxRemoteServerAddress = (System.String)value;
            }
        }

        /// <summary>
        /// Int32 at DispId 29. Its legal values are defined only by the control.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(29)]
        public virtual System.Int32 SaxFormat
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.Int32)(ocx.SaxFormat);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxFormat = (System.Int32)value;
            }
        }

        /// <summary>
        /// Int32 at DispId 30, the last property. DispIds 18 to 30 run consecutively across these
        /// thirteen properties.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [System.Runtime.InteropServices.DispId(30)]
        public virtual System.Int32 SaxUploadFormat
        {
            get
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxUploadFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                return (System.Int32)(ocx.SaxUploadFormat);
            }
            set
            {
                if(ocx == null) 
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxUploadFormat", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                ocx.SaxUploadFormat = (System.Int32)value;
            }
        }


        /// <summary>
        /// DefaultEvent on the class makes this the event the designer wires when the control is
        /// double-clicked.
        /// </summary>
        public event System.EventHandler TestEvent
        {
            // Synchronized locks this instance during add and remove, so two threads subscribing
            // at once cannot overwrite each other's Combine result.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                // Combine on a null field yields the new handler alone. Subscribing the same
                // handler twice adds it twice, so it then runs twice per event.
                TestEventEvent = (System.EventHandler)System.Delegate.Combine(TestEventEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                // Remove drops the last matching occurrence. An unsubscribed handler leaves the
                // list unchanged, and removing the final handler returns the field to null.
                TestEventEvent = (System.EventHandler)System.Delegate.Remove(TestEventEvent, value);
            }
        }

        /// <summary>
        /// Same locked accessor pattern as TestEvent, backed by SaxStatusMessageEvent. Handlers
        /// receive the message, mode and optional text fields.
        /// </summary>
        public event _DActXIMFEvents_SaxStatusMessageEventHandler SaxStatusMessage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SaxStatusMessageEvent = (_DActXIMFEvents_SaxStatusMessageEventHandler)System.Delegate.Combine(SaxStatusMessageEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SaxStatusMessageEvent = (_DActXIMFEvents_SaxStatusMessageEventHandler)System.Delegate.Remove(SaxStatusMessageEvent, value);
            }
        }

        /// <summary>
        /// Backed by SaxDataChangedEvent. Handlers receive only the lMode value.
        /// </summary>
        public event _DActXIMFEvents_SaxDataChangedEventHandler SaxDataChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SaxDataChangedEvent = (_DActXIMFEvents_SaxDataChangedEventHandler)System.Delegate.Combine(SaxDataChangedEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SaxDataChangedEvent = (_DActXIMFEvents_SaxDataChangedEventHandler)System.Delegate.Remove(SaxDataChangedEvent, value);
            }
        }

        /// <summary>
        /// Backed by SaxRefreshDownloadProgressEvent. Its parameter object holds a single string,
        /// lpstrProgress.
        /// </summary>
        public event _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler SaxRefreshDownloadProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SaxRefreshDownloadProgressEvent = (_DActXIMFEvents_SaxRefreshDownloadProgressEventHandler)System.Delegate.Combine(SaxRefreshDownloadProgressEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SaxRefreshDownloadProgressEvent = (_DActXIMFEvents_SaxRefreshDownloadProgressEventHandler)System.Delegate.Remove(SaxRefreshDownloadProgressEvent, value);
            }
        }

        /// <summary>
        /// Backed by SaxLoadProgressEvent. Handlers receive lBlock and lProgress as two separate
        /// integers.
        /// </summary>
        public event _DActXIMFEvents_SaxLoadProgressEventHandler SaxLoadProgress
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SaxLoadProgressEvent = (_DActXIMFEvents_SaxLoadProgressEventHandler)System.Delegate.Combine(SaxLoadProgressEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SaxLoadProgressEvent = (_DActXIMFEvents_SaxLoadProgressEventHandler)System.Delegate.Remove(SaxLoadProgressEvent, value);
            }
        }

        /// <summary>
        /// Backed by SaxRemoteNotifyEvent, carrying two command integers and a command string.
        /// </summary>
        public event _DActXIMFEvents_SaxRemoteNotifyEventHandler SaxRemoteNotify
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                SaxRemoteNotifyEvent = (_DActXIMFEvents_SaxRemoteNotifyEventHandler)System.Delegate.Combine(SaxRemoteNotifyEvent, value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                SaxRemoteNotifyEvent = (_DActXIMFEvents_SaxRemoteNotifyEventHandler)System.Delegate.Remove(SaxRemoteNotifyEvent, value);
            }
        }


        /// <summary>
        /// Each method from here checks ocx, tagging the exception MethodInvoke, then forwards its
        /// arguments unchanged to the control's method of the same name. Exceptions raised by the
        /// control are not caught and reach the caller.
        /// </summary>
        public virtual void SaxSendRequest(System.String strParameterSet, System.Int32 lMode, System.String strSendBlock)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxSendRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxSendRequest(strParameterSet, lMode, strSendBlock);
        }

        /// <summary>
        /// Same three arguments as SaxSendRequest, forwarded in the same order to a separate
        /// control method.
        /// </summary>
        public virtual void SaxSendRequestForReport(System.String strParameterSet, System.Int32 lMode, System.String strSendBlock)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxSendRequestForReport", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxSendRequestForReport(strParameterSet, lMode, strSendBlock);
        }

        /// <summary>
        /// Takes no mode argument, only the parameter set and send block.
        /// </summary>
        public virtual void SaxWriteData(System.String strParameterSet, System.String strSendBlock)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxWriteData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxWriteData(strParameterSet, strSendBlock);
        }

        /// <summary>
        /// Arguments pass through at their declared widths. lMemoryAddress and lMemorySize are
        /// signed 32-bit and sDataFormatId is 16-bit, so callers must fit values into those types
        /// before the call.
        /// </summary>
        public virtual void SaxDownload(System.String strParameterSet, System.String strFilename1, System.String strFilename2, System.Int32 lMemoryAddress, System.Int16 sDataFormatId, System.Int32 lMemorySize)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxDownload", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxDownload(strParameterSet, strFilename1, strFilename2, lMemoryAddress, sDataFormatId, lMemorySize);
        }

        /// <summary>
        /// Forwards a single parameter-set string.
        /// </summary>
        public virtual void SaxECUCheck(System.String strParameterSet)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxECUCheck", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxECUCheck(strParameterSet);
        }

        /// <summary>
        /// Forwards a single parameter-set string to a separate control method.
        /// </summary>
        public virtual void SaxReadIdentData(System.String strParameterSet)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxReadIdentData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxReadIdentData(strParameterSet);
        }

        /// <summary>
        /// sUploadLId and sBlockMask are Int16, so a mask above 32767 must be passed as its
        /// negative equivalent. For example, unchecked((short)0xFFFF) gives -1.
        /// </summary>
        public virtual void SaxUpload(System.String strParameterSet, System.Int16 sUploadLId, System.Int16 sBlockMask)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxUpload", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxUpload(strParameterSet, sUploadLId, sBlockMask);
        }

        /// <summary>
        /// The status string is forwarded as text. Any parsing of it happens inside the control.
        /// </summary>
        public virtual void SaxReadEventMem(System.String strParameterSet, System.String strStatusOfDTC)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxReadEventMem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxReadEventMem(strParameterSet, strStatusOfDTC);
        }

        /// <summary>
        /// Forwards the parameter set and group string unchanged.
        /// </summary>
        public virtual void SaxDeleteEventMem(System.String strParameterSet, System.String strGroupOfDiagnosticInformation)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxDeleteEventMem", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxDeleteEventMem(strParameterSet, strGroupOfDiagnosticInformation);
        }

        /// <summary>
        /// The command ID and string go to the control unchanged.
        /// </summary>
        public virtual void SaxRemoteSendUserCmd(System.Int32 lCommandID, System.String strCommandStr)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxRemoteSendUserCmd", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxRemoteSendUserCmd(lCommandID, strCommandStr);
        }

        /// <summary>
        /// Takes no arguments. Like every method here, it still throws if ocx is null, so it cannot
        /// be used to tidy up a control that never attached.
        /// </summary>
        public virtual void SaxDeinitDevice()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxDeinitDevice", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxDeinitDevice();
        }

        /// <summary>
        /// Forwards with no arguments and returns nothing.
        /// </summary>
        public virtual void TestFunction()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("TestFunction", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.TestFunction();
        }

        /// <summary>
        /// Distinct from AboutBox below. Each calls its own control method.
        /// </summary>
        public virtual void SaxAbout()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SaxAbout", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.SaxAbout();
        }

        /// <summary>
        /// x, y, cx and cy are forwarded as given, with no check that the sizes are positive.
        /// </summary>
        public virtual void InitStagePosition(System.Int32 x, System.Int32 y, System.Int32 cx, System.Int32 cy)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("InitStagePosition", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.InitStagePosition(x, y, cx, cy);
        }

        /// <summary>
        /// The ref parameters pass the caller's variables, so whatever the control writes to
        /// strResult and lResult is visible to the caller after return. Their values on entry also
        /// reach the control.
        /// </summary>
        public virtual void IFMS_SendRequest(System.String strParameterSet, System.Int32 lMode, System.String strSendBlock, ref System.String strResult, ref System.Int32 lResult)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFMS_SendRequest", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.IFMS_SendRequest(strParameterSet, lMode, strSendBlock, ref strResult, ref lResult);
        }

        /// <summary>
        /// Eleven string parameters are forwarded in the declared order. Because all are strings,
        /// swapping two arguments still compiles but changes what the control receives.
        /// </summary>
        public virtual void IFMA_RestartCommunication(System.String strDiagnosticMode, System.String strBaudrateID, System.String strBaudrate, System.String strSecurityAccessMode, System.String strRequestSeed, System.String strExtendedTiming, System.String strP2min, System.String strP2max, System.String strP3min, System.String strP3max, System.String strP4min)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFMA_RestartCommunication", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.IFMA_RestartCommunication(strDiagnosticMode, strBaudrateID, strBaudrate, strSecurityAccessMode, strRequestSeed, strExtendedTiming, strP2min, strP2max, strP3min, strP3max, strP4min);
        }

        /// <summary>
        /// Forwards with no arguments.
        /// </summary>
        public virtual void IFM_Setup()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFM_Setup", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.IFM_Setup();
        }

        /// <summary>
        /// bShow is forwarded as a plain boolean.
        /// </summary>
        public virtual void IFM_Trace(bool bShow)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFM_Trace", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.IFM_Trace(bShow);
        }

        /// <summary>
        /// bEnable is forwarded as a plain boolean. Any change in how the control delivers events
        /// afterward is the control's own behavior.
        /// </summary>
        public virtual void IFM_CommModeAsynchronous(bool bEnable)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("IFM_CommModeAsynchronous", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.IFM_CommModeAsynchronous(bEnable);
        }

        /// <summary>
        /// Also the target of the about-box delegate registered in the constructor, so the host's
        /// about request ends here.
        /// </summary>
        public virtual void AboutBox()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AboutBox", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.AboutBox();
        }

        /// <summary>
        /// Returns nothing, so any result would have to come back through properties or events.
        /// </summary>
        public virtual void GetAvailableInterface()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("GetAvailableInterface", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.GetAvailableInterface();
        }

        /// <summary>
        /// newVal is forwarded as is, including when null.
        /// </summary>
        public virtual void Connect(System.String newVal)
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Connect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Connect(newVal);
        }

        /// <summary>
        /// Forwards with no arguments. Calling it without a prior Connect is left to the control to
        /// handle.
        /// </summary>
        public virtual void Disconnect()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Disconnect", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Disconnect();
        }

        /// <summary>
        /// Forwards with no arguments.
        /// </summary>
        public virtual void Start()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Start", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Start();
        }

        /// <summary>
        /// Forwards with no arguments.
        /// </summary>
        public virtual void Stop()
        {
            if(ocx == null) 
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Stop", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            ocx.Stop();
        }

        /// <summary>
        /// AxHost calls this to hook up events. It relies on ocx already being set by
        /// AttachInterfaces, because the cookie subscribes to the _DActXIMFEvents connection point
        /// on that object.
        /// </summary>
        protected override void CreateSink()
        {
            // Any failure here is caught and discarded. Cookie then stays unset, no sink is
            // connected, no events arrive, and nothing is reported to the caller.
            try 
            {
                // The multicaster must exist before the cookie, because the cookie registers it as
                // the sink.
                eventMulticaster = new AxActXIMFEventMulticaster(this);
                cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(ocx, eventMulticaster, typeof(ActXIMFLib._DActXIMFEvents));
            }
            catch(System.Exception e)
            {
            }
        }

        /// <summary>
        /// AxHost calls this to unhook the sink created in CreateSink.
        /// </summary>
        protected override void DetachSink()
        {
            try 
            {
                // If CreateSink never set cookie, this throws a NullReferenceException, which the
                // catch swallows along with any disconnect error.
                cookie.Disconnect();
            }
            catch(System.Exception e)
            {
            }
        }

        /// <summary>
        /// AxHost calls this once the COM object exists, to obtain its typed interface.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try 
            {
                // GetOcx returns the underlying object. If the cast fails, the catch leaves ocx
                // null, and every forwarding member then throws InvalidActiveXStateException.
                ocx = (ActXIMFLib._DActXIMF)(this.GetOcx());
            }
            catch(System.Exception e)
            {
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can fire the event. The null check skips
        /// invocation when nobody has subscribed.
        /// </summary>
        internal void RaiseOnTestEvent(object sender, System.EventArgs e)
        {
            if (TestEventEvent != null)
                TestEventEvent(sender, e);
        }

        /// <summary>
        /// Passes sender and the parameter object unchanged to every subscribed handler, in
        /// subscription order.
        /// </summary>
        internal void RaiseOnSaxStatusMessage(object sender, _DActXIMFEvents_SaxStatusMessageEvent e)
        {
            if (SaxStatusMessageEvent != null)
                SaxStatusMessageEvent(sender, e);
        }

        /// <summary>
        /// An exception thrown by one handler stops the remaining handlers and propagates to
        /// whoever called this method.
        /// </summary>
        internal void RaiseOnSaxDataChanged(object sender, _DActXIMFEvents_SaxDataChangedEvent e)
        {
            if (SaxDataChangedEvent != null)
                SaxDataChangedEvent(sender, e);
        }

        /// <summary>
        /// Same null-checked invocation, with the progress string object.
        /// </summary>
        internal void RaiseOnSaxRefreshDownloadProgress(object sender, _DActXIMFEvents_SaxRefreshDownloadProgressEvent e)
        {
            if (SaxRefreshDownloadProgressEvent != null)
                SaxRefreshDownloadProgressEvent(sender, e);
        }

        /// <summary>
        /// Same null-checked invocation, with the block and progress object.
        /// </summary>
        internal void RaiseOnSaxLoadProgress(object sender, _DActXIMFEvents_SaxLoadProgressEvent e)
        {
            if (SaxLoadProgressEvent != null)
                SaxLoadProgressEvent(sender, e);
        }

        /// <summary>
        /// Same null-checked invocation, with the remote command object.
        /// </summary>
        internal void RaiseOnSaxRemoteNotify(object sender, _DActXIMFEvents_SaxRemoteNotifyEvent e)
        {
            if (SaxRemoteNotifyEvent != null)
                SaxRemoteNotifyEvent(sender, e);
        }

    }

    /// <summary>
    /// Holds the three arguments of the SaxStatusMessage event as public fields. It derives
    /// directly from object rather than EventArgs, and handlers can modify the fields.
    /// </summary>
    public class _DActXIMFEvents_SaxStatusMessageEvent
    {
        public int lMessage;
        public int lMode;
        public string strOptionalText;
        /// <summary>
        /// The this qualifier is required because each parameter shares its field's name.
        /// </summary>
        public _DActXIMFEvents_SaxStatusMessageEvent(int lMessage, int lMode, string strOptionalText)
        {
            this.lMessage = lMessage;
            this.lMode = lMode;
            this.strOptionalText = strOptionalText;
        }
    }

    /// <summary>
    /// Single-field parameter object for SaxDataChanged.
    /// </summary>
    public class _DActXIMFEvents_SaxDataChangedEvent
    {
        public int lMode;
        public _DActXIMFEvents_SaxDataChangedEvent(int lMode)
        {
            this.lMode = lMode;
        }
    }
    
    /// <summary>
    /// Holds the progress as a string, not a number, so any numeric meaning must be parsed by the
    /// handler.
    /// </summary>
    public class _DActXIMFEvents_SaxRefreshDownloadProgressEvent
    {
        public string lpstrProgress;
        public _DActXIMFEvents_SaxRefreshDownloadProgressEvent(string lpstrProgress)
        {
            this.lpstrProgress = lpstrProgress;
        }
    }
   
    /// <summary>
    /// Holds block and progress as separate integers, assigned in constructor order.
    /// </summary>
    public class _DActXIMFEvents_SaxLoadProgressEvent
    {
        public int lBlock;
        public int lProgress;
        public _DActXIMFEvents_SaxLoadProgressEvent(int lBlock, int lProgress)
        {
            this.lBlock = lBlock;
            this.lProgress = lProgress;
        }
    }
    
    /// <summary>
    /// Holds two command integers and a command string, assigned in constructor order.
    /// </summary>
    public class _DActXIMFEvents_SaxRemoteNotifyEvent
    {
        public int lCommand1;
        public int lCommand2;
        public string strCmdStr;
        public _DActXIMFEvents_SaxRemoteNotifyEvent(int lCommand1, int lCommand2, string strCmdStr)
        {
            this.lCommand1 = lCommand1;
            this.lCommand2 = lCommand2;
            this.strCmdStr = strCmdStr;
        }
    }
    

    /// <summary>
    /// Handler signatures for the events above, each taking the sender and its matching parameter
    /// class. Changing a parameter class means updating its delegate, backing field, event and
    /// RaiseOn method together.
    /// </summary>
    public delegate void _DActXIMFEvents_SaxStatusMessageEventHandler(object sender, _DActXIMFEvents_SaxStatusMessageEvent e);
    public delegate void _DActXIMFEvents_SaxDataChangedEventHandler(object sender, _DActXIMFEvents_SaxDataChangedEvent e);
    public delegate void _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler(object sender, _DActXIMFEvents_SaxRefreshDownloadProgressEvent e);
    public delegate void _DActXIMFEvents_SaxLoadProgressEventHandler(object sender, _DActXIMFEvents_SaxLoadProgressEvent e);
    public delegate void _DActXIMFEvents_SaxRemoteNotifyEventHandler(object sender, _DActXIMFEvents_SaxRemoteNotifyEvent e);
 
}
