#pragma warning disable 1591

namespace ActXIMFLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// ComImport with this Guid makes `new ActXIMFClass()` ask COM to create the object registered
    /// under that CLSID, so construction fails if no such class is registered.
    /// ClassInterfaceType.None means no class interface is generated, so callers reach the members
    /// through the implemented interfaces. ComSourceInterfaces names the outgoing event interface
    /// as a list ended by two null characters, and the runtime uses it to connect the events below
    /// to _DActXIMFEvents.
    /// </summary>
    [ComImport()]
    [Guid("3B0E7765-2AAE-4AB8-8AC5-C6AAB4D4C260")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("ActXIMFLib._DActXIMFEvents\0\0")]
    public class ActXIMFClass : _DActXIMF, ActXIMF, _DActXIMFEvents_Event
    {
        /// <summary>
        /// The events are extern, so adding and removing a handler is done by the runtime through
        /// _DActXIMFEvents_Event. Each handler type must accept the same arguments that the
        /// same-named sink method passes on, for example three values for SaxStatusMessage.
        /// </summary>
        public virtual extern event _DActXIMFEvents_TestEventEventHandler TestEvent;

        /// <summary>
        /// Raised with an int status, an int argument and a text string, as the sink's
        /// SaxStatusMessage method shows.
        /// </summary>
        public virtual extern event _DActXIMFEvents_SaxStatusMessageEventHandler SaxStatusMessage;

        public virtual extern event _DActXIMFEvents_SaxDataChangedEventHandler SaxDataChanged;

        public virtual extern event _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler SaxRefreshDownloadProgress;

        /// <summary>
        /// Carries a memory address and a byte count, both as 32-bit ints.
        /// </summary>
        public virtual extern event _DActXIMFEvents_SaxLoadProgressEventHandler SaxLoadProgress;

        public virtual extern event _DActXIMFEvents_SaxRemoteNotifyEventHandler SaxRemoteNotify;

        /// <summary>
        /// Properties use DispIds 18 to 30. Late-bound callers find members by these numbers, so
        /// changing or reusing one would make such callers reach a different member.
        /// </summary>
        [DispId(18)]
        public virtual extern string ConnectType
        {
            // Neither accessor has a managed body; the runtime marshals the value as a BSTR,
            // converting it to and from a .NET string on each get and set.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(19)]
        public virtual extern int lActiveInterface
        {
            // A plain int maps directly to a 32-bit COM long, so no MarshalAs is needed here.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(20)]
        public virtual extern string SaxVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Without MarshalAs, a bool on a COM interface marshals by default as a VARIANT_BOOL. This
        /// busy flag has a setter as well as a getter.
        /// </summary>
        [DispId(21)]
        public virtual extern bool SaxIsBusy
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(22)]
        public virtual extern string SaxECUDataFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// Stored as a 32-bit int, so any port value must fit in the int range.
        /// </summary>
        [DispId(23)]
        public virtual extern int SaxPortNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(24)]
        public virtual extern string SaxECUDataPathname
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(25)]
        public virtual extern string SaxIniFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// SaxRemote and SaxRemoteServer are separate bool properties with their own DispIds;
        /// setting one does nothing to the other on the managed side.
        /// </summary>
        [DispId(26)]
        public virtual extern bool SaxRemote
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(27)]
        public virtual extern bool SaxRemoteServer
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(28)]
        public virtual extern string SaxRemoteServerAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// SaxFormat and SaxUploadFormat are raw ints; this wrapper defines no named values or
        /// range checks for them.
        /// </summary>
        [DispId(29)]
        public virtual extern int SaxFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        [DispId(30)]
        public virtual extern int SaxUploadFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            set;
        }

        /// <summary>Shows the XIMF info box [AboutBox]</summary>
        [DispId(-552)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Methods use DispIds 1 to 17 and 31 to 37, which interleave with the property range
        /// instead of following declaration order. AboutBox above uses the standard negative
        /// about-box dispatch id. PreserveSig passes each signature through unchanged, so the
        /// runtime does not rewrite a hidden HRESULT into an exception for these void calls.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetAvailableInterface();
        
        /// <summary>
        /// Takes a single BSTR argument.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Connect([In, MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Disconnect();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Stop();
        
        /// <summary>
        /// The parameter set and send block are BSTRs, and lMode is a 32-bit int passed between
        /// them in this order.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxSendRequest([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        /// <summary>
        /// Has the same parameter list as SaxSendRequest but a different DispId, so it is a
        /// separate entry point on the control.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxSendRequestForReport([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxWriteData([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In, MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        /// <summary>
        /// The address and size are 32-bit ints and the format id is a 16-bit short. An address at
        /// or above 0x80000000 must be passed as its negative bit pattern; for example,
        /// unchecked((int)0x80000000) is -2147483648.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxDownload([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In, MarshalAs(UnmanagedType.BStr)] string strFilename1, [In, MarshalAs(UnmanagedType.BStr)] string strFilename2, [In] int lMemoryAddress, [In] short sDataFormatId, [In] int lMemorySize);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxECUCheck([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxReadIdentData([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet);
        
        /// <summary>
        /// Both ids are shorts, so each must fall between -32768 and 32767.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxUpload([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In] short sUploadLId, [In] short sBlockMask);
        
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxReadEventMem([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In, MarshalAs(UnmanagedType.BStr)] string strStatusOfDTC);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxDeleteEventMem([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In, MarshalAs(UnmanagedType.BStr)] string strGroupOfDiagnosticInformation);
        
        /// <summary>
        /// The command id is an int and the command text is a BSTR, given in that order.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxRemoteSendUserCmd([In] int lCommandID, [In, MarshalAs(UnmanagedType.BStr)] string strCommandStr);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxDeinitDevice();
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void TestFunction();
        
        [DispId(31)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaxAbout();
        
        /// <summary>
        /// Four ints are passed by position as x, y, cx, cy, so swapping width and height with the
        /// coordinates is not caught by the compiler.
        /// </summary>
        [DispId(32)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void InitStagePosition([In] int x, [In] int y, [In] int cx, [In] int cy);
        
        /// <summary>
        /// The two ref parameters are In/Out: their current values are sent, and the values the
        /// control writes are copied back after the call returns. A null strResult goes out as a
        /// null BSTR.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IFMS_SendRequest([In, MarshalAs(UnmanagedType.BStr)] string strParameterSet, [In] int lMode, [In, MarshalAs(UnmanagedType.BStr)] string strSendBlock, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string strResult, [In, Out] ref int lResult);
        
        /// <summary>
        /// All eleven arguments, including the baud rate and timing values, are BSTR strings
        /// matched by position. Every argument has the same type, so a swapped pair is not caught
        /// by the compiler and the order must match the control's definition.
        /// </summary>
        [DispId(34)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IFMA_RestartCommunication([In, MarshalAs(UnmanagedType.BStr)] string strDiagnosticMode, [In, MarshalAs(UnmanagedType.BStr)] string strBaudrateID, [In, MarshalAs(UnmanagedType.BStr)] string strBaudrate, [In, MarshalAs(UnmanagedType.BStr)] string strSecurityAccessMode, [In, MarshalAs(UnmanagedType.BStr)] string strRequestSeed, [In, MarshalAs(UnmanagedType.BStr)] string strExtendedTiming, [In, MarshalAs(UnmanagedType.BStr)] string strP2min, [In, MarshalAs(UnmanagedType.BStr)] string strP2max, [In, MarshalAs(UnmanagedType.BStr)] string strP3min, [In, MarshalAs(UnmanagedType.BStr)] string strP3max, [In, MarshalAs(UnmanagedType.BStr)] string strP4min);
        
        [DispId(35)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IFM_Setup();
        
        /// <summary>
        /// Here bool has no MarshalAs, so it uses the default COM bool marshalling, as the bool
        /// properties do.
        /// </summary>
        [DispId(36)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IFM_Trace(bool bShow);
        
        [DispId(37)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void IFM_CommModeAsynchronous(bool bEnable);
    }
    
    /// <summary>
    /// Receives the control's outgoing event calls by implementing _DActXIMFEvents, and each method
    /// passes its arguments unchanged to the delegate in the matching field. FHidden marks the type
    /// as hidden in the type library, and the internal constructor keeps code outside this assembly
    /// from creating one.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _DActXIMFEvents_SinkHelper : _DActXIMFEvents
    {
        
        // Summary:
        //     Initializes a new instance of the ActXIMFLib._DActXIMFEvents_SinkHelper class.
        internal _DActXIMFEvents_SinkHelper()
        {
            // Every delegate starts null, so events the control raises before any handler is
            // stored are dropped, and the cookie starts at 0.
            this.m_dwCookie = 0;
            this.m_TestEventDelegate = null;
            this.m_SaxStatusMessageDelegate = null;
            this.m_SaxDataChangedDelegate = null;
            this.m_SaxRefreshDownloadProgressDelegate = null;
            this.m_SaxLoadProgressDelegate = null;
            this.m_SaxRemoteNotifyDelegate = null;
        }
        
        // Summary:
        //     Invokes the TestEvent delegate when the COM object raises the event.
        public void TestEvent()
        {
            // The null check makes an unhandled event a no-op instead of raising a
            // NullReferenceException back into the COM caller.
            if ((this.m_TestEventDelegate != null))
            {
              this.m_TestEventDelegate();
            }
        }

        // Summary:
        //     Invokes the SaxStatusMessage delegate when the COM object raises the event.
        public void SaxStatusMessage(int lStatus, int StatusArg, string strStatusInfo)
        {
            // The status text arrives already converted to a managed string; the two ints are
            // passed as received.
            if ((this.m_SaxStatusMessageDelegate != null))
            {
              this.m_SaxStatusMessageDelegate(lStatus, StatusArg, strStatusInfo);
            }
        }

        // Summary:
        //     Invokes the SaxDataChanged delegate when the COM object raises the event.
        public void SaxDataChanged(int lIFMDataStatus)
        {
            // The single int status is forwarded as is.
            if ((this.m_SaxDataChangedDelegate != null))
            {
              this.m_SaxDataChangedDelegate(lIFMDataStatus);
            }
        }

        // Summary:
        //     Invokes the SaxRefreshDownloadProgress delegate when the COM object raises the event.
        public void SaxRefreshDownloadProgress(string strState)
        {
            // The state arrives as a managed string and is passed on unchanged.
            if ((this.m_SaxRefreshDownloadProgressDelegate != null))
            {
              this.m_SaxRefreshDownloadProgressDelegate(strState);
            }
        }

        // Summary:
        //     Invokes the SaxLoadProgress delegate when the COM object raises the event.
        public void SaxLoadProgress(int lMemoryAddress, int lByteCount)
        {
            // Address and byte count are passed on in the order the control supplies them.
            if ((this.m_SaxLoadProgressDelegate != null))
            {
              this.m_SaxLoadProgressDelegate(lMemoryAddress, lByteCount);
            }
        }

        // Summary:
        //     Invokes the SaxRemoteNotify delegate when the COM object raises the event.
        public void SaxRemoteNotify(int lNotification, int lArg, string strArg)
        {
            // The notification code, its int argument and its string argument keep their order
            // when passed to the delegate.
            if ((this.m_SaxRemoteNotifyDelegate != null))
            {
              this.m_SaxRemoteNotifyDelegate(lNotification, lArg, strArg);
            }
        }
        
        /// <summary>
        /// The delegate fields are public so the code that wires up events can assign them
        /// directly. Each holds a single multicast delegate, so several handlers on one event are
        /// called in turn.
        /// </summary>
        public _DActXIMFEvents_TestEventEventHandler m_TestEventDelegate;
        
        public _DActXIMFEvents_SaxStatusMessageEventHandler m_SaxStatusMessageDelegate;
        
        public _DActXIMFEvents_SaxDataChangedEventHandler m_SaxDataChangedDelegate;
        
        public _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler m_SaxRefreshDownloadProgressDelegate;
        
        public _DActXIMFEvents_SaxLoadProgressEventHandler m_SaxLoadProgressDelegate;
        
        public _DActXIMFEvents_SaxRemoteNotifyEventHandler m_SaxRemoteNotifyDelegate;
        
        /// <summary>
        /// This class only initialises the cookie to 0; its value after that is whatever the code
        /// connecting the sink stores.
        /// </summary>
        public int m_dwCookie;
    }
}
