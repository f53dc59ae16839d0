// STAND-IN: not the vendor's ActiveX control. It plays the ECU behind the diagnostic interface
// device so that the programs can run here: it keeps the ECU's memory in ActXIMF_ECU.txt beside
// this assembly, answers each request from it and reports through the event sink as the control
// does, on the thread that created it (the control's apartment). Compiled into
// AxInterop.ActXIMFLib by AxActXIMFLib/AxActXIMFLib.csproj.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AxActXIMFLib
{
    /// <summary>
    /// Each request of a call is answered in order by one block transfer message (201, mode 8),
    /// between "method started" (mode 5) and "method finished" (mode 6). A request "SID LID" that
    /// the memory holds gets "SID+40 LID data"; "3B LID data" stores data under "21 LID" and gets
    /// "7B LID"; any other request of a known service gets "7F SID 31" (requestOutOfRange), one of
    /// an unknown service "7F SID 11" (serviceNotSupported).
    /// </summary>
    public class ActXIMFStandIn : ActXIMFLib._DActXIMF
    {
        private const int MessageSendRequest = 109;
        private const int MessageWriteData = 103;
        private const int MessageBlockTransfer = 201;
        private const int ModeMethodStarted = 5;
        private const int ModeMethodFinished = 6;
        private const int ModeBlockTransfer = 8;

        private readonly object busy = new object();

        /// <summary>
        /// A window of the thread that created the stand-in. The control lives in a single-threaded
        /// apartment: a call from another thread runs on this thread, and the events arrive here,
        /// while the caller waits for the call to return.
        /// </summary>
        private readonly Control apartment = new Control();

        public ActXIMFStandIn()
        {
            IntPtr handle = apartment.Handle;
        }

        /// <summary>
        /// Receives the status messages, as the event sink connected to the control on Windows.
        /// </summary>
        public ActXIMFLib._DActXIMFEvents Sink { get; set; }

        /// <summary>
        /// Where the device's message window is placed (InitStagePosition).
        /// </summary>
        public Rectangle Stage { get; private set; }

        /// <summary>
        /// Beside the assembly's own file (CodeBase, also where a test run copies it elsewhere).
        /// </summary>
        public static string MemoryFile
        {
            get { return Path.Combine(Path.GetDirectoryName(new Uri(typeof(ActXIMFStandIn).Assembly.CodeBase).LocalPath), "ActXIMF_ECU.txt"); }
        }

        public void SaxSendRequest(string strParameterSet, int lMode, string strSendBlock)
        {
            InApartment(() => Run(MessageSendRequest, strSendBlock));
        }

        public void SaxWriteData(string strParameterSet, string strSendBlock)
        {
            InApartment(() => Run(MessageWriteData, strSendBlock));
        }

        private void InApartment(Action call)
        {
            if (apartment.InvokeRequired) apartment.Invoke(call);
            else call();
        }

        public void InitStagePosition(int x, int y, int cx, int cy)
        {
            Stage = new Rectangle(x, y, cx, cy);
        }

        public bool SaxIsBusy { get; set; }

        private void Run(int message, string block)
        {
            lock (busy)
            {
                SaxIsBusy = true;
                Sink.SaxStatusMessage(message, ModeMethodStarted, "");
                foreach (string request in block.Split('|'))
                {
                    Sink.SaxStatusMessage(MessageBlockTransfer, ModeBlockTransfer, Answer(request));
                }
                SaxIsBusy = false;
                Sink.SaxStatusMessage(message, ModeMethodFinished, "");
            }
        }

        private static string Answer(string request)
        {
            string[] bytes = request.Trim().ToUpperInvariant().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string sid = bytes[0];
            string lid = bytes.Length > 1 ? bytes[1] : "";
            List<string> lines = new List<string>(File.ReadAllLines(MemoryFile));
            if (sid == "3B")
            {
                int index = Find(lines, "21 " + lid);
                if (index < 0 || bytes.Length < 3) return "7F 3B 31";
                lines[index] = "21 " + lid + " = " + string.Join(" ", bytes, 2, bytes.Length - 2);
                File.WriteAllLines(MemoryFile, lines.ToArray());
                return "7B " + lid;
            }
            int found = Find(lines, sid + " " + lid);
            if (found >= 0)
            {
                string response = (Convert.ToInt32(sid, 16) + 0x40).ToString("X2") + " " + lid + " " + lines[found].Split('=')[1].Trim();
                return response.Trim();
            }
            return "7F " + sid + (Find(lines, sid + " ", true) >= 0 ? " 31" : " 11");
        }

        /// <summary>
        /// Index of the memory line whose key (the text before "=") is the given key, or starts
        /// with it when prefix is set; lines starting with # are comments.
        /// </summary>
        private static int Find(List<string> lines, string key, bool prefix = false)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                if (lines[i].StartsWith("#") || !lines[i].Contains("=")) continue;
                string lineKey = lines[i].Split('=')[0].Trim().ToUpperInvariant();
                if (lineKey == key || (prefix && lineKey.StartsWith(key))) return i;
            }
            return -1;
        }

        // The members below are not used by the programs; the stand-in keeps their values only.
        public string ConnectType { get; set; }
        public int lActiveInterface { get; set; }
        public string SaxVersion { get; set; }
        public string SaxECUDataFilename { get; set; }
        public int SaxPortNumber { get; set; }
        public string SaxECUDataPathname { get; set; }
        public string SaxIniFilename { get; set; }
        public bool SaxRemote { get; set; }
        public bool SaxRemoteServer { get; set; }
        public string SaxRemoteServerAddress { get; set; }
        public int SaxFormat { get; set; }
        public int SaxUploadFormat { get; set; }
        public void AboutBox() { }
        public void GetAvailableInterface() { }
        public void Connect(string newVal) { }
        public void Disconnect() { }
        public void Start() { }
        public void Stop() { }
        public void SaxSendRequestForReport(string strParameterSet, int lMode, string strSendBlock) { throw new NotSupportedException(); }
        public void SaxDownload(string strParameterSet, string strFilename1, string strFilename2, int lMemoryAddress, short sDataFormatId, int lMemorySize) { throw new NotSupportedException(); }
        public void SaxECUCheck(string strParameterSet) { throw new NotSupportedException(); }
        public void SaxReadIdentData(string strParameterSet) { throw new NotSupportedException(); }
        public void SaxUpload(string strParameterSet, short sUploadLId, short sBlockMask) { throw new NotSupportedException(); }
        public void SaxReadEventMem(string strParameterSet, string strStatusOfDTC) { throw new NotSupportedException(); }
        public void SaxDeleteEventMem(string strParameterSet, string strGroupOfDiagnosticInformation) { throw new NotSupportedException(); }
        public void SaxRemoteSendUserCmd(int lCommandID, string strCommandStr) { throw new NotSupportedException(); }
        public void SaxDeinitDevice() { }
        public void TestFunction() { }
        public void SaxAbout() { }
        public void IFMS_SendRequest(string strParameterSet, int lMode, string strSendBlock, ref string strResult, ref int lResult) { throw new NotSupportedException(); }
        public void IFMA_RestartCommunication(string strDiagnosticMode, string strBaudrateID, string strBaudrate, string strSecurityAccessMode, string strRequestSeed, string strExtendedTiming, string strP2min, string strP2max, string strP3min, string strP3max, string strP4min) { throw new NotSupportedException(); }
        public void IFM_Setup() { }
        public void IFM_Trace(bool bShow) { }
        public void IFM_CommModeAsynchronous(bool bEnable) { }
    }
}
