/*
 * Declares the COM interop types through which .NET code drives an ActiveX control and receives
 * its callbacks. Calls on _DActXIMF go through IDispatch and are matched by DispId, not by member
 * order or name. Callbacks run the other way: the control calls the source interface
 * _DActXIMFEvents, and _DActXIMFEvents_Event exposes those calls as .NET events typed by the
 * delegates at the top. ActXIMF joins both, so one reference serves for calls and for event
 * subscriptions. Warning 1591 is disabled because these public types and members carry almost no
 * XML documentation.
 */
#pragma warning disable 1591

namespace ActXIMFLib
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Each delegate's parameters match, in order and type, the _DActXIMFEvents method of the same
    /// name, so a handler receives the values the control passes. ComVisible(false) keeps the
    /// delegates out of COM, since only .NET subscribers use them.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DActXIMFEvents_SaxRemoteNotifyEventHandler(int lCommand1, int lCommand2, [MarshalAs(UnmanagedType.BStr)] string strCmdStr);

    /// <summary>
    /// One int argument, matching SaxDataChanged at DispId 3 of the source interface.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DActXIMFEvents_SaxDataChangedEventHandler(int lMode);

    [ComVisible(false)]
    public delegate void _DActXIMFEvents_SaxLoadProgressEventHandler(int lBlock, int lProgress);

    /// <summary>
    /// The progress arrives from the control as a BSTR and reaches the handler as a managed string.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler([MarshalAs(UnmanagedType.BStr)] string lpstrProgress);

    [ComVisible(false)]
    public delegate void _DActXIMFEvents_SaxStatusMessageEventHandler(int lMessage, int lMode, [MarshalAs(UnmanagedType.BStr)] string strOptionalText);

    /// <summary>
    /// Takes no arguments because the source method TestEvent (DispId 1) has none.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DActXIMFEvents_TestEventEventHandler();

    /// <summary>
    /// FDispatchable and InterfaceIsIDispatch make every member here a late-bound IDispatch call
    /// made by DispId. Reordering members therefore changes nothing, but each DispId must equal the
    /// id the control assigns to that member.
    /// </summary>
    [Guid("9D875A6F-C2C1-4DE1-9E06-AF55505A60A0")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _DActXIMF
    {
        /// <summary>
        /// The getter and setter share DispId 18; IDispatch tells them apart by the property-get
        /// and property-put invoke flags, not by separate ids.
        /// </summary>
        [DispId(18)]
        string ConnectType
        {
            // InternalCall with no body means the runtime supplies the call and routes it to the
            // COM object.
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(19)]
        int lActiveInterface
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(20)]
        string SaxVersion
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        /// <summary>
        /// In a dispatch call a bool crosses as a VARIANT_BOOL, where true is -1, and comes back as
        /// a managed true or false.
        /// </summary>
        [DispId(21)]
        bool SaxIsBusy
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(22)]
        string SaxECUDataFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(23)]
        int SaxPortNumber
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(24)]
        string SaxECUDataPathname
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(25)]
        string SaxIniFilename
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(26)]
        bool SaxRemote
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(27)]
        bool SaxRemoteServer
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(28)]
        string SaxRemoteServerAddress
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.BStr)] get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: MarshalAs(UnmanagedType.BStr)] set;
        }

        [DispId(29)]
        int SaxFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(30)]
        int SaxUploadFormat
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// -552 is the standard dispatch id that OLE containers use to show a control's About
        /// dialog; SaxAbout at DispId 31 is a separate member.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();
        
        /// <summary>
        /// The eleven arguments are passed by position, so their order must match the control's
        /// parameter list. Every value is a BSTR, so numeric settings such as the baud rate or the
        /// P2 to P4 timings are passed as text.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(34)]
        void IFMA_RestartCommunication([MarshalAs(UnmanagedType.BStr)] string strDiagnosticMode, [MarshalAs(UnmanagedType.BStr)] string strBaudrateID, [MarshalAs(UnmanagedType.BStr)] string strBaudrate, [MarshalAs(UnmanagedType.BStr)] string strSecurityAccessMode, [MarshalAs(UnmanagedType.BStr)] string strRequestSeed, [MarshalAs(UnmanagedType.BStr)] string strExtendedTiming, [MarshalAs(UnmanagedType.BStr)] string strP2min, [MarshalAs(UnmanagedType.BStr)] string strP2max, [MarshalAs(UnmanagedType.BStr)] string strP3min, [MarshalAs(UnmanagedType.BStr)] string strP3max, [MarshalAs(UnmanagedType.BStr)] string strP4min);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(37)]
        void IFM_CommModeAsynchronous(bool bEnable);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(35)]
        void IFM_Setup();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(36)]
        void IFM_Trace(bool bShow);
        
        /// <summary>
        /// strResult and lResult are ref, so the control can write results back into the caller's
        /// variables. C# requires both to be assigned before the call, e.g. string r = ""; int n =
        /// 0;. SaxSendRequest (DispId 6) takes the same first three arguments but has no way to
        /// return results.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(33)]
        void IFMS_SendRequest([MarshalAs(UnmanagedType.BStr)] string strParameterSet, int lMode, [MarshalAs(UnmanagedType.BStr)] string strSendBlock, [MarshalAs(UnmanagedType.BStr)] ref string strResult, ref int lResult);
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void GetAvailableInterface();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(31)]
        void SaxAbout();
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Connect([MarshalAs(UnmanagedType.BStr)] string newVal);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void Disconnect();
        
        /// <summary>
        /// Four ints passed by value, in the order x, y, cx, cy.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(32)]
        void InitStagePosition(int x, int y, int cx, int cy);
        
        /// <summary>
        /// Same three arguments as SaxSendRequest but a different DispId, so the control handles it
        /// as a separate member.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxSendRequestForReport([MarshalAs(UnmanagedType.BStr)] string strParameterSet, int lMode, [MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(16)]
        void SaxDeinitDevice();
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxECUCheck([MarshalAs(UnmanagedType.BStr)] string strParameterSet);
        
        /// <summary>
        /// lMemoryAddress and lMemorySize are 32-bit signed ints. A value of 0x80000000 or above
        /// cannot be written as an int literal and needs an unchecked cast, e.g.
        /// unchecked((int)0x80000000) gives -2147483648. sDataFormatId is a 16-bit short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(9)]
        void SaxDownload([MarshalAs(UnmanagedType.BStr)] string strParameterSet, [MarshalAs(UnmanagedType.BStr)] string strFilename1, [MarshalAs(UnmanagedType.BStr)] string strFilename2, int lMemoryAddress, short sDataFormatId, int lMemorySize);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxDeleteEventMem([MarshalAs(UnmanagedType.BStr)] string strParameterSet, [MarshalAs(UnmanagedType.BStr)] string strGroupOfDiagnosticInformation);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(13)]
        void SaxReadEventMem([MarshalAs(UnmanagedType.BStr)] string strParameterSet, [MarshalAs(UnmanagedType.BStr)] string strStatusOfDTC);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxReadIdentData([MarshalAs(UnmanagedType.BStr)] string strParameterSet);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxRemoteSendUserCmd(int lCommandID, [MarshalAs(UnmanagedType.BStr)] string strCommandStr);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxSendRequest([MarshalAs(UnmanagedType.BStr)] string strParameterSet, int lMode, [MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        /// <summary>
        /// Both the upload id and the block mask are 16-bit shorts, so a mask value above 32767
        /// needs an unchecked cast to a negative short.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(12)]
        void SaxUpload([MarshalAs(UnmanagedType.BStr)] string strParameterSet, short sUploadLId, short sBlockMask);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(8)]
        void SaxWriteData([MarshalAs(UnmanagedType.BStr)] string strParameterSet, [MarshalAs(UnmanagedType.BStr)] string strSendBlock);
        
        /// <summary>
        /// Start and Stop (DispIds 4 and 5) take no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(4)]
        void Start();
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void Stop();
        
        /// <summary>
        /// TestFunction at DispId 17 takes no arguments and returns nothing.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void TestFunction();
    }

    /// <summary>
    /// Coclass interface of the control: the dispatch interface and its events, created as
    /// ActXIMFClass.
    /// </summary>
    [Guid("9D875A6F-C2C1-4DE1-9E06-AF55505A60A0")]
    [CoClass(typeof(ActXIMFClass))]
    [ComImport]
    public interface ActXIMF : _DActXIMF, _DActXIMFEvents_Event
    {
    }

    /// <summary>
    /// .NET events of the source interface _DActXIMFEvents, typed by the delegates above.
    /// </summary>
    [ComEventInterface(typeof(_DActXIMFEvents), typeof(_DActXIMFEvents_EventProvider))]
    [ComVisible(false)]
    public interface _DActXIMFEvents_Event
    {
        /// <summary>
        /// ComEventInterface routes adding and removing these handlers to
        /// _DActXIMFEvents_EventProvider, which connects them to the control's source interface.
        /// Each event name and delegate matches a method of _DActXIMFEvents.
        /// </summary>
        event _DActXIMFEvents_TestEventEventHandler TestEvent;
        event _DActXIMFEvents_SaxStatusMessageEventHandler SaxStatusMessage;
        event _DActXIMFEvents_SaxDataChangedEventHandler SaxDataChanged;
        event _DActXIMFEvents_SaxRefreshDownloadProgressEventHandler SaxRefreshDownloadProgress;
        event _DActXIMFEvents_SaxLoadProgressEventHandler SaxLoadProgress;
        event _DActXIMFEvents_SaxRemoteNotifyEventHandler SaxRemoteNotify;
    }

    /// <summary>
    /// The control calls this source interface on its subscribers. Its Guid differs from
    /// _DActXIMF's because it is a separate outgoing interface, and its DispIds 1 to 6 must match
    /// the ids the control fires.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("F53A9C6D-7E7C-444F-8B00-235827FFD768")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [ComImport]
    public interface _DActXIMFEvents
    {
        /// <summary>
        /// Carries two command ints and a command string; the BStr marshaling here matches the
        /// SaxRemoteNotify delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(6)]
        void SaxRemoteNotify(int lCommand1, int lCommand2, [MarshalAs(UnmanagedType.BStr)] string strCmdStr);
        
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(3)]
        void SaxDataChanged(int lMode);
        
        /// <summary>
        /// The only source method with a single string argument; it matches
        /// SaxRefreshDownloadProgress on _DActXIMFEvents_Event.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SaxRefreshDownloadProgress([MarshalAs(UnmanagedType.BStr)] string lpstrProgress);

        /// <summary>
        /// Two ints, lBlock then lProgress, in the same order as the SaxLoadProgress delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(5)]
        void SaxLoadProgress(int lBlock, int lProgress);

        /// <summary>
        /// Two ints followed by a BSTR, in the same order as the SaxStatusMessage delegate.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SaxStatusMessage(int lMessage, int lMode, [MarshalAs(UnmanagedType.BStr)] string strOptionalText);

        /// <summary>
        /// The lowest DispId of the source interface; it has no arguments, as its delegate has
        /// none.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        [DispId(1)]
        void TestEvent();
    }
}
