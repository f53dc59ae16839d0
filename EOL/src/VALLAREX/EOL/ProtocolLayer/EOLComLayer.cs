/*
 * Wraps an ActiveX diagnostic control in a user control and turns its asynchronous status messages
 * into blocking request/response calls. SendRequestMethode and WriteData work out the expected
 * positive and negative reply prefix for each request, pass all requests to the control as one
 * '|'-joined line, and block on a static AutoResetEvent. The control's SaxStatusMessage event
 * feeds the matching CheckECUResponse method, which collects block-transfer replies, matches them
 * in request order through CheckResponse, and sets the event once all replies are in or an error
 * is reported. A 50 ms WinForms timer sets the same event on timeout. Progress and connection
 * phases are reported through two events whose exceptions are swallowed.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;


namespace VALLAREX.EOL.ProtocolLayer
{
    //********************************************************************************************************************
    //Klassenbeschreibung:
    //diese enthält den kompletten Protokollstack und die Kommunikation mit dem Vci
    //********************************************************************************************************************
     /// <summary>
    /// Enthält die empfangene Vollantwort, die Antwortebene und eine Zusatzmeldung bei einer negativen Antwort
    /// </summary>
    public struct RequestResponse
    {
        /// <summary>
        /// enthält die empfangene Vollantwort
        /// </summary>
        public string FullResponseString;
        /// <summary>
        /// enthält die Ebene auf welcher die Antwort empfangen wurde
        /// </summary>
        public ECUResponseTyps ECUResponseTyp;
        /// <summary>
        /// enthält eine Fehlermeldung im Fall einer negativen Antwort
        /// </summary>
        public string InfoStringNRC;

        /// <summary>
        /// Sets all three fields in one step; the parsing code in this class instead fills the
        /// fields of default array elements directly.
        /// </summary>
        public RequestResponse(string FullResponseString, ECUResponseTyps ECUResponseTyp, string InfoStringNRC)
        {
            this.FullResponseString = FullResponseString;
            this.ECUResponseTyp = ECUResponseTyp;
            this.InfoStringNRC = InfoStringNRC;
        }


    }
    /// <summary>
    /// enthält die ausstehende Anfrage und was dafür als Antwort erwartet wird
    /// </summary>
    public struct CommunicationRequest
    {
        /// <summary>
        /// enthält die erwarteten ersten 5 Zeichen als Positiven Anwort
        /// </summary>
        public string PosResponse;
        /// <summary>
        /// enthält die erwarteten ersten 5 Zeichen als negativen Anwort
        /// </summary>
        public string NegResponse;
        /// <summary>
        /// ist auf wahr, wenn die Anwort schon empfangen wurde
        /// </summary>
        public bool Arrived;

        public CommunicationRequest(string PosResponse, string NegResponse, bool Arrived)
        {
            this.PosResponse = PosResponse;
            this.NegResponse = NegResponse;
            this.Arrived = Arrived;
        }
    }
    /// <summary>
    /// enthält den Protokollstack als User Control
    /// </summary>
    public class EOLComLayer : UserControl
    {

        /// <summary>
        /// Static, so every EOLComLayer instance shares these two events. SendRequestMethode blocks
        /// on the first and WriteData on the second until a status handler or ComErrorTimerTick
        /// calls Set. As AutoResetEvents, each Set releases one waiter and then clears itself.
        /// </summary>
        private static AutoResetEvent WaitForSendRequestResponse = new AutoResetEvent(false);
        private static AutoResetEvent WaitForWriteDataResponse = new AutoResetEvent(false);
       
        /// <summary>
        /// Holds one entry per request of the running call, with the expected 5-character reply
        /// prefixes; RequestBufferPosition indexes the next entry still waiting for its reply.
        /// </summary>
        private CommunicationRequest[] RequesterBuffer;
        /// <summary>
        /// Both limits count ComErrorTimer ticks of 50 ms. 700 ticks give 35 s without any status
        /// message; 400 ticks give 20 s without a matched reply.
        /// </summary>
        private int NoKomTimerMaximum = 700;
        private int NoValidMessageMaximum = 400;

        /// <summary>
        /// Shared by SendRequestMethode and WriteData. CheckResponse advances it, and when it
        /// reaches the request count the call is complete.
        /// </summary>
        private int RequestBufferPosition = 0;
        /// <summary>
        /// Set by CheckResponse on a match. While it is false, ComErrorTimerTick counts
        /// WaitforValidResponse towards NoValidMessageMaximum.
        /// </summary>
        private bool ValidResponseFound = false;
        private int WaitforValidResponse = 0;

        /// <summary>
        /// SendRequestFunctionStarted routes status messages and timer ticks to the read path.
        /// SendRequestMethodeStarted lets block-transfer replies be collected only between
        /// method-started and method-finished messages. The two error flags tell the released
        /// caller why it was woken.
        /// </summary>
        private bool SendRequestFunctionStarted = false;
        private bool SendRequestMethodeStarted = false;
        private bool SendRequestError = false;
        private bool SendRequestTimerError = false;
        /// <summary>
        /// Every status message routed to SendRequestCheckECUResponse resets this to 0, so it
        /// measures time without messages, not the total duration.
        /// </summary>
        private int SendRequestNoKomTimer = 0;
        /// <summary>
        /// SendRequestProgressNrOfRequests is both the divisor of the progress formula and the
        /// count that CheckResponse must reach.
        /// </summary>
        protected float SendRequestProgressValue;
        protected int SendRequestProgressNrOfRequests;


        /// <summary>
        /// ParameterSet and IMode are passed unchanged to the control. SendRequestResponseString
        /// collects the replies as '  |  '-separated text, or holds a formatted message text after
        /// an error.
        /// </summary>
        private string ParameterSet = "UserSetting";
        private int IMode = 1;
        private string SendRequestResponseString = "";

        /// <summary>
        /// These are the WriteData counterparts of the SendRequest fields above;
        /// WriteDataCheckECUResponse and ComErrorTimerTick use them the same way.
        /// </summary>
        private bool WriteDataFunctionStarted = false;
        private bool WriteDataMethodeStarted = false;
        private bool WriteDataError = false;
        private bool WriteDataTimerError = false;
        private int WriteDataNoKomTimer = 0;
        private string WriteDataResponseString = "";
        protected float WriteDataProgressValue;
        protected int WriteDataProgressNrOfRequests;

        private IContainer components = null;
        /// <summary>
        /// The ActiveX control that performs the transfers. Its SaxStatusMessage event, wired in
        /// InitializeComponent, is the only way replies reach this class.
        /// </summary>
        private AxActXIMFLib.AxActXIMF axActXIMF2;
        private System.Windows.Forms.Timer ComErrorTimer;

        //NRC
        string NRC_000010 = "generalReject";
        /// <summary>
        /// GetNRCInformationString chooses among these texts; the digits at the end of each name
        /// equal the switch case value that selects it.
        /// </summary>
        string NRC_000011 = "serviceNotSupported";
        string NRC_000012 = "subFunctionNotSupported-invalidFormat";
        string NRC_000021 = "busy-repeatRequest";
        string NRC_000022 = "conditionsNotCorrectOrRequestSequenceError";
        string NRC_000023 = "routineNotComplete";
        string NRC_000031 = "requestOutOfRange";
        string NRC_000033 = "securityAccessDenied-securityAccessRequested";
        string NRC_000035 = "invalidKey";
        string NRC_000036 = "exceedNumberOfAttempts";
        string NRC_000037 = "requiredTimeDelayNotExpired";
        string NRC_000040 = "downloadNotAccepted";
        string NRC_000041 = "improperDownloadType";
        string NRC_000042 = "canNotDownloadToSpecifiedAddress";
        string NRC_000043 = "canNotDownloadNumberOfBytesRequested";
        string NRC_000050 = "uploadNotAccepted";
        string NRC_000051 = "improperUploadType";
        string NRC_000052 = "canNotUploadFromSpecifiedAddress";
        string NRC_000053 = "canNotUploadNumberOfBytesRequested";
        string NRC_000071 = "transferSuspended";
        string NRC_000072 = "transferAborted";
        string NRC_000074 = "illegalAddressInBlockTransfer";
        string NRC_000075 = "illegalByteCountInBlockTransfer";
        string NRC_000076 = "illegalBlockTransferType";
        string NRC_000077 = "blockTransferDataChecksumError";
        string NRC_000078 = "requestCorrectlyReceived-ResponsePending";
        string NRC_000079 = "incorrectByteCountDuringBlockTransfer";
        string NRC_000080 = "serviceNotSupportedInActiveDiagnosticMode";

        /// <summary>
        /// Konstruktor für die EOLComLayer Klasse
        /// </summary>
        public EOLComLayer()
        {
            InitializeComponent();
            // The timer starts at construction and ticks for the whole lifetime of the control,
            // but ComErrorTimerTick only acts while a read or write call is running.
            this.ComErrorTimer = new System.Windows.Forms.Timer();
            this.ComErrorTimer.Interval = 50;
            this.ComErrorTimer.Tick += new EventHandler(this.ComErrorTimerTick);
            this.ComErrorTimer.Start();

        }
        /// <summary>
        /// Maximum Time before an Communxation error has arrived
        /// </summary>
        /// <remarks>
        /// 50ms per tick by standard parameters
        /// </remarks>
        [Category("Behavior"),Description("Defines Maximum Time")]
        public int MaximumNoComTime
        {
            // Converts between milliseconds and 50 ms ticks. The default 700 ticks reads as 35000
            // ms; setting 10000 ms stores 200 ticks. Integer division drops any remainder, so 120
            // ms becomes 2 ticks.
            get { return NoKomTimerMaximum*50; }
            set
            {
                try
                {
                    this.NoKomTimerMaximum = (int)value / 50;
                }
                catch
                {
                    this.NoKomTimerMaximum = 1000;
                }
            }
        }
        /// <summary>
        /// return if the COM Layer is working or terminated
        /// </summary>
        /// <returns></returns>
        public bool IamAlife()
        {
            // Always returns true; no state of the layer is checked.
            return true;
        }
        /// <summary>
        /// Function SetMessageWindowPosition Set Vci message window position
        /// </summary>
        /// <param name="X">
        /// </param>
        /// <param name="Y">
        /// </param>
        /// <param name="Width">
        /// </param>
        /// <param name="Height">
        /// </param>
        public void SetMessageWindowPosition(int X, int Y, int Width, int Height)
        {
            // Forwards the rectangle to the ActiveX control without checking it.
            this.axActXIMF2.InitStagePosition(X, Y, Width, Height);
        }
        /// <summary>
        /// Führt eine oder mehrere Diagnoseanfragen durch und liefert deren Anworten
        /// </summary>
        /// <param name="RequestArray">
        /// </param>
        /// <returns>
        /// Return Value:
        /// Positive Response: ECUResponse[0]  => dono X 40  => X = SID from request 
        /// Positive Response: ECUResponse[1]  => Data[3] Data[4] 
        /// Negative Response: ECUResponse[0]  = 7F
        /// Negative Response: ECUResponse[1]  = SID from request 
        /// Negative Response: ECUResponse[2]  = NRC
        /// </returns>
        public RequestResponse[] SendRequestMethode(string[] RequestArray)
        {


            try
            {
                // Progress steps 1, 2 and 4 mark the flag reset, the buffer build and the send.
                // Matched replies move progress between 5 and 95, followed by 96, and the final
                // 100 comes from the success path and the finally block.
                this.SendRequestProgressValue = 0;
                this.SendRequestProgressNrOfRequests = 0;
                // An empty array returns null at once, but the finally block still sleeps one
                // second and reports 100. A null array throws, is caught, and also returns null.
                if (RequestArray.Length < 1) return null;
                this.SendRequestProgressValue = 1;
                OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));

                // All flags and counters are reset and the event is cleared before the control is
                // called. This ensures status messages arriving during the send are routed to this
                // call, and a Set left over from an earlier call cannot release the wait early.
                this.SendRequestFunctionStarted = true;
                this.SendRequestMethodeStarted = false;
                this.SendRequestError = false;
                this.SendRequestTimerError = false;
                this.SendRequestNoKomTimer = 0;
                this.WaitforValidResponse = 0;
                this.SendRequestResponseString = "";
                WaitForSendRequestResponse.Reset();

                this.SendRequestProgressValue = 2;
                OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));



                this.RequesterBuffer = new CommunicationRequest[RequestArray.Length];
                // Each request must trim to at least five characters and start with a two-digit
                // hex service byte; otherwise Substring or Convert throws and the call returns
                // null.
                string ParameterSetAPILines = RequestArray[0];
                // For '22 F1 90', service 0x22 plus 0x40 gives '62', followed by the two
                // characters at index 3, so PosResponse is '62 F1' and NegResponse is '7F 22'.
                // Both are exactly five characters, matching what CheckResponse cuts from each
                // reply.
                this.RequesterBuffer[0].PosResponse = ((Convert.ToInt32(RequestArray[0].Trim().Substring(0, 2), 16) + 0x40).ToString("X2")) + " " + RequestArray[0].Trim().Substring(3, 2);
                this.RequesterBuffer[0].NegResponse = "7F " + (Convert.ToInt32(RequestArray[0].Trim().Substring(0, 2), 16).ToString("X2"));
                for (int i = 1; i < RequestArray.Length; i++)
                {
                    // Joins the requests with ' | ' into the single line the control receives, for
                    // example '22 F1 90 | 22 F1 87'. A new array already gives each Arrived the
                    // value false.
                    ParameterSetAPILines = ParameterSetAPILines + " | " + RequestArray[i];
                    this.RequesterBuffer[i].PosResponse = ((Convert.ToInt32(RequestArray[i].Trim().Substring(0, 2), 16) + 0x40).ToString("X2")) +" "+ RequestArray[i].Trim().Substring(3, 2);
                    this.RequesterBuffer[i].NegResponse = "7F " + (Convert.ToInt32(RequestArray[i].Trim().Substring(0, 2), 16).ToString("X2"));
                    this.RequesterBuffer[i].Arrived = false;
                }
                ParameterSetAPILines = ParameterSetAPILines.Trim();
                this.SendRequestProgressValue = 4;
                this.SendRequestProgressNrOfRequests = RequestArray.Length;
                OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));

                // Matching starts at the first request, and replies are accepted only in request
                // order.
                this.RequestBufferPosition = 0;
                this.axActXIMF2.SaxSendRequest(this.ParameterSet, this.IMode, ParameterSetAPILines);
                // Blocks until a status handler reports that all replies arrived or that an error
                // occurred, or until ComErrorTimerTick reports a timeout.
                WaitForSendRequestResponse.WaitOne();

                this.SendRequestProgressValue = 96;
                OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));
                OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));

                this.SendRequestProgressValue = 97;
                
                // A reported error is checked before a timeout. Both end the call with null and
                // clear SendRequestFunctionStarted, so later status messages and ticks are no
                // longer routed here.
                if (this.SendRequestError == true)
                {
                    
                    this.SendRequestFunctionStarted = false;
                    return null;
                }
                else if (this.SendRequestTimerError == true)
                {
                    
                    this.SendRequestFunctionStarted = false;
                    return null;
                }
                else
                {
                    // Drops everything up to and including the first '|', which only separates the
                    // empty start from the first reply. For example, '  |  62 F1 90  |  7F 22 31'
                    // becomes '62 F1 90  |  7F 22 31' after trimming.
                    this.SendRequestResponseString = this.SendRequestResponseString.Substring(this.SendRequestResponseString.IndexOf('|') + 1, this.SendRequestResponseString.Length - this.SendRequestResponseString.IndexOf('|') - 1);
                    this.SendRequestResponseString = this.SendRequestResponseString.Trim();
                    
                    RequestResponse[] Response = new RequestResponse[RequestArray.Length];
                    //export strings from  SendRequestResponseString

                    string[] ECUResponsesFromSax = new string[SendRequestResponseString.Split('|').Length];
                    // Gives one entry per collected reply. If fewer replies were collected than
                    // requested, the indexing below throws and the catch returns null.
                    ECUResponsesFromSax = SendRequestResponseString.Split('|');

                    for (int i = 0; i < RequestArray.Length; i++)
                    {
                        Response[i].FullResponseString = ECUResponsesFromSax[i].Trim();
                        // A reply counts as negative only when its trimmed text starts with '7F';
                        // anything else, including an empty entry, is classed as positive.
                        if ((ECUResponsesFromSax[i].Trim().IndexOf("7F") == 0))
                        {
                            Response[i].ECUResponseTyp = ECUResponseTyps.NegativeResponse;
                            Response[i].InfoStringNRC = GetNRCInformationString(ECUResponsesFromSax[i]);
                        }
                        else
                        {
                            Response[i].ECUResponseTyp = ECUResponseTyps.PositiveResponse;
                            Response[i].InfoStringNRC = "";
                        }
                    }
                    this.SendRequestFunctionStarted = false;

                    this.SendRequestProgressValue = 100;
                    OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));
                    return Response;
                }
            }
            catch (Exception)
            {
                // Any exception, from parsing a request to splitting the replies, ends the call
                // with null and clears the routing flag.
                this.SendRequestFunctionStarted = false;
                return null;
            }
            finally
            {
                // Runs on every exit, including the early null returns: it waits one second, then
                // reports 100 so listeners always see completion.
                Thread.Sleep(1000);
                OnProgressEventMethode(new ProgressEventArgs(100));
            }
        }
        /// <summary>
        /// Handles one status message for the running SendRequestMethode call, by mode. Errors (3)
        /// and incorrect finishes (7) release the wait with SendRequestError set, modes 5 and 6
        /// open and close the reply window, and mode 8 with message 201 collects one reply; modes 1
        /// and 9 are ignored.
        /// </summary>
        private void SendRequestCheckECUResponse(int lMode, int lMessage, string strOptionalText)
        {
            // Any routed message, even one of an ignored mode, restarts the no-communication
            // timeout.
            this.SendRequestNoKomTimer = 0;
            switch (lMode)
            {
                case 1://MODE_INFO:
                    break;
                case 3: //MODE_ERROR:
                    // The formatted text replaces anything collected so far; since the caller
                    // returns null on error, this text is not parsed into responses.
                    this.SendRequestResponseString = GetSaxTransferMessageText(lMessage, lMode, strOptionalText) + Environment.NewLine;
                    this.SendRequestError = true;
                    WaitForSendRequestResponse.Set();
                    break;
                case 5: //MODE_METHODE_STARTED:
                    // Message 300 is left to CheckConnectionState as a connection event, so it
                    // neither opens nor closes the reply window.
                    if (lMessage != 300)
                        this.SendRequestMethodeStarted = true;
                    break;
                case 6://MODE_METHODE_FINISHED:
                    if (lMessage != 300)
                        this.SendRequestMethodeStarted = false;
                    break;
                case 7: //MODE_METHODE_FINISHED_INCORRECT:
                    this.SendRequestResponseString = GetSaxTransferMessageText(lMessage, lMode, strOptionalText) + Environment.NewLine;
                    this.SendRequestError = true;
                    WaitForSendRequestResponse.Set();
                    break;
                case 8: //MODE_BLOCKTRANSFER:
                    // Replies arriving outside a started method are ignored. Each accepted reply
                    // is appended even when it does not match the expected request, so the later
                    // split can contain extra entries.
                    if ((lMessage == 201) && (this.SendRequestMethodeStarted))
                    {
                        this.SendRequestResponseString = this.SendRequestResponseString + "  |  " + strOptionalText;
                        
                        // CheckResponse returns the next position. When that equals the request
                        // count, every request has a matched reply and the waiting caller is
                        // released.
                        if (CheckResponse(strOptionalText, RequestBufferPosition) == SendRequestProgressNrOfRequests)
                        {
                            WaitForSendRequestResponse.Set();
                        }
                        // Progress runs from 5 towards 95. With 4 requests and 2 matched it is 5 +
                        // 100*2/4 = 55; after all 4 it would be 105 and is capped at 95, leaving
                        // 96 and 100 to the caller.
                        this.SendRequestProgressValue = (5f + 100f * this.RequestBufferPosition / SendRequestProgressNrOfRequests);
                        OnConnectStateEventMethode(new ConnectStateEventArgs("", InterfaceConnectionState.ReadData));
                        if (this.SendRequestProgressValue >= 95)
                        {
                            this.SendRequestProgressValue = 95;
                        }
                        OnProgressEventMethode(new ProgressEventArgs((int)this.SendRequestProgressValue));
                        
                    }
                    break;
                case 9: //MODE_NEG_ECU_RESPONSE:
                    break;
            }
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Führt eine oder mehrere Schreibdiagnoseanfragen durch und liefert deren Anworten
        /// </summary>
        /// <param name="WriteDataRequestArray">
        /// </param>
        /// <returns>
        /// Return Value:
        /// Positive Response: ECUResponse[0]  => dono X 40  => X = SID from request 
        /// Positive Response: ECUResponse[1]  => Data[3] Data[4] 
        /// Negative Response: ECUResponse[0]  = 7F
        /// Negative Response: ECUResponse[1]  = SID from request 
        /// Negative Response: ECUResponse[2]  = NRC
        /// </returns>
        public RequestResponse[] WriteData(string[] WriteDataRequestArray)
        {
            try
            {
                // Follows the same sequence as SendRequestMethode, but uses the write fields, the
                // second wait event and SaxWriteData. No progress step between 95 and the final
                // 100 is reported after the wait.
                this.WriteDataProgressValue = 0;
                this.WriteDataProgressNrOfRequests = 0;
                // Empty input returns null, still after the one-second sleep in finally; a null
                // array throws and is caught.
                if (WriteDataRequestArray.Length < 1)
                    return null;
                this.WriteDataProgressValue = 1;
                OnProgressEventMethode(new ProgressEventArgs((int)this.WriteDataProgressValue));

                this.WriteDataFunctionStarted = true;
                this.WriteDataMethodeStarted = false;
                this.WriteDataError = false;
                this.WriteDataTimerError = false;
                this.WriteDataNoKomTimer = 0;
                this.WaitforValidResponse = 0;
                this.WriteDataResponseString = "";
                // Clearing the event here prevents a Set from an earlier write call from releasing
                // the wait before this transfer starts.
                WaitForWriteDataResponse.Reset();

                this.WriteDataProgressValue = 2;
                OnProgressEventMethode(new ProgressEventArgs((int)this.WriteDataProgressValue));



                // Builds the prefixes exactly as SendRequestMethode does, so the same
                // five-character format rule applies to every write request.
                this.RequesterBuffer = new CommunicationRequest[WriteDataRequestArray.Length];
                string ParameterSetAPILines = WriteDataRequestArray[0];
                this.RequesterBuffer[0].PosResponse = ((Convert.ToInt32(WriteDataRequestArray[0].Trim().Substring(0, 2), 16) + 0x40).ToString("X2")) + " " + WriteDataRequestArray[0].Trim().Substring(3, 2);
                this.RequesterBuffer[0].NegResponse = "7F " + (Convert.ToInt32(WriteDataRequestArray[0].Trim().Substring(0, 2), 16).ToString("X2"));
                for (int i = 1; i < WriteDataRequestArray.Length; i++)
                {
                    ParameterSetAPILines = ParameterSetAPILines + " | " + WriteDataRequestArray[i];
                    this.RequesterBuffer[i].PosResponse = ((Convert.ToInt32(WriteDataRequestArray[i].Trim().Substring(0, 2), 16) + 0x40).ToString("X2")) + " " + WriteDataRequestArray[i].Trim().Substring(3, 2);
                    this.RequesterBuffer[i].NegResponse = "7F " + (Convert.ToInt32(WriteDataRequestArray[i].Trim().Substring(0, 2), 16).ToString("X2"));
                    this.RequesterBuffer[i].Arrived = false;
                }

                this.WriteDataProgressNrOfRequests = WriteDataRequestArray.Length;

                this.WriteDataProgressValue = 4;
                OnProgressEventMethode(new ProgressEventArgs((int)this.WriteDataProgressValue));

                this.RequestBufferPosition = 0;
                // Unlike SaxSendRequest, no IMode is passed to the control here.
                this.axActXIMF2.SaxWriteData(this.ParameterSet, ParameterSetAPILines);
                WaitForWriteDataResponse.WaitOne();
                
                // An error flag is checked before the timeout flag, and either one ends the call
                // with null and stops routing.
                if (this.WriteDataError == true)
                {
                    
                    this.WriteDataFunctionStarted = false;
                    return null;
                }
                else if (this.WriteDataTimerError == true)
                {
                    
                    this.WriteDataFunctionStarted = false;
                    return null;
                }
                else
                {
                    // Strips and splits the collected '  |  ' text in the same way as
                    // SendRequestMethode.
                    this.WriteDataResponseString = this.WriteDataResponseString.Substring(this.WriteDataResponseString.IndexOf('|') + 1, this.WriteDataResponseString.Length - this.WriteDataResponseString.IndexOf('|') - 1);
                    this.WriteDataResponseString = this.WriteDataResponseString.Trim();
                    
                    RequestResponse[] Response = new RequestResponse[WriteDataRequestArray.Length];
                    //export strings from  WriteDataResponseString
                    string[] ECUResponsesFromSax = new string[WriteDataResponseString.Split('|').Length];
                    ECUResponsesFromSax = WriteDataResponseString.Split('|');

                    for (int i = 0; i < WriteDataRequestArray.Length; i++)
                    {
                        Response[i].FullResponseString = ECUResponsesFromSax[i].Trim();
                        if ((ECUResponsesFromSax[i].Trim().IndexOf("7F") == 0))
                        {
                            Response[i].ECUResponseTyp = ECUResponseTyps.NegativeResponse;
                            Response[i].InfoStringNRC = GetNRCInformationString(ECUResponsesFromSax[i]);
                        }
                        else
                        {
                            Response[i].ECUResponseTyp = ECUResponseTyps.PositiveResponse;
                            Response[i].InfoStringNRC = "";
                        }
                    }
                    this.WriteDataFunctionStarted = false;
                    return Response;
                }
            }
            catch
            {
                // Any exception returns null with the write routing flag cleared.
                this.WriteDataFunctionStarted = false;
                return null;
            }
            finally
            {
                // Runs on every exit, including the empty-input return: waits one second, then
                // reports 100.
                Thread.Sleep(1000);
                OnProgressEventMethode(new ProgressEventArgs(100));
            }
        }
        /// <summary>
        /// Mirrors SendRequestCheckECUResponse for the write path. It has no case for modes 1 and 9
        /// and does not pump window messages itself; axActXIMF2_SaxStatusMessage does that
        /// afterwards.
        /// </summary>
        private void WriteDataCheckECUResponse(int lMode, int lMessage, string strOptionalText)
        {
            this.WriteDataNoKomTimer = 0;
            switch (lMode)
            {
                case 1://MODE_INFO:
                    break;
                case 3: //MODE_ERROR:
                    this.WriteDataResponseString = GetSaxTransferMessageText(lMessage, lMode, strOptionalText) + Environment.NewLine;
                    this.WriteDataError = true;
                    WaitForWriteDataResponse.Set();
                    break;
                case 5: //MODE_METHODE_STARTED:
                    if (lMessage != 300)
                        this.WriteDataMethodeStarted = true;
                    break;
                case 6://MODE_METHODE_FINISHED:
                    if (lMessage != 300)
                        this.WriteDataMethodeStarted = false;
                    break;
                case 7: //MODE_METHODE_FINISHED_INCORRECT:
                    this.WriteDataResponseString = GetSaxTransferMessageText(lMessage, lMode, strOptionalText) + Environment.NewLine;
                    this.WriteDataError = true;
                    WaitForWriteDataResponse.Set();
                    break;
                case 8: //MODE_BLOCKTRANSFER:
                    if ((lMessage == 201) && (this.WriteDataMethodeStarted))
                    {
                        this.WriteDataResponseString = this.WriteDataResponseString + "  |  " + strOptionalText;
                        
                        if (CheckResponse(strOptionalText, RequestBufferPosition) == this.WriteDataProgressNrOfRequests)
                        {
                            WaitForWriteDataResponse.Set();
                        }
                        // Reports the WriteData state before computing progress; the progress
                        // follows the same 5-to-95 formula as the read path.
                        OnConnectStateEventMethode(new ConnectStateEventArgs("", InterfaceConnectionState.WriteData));
                        this.WriteDataProgressValue = (5f + 100f * this.RequestBufferPosition / WriteDataProgressNrOfRequests);
                        if (this.WriteDataProgressValue >= 95)
                        {
                            this.WriteDataProgressValue = 95;
                        }
                        OnProgressEventMethode(new ProgressEventArgs((int)this.WriteDataProgressValue));
                        
                    }
                    break;

            }
        }
        /// <summary>
        /// Prüft ob eine empfangene Antwort die erwartete Antwort auf die Anfrage an der angegebenen Position im Requestbuffer ist
        /// </summary>
        /// <param name="ReuestResponse">
        /// </param>
        /// <param name="Position">
        /// </param>
        /// <returns>
        /// </returns>
        private int CheckResponse(string ReuestResponse, int Position)
        {
            string ShortResponse = "";
            // Only the entry at Position is compared, so a reply matching a later request does not
            // advance the position. A Position past the buffer end returns unchanged.
            if (Position < this.RequesterBuffer.Length)
            {
                // The reply must trim to at least five characters; a shorter one makes Substring
                // throw.
                ShortResponse = ReuestResponse.Trim().Substring(0, 5);
                // A match on either prefix counts: '62 F1 90 12' and '7F 22 31' both satisfy the
                // entry built from '22 F1 90'.
                if ((ShortResponse == this.RequesterBuffer[Position].PosResponse)
                    || (ShortResponse == this.RequesterBuffer[Position].NegResponse))
                {
                    this.RequesterBuffer[Position].Arrived = true;
                    this.ValidResponseFound = true;
                    this.RequestBufferPosition++;
                }
            }
            // Returns the updated position, which is the number of requests matched so far in this
            // call.
            return this.RequestBufferPosition;
        }
        /// <summary>
        /// Builds the message of the Sax Transfer Message.
        /// </summary>
        /// <returns>a string from the Message.</returns>
        /// <param name="lMessage">A Sax Error number.</param>
        /// <param name="iMode">The transfer mode.</param>
        /// <param name="OptionalText">by the Sax Transfer Message included Text.</param>
        private string GetSaxTransferMessageText(int lMessage, int iMode, String OptionalText)
        {

            string errorMessage;

            // Builds a two-line text from the mode name, the message name and the optional text.
            // For mode 3, message 6 and text 'x' it reads 'Transfer-Message: ', a newline, then
            // 'iMode: 3  Error:     lMessage: 6   MSGID_TX_ERR  x' and a final newline.
            StringBuilder sb = new StringBuilder("Transfer-Message: " + Environment.NewLine + "iMode: " + iMode + "  ");

            switch (iMode)
            {
                case 1:
                    sb.Append("Information:");
                    break;
                case 2:
                    sb.Append("Warning:");
                    break;
                case 3:
                    sb.Append("Error:");
                    break;
                case 4:
                    sb.Append("Timing:");
                    break;
                case 5:
                    sb.Append("Method started:");
                    break;
                case 6:
                    sb.Append("Method finished:");
                    break;
                case 7:
                    sb.Append("Method finished incorrect:");
                    break;
                case 8:
                    sb.Append("Blocktransfer:");
                    break;
                case 9:
                    sb.Append("Negative Response:");
                    break;

                // Modes without a case are shown by their number.
                default:
                    sb.Append("Mode: " + iMode);
                    break;
            }

            sb.Append("     lMessage: " + lMessage + "   ");
            switch (lMessage)
            {
                case 0: //MSGID_NO_MESSAGE
                    sb.Append("MSGID_NO_MESSAGE");
                    break;
                case 1: //MSGID_COMM_STARTED
                    sb.Append("MSGID_COMM_STARTED");
                    break;
                case 2: //MSGID_COMM_STOPPED
                    sb.Append("MSGID_COMM_STOPPED");
                    break;
                case 3: //MSGID_COMM_NOT_STARTED
                    sb.Append("MSGID_COMM_NOT_STARTED");
                    break;
                case 4: //MSGID_COMM_NOT_STOPPED
                    sb.Append("MSGID_COMM_NOT_STOPPED");
                    break;
                case 5: //MSGID_COMM_ALREADY_RUNS
                    sb.Append("MSGID_COMM_ALREADY_RUNS");
                    break;
                case 6: //MSGID_TX_ERR
                    sb.Append("MSGID_TX_ERR");
                    break;
                case 7: //MSGID_RX_ERR
                    sb.Append("MSGID_RX_ERR");
                    break;
                case 8: //MSGID_WRONG_ECU_RESP
                    sb.Append("MSGID_WRONG_ECU_RESP");
                    break;
                case 9: //MSGID_WRONG_BRID
                    sb.Append("MSGID_WRONG_BRID");
                    break;
                case 10: //MSGID_WRONG_TPAR
                    sb.Append("MSGID_WRONG_TPAR");
                    break;
                case 11: //MSGID_ECU_PAR_CHANGED
                    sb.Append("MSGID_ECU_PAR_CHANGED");
                    break;
                case 12: //MSGID_FILETRANSFER_ERR
                    sb.Append("MSGID_FILETRANSFER_ERR");
                    break;
                case 13: //MSGID_DOWNLOAD_NO_DATA_SEL
                    sb.Append("MSGID_DOWNLOAD_NO_DATA_SEL");
                    break;
                case 14: //MSGID_NODTCS
                    sb.Append("MSGID_NODTCS");
                    break;
                case 15: //MSGID_COMM_THREAD_IS_BUSY
                    sb.Append("MSGID_COMM_THREAD_IS_BUSY");
                    break;
                case 16: //MSGID_DEVICE_INIT_ERR
                    sb.Append("MSGID_DEVICE_INIT_ERR");
                    break;
                case 100: //MSGID_EVENTMEM_READ
                    sb.Append("MSGID_EVENTMEM_READ");
                    break;
                case 101: //MSGID_EVENTMEM_DELETED
                    sb.Append("MSGID_EVENTMEM_DELETED");
                    break;
                case 102: //MSGID_IDENTDATA_READ
                    sb.Append("MSGID_IDENTDATA_READ");
                    break;
                case 103: //MSGID_IDENTDATA_WRITE
                    sb.Append("MSGID_IDENTDATA_WRITE");
                    break;
                case 104: //MSGID_DOWNLOAD
                    sb.Append("MSGID_DOWNLOAD");
                    break;
                case 105: //MSGID_DIAGMODE_OPEN
                    sb.Append("MSGID_DIAGMODE_OPEN");
                    break;
                case 106: //MSGID_DIAGMODE_CLOSE
                    sb.Append("MSGID_DIAGMODE_CLOSE");
                    break;
                case 107: //MSGID_UPLOAD
                    sb.Append("MSGID_UPLOAD\t");
                    break;
                case 108: //MSGID_ECUCHECK
                    sb.Append("MSGID_ECUCHECK");
                    break;
                case 109: //MSGID_SEND_REQUEST
                    sb.Append("MSGID_SEND_REQUEST");
                    break;
                // Message numbers without a case, such as 201 or 300, leave only the number in the
                // text.
                default: //Unknown
                    {
                        break;
                    }
            }
            sb.Append("  " + OptionalText + Environment.NewLine);
            errorMessage = sb.ToString();
            return errorMessage;
        }

        /// <summary>
        /// Takes the two characters at index 6 of the trimmed reply, which is the third byte in '7F
        /// 22 31', and parses them as a decimal number, so the case labels are those digits read as
        /// decimal: '31' selects case 31. A code containing a letter, such as '7E', or a reply
        /// shorter than eight characters throws and yields 'unknown NRC'; the same text is returned
        /// for a number without a case.
        /// </summary>
        string GetNRCInformationString(string NegativeResponse)
        {
            NegativeResponse = NegativeResponse.Trim();

            try
            {
                int i = Convert.ToInt32(NegativeResponse.Substring(6, 2).Trim());

                string InfoString = "";

                switch (i)
                {
                    case 10:
                        InfoString = NRC_000010;
                        break;
                    case 11:
                        InfoString = NRC_000011;
                        break;
                    case 12:
                        InfoString = NRC_000012;
                        break;
                    case 21:
                        InfoString = NRC_000021;
                        break;
                    case 22:
                        InfoString = NRC_000022;
                        break;
                    case 23:
                        InfoString = NRC_000023;
                        break;
                    case 31:
                        InfoString = NRC_000031;
                        break;
                    case 33:
                        InfoString = NRC_000033;
                        break;
                    case 35:
                        InfoString = NRC_000035;
                        break;
                    case 36:
                        InfoString = NRC_000036;
                        break;
                    case 37:
                        InfoString = NRC_000037;
                        break;
                    case 40:
                        InfoString = NRC_000040;
                        break;
                    case 41:
                        InfoString = NRC_000041;
                        break;
                    case 42:
                        InfoString = NRC_000042;
                        break;
                    case 43:
                        InfoString = NRC_000043;
                        break;
                    case 50:
                        InfoString = NRC_000050;
                        break;
                    case 51:
                        InfoString = NRC_000051;
                        break;
                    case 52:
                        InfoString = NRC_000052;
                        break;
                    case 53:
                        InfoString = NRC_000053;
                        break;
                    case 71:
                        InfoString = NRC_000071;
                        break;
                    case 72:
                        InfoString = NRC_000072;
                        break;
                    case 74:
                        InfoString = NRC_000074;
                        break;
                    case 75:
                        InfoString = NRC_000075;
                        break;
                    case 76:
                        InfoString = NRC_000076;
                        break;
                    case 77:
                        InfoString = NRC_000077;
                        break;
                    case 78:
                        InfoString = NRC_000078;
                        break;
                    case 79:
                        InfoString = NRC_000079;
                        break;
                    case 80:
                        InfoString = NRC_000080;
                        break;
                    default:
                        InfoString = "unknown NRC";
                        break;
                }
                return InfoString;
            }
            catch
            {
                return "unknown NRC";
            }
        }
        /// <summary>
        /// Entry point for every status message from the control. It routes the message to the read
        /// or write checker, depending on which call is running, and then always to
        /// CheckConnectionState, so connection events are reported even when no transfer is active.
        /// </summary>
        private void axActXIMF2_SaxStatusMessage(object sender, AxActXIMFLib._DActXIMFEvents_SaxStatusMessageEvent e)
        {
            if (this.SendRequestFunctionStarted == true)
                SendRequestCheckECUResponse(e.lMode, e.lMessage, e.strOptionalText);
            if (this.WriteDataFunctionStarted == true)
                WriteDataCheckECUResponse(e.lMode, e.lMessage, e.strOptionalText);
            CheckConnectionState(e.lMode, e.lMessage, e.strOptionalText);
            // Pumps window messages so that pending events and timer ticks get processed.
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Only message 300 is considered. Mode 5 reports StartIConnection, 6 FinishedIConnection,
        /// 1 InterfaceFound and 3 InterfaceNotFound, each passing the control's text along.
        /// </summary>
        private void CheckConnectionState(int iMode, int lMessage, string OptionalText)
        {
            if ((lMessage == 300) && (iMode == 5))
            {
                OnConnectStateEventMethode(new ConnectStateEventArgs(OptionalText, InterfaceConnectionState.StartIConnection));
            }
            if ((lMessage == 300) && (iMode == 6))
            {
                OnConnectStateEventMethode(new ConnectStateEventArgs(OptionalText, InterfaceConnectionState.FinishedIConnection));
            }
            if ((lMessage == 300) && (iMode == 1))
            {
                OnConnectStateEventMethode(new ConnectStateEventArgs(OptionalText, InterfaceConnectionState.InterfaceFound));
            }
            if ((lMessage == 300) && (iMode == 3))
            {
                OnConnectStateEventMethode(new ConnectStateEventArgs(OptionalText, InterfaceConnectionState.InterfaceNotFound));
            }
        }
        /// <summary>
        /// Runs every 50 ms. For whichever call is running, it counts ticks of silence and ticks
        /// without a matched reply, and when either reaches its limit it sets the matching error
        /// flag and releases the waiting call.
        /// </summary>
        private void ComErrorTimerTick(object sender, EventArgs e)
        {
            //COM Error Timer
            if (this.SendRequestFunctionStarted == true)
            {
                // Every status message resets SendRequestNoKomTimer, so with the default 700 ticks
                // the call fails after 35 s without any message.
                SendRequestNoKomTimer++;
                if (SendRequestNoKomTimer >= NoKomTimerMaximum)
                {
                    this.SendRequestTimerError = true;
                    WaitForSendRequestResponse.Set();
                }
                //Valid Response Timer
                if (this.ValidResponseFound == false)
                {
                    // WaitforValidResponse grows only while ValidResponseFound is false, and
                    // counting stops once CheckResponse sets it. Status messages do not reset this
                    // counter, so after 400 ticks (20 s) without a match the call ends as an error
                    // rather than a timeout.
                    this.WaitforValidResponse++;
                    if (this.WaitforValidResponse >= NoValidMessageMaximum)
                    {
                        this.SendRequestError = true;
                        WaitForSendRequestResponse.Set();
                    }
                    this.ValidResponseFound = false;
                }
            }
            // Applies the same two checks to a running WriteData call; the valid-reply counter and
            // flag are shared with the read path.
            if (this.WriteDataFunctionStarted == true)
            {
                WriteDataNoKomTimer++;
                if (WriteDataNoKomTimer >= NoKomTimerMaximum)
                {
                    this.WriteDataTimerError = true;
                    WaitForWriteDataResponse.Set();
                }
                //Valid Response Timer
                if (this.ValidResponseFound == false)
                {
                    this.WaitforValidResponse++;
                    if (this.WaitforValidResponse >= NoValidMessageMaximum)
                    {
                        this.WriteDataError = true;
                        WaitForWriteDataResponse.Set();
                    }
                    this.ValidResponseFound = false;
                }
            }
            System.Windows.Forms.Application.DoEvents();
        }
        [Category("Behavior"),Description("Reports Progress off Event")]
        public event ProtocolEventHandlerProgress ProgressEventMethode;
        /// <summary>
        /// Raises ProgressEventMethode. With no subscriber the null invocation throws and is
        /// swallowed, as are exceptions from any subscriber, so progress reporting never interrupts
        /// a transfer.
        /// </summary>
        protected virtual void OnProgressEventMethode(ProgressEventArgs e)
        {
            try
            {
                ProgressEventMethode(this, e);
            }
            catch
            {
            }
        }
        public event ConnectenStateEventHandler ConnectionStateEventMethode;
        /// <summary>
        /// Raises ConnectionStateEventMethode and, like the progress event, swallows the exception
        /// caused by a missing subscriber or thrown by one.
        /// </summary>
        protected virtual void OnConnectStateEventMethode(ConnectStateEventArgs e)
        {
            try
            {
                ConnectionStateEventMethode(this, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer container and also the timer, which is created in the constructor
        /// and not added to components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (ComErrorTimer != null))
            {
                ComErrorTimer.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the ActiveX control, restores its saved state from the resources, and wires
        /// SaxStatusMessage; BeginInit and EndInit bracket the property setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EOLComLayer));
            this.axActXIMF2 = new AxActXIMFLib.AxActXIMF();
            ((ISupportInitialize)(this.axActXIMF2)).BeginInit();
            this.SuspendLayout();
            // 
            // axActXIMF2
            // 
            this.axActXIMF2.Enabled = true;
            this.axActXIMF2.Location = new Point(94, 46);
            this.axActXIMF2.Name = "axActXIMF2";
            this.axActXIMF2.OcxState = ((AxHost.State)(resources.GetObject("axActXIMF2.OcxState")));
            this.axActXIMF2.Size = new Size(32, 32);
            this.axActXIMF2.TabIndex = 1;
            this.axActXIMF2.SaxStatusMessage += new AxActXIMFLib._DActXIMFEvents_SaxStatusMessageEventHandler(this.axActXIMF2_SaxStatusMessage);
            // 
            // EOLComLayer
            // 
            this.BackColor = Color.Black;
            this.Controls.Add(this.axActXIMF2);
            this.Name = "EOLComLayer";
            this.Size = new Size(345, 106);
            ((ISupportInitialize)(this.axActXIMF2)).EndInit();
            this.ResumeLayout(false);
        }
    }
    /// <summary>
    /// Define a Event for Progress class
    /// </summary>
    public class ProgressEventArgs : EventArgs
    {
        private int myProgress;

        /// <summary>
        /// Carries the percentage this class reports, a value between 1 and 100.
        /// </summary>
        public ProgressEventArgs(int Progress)
        {
            myProgress = Progress;
        }

        public int Progress
        {
            get
            {
                return myProgress;
            }
        }
    }
    /// <summary>
    /// Defines an Connection State Event
    /// </summary>
    public class ConnectStateEventArgs : EventArgs
    {
        private string MyStrMessage = "";
        /// <summary>
        /// The only constructor overwrites both defaults.
        /// </summary>
        private InterfaceConnectionState MyInterfaceState = InterfaceConnectionState.FinishedIConnection;

        public ConnectStateEventArgs(string strMessage, InterfaceConnectionState IState)
        {
            MyStrMessage = strMessage;
            MyInterfaceState = IState;
        }
        public string Message
        {
            get
            {
                return MyStrMessage;
            }
        }
        public InterfaceConnectionState iState
        {
            get
            {
                return MyInterfaceState;
            }
        }
    }
    /// <summary>
    /// Phase of the connection to the interface and of the running transfer.
    /// </summary>
    public enum InterfaceConnectionState
    {
        /// <summary>
        /// No code in EOLComLayer raises StartUp. The next four values come from status message 300
        /// and the last two from accepted block-transfer replies.
        /// </summary>
        StartUp,
        StartIConnection,
        FinishedIConnection,
        InterfaceFound,
        InterfaceNotFound,
        ReadData,
        WriteData
    }
    /// <summary>
    /// Kind of the ECU's answer to one request.
    /// </summary>
    public enum ECUResponseTyps
    {
        PositiveResponse,
        NegativeResponse
    }
    /// <summary>
    /// Handler signatures for ProgressEventMethode and ConnectionStateEventMethode.
    /// </summary>
    public delegate void ProtocolEventHandlerProgress(object sender, ProgressEventArgs e);
    public delegate void ConnectenStateEventHandler(object sender, ConnectStateEventArgs e);
}
