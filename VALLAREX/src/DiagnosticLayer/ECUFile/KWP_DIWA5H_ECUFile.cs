/*
 * Holds the content of one KWP-DIWA5H ECU file: descriptive metadata such as user, version, paths,
 * software, data set, time stamp and type enums, plus references to its data blocks (event memory,
 * identification, runtime, service, history, adaption, FRAM, GPS and others). Every property is a
 * plain getter and setter over a private field, with no checks. The constructor sets each string
 * to empty, the time stamp to the current local time, the enums to their unknown, none or standard
 * values, and the inherited DataIsValid to false. The data-block fields are not created here and
 * stay null until a caller assigns them, so readers must check for null.
 */
using System;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
  // ECU-File: KWP-DIWA5H
  public class KWP_DIWA5H_ECUFile : ECUField
  {
    /// <summary>
    /// The string fields start as empty strings from the constructor; they can only become null if
    /// a setter assigns null.
    /// </summary>
    private String strUser;
    private String strVersion;
    private String strBasicPath;
    private String strBasicFilename;
    private String strFullPath;
    private String strSoftware;
    /// <summary>
    /// Not set in the constructor, so it starts at 0; it is an integer, while Software and Version
    /// are strings, and nothing here links them.
    /// </summary>
    private Int32 iSoftwareVersion;
    private String strDataSet;
    private DateTime dtDateTime;
    private ECUHardwareTyp mHardwareTyp;
    private ProjectTyp mProjectTyp;
    private ECUfileFormat mFileFormat;
    private ComProtocolTyp mProtocolTyp;
    /// <summary>
    /// This field and the data-block fields after it start null; each is filled only through its
    /// property setter.
    /// </summary>
    private KWP_DIWA5_EcuEventDataField objEventMemory;
    private KWP_DIWA5_EcuIdentDataField objIdentificationData;
    private KWP_DIWA5_EcuIdentScalingDataField objIdentificationDataScalingList;
    private KWP_DIWA5_ECURuntimeDataField objRuntimeData;
    private KWP_DIWA5_ECUServiceDataField objServiceData;
    private KWP_DIWA5_ECUHistoryDataField objHistoryData;
    private KWP_DIWA5H_ECUAdaptionDataField objAdaptionData;
    private KWP_DIWA5_ECUScourcerDataField objScourcerData;
    private KWP_DIWA5_ECUSIDDataField objSIDData;
    private KWP_DIWA5_ECUDataSetDataField objDataSetData;
    /// <summary>
    /// FRAM, GPS and SmartBox data also start null and have no default object.
    /// </summary>
    private FRAMData objFRAMData;
    private GPScoordinates objGPScoordinates;
    private SmartBoxInfo objSmartBoxInfo;

    #region Properties
    /// <summary> SmartBoxInfoData </summary>
    public SmartBoxInfo SmartBoxInfoData
    {
      get { return objSmartBoxInfo; }
      // The setter accepts any value, null included, with no validation or change notification.
      set { objSmartBoxInfo = value; }
    }
    /// <summary> GPS coordinates </summary>
    public GPScoordinates GPS
    {
      get { return objGPScoordinates; }
      set { objGPScoordinates = value; }
    }

    /// <summary> FRAM data </summary>
    public FRAMData FRAMData
    {
      get { return objFRAMData; }
      set { objFRAMData = value; }
    }
    /// <summary> SID data </summary>
    public KWP_DIWA5_ECUSIDDataField SIDData
    {
      get { return objSIDData; }
      set { objSIDData = value; }
    }
    /// <summary> History data </summary>
    public KWP_DIWA5_ECUHistoryDataField HistoryData
    {
      get { return objHistoryData; }
      set { objHistoryData = value; }
    }
    /// <summary> Service data </summary>
    public KWP_DIWA5_ECUServiceDataField ServiceData
    {
      get { return objServiceData; }
      set { objServiceData = value; }
    }
    /// <summary> Event memory </summary>
    public KWP_DIWA5_EcuEventDataField EventMemory
    {
      get { return objEventMemory; }
      set { objEventMemory = value; }
    }
    /// <summary> Identification data </summary>
    public KWP_DIWA5_EcuIdentDataField IdentificationData
    {
      get { return objIdentificationData; }
      set { objIdentificationData = value; }
    }
    /// <summary> Identification list scaling data </summary>
    public KWP_DIWA5_EcuIdentScalingDataField IdentificationDataScalingList
    {
      get { return objIdentificationDataScalingList; }
      set { objIdentificationDataScalingList = value; }
    }
    /// <summary> Adaption data </summary>
    public KWP_DIWA5H_ECUAdaptionDataField AdaptionData
    {
      get { return objAdaptionData; }
      set { objAdaptionData = value; }
    }
    /// <summary> Runtime data </summary>
    public KWP_DIWA5_ECURuntimeDataField RuntimeData
    {
      get { return objRuntimeData; }
      set { objRuntimeData = value; }
    }
    /// <summary> Scourcer data </summary>
    public KWP_DIWA5_ECUScourcerDataField ScourcerData
    {
      get { return objScourcerData; }
      set { objScourcerData = value; }
    }
    /// <summary> Data set data </summary>
    public KWP_DIWA5_ECUDataSetDataField DataSetData
    {
      get { return objDataSetData; }
      set { objDataSetData = value; }
    }
    /// <summary> Software </summary>
    public String Software
    {
      get { return strSoftware; }
      set { strSoftware = value; }
    }
    /// <summary> Software Version </summary>
    public Int32 SoftwareVersion
    {
      // Stored as given; no range is enforced, and negative values are accepted.
      get { return iSoftwareVersion; }
      set { iSoftwareVersion = value; }
    }
    /// <summary> Dataset </summary>
    public String Dataset
    {
      get { return strDataSet; }
      set { strDataSet = value; }
    }
    /// <summary> User </summary>
    public String User
    {
      get { return strUser; }
      set { strUser = value; }
    }
    /// <summary> Version </summary>
    public String Version
    {
      get { return strVersion; }
      set { strVersion = value; }
    }
    /// <summary> Basic path </summary>
    public String BasicPath
    {
      get { return strBasicPath; }
      set { strBasicPath = value; }
    }
    /// <summary> Basic filename </summary>
    public String BasicFilename
    {
      get { return strBasicFilename; }
      set { strBasicFilename = value; }
    }
    /// <summary> Full path </summary>
    public String FullPath
    {
      get { return strFullPath; }
      set { strFullPath = value; }
    }
    /// <summary> Date and time </summary>
    public DateTime DateTime
    {
      // Within this class the name DateTime refers both to this property and to the System type;
      // because the property's type has the same name, DateTime.Now in the constructor still
      // reaches the static member.
      get { return dtDateTime; }
      set { dtDateTime = value; }
    }
    /// <summary> Hardware type </summary>
    public ECUHardwareTyp HardwareTyp
    {
      get { return mHardwareTyp; }
      set { mHardwareTyp = value; }
    }
    /// <summary> Project type </summary>
    public ProjectTyp ProjectTyp
    {
      get { return mProjectTyp; }
      set { mProjectTyp = value; }
    }
    /// <summary> File format </summary>
    public ECUfileFormat FileFormat
    {
      get { return mFileFormat; }
      set { mFileFormat = value; }
    }
    /// <summary> Protocol type </summary>
    public ComProtocolTyp ProtocolTyp
    {
      get { return mProtocolTyp; }
      set { mProtocolTyp = value; }
    }


    #endregion

    #region Ctor
    public KWP_DIWA5H_ECUFile()
    {
      // Empty strings rather than null let callers concatenate or compare these values right after
      // construction.
      strUser = "";
      strVersion = "";
      strBasicPath = "";
      strBasicFilename = "";
      strFullPath = "";
      strDataSet = "";
      strSoftware = "";
      // Local time of construction, not the time the ECU was read, unless a caller overwrites it.
      dtDateTime = DateTime.Now;
      mHardwareTyp = ECUHardwareTyp.Unknown;
      mProjectTyp = ProjectTyp.NONE;
      mFileFormat = ECUfileFormat.FormatTypStandard;
      mProtocolTyp = ComProtocolTyp.Unknown;
      // DataIsValid belongs to ECUField and stays false until some caller sets it after filling
      // the object.
      this.DataIsValid = false;
    }
    #endregion
  }//Class
}//Namespace
