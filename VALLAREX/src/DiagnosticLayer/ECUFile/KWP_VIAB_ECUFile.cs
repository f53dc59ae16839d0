/*
 * Holds the content of one KWP-VIAB ECU file: metadata such as user, version, paths, software,
 * data set, time stamp and type enums, plus references to its event memory, identification,
 * identification scaling, SID and FRAM blocks. Every property simply reads or writes a private
 * field, with no checks. The constructor sets each string to empty, the time stamp to the current
 * local time, the enums to their unknown, none or standard values, and the inherited DataIsValid
 * to false. The data blocks stay null until a caller assigns them.
 */
using System;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile
{
  public class KWP_VIAB_ECUFile : ECUField
  {
    /// <summary>
    /// The string fields start as empty strings from the constructor and become null only if a
    /// setter assigns null.
    /// </summary>
    private String strUser;
    private String strVersion;
    private String strBasicPath;
    private String strBasicFilename;
    private String strFullPath;
    private String strSoftware;
    private String strDataSet;
    private DateTime dtDateTime;
    private ECUHardwareTyp mHardwareTyp;
    private ProjectTyp mProjectTyp;
    private ECUfileFormat mFileFormat;
    private ComProtocolTyp mProtocolTyp;
    /// <summary>
    /// This field and the block fields after it start null; nothing in this class creates them.
    /// </summary>
    private KWP_VIAB_EcuEventDataField objEventMemory;
    private KWP_VIAB_EcuIdentDataField objIdentificationData;
    private KWP_VIAB_EcuIdentScalingDataField objIdentificationDataScalingList;
    private KWP_VIAB_ECUSIDDataField objSIDData;
    /// <summary>
    /// FRAM data also starts null; readers must check it before use.
    /// </summary>
    private FRAMData objFRAMData;

    #region Properties
    /// <summary> Software </summary>
    public String Software
    {
      get { return strSoftware; }
      set { strSoftware = value; }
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
      // The property shares its name with System.DateTime; the constructor's DateTime.Now still
      // reaches the static member because the property's type has the same name.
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
    /// <summary> SID data </summary>
    public KWP_VIAB_ECUSIDDataField SIDData
    {
      get { return objSIDData; }
      // The setter stores whatever it gets, null included, with no validation.
      set { objSIDData = value; }
    }
    /// <summary> Event memory </summary>
    public KWP_VIAB_EcuEventDataField EventMemory
    {
      get { return objEventMemory; }
      set { objEventMemory = value; }
    }
    /// <summary> Identification data </summary>
    public KWP_VIAB_EcuIdentDataField IdentificationData
    {
      get { return objIdentificationData; }
      set { objIdentificationData = value; }
    }
    /// <summary> Identification list scaling data </summary>
    public KWP_VIAB_EcuIdentScalingDataField IdentificationDataScalingList
    {
      get { return objIdentificationDataScalingList; }
      set { objIdentificationDataScalingList = value; }
    }
    /// <summary> FRAM data </summary>
    public FRAMData FRAMData
    {
      get { return objFRAMData; }
      set { objFRAMData = value; }
    }

    #endregion
    #region Ctor
    public KWP_VIAB_ECUFile()
    {
      strUser = "";
      strVersion = "";
      strBasicPath = "";
      strBasicFilename = "";
      strFullPath = "";
      strSoftware = "";
      strDataSet = "";
      // Local time of construction, not the time the ECU was read, unless a caller overwrites it.
      dtDateTime = DateTime.Now;
      mHardwareTyp = ECUHardwareTyp.Unknown;
      mProjectTyp = ProjectTyp.NONE;
      mFileFormat = ECUfileFormat.FormatTypStandard;
      mProtocolTyp = ComProtocolTyp.Unknown;
      // DataIsValid comes from ECUField and stays false until a caller sets it after filling the
      // object.
      this.DataIsValid = false;
    }
    #endregion
  }//Class
}//Namespace
