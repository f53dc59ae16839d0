/*
 * Loads EOL parameter definitions from an XML file, reads each group's value, default, minimum and
 * maximum from the ECU through the protocol layer, adds the access bits, and builds one editable
 * DataTable per available group. GetEOLDataSet runs this chain in order: definition file, value
 * requests, access bits, then table building, and any stage returning null stops it. SetEOLDataSet
 * works the other way. For each group with edited rows it patches the new values into the group's
 * stored read response, sends the resulting write requests and shows the responses in a modal
 * window. The read and write flags control which protocol progress events are passed on through
 * this object's Progress event.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using VALLAREX.BasisApplicationLayer;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.EOL.ProtocolLayer;

namespace VALLAREX.EOL
{
	/// <summary>
	/// Summary description for EOLmanager.
	/// </summary>
	internal class EOLmanager
	{
		#region internal definitons
		/// <summary>
		/// Stored in place of a value that could not be decoded. 0x10002 is 65538, above the
		/// largest 16-bit value (65535), so it cannot match any decoded UC, SC, US, SS or COD
		/// value. GetParameterState maps it to CouldNotRead.
		/// </summary>
		private const int DefCoudNoReadIndicator = 0x10002;
		/// <summary>
		/// Returned by GetEOLValue when the parameter's byte position lies past the end of the
		/// response. It is also outside the 16-bit range, and GetParameterState maps it to
		/// NotInSoftwareVersion.
		/// </summary>
		private const int NotInLidIndicator = 0x10003;
		/// <summary>
		/// Column index of "ValueChanged" in the group tables built by GetEOLDataSet, counting from
		/// "Name" at 0. SetEOLDataSet and GetRequestString read the flag by this index, so it must
		/// stay in step with that column order.
		/// </summary>
		private const int DefCoLParameterChanged = 21;
		/// <summary>
		/// Column index of "Value" in the same tables. GetRequestString takes the edited value from
		/// here and unboxes it as int, which works because the column is declared Int32.
		/// </summary>
		private const int DefCoLCurrent = 5;
		#endregion

		#region internal properties
		/// <summary>
		/// Created in the constructor and used only to find the folder of the definition file.
		/// </summary>
		private VALLAREX.BasisApplicationLayer.Settings.Settings MySettings;
		/// <summary>
		/// Returned by GetEolDefenitionXMLfilename for unsupported project types. The caller then
		/// tests it with File.Exists like any other path.
		/// </summary>
		string Str_ErrorMarker = "error_false";
		/// <summary>
		/// Selects German or English group names for the write summary.
		/// </summary>
		private VALLAREX.BasisApplicationLayer.LanguageCodesControl Language;
		/// <summary>
		/// True while GetEOLDataSet runs, as WriteIsOnProgress is for SetEOLDataSet.
		/// Protocol_ProgressHandler forwards progress only while one of them is set, so both are
		/// cleared in finally blocks.
		/// </summary>
		private bool ReadIsOnProgress;
		private int ReadRun;
		private bool WriteIsOnProgress;
		/// <summary>
		/// Created by StartComlayerThread and left null if that start fails.
		/// </summary>
		private EOLComLayer ProtocolLayerOB;
		private VALLAREX.DiagnosticLayer.Defines.ProjectTyp	MyDiagnosticObject;
		/// <summary>
		/// Result of StartComlayerThread. CheckEOLManager reports it, and SetMessageWindowPosition
		/// checks it before using the protocol layer.
		/// </summary>
		bool ComLayerStarted;
		#endregion

		#region EOLmanager(VALLAREX.DiagnosticLayer.Defines.ProjectTyp diagob, VALLAREX.BasisApplicationLayer.LanguageCodesControl language)
		public EOLmanager(VALLAREX.DiagnosticLayer.Defines.ProjectTyp	diagob, VALLAREX.BasisApplicationLayer.LanguageCodesControl language)
		{
			// The settings must exist before GetEolDefenitionXMLfilename runs, because it reads
			// the definition folder from them.
			MySettings =  new VALLAREX.BasisApplicationLayer.Settings.Settings();
			MyDiagnosticObject = diagob;
			Language = language;
			// A failed start is not thrown. It is recorded here, and callers learn of it through
			// CheckEOLManager.
			ComLayerStarted = StartComlayerThread();
		}
		#endregion

		#region private bool StartComlayerThread()
		private bool StartComlayerThread()
		{
			try
			{	// start communication console thread
				ProtocolLayerOB = new VALLAREX.EOL.ProtocolLayer.EOLComLayer();
				// Both handlers are attached right after creation, so progress and
				// connection-state events raised during later reads and writes reach this manager.
				ProtocolLayerOB.ProgressEventMethode +=new VALLAREX.EOL.ProtocolLayer.ProtocolEventHandlerProgress(Protocol_ProgressHandler);
				ProtocolLayerOB.ConnectionStateEventMethode +=new VALLAREX.EOL.ProtocolLayer.ConnectenStateEventHandler(IState_ProgressHandler);
				return true;
			}
			catch(Exception exp)
			{
				// An exception while creating the layer or attaching handlers is shown in a modal
				// error box. The layer reference is then cleared and false is returned instead of
				// rethrowing.
				string errorMessage;
				errorMessage = "Communication-Thread not available." + Environment.NewLine + Environment.NewLine;
				errorMessage+= exp.Message.ToString();
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( errorMessage, 
					"EOL-Thread-Error!", 
					"Communication-Error!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				ProtocolLayerOB = null;
				return false;
			}
		}
		#endregion

		#region public bool CheckEOLManager()
		/// <summary>
		/// Returns true only when the constructor's protocol-layer start succeeded.
		/// </summary>
		public bool CheckEOLManager()
		{
			return ComLayerStarted;
		}
		#endregion

		#region public void FinishEOLManager()
		public void  FinishEOLManager()
		{
		}
		#endregion

		#region public bool SetEOLDataSet( EOLGroup[] NewData)
		/// <summary>
		/// This methode creats a request string and writes in to the EOl-ECU.
		/// After finishing write, the methode open a Diff-Window to show the requests 
		/// and the responses.
		/// </summary>
		public bool SetEOLDataSet( EOLGroup[] NewData)
		{
			try
			{
				// Turns on progress forwarding for the write. The finally block turns it off again
				// on every exit path.
				WriteIsOnProgress = true;
				// The two lists stay parallel: entry k of the name list labels request k in the
				// summary table.
				ArrayList RequestStringList = new ArrayList();
				ArrayList RequestStringNameList = new ArrayList();
				for(int i=0; i<NewData.Length; i++ )
				{
					bool ValueChanged	= false;
					// Tables are built only for available groups, so this check also keeps out
					// groups that have no table from GetEOLDataSet.
					if(NewData[i].GroupIsAvailable)
					{   // Detect the changes in the groups
						// Every row is scanned. One flagged row is enough to rewrite the whole
						// group, and unflagged parameters keep the bytes of the original read
						// response.
						for(int j=0; j<NewData[i].Table.Rows.Count; j++)
						{
							if((bool)NewData[i].Table.Rows[j][DefCoLParameterChanged])
							{
								ValueChanged = true;
							}
						}
						// if at least one value has chagned, a request will be set
						if(ValueChanged)
						{
							// Builds one write request for the whole group from its stored read
							// response.
							string NewRequestString = GetRequestString( NewData[i]);
							RequestStringList.Add(NewRequestString);
							// Only the German setting selects Name. Every other language gets
							// NameEN, so the other translated names are not used here.
							if( Language == LanguageCodesControl.german)
							{
								RequestStringNameList.Add(NewData[i].Name);
							
							}
							else
							{
								RequestStringNameList.Add(NewData[i].NameEN);
							}
						}
					}
				}
				// When nothing was edited, no request is sent and no window opens, yet the method
				// still returns true.
				if(RequestStringList.Count != 0)
				{
					string[] rs = new string[RequestStringList.Count];
					string[] rsn = new string[RequestStringList.Count];
					for(int i=0; i<rs.Length; i++)
					{
						rs[i] = (string)RequestStringList[i];
						rsn[i] = (string)RequestStringNameList[i];
					}
					VALLAREX.EOL.ProtocolLayer.RequestResponse[] Response;
					// Response i is matched with request i and name i below. The loop therefore
					// relies on WriteData returning one response per request, in request order.
					Response = ProtocolLayerOB.WriteData(rs);

					DataSet newds = new DataSet();
					DataTable newtable = new DataTable();
					newtable.Columns.Add("Group",typeof(string));
					newtable.Columns.Add("State",typeof(Image));
					newtable.Columns.Add("Information",typeof(string));
					newtable.Columns.Add("Request",typeof(string));
					newtable.Columns.Add("Response",typeof(string));
					for(int i=0; i<Response.Length; i++)
					{
						// Each row gets the green icon and a fixed positive text unless the ECU
						// answered negatively. In that case it gets the red icon and the
						// response's NRC info text.
						Image img = global::EOL.Properties.Resources.GreenIconCenter;
						string str = "PositivResponse";
						if( Response[i].ECUResponseTyp == VALLAREX.EOL.ProtocolLayer.ECUResponseTyps.NegativeResponse)
						{
							img = global::EOL.Properties.Resources.RedIconCenter;
							str = Response[i].InfoStringNRC;
						}
						newtable.Rows.Add( new Object[] {rsn[i],img,str,rs[i].Trim(), Response[i].FullResponseString.Trim()});
					}
					newds.Tables.Add(newtable);

					// Shown modally, so the method returns only after the user closes the
					// comparison window.
					EolDataDiff TextWindow = new EolDataDiff();
					TextWindow.SetDataSet( newds );
					TextWindow.ShowDialog();
				}
				return true;
			}
			catch( Exception)
			{
				return false;
			}
			finally
			{
				WriteIsOnProgress = false;
			}

		}
		#endregion

		#region private string GetRequestString( EOLGroup NewValue)
		/// <summary>
		/// This methode get the request string which write the EOl-Data
		/// </summary>
		/// <param name="NewValue"></param>
		/// <returns>complet EOL-Write-Request</returns>
		private string GetRequestString( EOLGroup NewValue)
		{
			// Starts from the group's response to its read request, so unchanged bytes are written
			// back exactly as they were read.
			string NewRequestString = NewValue.OrginalECUResponse.Trim();
			// Characters 3-4 are the second space-separated token. Example: "AA 05 11 22 33" gives
			// the SID "05", the remainder "11 22 33" and the new request "3B 05 11 22 33".
			string SID = NewRequestString.Substring( 3, 2);
			NewRequestString = NewRequestString.Substring(5, NewRequestString.Length - 5).Trim();
			// Only the first token is replaced, so every data byte keeps the token index it had in
			// the response. The offsets GetEOLValue used for reading are therefore valid for
			// writing.
			NewRequestString = "3B " + SID + " " + NewRequestString;
			// Row i maps to parameter i because GetEOLDataSet adds rows in parameter-array order.
			// Each call receives the previous call's output, so several edits in one group add up.
			for( int i = 0; i<NewValue.Table.Rows.Count; i++)
			{
				if((bool)NewValue.Table.Rows[i][DefCoLParameterChanged])
				{
					NewRequestString = SetEOLValue( (int)NewValue.Table.Rows[i][DefCoLCurrent],
													 NewValue.EOLparameterArray[i].Typ,
													 NewValue.EOLparameterArray[i].Byte,
													 NewValue.EOLparameterArray[i].ByteStart,
													 NewValue.EOLparameterArray[i].ByteLength,
													 NewValue.EOLparameterArray[i].Bit,
													 NewValue.EOLparameterArray[i].BitStart,
													 NewValue.EOLparameterArray[i].BitLength,
													 NewRequestString );
				}
			}
			return NewRequestString;
		}
		#endregion

		#region SetEOLValue( int NewValue, EOLparameterTyps Typ, string Byte, int ByteStart, int ByteLength, string Bit, int BitStart, int BitLength, string Response)
		/// <summary>
		/// This methode replace an parameter value into the EOl-Requests string
		/// </summary>
		/// <returns>complete correct EOl-Request</returns>
		private string SetEOLValue( int NewValue, EOLparameterTyps Typ, string Byte, int ByteStart, int ByteLength, string Bit, int BitStart, int BitLength, string Response)
		{
			try
			{
				// Return holds the request built so far. On any exception the untouched Response
				// is returned, so a failing parameter leaves its bytes as they were.
				string Return = Response;
				string ValueString1 = "";
				string ValueString2 = "";
				// Each token takes three characters (two hex digits and a space), and data byte n
				// is token n+1, so the character offset is 3 + 3*ByteStart. Example: Byte "2"
				// gives P = 9, the start of "22" in "3B 05 11 22 33".
				int P = 3;


				switch(Typ)
				{
					case EOLparameterTyps.BIN:
						// BIN positions use only the Byte string. The current byte is read back
						// from the request so that the six bits outside the field are kept.
						P += 3 * ConvertByteStringToByteStart( Byte);
						string strNum = Response.Substring( P, 2);
						byte b = System.Convert.ToByte(strNum, 16);
						byte bmask = 0xFF;
						// Each mask clears only the two bits at BitStart; for BitStart 2, 0xF3 is
						// 11110011. Any other BitStart leaves the mask at 0xFF.
						if(BitStart == 0)
						{
							bmask = 0xFC;
						}
						else if(BitStart == 2)
						{
							bmask = 0xF3;
						}
						else if(BitStart == 4)
						{
							bmask = 0xCF;
						}
						else if(BitStart == 6)
						{
							bmask = 0x3F;
						}
						b &= bmask;
						// Example: old byte 0xB4, BitStart 2, NewValue 3. 0xB4 & 0xF3 = 0xB0 and 3
						// << 2 = 0x0C, so the result is 0xBC.
						byte newbyte = (byte)NewValue;
						if(BitStart == 2)
						{
							newbyte = (byte)((byte)newbyte << (byte)(2));
						}
						else if(BitStart == 4)
						{
							newbyte = (byte)((byte)newbyte <<(byte)(4));
						}
						else if(BitStart == 6)
						{
							newbyte = (byte)((byte)newbyte <<(byte)(6));
						}
						byte setValue = (byte)(newbyte | b);
						// Rebuilds the string as prefix, new token, then the tail after the three
						// replaced characters. Trim drops the prefix's trailing space so one space
						// separates tokens. When the replaced token was the last one, no tail is
						// added and the result ends in a space.
						ValueString1 = Return.Substring( 0, P).Trim();
						ValueString1 = ValueString1 + " " + setValue.ToString("X2") + " ";
						if( P+3  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P +3,Return.Length - (P+3));
						}
						Return = ValueString1;
						break;
					case EOLparameterTyps.COD:
						P += 3 * ConvertByteStringToByteStart( Byte);
						ValueString1 = Return.Substring( 0, P).Trim();
						// The value is written as at least two hex digits; for example, 200
						// becomes "C8".
						ValueString1 = ValueString1 + " " + NewValue.ToString("X2") + " ";
						if( P+3  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P +3,Return.Length - (P+3));
						}
						Return = ValueString1;
					break;

					case EOLparameterTyps.SC:
						P += 3 * ConvertByteStringToByteStart( Byte);
						ValueString1 = Return.Substring( 0, P).Trim();
						// The byte cast turns a negative value into its two's-complement byte; for
						// example, -16 becomes "F0".
						ValueString1 = ValueString1 + " " + ((byte)NewValue).ToString("X2") + " ";
						if( P+3  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P +3,Return.Length - (P+3));
						}
						Return = ValueString1;
					break;
	
					case EOLparameterTyps.UC:
						P += 3 * ConvertByteStringToByteStart( Byte);
						ValueString1 = Return.Substring( 0, P).Trim();
						// Same single-token replacement as COD, with the value written as at least
						// two hex digits.
						ValueString1 = ValueString1 + " " + NewValue.ToString("X2") + " ";
						if( P+3  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P + 3,Return.Length - (P+3));
						}
						Return = ValueString1;
					break;

					case EOLparameterTyps.SS:
						P += 3 * ConvertByteStringToByteStart( Byte);
						ValueString1 = Return.Substring( 0, P).Trim();
						// The ushort cast gives four hex digits for negative values too: -2
						// becomes "FFFE", written as "FF FE", high byte first as GetEOLValue reads
						// it.
						ValueString2 = ((ushort)NewValue).ToString("X4").Trim();
						ValueString2 = ValueString2.Substring( 0,2) + " " + ValueString2.Substring( 2,2);
						ValueString1 = ValueString1 + " " + ValueString2 + " ";
						// Two tokens are replaced here, so the tail starts six characters after P.
						if( P+6  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P +6,Return.Length - (P+6));
						}
						Return = ValueString1;
						break;

					case EOLparameterTyps.US:
						P += 3 * ConvertByteStringToByteStart( Byte);
						ValueString1 = Return.Substring( 0, P).Trim();
						// Example: 300 gives "012C", written as the tokens "01 2C".
						ValueString2 = NewValue.ToString("X4").Trim();
						ValueString2 = ValueString2.Substring( 0,2) + " " + ValueString2.Substring( 2,2);
						ValueString1 = ValueString1 + " " + ValueString2 + " ";
						if( P+6  < Return.Length)
						{
							ValueString1 = ValueString1 + Return.Substring( P + 6,Return.Length - (P+6));
						}
						Return = ValueString1;
						break;

					// The request is returned unchanged for this type.
					case EOLparameterTyps.unknown:
						break;
				}
				return Return;
			}
			catch( Exception)
			{
				return Response;
			}
		}
		#endregion		

		#region public EOLGroup[] GetEOLDataSet()
		/// <summary>
		/// This methode return's the EOL-Data-Set. If an error occours,
		/// the methode return null.
		/// Steps:
		///  1. get the eol xml file
		///  2. update with values from the ecu
		///  3. update with groups from the ecu
		///  4. transform in eol-data-table
		///  5. return result
		/// </summary>
		public EOLGroup[] GetEOLDataSet()
		{
			try
			{
				// Turns on progress forwarding for the whole read. The finally block turns it off
				// on every exit path.
				ReadIsOnProgress = true;
				ReadRun = 0;
				// 1*********************************************************************
				DataSet MyEOLDataSet = new DataSet();
				// The definition file is looked up for the BIS5 project type.
				EOLGroup[] MyEOLDataDefinition = GetEOLdefinitionArray( VALLAREX.DiagnosticLayer.Defines.ProjectTyp.BIS5);
				// Each stage returns null on failure, and the chain stops at the first null.
				if( MyEOLDataDefinition == null ) return null;
				// 2*********************************************************************
				MyEOLDataDefinition = GetEOLValuesFromECU( MyEOLDataDefinition);
				if( MyEOLDataDefinition == null ) return null;
				// 3*********************************************************************
				MyEOLDataDefinition = GetEOLAccessFromECU( MyEOLDataDefinition);
				if( MyEOLDataDefinition == null ) return null;
				// 4*********************************************************************
				// make result table
				for( int i=0; i<MyEOLDataDefinition.Length; i++)
				{
					// Tables are built only for groups whose four read requests got no negative
					// response. Other groups get no table.
					if( MyEOLDataDefinition[i].GroupIsAvailable)
					{
						// Column order matters: DefCoLCurrent (5) and DefCoLParameterChanged (21)
						// index into it. After the rows are added, AcceptChanges marks them
						// unchanged, so later user edits are the only changes the table records.
						MyEOLDataDefinition[i].Table = new DataTable();
						MyEOLDataDefinition[i].Table.Columns.Add("Name", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("Typ", typeof(EOLparameterTyps));
						MyEOLDataDefinition[i].Table.Columns.Add("Min", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("Max", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("Default", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("Value", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("Hex", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("Unit", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("Resolution", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("State", typeof(EOLparameterState));
						MyEOLDataDefinition[i].Table.Columns.Add("Byte", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("ByteStart", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("ByteLength", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("Bit", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("BitStart", typeof(Int32));
						MyEOLDataDefinition[i].Table.Columns.Add("BitLength", typeof(string));
						MyEOLDataDefinition[i].Table.Columns.Add("MinState", typeof(EOLparameterState));
						MyEOLDataDefinition[i].Table.Columns.Add("MaxState", typeof(EOLparameterState));
						MyEOLDataDefinition[i].Table.Columns.Add("DefaultState", typeof(EOLparameterState));
						MyEOLDataDefinition[i].Table.Columns.Add("Default - Value Diff",typeof(bool));
						MyEOLDataDefinition[i].Table.Columns.Add("SecureFunction",typeof(bool));
						MyEOLDataDefinition[i].Table.Columns.Add("ValueChanged",typeof(bool));
						// The rows added below end at ValueChanged, so Difference starts without a
						// value.
						MyEOLDataDefinition[i].Table.Columns.Add("Difference",typeof(Image));
						// set value in table
						for(int j=0; j<MyEOLDataDefinition[i].EOLparameterArray.Length; j++)
						{
							// Hex is derived from the decoded value. The two false entries start
							// the default-difference and value-changed flags cleared.
							MyEOLDataDefinition[i].Table.Rows.Add(new object[]{MyEOLDataDefinition[i].EOLparameterArray[j].Name,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Typ,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Min,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Max,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Default,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Value,
																				  GetParameterHexValue(MyEOLDataDefinition[i].EOLparameterArray[j].Value, MyEOLDataDefinition[i].EOLparameterArray[j].Typ),
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Unit,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Resolution,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].ValueState,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Byte,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].ByteStart,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].ByteLength,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].Bit,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].BitStart,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].BitLength,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].MinState,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].MaxState,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].DefaultState,
																				  false,
																				  MyEOLDataDefinition[i].EOLparameterArray[j].ParameterIsSecureFunction,
																				  false});
						}
						// accept changes
						MyEOLDataDefinition[i].Table.AcceptChanges();
					}
				}
				// 5*********************************************************************
				return MyEOLDataDefinition;
			}
			catch(Exception)
			{
				// Exceptions from table building become null. The earlier stages show their own
				// message boxes.
				return null;
			}
			finally
			{
				ReadIsOnProgress = false;
			}
		}
		#endregion

		#region private EOLGroup[] GetEOLdefinitionArray(VALLAREX.DiagnosticLayer.Defines.ProjectTyp	diagob)
		/// <summary>
		/// get the EOL-Data-Array
		/// If an error occurs, the methode will return null 
		/// </summary>
		/// <returns>EOL-Data-Array as EOLGroup[]</returns>
		private EOLGroup[] GetEOLdefinitionArray(VALLAREX.DiagnosticLayer.Defines.ProjectTyp	diagob)
		{
			// SID-Count
			int sidCount=0;
			// Parameter-Count of SID
			int ParameterCount=0;

			// An unsupported project type gives the marker path, which goes through the same
			// existence check.
			string FilePath = GetEolDefenitionXMLfilename(diagob);
			if(File.Exists(FilePath))
			{
				try
				{
					// Load Stream
					XmlDocument Doc = new XmlDocument();
					// With no resolver, external DTDs and entities referenced by the file are not
					// fetched.
					Doc.XmlResolver = null;
					Doc.Load(FilePath);
					// Expects a root element with an EOLDefines child that holds one SID element
					// per group. If an element is missing, SelectSingleNode returns null, the next
					// access throws, and control reaches the catch below.
					XmlNode node = Doc.SelectSingleNode("ZenririxDiagnosticToolsEOL");
					XmlNode childnode = node.SelectSingleNode("EOLDefines");
					XmlNodeList list = childnode.SelectNodes("SID");
					sidCount = list.Count;
					// make eol-define-array
					EOLGroup[] result = new EOLGroup[sidCount];
					for(int i = 0; i< sidCount; i++)
					{	
						// hexSID is later sent in the read requests and parsed as hex to find the
						// group's access bit.
						result[i].ID  = System.Convert.ToInt32(list[i].SelectSingleNode("ID").InnerText);
						result[i].hexSID  = list[i].SelectSingleNode("KommunikationLID").InnerText;
						result[i].Name = list[i].SelectSingleNode("Name").InnerText;
						result[i].NameEN = list[i].SelectSingleNode("NameEN").InnerText;
						result[i].NameIT = list[i].SelectSingleNode("NameIT").InnerText;
						result[i].NameFR = list[i].SelectSingleNode("NameFR").InnerText;
						result[i].NameES = list[i].SelectSingleNode("NameES").InnerText;
						result[i].NameRU = list[i].SelectSingleNode("NameRU").InnerText;
						result[i].NamePL = list[i].SelectSingleNode("NamePL").InnerText;
						result[i].NameTR = list[i].SelectSingleNode("NameTR").InnerText;
						// Both access states start unknown; GetEOLAccessFromECU fills them in
						// later.
						result[i].GroupISOverwriteSafe = Tristate.tunknown; 
						result[i].GroupIsReadOnly = Tristate.tunknown; 
						XmlNodeList ParameterList = list[i].SelectNodes("EOLparameter");
						ParameterCount = ParameterList.Count;
						result[i].EOLparameterArray = new EOLparameter[ParameterCount];
						for( int j=0; j<ParameterCount; j++)
						{
							// Every parameter field is trimmed, so whitespace around the numbers
							// in the file does not break the conversions.
							string Name		= ParameterList[j].SelectSingleNode("NAME").InnerText.Trim();
							string Bit		= ParameterList[j].SelectSingleNode("BIT").InnerText.Trim();
							string Byte		= ParameterList[j].SelectSingleNode("BYTE").InnerText.Trim();
							string Unit		= ParameterList[j].SelectSingleNode("UNIT").InnerText.Trim();
							string Resol	= ParameterList[j].SelectSingleNode("Resolution").InnerText.Trim();
							string TypeStr  = ParameterList[j].SelectSingleNode("TYP").InnerText.Trim();
							string SecFunct = ParameterList[j].SelectSingleNode("SecureFunction").InnerText.Trim();
							result[i].EOLparameterArray[j].Name = Name;
							result[i].EOLparameterArray[j].Bit = Bit;
							result[i].EOLparameterArray[j].Byte = Byte;
							result[i].EOLparameterArray[j].Unit = Unit;
							result[i].EOLparameterArray[j].Resolution = Resol;
							result[i].EOLparameterArray[j].Typ = ConvertStringToType(TypeStr);
							// The layout is derived from the comma strings: Byte "3,4" gives start
							// 3 and length 2, Bit "2,3" gives start 2 and length 2, and an empty
							// Bit gives -1 for both.
							result[i].EOLparameterArray[j].ByteLength = ConvertByteStringToByteLength(Byte);
							result[i].EOLparameterArray[j].ByteStart = ConvertByteStringToByteStart(Byte);
							result[i].EOLparameterArray[j].BitLength = ConvertBitStringToBitLength(Bit);
							result[i].EOLparameterArray[j].BitStart = ConvertByteStringToBitStart( Bit);
							result[i].EOLparameterArray[j].ParameterIsSecureFunction = ConvertStringToBoolean(SecFunct);
							// The first parameter that fails the check discards the whole
							// definition, after its message boxes have been shown.
							if( !PlausiCheckEOLparameter( result[i].EOLparameterArray[j]) ) return null;
						}
					}
					return result;
				}
				catch(Exception exe)
				{
					// XML parse errors, missing elements and non-numeric IDs all end here with one
					// message box and a null result.
					string errorMessage;
					errorMessage = exe.Message.ToString();
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( errorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					return null;
				}
			}
			else
			{
				string errorMessage;
				// A missing file is reported with its full path, and null stops GetEOLDataSet.
				errorMessage = "EOL XML-File Not Found: " + FilePath;
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( errorMessage, 
					"EOL-Definition-Error!", 
					"Corrupt XML-Setting-File!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				return null;
			}
		}
		#endregion

		#region PlausiCheck
		/// <summary>
		/// Runs every rule even after one fails and shows a separate box for each failed rule.
		/// ErrorMessage keeps growing, so each later box repeats the text of earlier failures. A
		/// passing BIN example: Byte "4" and Bit "2,3" give ByteStart 4, ByteLength 1, BitStart 2
		/// and BitLength 2.
		/// </summary>
		private bool PlausiCheckEOLparameter( EOLparameter value)
		{
			bool Return = true;
			string ErrorMessage = "Error in definition: " + value.Name + Environment.NewLine + "Check: ";
			// An empty Byte string means the converters returned -1 for both start and length.
			if(value.Byte == "")
			{
				ErrorMessage += "Byte: == null   Value:" + value.Byte;
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
					"EOL-Definition-Error!", 
					"Corrupt XML-Setting-File!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				Return = false;
			}
			// Byte numbering starts at 1, which is the first data token after the SID (token index
			// ByteStart+1).
			if(value.ByteStart <= 0 )
			{
				ErrorMessage += "StartByte: outerRange   Value:" + value.Byte;
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
					"EOL-Definition-Error!", 
					"Corrupt XML-Setting-File!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				Return = false;
			}
			if(value.BitLength > 7 )
			{
				ErrorMessage += "BitLength: outerRange   Value:" + value.BitLength.ToString();
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
					"EOL-Definition-Error!", 
					"Corrupt XML-Setting-File!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				Return = false;
			}
			// A parameter that spans several bytes may not carry any bit field.
			if( value.ByteLength > 1)
			{
				if( value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "BitByteLength: outerRange   ByteLength: " 
						+ value.ByteLength.ToString() + "   Bit: " + value.Bit 
						+ "   BitStart: " + value.BitStart.ToString() + "   BitLength: " 
						+ value.BitLength.ToString(); 
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false; 
				}
			}
			// A multi-bit field needs a start bit and must sit within a single byte.
			if( value.BitLength > 1)
			{
				if( value.BitStart < 0 || value.ByteLength != 1)
				{
					ErrorMessage += "BitByteLength: outerRange   ByteLength: " 
						+ value.ByteLength.ToString() + "   Bit: " + value.Bit 
						+ "   BitStart: " + value.BitStart.ToString() + "   BitLength: " 
						+ value.BitLength.ToString(); 
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false; 
				}
			}
			// ConvertStringToType returns unknown for any TYP text outside its six names.
			if( value.Typ == EOLparameterTyps.unknown )
			{
				ErrorMessage += "DataTyp: outerRange   Value:" + value.Typ.ToString();
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
					"EOL-Definition-Error!", 
					"Corrupt XML-Setting-File!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				Return = false;
			}
			// UC, SC and COD must be exactly one whole byte with no bit field, US and SS exactly
			// two, and BIN one byte with a two-bit field. These are the only shapes that
			// SetEOLValue and GetEOLValue handle.
			if( value.Typ == EOLparameterTyps.UC )
			{
				if( value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 1) ErrorMessage += "ByteLength ";
					if(value.BitLength != -1) ErrorMessage += "BitLength ";
					if(value.BitStart != -1) ErrorMessage += "BitStart ";
					if(value.Bit != "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			if( value.Typ == EOLparameterTyps.SC )
			{
				if( value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 1) ErrorMessage += "ByteLength ";
					if(value.BitLength != -1) ErrorMessage += "BitLength ";
					if(value.BitStart != -1) ErrorMessage += "BitStart ";
					if(value.Bit != "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			if( value.Typ == EOLparameterTyps.US )
			{
				if( value.ByteLength != 2 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 2) ErrorMessage += "ByteLength ";
					if(value.BitLength != -1) ErrorMessage += "BitLength ";
					if(value.BitStart != -1) ErrorMessage += "BitStart ";
					if(value.Bit != "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			if( value.Typ == EOLparameterTyps.SS )
			{
				if( value.ByteLength != 2 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 2) ErrorMessage += "ByteLength ";
					if(value.BitLength != -1) ErrorMessage += "BitLength ";
					if(value.BitStart != -1) ErrorMessage += "BitStart ";
					if(value.Bit != "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			// BIN needs BitLength 2 because reads and writes use fixed two-bit masks at bit 0, 2,
			// 4 or 6.
			if( value.Typ == EOLparameterTyps.BIN )
			{
				if( value.ByteLength != 1 || value.BitLength != 2 || value.BitStart == -1 || value.Bit == "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 1) ErrorMessage += "ByteLength ";
					if(value.BitLength != 2) ErrorMessage += "BitLength ";
					if(value.BitStart == -1) ErrorMessage += "BitStart ";
					if(value.Bit == "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			if( value.Typ == EOLparameterTyps.COD )
			{
				if( value.ByteLength != 1 || value.BitLength != -1 || value.BitStart != -1 || value.Bit != "")
				{
					ErrorMessage += "DataTyp: not possible" + Environment.NewLine;
					ErrorMessage +=  "Type: " + value.Typ.ToString() + "   Byte: " + value.Byte + "   ByteStart: " + value.ByteStart.ToString() 
						+ "   ByteLength: " + value.ByteLength.ToString() + "   Bit: " + value.Bit + "   BitStart: "
						+ value.BitStart.ToString() + "   BitLength: " + value.BitLength.ToString() + Environment.NewLine  + "Error in: ";
					if(value.ByteLength != 1) ErrorMessage += "ByteLength ";
					if(value.BitLength != -1) ErrorMessage += "BitLength ";
					if(value.BitStart != -1) ErrorMessage += "BitStart ";
					if(value.Bit != "") ErrorMessage += "Bit ";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( ErrorMessage, 
						"EOL-Definition-Error!", 
						"Corrupt XML-Setting-File!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					Return = false;
				}
			}
			return Return;
		}
		#endregion

		#region public string GetEolDefenitionXMLfilename(VALLAREX.DiagnosticLayer.Defines.ProjectTyp	diagob)
		/// <summary>
		/// Returns the path of the EOL-Definition-XML-File as string
		/// </summary>
		/// <returns>string EOL-Definition-File</returns>
		public string GetEolDefenitionXMLfilename(VALLAREX.DiagnosticLayer.Defines.ProjectTyp	diagob)
		{
			// BIS5 and Diagnostic share one definition file in the configured folder. Any other
			// type falls through to the marker string.
			switch( diagob)
			{
				case VALLAREX.DiagnosticLayer.Defines.ProjectTyp.BIS5:
				case VALLAREX.DiagnosticLayer.Defines.ProjectTyp.Diagnostic:
					return Path.Combine(MySettings.AllSettings.PathsAndFilesSets.PathEOLDefinition,"Diwa5_EOL.xml");
			}
			return Str_ErrorMarker;
		}
		#endregion

		#region private EOLparameterTyps ConvertStringToType(string value)
		private EOLparameterTyps ConvertStringToType(string value)
		{
			try
			{
				// Matching is exact and case-sensitive, so "uc" or an empty string gives unknown.
				switch(value)
				{
					case "UC":
						return EOLparameterTyps.UC;
						
					case "SC":
						return EOLparameterTyps.SC;
						
					case "US":
						return EOLparameterTyps.US;
						
					case "SS":
						return EOLparameterTyps.SS;
						
					case "BIN":
						return EOLparameterTyps.BIN;
						
					case "COD":
						return EOLparameterTyps.COD;
						
					default:
						return EOLparameterTyps.unknown;						
				}
			}
			catch(Exception)
			{
				return EOLparameterTyps.unknown;
			}
		}
		#endregion

		#region private int ConvertByteStringToByteLength(string value)
		/// <summary>
		/// Convert's a string in the format '10,12' or '1' in 
		/// a byte lenth int value.
		/// In this sample the methode will return '3'. 
		/// On error '-1' will be returned
		/// </summary>
		private int ConvertByteStringToByteLength(string value)
		{
			try
			{   // buffer-object
				int len;
				int Num;
				int Num2;
				// if string empty return -1
				if(value == "") return -1;

					// try to get Length of the Byte-String
					len  = value.Split(',').Length;
				// string == 1 than return 1;
				if(len == 1) return 1;
					// string == 2 than calculate with split
					// x,y  y-x+1 we know, that myText <= 10
				else if(len == 2)
				{	// set Num
					// Example: "10,12" gives 12 - 10 + 1 = 3. A single entry returns 1 without
					// being parsed, more than two entries return -1, and a non-numeric part ends
					// in the catch.
					Num  = System.Convert.ToInt32( value.Split(',')[0]);
					Num2 = System.Convert.ToInt32( value.Split(',')[1]);
					len = Num2 - Num+1;
					return len;
				}
					// any error, also is len > 2
				else return -1;
			}
			catch(Exception)
			{
				return -1;
			}
		}
		#endregion

		#region private int ConvertByteStringToByteStart(string value)
		/// <summary>
		/// Convert's a string in the format '10,12' or '1' in 
		/// a byte start int value.
		/// In this sample the methode will return '10'. 
		/// On error '-1' will be returned
		/// </summary>
		private int ConvertByteStringToByteStart(string value)
		{
			try
			{	// buffer-object
				// Only the first comma part is parsed, so "10,12" and "10" both give 10. An empty
				// or non-numeric string gives -1.
				int Num;
				// if string empty return -1
				if(value == "") return -1;
				// get string
				Num  = System.Convert.ToInt32( value.Split(',')[0]);
				return Num;
			}
			catch(Exception)
			{
				return -1;
			}
		}
		#endregion

		#region private int ConvertByteStringToBitStart(string value)
		/// <summary>
		/// Convert's a string in the format '10,12' or '1' in 
		/// a bit start int value.
		/// In this sample the methode will return '10'. 
		/// On error '-1' will be returned
		/// </summary>
		private int ConvertByteStringToBitStart(string value)
		{
			// Same parsing as ConvertByteStringToByteStart, applied to the Bit string: "2,3" gives
			// 2 and "" gives -1, the value the type rules in PlausiCheckEOLparameter expect for
			// parameters without bits.
			try
			{
				// buffer-object
				int Num;
				// if string empty return -1
				if(value == "") return -1;
				// get string
				Num  = System.Convert.ToInt32( value.Split(',')[0]);
				return Num;
			}
			catch(Exception)
			{
				return -1;
			}
		}
		#endregion

		#region private int ConvertBitStringToBitLength( string value)
		/// <summary>
		/// Convert's a string in the format '10,12' or '1' in 
		/// a bit lenth int value.
		/// In this sample the methode will return '3'. 
		/// On error '-1' will be returned
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		private int ConvertBitStringToBitLength( string value)
		{
			try
			{
				// buffer-object
				int len;
				// Same arithmetic as the byte length: "2,3" gives 2, "6" gives 1 and "" gives -1.
				int Num;
				int Num2;
				// if string empty return -1
				if(value == "") return -1;

					// try to get Length of the Bit-String
					len  = value.Split(',').Length;
				// string == 1 than return 1;
				if(len == 1) return 1;
					// string == 2 than calculate with split
					// x,y  y-x+1 we know, that myText <= 10
				else if(len == 2)
				{	// set Num
					Num  = System.Convert.ToInt32( value.Split(',')[0]);
					Num2 = System.Convert.ToInt32( value.Split(',')[1]);
					len = Num2 - Num+1;
					return len;
				}
					// any error, also is len > 2
				else return -1;
			}
			catch(Exception)
			{
				return -1;
			}
		}
		#endregion

		#region private bool ConvertStringToBoolean( string value)
		/// <summary>
		/// Convert's an definition-string into boolean. 
		/// '0' returns false, any other value returns true.
		/// </summary>
		private bool ConvertStringToBoolean( string value)
		{
			// Only the exact text "0" is false. Anything else, including an empty string, is true.
			if( value == "0") return false;
			return true;	// ^= '1'
		}
		#endregion

		#region private BitArray ConvertStringToBitArray(string value)
		/// <summary>
		/// Convert's an string into an BitArray. In this BitArray
		/// you find all information about the write- and read-rights 
		/// and the groups of the EOL-Data.
		/// </summary>
		private System.Collections.BitArray ConvertStringToBitArray( string value)
		{
			try
			{
				// create result-object
				System.Collections.BitArray result = new BitArray( 4 * value.Length);
				// conver string value into int
				int ConvertedString = Convert.ToInt32( value, 16);
				int[] tempIntArray  = new int [1];
				tempIntArray[0] = ConvertedString;
				// set result String into result-array
				result = new BitArray(tempIntArray);
				return result;
			}
			catch(Exception)
			{	// any error, return null object
				return null;
			}
		}
		#endregion

		#region private EOLGroup[] GetEOLValuesFromECU( EOLGroup[] MyEOLDataDefinition)
		/// <summary>
		/// Read all EOL-definitions information from the target system.
		/// In this Step wo don't read the read- and write- rights.  
		/// </summary>
		/// <param name="MyEOLDataDefinition">EOL-Define-XML as EOLGroup[]</param>
		/// <returns>Complet EOLGroup[] with read data</returns>
		private EOLGroup[] GetEOLValuesFromECU( EOLGroup[] MyEOLDataDefinition)
		{
			int Length = MyEOLDataDefinition.Length;
			// An empty definition counts as a failure and stops GetEOLDataSet.
			if(Length<1) return null;
		
			// Creat resquest array
			string[] RequestString = new string[MyEOLDataDefinition.Length * 4];
			int i;
			for(i=0; i<Length; i++)
			{
				RequestString[i]			= "21 " + MyEOLDataDefinition[i].hexSID;
				RequestString[i+Length]		= "BA " + MyEOLDataDefinition[i].hexSID;
				RequestString[i+2*Length]	= "BB " + MyEOLDataDefinition[i].hexSID;
				RequestString[i+3*Length]	= "BC " + MyEOLDataDefinition[i].hexSID;
			}

			// make request
			VALLAREX.EOL.ProtocolLayer.RequestResponse[] Response;
			try
			{
				// The response array is indexed with the same layout, so it must hold one response
				// per request, in request order.
				Response = ProtocolLayerOB.SendRequestMethode( RequestString);
				if( Response != null)
				{
					for( int j=0; j<Length; j++)
					{   // Get response
						// The four responses of a group are decoded as value, default, minimum and
						// maximum, in that order.
						string Value = Response[j].FullResponseString;
						string Dflt  = Response[j+Length].FullResponseString;
						string Min   = Response[j+2*Length].FullResponseString;
						string Max   = Response[j+3*Length].FullResponseString;
						// The value response is kept even for unavailable groups. GetRequestString
						// later uses it as the template for writes.
						MyEOLDataDefinition[j].OrginalECUResponse = Response[j].FullResponseString;
						// A group counts as available only if none of its four responses is
						// negative.
						if( Response[j].ECUResponseTyp != ECUResponseTyps.NegativeResponse 
							&& Response[j+Length].ECUResponseTyp != ECUResponseTyps.NegativeResponse 
							&& Response[j+2*Length].ECUResponseTyp != ECUResponseTyps.NegativeResponse 
							&& Response[j+3*Length].ECUResponseTyp != ECUResponseTyps.NegativeResponse )
						{	// get each parameter-value in group
							int PL = MyEOLDataDefinition[j].EOLparameterArray.Length;
							for( int k=0; k<PL; k++)
							{
								// The try covers one parameter, so a parameter that cannot be
								// decoded is marked while the rest of the group continues.
								try
								{
									MyEOLDataDefinition[j].EOLparameterArray[k].Value = this.GetEOLValue( MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
										MyEOLDataDefinition[j].EOLparameterArray[k].Byte,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteLength,
										MyEOLDataDefinition[j].EOLparameterArray[k].Bit,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitLength,
										Value);
									MyEOLDataDefinition[j].EOLparameterArray[k].Default = this.GetEOLValue( MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
										MyEOLDataDefinition[j].EOLparameterArray[k].Byte,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteLength,
										MyEOLDataDefinition[j].EOLparameterArray[k].Bit,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitLength,
										Dflt);
									MyEOLDataDefinition[j].EOLparameterArray[k].Min = this.GetEOLValue( MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
										MyEOLDataDefinition[j].EOLparameterArray[k].Byte,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteLength,
										MyEOLDataDefinition[j].EOLparameterArray[k].Bit,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitLength,
										Min);
									MyEOLDataDefinition[j].EOLparameterArray[k].Max = this.GetEOLValue( MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
										MyEOLDataDefinition[j].EOLparameterArray[k].Byte,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].ByteLength,
										MyEOLDataDefinition[j].EOLparameterArray[k].Bit,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitStart,
										MyEOLDataDefinition[j].EOLparameterArray[k].BitLength,
										Max);
										// The states are derived once all four values are decoded,
										// since each depends on the number and the type.
										MyEOLDataDefinition[j].EOLparameterArray[k].ValueState = GetParameterState(	MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
											MyEOLDataDefinition[j].EOLparameterArray[k].Value);
										MyEOLDataDefinition[j].EOLparameterArray[k].MinState = GetParameterState(	MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
											MyEOLDataDefinition[j].EOLparameterArray[k].Min);
										MyEOLDataDefinition[j].EOLparameterArray[k].MaxState = GetParameterState(	MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
											MyEOLDataDefinition[j].EOLparameterArray[k].Max);
										MyEOLDataDefinition[j].EOLparameterArray[k].DefaultState = GetParameterState(	MyEOLDataDefinition[j].EOLparameterArray[k].Typ,
											MyEOLDataDefinition[j].EOLparameterArray[k].Default);
										MyEOLDataDefinition[j].EOLparameterArray[k].ParameterIsOK= true;
								}
								catch(Exception)
								{
									// All four values get the could-not-read marker, and
									// ValueState is set to CouldNotRead.
									MyEOLDataDefinition[j].EOLparameterArray[k].Value	= DefCoudNoReadIndicator;
									MyEOLDataDefinition[j].EOLparameterArray[k].Default = DefCoudNoReadIndicator;
									MyEOLDataDefinition[j].EOLparameterArray[k].Min		= DefCoudNoReadIndicator;
									MyEOLDataDefinition[j].EOLparameterArray[k].Max		= DefCoudNoReadIndicator;
									MyEOLDataDefinition[j].EOLparameterArray[k].ParameterIsOK = false;
									MyEOLDataDefinition[j].EOLparameterArray[k].ValueState = EOLparameterState.CouldNotRead;
								}
							}
							MyEOLDataDefinition[j].GroupIsAvailable = true;
						}
						else
						{// SID is not available
							MyEOLDataDefinition[j].GroupIsAvailable = false;
						}
					}
					return MyEOLDataDefinition;
				}
				else
				{
					// A null response array is treated as a communication failure and reported in
					// a modal box.
					string errorMessage;
					errorMessage = "Communication not available.";
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( errorMessage, 
						"EOL-Definition-Error!", 
						"Communication-Error!",
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
						VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
					errorWindow.ShowDialog();
					return null;
				}
			}
			catch(Exception exe)
			{
				// Exceptions from the protocol layer end here, as does an IndexOutOfRangeException
				// from a response array shorter than the request array.
				string errorMessage;
				errorMessage = exe.Message.ToString();
				VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow errorWindow = new VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxWindow ( errorMessage, 
					"EOL-Definition-Error!", 
					"Communication-Error!",
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxButtons.OK,
					VALLAREX.BasisApplicationLayer.VALLAREXMessageBoxIcons.Error );
				errorWindow.ShowDialog();
				return null;
			}
		}
		#endregion

		#region private EOLGroup[] GetEOLAccessFromECU(EOLGroup[] MyEOLDataDefinition)
		/// <summary>
		/// Get the read- and write-rights for each EOL-Group from the target system.
		/// Otherweight return EOLGroup[] with read- and write-values = tunknown 
		/// if any error curs.
		/// </summary>
		/// <param name="MyEOLDataDefinition">EOLGroup[]</param>
		/// <returns>EOLGroup[]</returns>
		private EOLGroup[] GetEOLAccessFromECU( EOLGroup[] MyEOLDataDefinition)
		{
			int Length = MyEOLDataDefinition.Length;
			// An empty definition returns null, which stops GetEOLDataSet.
			if(Length<1) return null;
			try
			{
				// This single request returns the access bits for all groups at once.
				string RequestString = "21 3F";
				string[] Str = new string[1];
				Str[0] = RequestString;
				VALLAREX.EOL.ProtocolLayer.RequestResponse[] Response;
				Response = ProtocolLayerOB.SendRequestMethode( Str);
				// Anything other than a positive response leaves every group's access states
				// unknown, through the loop after this block.
				if( Response[0].ECUResponseTyp == ECUResponseTyps.PositiveResponse)
				{	// Get the values
					string Hex = Response[0].FullResponseString.Trim();
					string[] Split = new string[Hex.Split(' ').Length];
					Split = Hex.Split(' ');
					// Tokens 2-5 and 6-9 are joined into two eight-digit hex strings; for example,
					// "00" "00" "00" "21" gives "00000021". The left word feeds GroupIsReadOnly
					// and the right word GroupISOverwriteSafe. A shorter response throws and takes
					// the catch path.
					string StrL = Split[2]+ Split[3] +Split[4] +Split[5];
					string StrR = Split[6]+ Split[7] +Split[8] +Split[9];
					BitArray BitL = ConvertStringToBitArray( StrL);
					BitArray BitR = ConvertStringToBitArray( StrR);
					// Once both parses succeed the length checks always pass, because an int
					// always yields 32 bits.
					if( BitL != null && BitR != null  && BitL.Length == 32 && BitR.Length == 32)
					{	// convert the values into the SID-group-parameters
						int Caller = -1;
						for( int i=0; i<Length; i++)
						{	// set SID-Value in Bit-Array
							// The group's hex SID minus 0x40 is its bit index, so SID "45" reads
							// bit 5. A SID below 0x40 or above 0x5F gives an index outside 0..31,
							// the BitArray throws, and the catch resets all groups to unknown.
							Caller = Convert.ToInt32( MyEOLDataDefinition[i].hexSID,16);
							Caller = Caller - 0x40;
							MyEOLDataDefinition[i].GroupISOverwriteSafe = this.ConvertBooleanToTristate( BitR[Caller]);
							MyEOLDataDefinition[i].GroupIsReadOnly = this.ConvertBooleanToTristate( BitL[Caller]);
						}
						return MyEOLDataDefinition;
					}
				}
				for(int i=0; i<Length; i++)
				{
					MyEOLDataDefinition[i].GroupISOverwriteSafe = Tristate.tunknown; 
					MyEOLDataDefinition[i].GroupIsReadOnly = Tristate.tunknown; 
				}
				return MyEOLDataDefinition;
			}
			catch(Exception)
			{
				// The reset loop has its own try. Only if that also fails is null returned, which
				// stops GetEOLDataSet.
				try
				{
					for( int i=0; i<Length; i++)
					{
						MyEOLDataDefinition[i].GroupISOverwriteSafe = Tristate.tunknown; 
						MyEOLDataDefinition[i].GroupIsReadOnly = Tristate.tunknown; 
					}
					return MyEOLDataDefinition;			
				}
				catch(Exception)
				{
					return null;
				}
			}
		}
		#endregion

		#region private int GetEOLValue(Typ, Byte, ByteStart, ByteLength, Bit, BitStart, BitLength, Response)
		/// <summary>
		/// Get't the EOL-Value's from the response string
		/// </summary>
		private int GetEOLValue(	EOLparameterTyps Typ,
			string Byte, int ByteStart, int ByteLength,
			string Bit, int BitStart, int BitLength,
			string Response)
		{
			// Stays at the could-not-read marker when a BIN parameter has a BitStart other than 0,
			// 2, 4 or 6.
			int Temp = DefCoudNoReadIndicator;
			string ValueString = "";
			// Tokens are split on single spaces after trimming. Data byte n sits at token index
			// n+1 because token 0 and the SID token come first. An empty response yields one
			// token, so any ByteStart of 1 or more returns NotInLidIndicator.
			Response = Response.Trim();
			string[] ValueArray = new string[Response.Split(' ').Length];
			ValueArray = Response.Split(' ');
			int ValueArrayLength = ValueArray.Length;
			
			// Get EOL-Values
			switch( Typ)
			{
				case EOLparameterTyps.BIN:
					// The range is checked before indexing. A response too short for this
					// parameter means the parameter is absent, not unreadable.
					if( ByteStart+1 >= ValueArrayLength ) return NotInLidIndicator;
					ValueString = ValueArray[ByteStart+1];
					byte b = (byte)Convert.ToInt32( ValueString, 16);
					// Example: token "B4" with BitStart 4 gives 0xB4 & 0x30 = 0x30, which shifted
					// right by 4 is 3.
					if( BitStart == 0 )
					{
						Temp = b & 0x03;   // Bit80..81
					}
					else if(BitStart == 2 )
					{
						Temp = ((byte)(b & 0x0C)) >> 2;	// Bit82..83
					}
					else if(BitStart == 4 )
					{
						Temp = ((byte)(b & 0x30)) >> 4;	// Bit84..85
					}
					else if(BitStart == 6 )
					{
						Temp = ((byte)(b & 0xC0)) >> 6;	// Bit86..87
					}
					break;
				case EOLparameterTyps.COD:
					if( ByteStart+1 >= ValueArrayLength ) return NotInLidIndicator;
					ValueString = ValueArray[ByteStart+1];
					int buf4 = Convert.ToInt32( ValueString, 16);
					Temp = buf4;
					break;
				case EOLparameterTyps.SC:
					if( ByteStart+1 >= ValueArrayLength ) return NotInLidIndicator;
					ValueString = ValueArray[ByteStart+1];
					int buf5 = Convert.ToInt32( ValueString, 16);
					// Reinterprets the byte as signed: "F0" (240) becomes -16.
					Temp = unchecked((sbyte)buf5);
					break;
				case EOLparameterTyps.SS:
					// Two-byte types need one more token, so the check uses ByteStart+2.
					if( ByteStart+2 >= ValueArrayLength ) return NotInLidIndicator;
					// Two-byte values are read high byte first. For example, "01" "2C" gives
					// 0x012C, which is 300. SS is read as a signed 16-bit value.
					ValueString = ValueArray[ByteStart+1] + ValueArray[ByteStart+2];
					int buf6 = Convert.ToInt32( ValueString, 16);
					Temp = unchecked((short)buf6);
					break;
				case EOLparameterTyps.UC:
					if( ByteStart+1 >= ValueArrayLength ) return NotInLidIndicator;
					ValueString = ValueArray[ByteStart+1];
					int buf1 = Convert.ToInt32( ValueString, 16);
					Temp = buf1;
					break;
				case EOLparameterTyps.US:
					if( ByteStart+2 >= ValueArrayLength ) return NotInLidIndicator;
					// Read high byte first and kept unsigned: "FF" "00" gives 65280.
					ValueString = ValueArray[ByteStart+1] + ValueArray[ByteStart+2];
					int buf2 = Convert.ToInt32( ValueString, 16);
					Temp = buf2;
					break;
				case EOLparameterTyps.unknown:
					// Parsing an empty string throws FormatException, which the caller's
					// per-parameter catch turns into a could-not-read marker.
					Temp = Convert.ToInt32( "");
					break;
			}
			return Temp;
		}
		#endregion

		#region private string GetStringToBinString(string Ch)
		private string GetStringToBinString(string Ch)
		{
			// Example: "5" gives "101", which is padded on the left to "00000101". Values above FF
			// keep only their low byte after the cast.
			int intValue = Convert.ToInt32(Ch,16);
			byte btyeValue = (byte)intValue;
			string BinValue =  Convert.ToString(btyeValue,2);
			string ZenririxString = "";
			int stringLength = 8 - BinValue.Length;
			for(int i=0; i<stringLength; i++)
			{
				ZenririxString += "0";
			}
			BinValue = ZenririxString+BinValue;
			return BinValue;
		}
		#endregion

		#region private EOLparameterState GetParameterState(EOLparameterTyps Typ, int Value)
		/// <summary>
		/// Returns the EOL-Parameter-State of an parameter-value.
		/// The could-not-read indicator returns EOLparameterState.CouldNotRead.
		/// The not-in-LID indicator returns EOLparameterState.NotInSoftwareVersion.
		/// </summary>
		private EOLparameterState GetParameterState(EOLparameterTyps Typ, int Value)
		{
			// This initial value is also the result for the unknown type, which no case handles.
			EOLparameterState Result = EOLparameterState.CouldNotRead;
			// Check if value from Could not read parameter
			if( Value == DefCoudNoReadIndicator) return EOLparameterState.CouldNotRead;
			if( Value == NotInLidIndicator) return EOLparameterState.NotInSoftwareVersion;
			switch(Typ)
			{
				case EOLparameterTyps.BIN :
					// BIN: 0 and 1 are valid, and 2 and 3 are the error and not-available codes. A
					// two-bit read cannot produce any other value.
					if(Value == 0 || Value == 1) 
					{
						Result = EOLparameterState.OK;
					}
					else if(Value == 2)
					{
						Result = EOLparameterState.ErrorIndicator;
					}
					else if(Value == 3)
					{
						Result = EOLparameterState.NotAvailable;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
				case EOLparameterTyps.COD:
					// COD accepts every unsigned byte value.
					if(Value >= 0 && Value <= 255) 
					{
						Result = EOLparameterState.OK;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
				case EOLparameterTyps.SC :
					
					// SC: -128..122 is OK, 126 is the error code and 127 means not available. 123
					// to 125 fall to OutOfRange.
					if(Value >= -128 && Value <= 122) 
					{
						Result = EOLparameterState.OK;
					}
					else if(Value == 126)
					{
						Result = EOLparameterState.ErrorIndicator;
					}
					else if(Value == 127)
					{
						Result = EOLparameterState.NotAvailable;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
				case EOLparameterTyps.SS :
					// SS in hex: OK up to 0x7AFF (31487), error 0x7E00..0x7EFF, not available
					// 0x7F00..0x7FFF. 0x7B00..0x7DFF is OutOfRange.
					if(Value >= -32768 && Value <= 31487) 
					{
						Result = EOLparameterState.OK;
					}
					else if(Value >= 32256 && Value <= 32511)
					{
						Result = EOLparameterState.ErrorIndicator;
					}
					else if(Value >= 32512 && Value <= 32767)
					{
						Result = EOLparameterState.NotAvailable;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
				case EOLparameterTyps.UC :
					// UC: 251 to 253 fall to OutOfRange.
					if(Value >= 0 && Value <= 250) 
					{
						Result = EOLparameterState.OK;
					}
					else if(Value == 254)
					{
						Result = EOLparameterState.ErrorIndicator;
					}
					else if(Value == 255)
					{
						Result = EOLparameterState.NotAvailable;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
				case EOLparameterTyps.US :
					// US: OK up to 0xFAFF, error 0xFE00..0xFEFF, not available 0xFF00..0xFFFF.
					// 0xFB00..0xFDFF is OutOfRange.
					if(Value >= 0 && Value <= 64255) 
					{
						Result = EOLparameterState.OK;
					}
					else if(Value >= 65024 && Value <= 65279)
					{
						Result = EOLparameterState.ErrorIndicator;
					}
					else if(Value >= 65280 && Value <= 65535)
					{
						Result = EOLparameterState.NotAvailable;
					}
					else
					{
						Result = EOLparameterState.OutOfRange;
					}
					break;
			}
			return Result;
		}
		#endregion

		#region private string GetParameterHexValue( int Value, EOLparameterTyps Typ)
		private string GetParameterHexValue( int Value, EOLparameterTyps Typ)
		{
			// X4 and X2 set only a minimum width. 300 as US gives "0x012C", while negative SC or
			// SS values print all eight digits of the int (-16 gives "0xFFFFFFF0"), and the read
			// markers show as "0x10002" and "0x10003".
			if( Typ == EOLparameterTyps.SS || Typ == EOLparameterTyps.US )
			{
				return "0x" + Value.ToString("X4");
			}
			return "0x" + Value.ToString("X2");
		}
		#endregion

		#region private Tristate ConvertBooleanToTristate(bool value)
		/// <summary>
		/// Convert's an boolean value to an Tristate value 
		/// </summary>
		private Tristate ConvertBooleanToTristate(bool value)
		{
			if( value == true) return Tristate.ttrue;
			return Tristate.tfalse;
		}
		#endregion
		
		#region public string GetEOLConfigVersion()
		public string GetEOLConfigVersion()
		{
			try
			{
				// Reads the same definition file as GetEOLdefinitionArray, independently of it.
				XmlDocument Doc = new XmlDocument();
				Doc.XmlResolver = null;
				Doc.Load( this.GetEolDefenitionXMLfilename(VALLAREX.DiagnosticLayer.Defines.ProjectTyp.BIS5));
				XmlNode node = Doc.SelectSingleNode("ZenririxDiagnosticToolsEOL");
				XmlNode node1;
				string Return = "";
				node1 = node.SelectSingleNode("ConfigFileInformation");
				var node2 = node1.SelectSingleNode("EOLConfigVersion");
				// The result joins the config version and the valid software text with "
				// Software: " between them.
				Return = node2.InnerText;
				node2 = node1.SelectSingleNode("ValidToSoftwareVersion");
				Return += "   Software: " + node2.InnerText;
				return Return;
			}
			catch(Exception)
			{
				// Any failure, such as a missing file or element, gives this fixed text instead of
				// an exception.
				return "NotAvailable";
			}
		}
		#endregion

		#region Progress delegate, OnProgress and Progress-Event
		[Category("Behavior")]
		[Description("Progress off EOL")]

		public event EOLManagerProgressHandler Progress;
		protected virtual void OnProgress(VALLAREX.EOL.ProtocolLayer.ProgressEventArgs e)
		{	// check is smth registered to the event
			try
			{
				// With no subscriber the event is null and invoking it throws. The empty catch
				// absorbs that, and also any exception thrown by a handler.
				Progress(this, e);
			}
			catch {}
		}

		public event EOLManagerConnectionStateHandler ConnectionState;
		protected virtual void OnConnectionState(VALLAREX.EOL.ProtocolLayer.ConnectStateEventArgs e)
		{	// check is smth registered to the event
			try
			{
				// Same pattern as OnProgress: with no subscriber, the exception from invoking the
				// null event is absorbed here.
				ConnectionState(this, e);
			}
			catch {}
		}
		#endregion

		#region Progress-Handler
		private void Protocol_ProgressHandler(object sender, VALLAREX.EOL.ProtocolLayer.ProgressEventArgs e)
		{
			// Progress is forwarded only while a read or write of this manager is running, once
			// for each flag that is set.
			if(ReadIsOnProgress)
			{
				OnProgress(e);
			}
			if(WriteIsOnProgress)
			{
				OnProgress(e);
			}
		}
		private void IState_ProgressHandler(object sender, VALLAREX.EOL.ProtocolLayer.ConnectStateEventArgs e)
		{
			// Connection-state changes are forwarded at all times, whether or not a read or write
			// is running.
			OnConnectionState(e);
		}
		#endregion

		#region public void SetMessageWindowPosition(int X, int Y, int Width, int Height)
		public void SetMessageWindowPosition(int X, int Y, int Width, int Height )
		{
			try
			{
				// Does nothing if the protocol layer failed to start, and any exception from the
				// layer is swallowed.
				if( ComLayerStarted) ProtocolLayerOB.SetMessageWindowPosition( X, Y, Width, Height );
			}
			catch(Exception)
			{
			}
		}
		#endregion
	}
}
