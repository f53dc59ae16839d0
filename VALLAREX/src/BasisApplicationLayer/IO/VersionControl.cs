/*
 * Once per process, compares the version stored in an XML file in the application's basic folder
 * with the running application's version. When the file is missing, unreadable, lacks the setting
 * or holds a different version, the folder is deleted and recreated, and a new file with the
 * current application information is written. The static flag makes later instances skip the
 * check, but each instance still reads the application information itself.
 * ResetApplicationDataPath runs the same rewrite on demand. Errors are logged through StaticLog
 * and never thrown to the caller.
 */
using System;
using System.IO;
using System.Xml;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;
using System.Windows.Forms;
using VALLAREX.BasisApplicationLayer.IO.Logging;

namespace VALLAREX.BasisApplicationLayer.IO
{
  /// <summary>
  /// Each instance keeps the application information read in its constructor; the fields are not
  /// refreshed afterwards.
  /// </summary>
  public class VersionControl
  {
    /// <summary> Version cache singelton </summary>
    private static Boolean VersionIsChecked = false;

    /// <summary> basic path </summary>
    private String strPath;
    /// <summary> file name config file </summary>
    private String strVersionFilename = "AppVersioning.Xml";
    /// <summary> file name config file </summary>
    private String strFullVersionFilename;
    /// <summary>
    /// Only strVersion is compared with the stored file; the other strings are only written into
    /// it.
    /// </summary>
    private String strVersion;
    private String strApplication;
    private String strGUID;
    private String strMachine;
    private String strOS;
    private String strOSpack;
    private String strUser;
    private String strCompany;

    #region Ctor
    public VersionControl()
    {
      // Every instance reads the application information; only the first instance in a process
      // checks the version and may reset the folder.
      CApplicationInformation pAppInfo = new CApplicationInformation();

      strCompany = pAppInfo.ApplicationCompanyName;
      strUser = pAppInfo.ApplicationCurrentUser;
      strOSpack = pAppInfo.ApplicationCurrentServicePack;
      strOS = pAppInfo.ApplicationCurrentOS;
      strMachine = pAppInfo.ApplicationCurrentMachnineName;
      strGUID = pAppInfo.ApplicationGUID;
      strApplication = pAppInfo.ApplicationName;
      strVersion = pAppInfo.ApplicationVersion;
      strPath = pAppInfo.ApplicationBasicPath;

      // The version file sits inside the folder that CreateVersionFile deletes, so rewriting it
      // also removes everything else stored under the basic path.
      strFullVersionFilename = Path.Combine(strPath, strVersionFilename);

      // version already checked ?
      if (!VersionIsChecked)
      {
        // CheckVersion returns false for a missing file, a load error, a missing node or a
        // different version, and each of these leads to a rewrite.
        if (!this.CheckVersion())
        {
          CreateVersionFile();
        }

        // The flag is set even when CreateVersionFile logged a failure, so later instances in the
        // same process do not try again.
        VersionIsChecked = true;
      }
    }
    #endregion

    #region CheckVersion
    private Boolean CheckVersion()
    {
      if (File.Exists(strFullVersionFilename))
      {
        try
        {
          XmlDocument xmlAppVersion = new XmlDocument();
          // With no resolver, Load does not fetch external DTDs or entities referenced by the
          // file.
          xmlAppVersion.XmlResolver = null;
          xmlAppVersion.Load(strFullVersionFilename);

          String Version = "";

          // A null result means the Project/ApplicationVersion setting was absent or the lookup
          // threw; both count as a mismatch.
          if ((Version = GetSettingsNode("Project", "ApplicationVersion", xmlAppVersion)) != null)
          {
            // The comparison is exact and case-sensitive: a stored "1.2" against a running "1.2.0"
            // counts as a mismatch and triggers a reset.
            if (Version == strVersion)
              return true;
            else
              return false;
          }
          else
            return false;
        }
        catch (Exception exD)
        {
          StaticLog.Write(exD);
          return false;
        }
      }
      else
      {
        return false;
      }
    }

    private String GetSettingsNode(String Section, String Title, XmlDocument Doc)
    {
      String strNode = "";
      String strValue = "";
      try
      {
        strNode = "/" + "Versioning" + "/" + "Group" + " [@" + "Name" + "='" + Section + "']";
        strNode += "/" + "Setting" + " [@" + "Name" + "='" + Title + "']";
        XmlNode xnRoot = Doc.SelectSingleNode(strNode);
        if (xnRoot != null)
        {
          XmlNode xnSub = xnRoot.SelectSingleNode("Value");
          // If the Setting has no Value child, xnSub is null and this line throws; the catch logs
          // it and returns null.
          strValue = xnSub.InnerText;
          return strValue;
        }
        else
          return null;
      }
      catch (Exception exD)
      {
        StaticLog.Write(exD);
        return null;
      }
    }
    #endregion

    #region Create settings file
    private void CreateVersionFile()
    {

      try
      {
        // init dir
        try
        {
          // The recursive delete clears the whole basic path. If it fails, for example on a locked
          // file, the error is logged and the method still tries to write the file.
          if (Directory.Exists(strPath))
            Directory.Delete(strPath, true);
          Directory.CreateDirectory(strPath);
        }
        catch (Exception exD)
        {
          StaticLog.Write(exD);
        }

        // The layout written here matches what GetSettingsNode reads back: a Versioning root, one
        // Group named Project, and Setting elements that each hold a Value child.
        XmlDocument xmlAppVersion = new XmlDocument();

        // xml declaration
        XmlDeclaration root = xmlAppVersion.CreateXmlDeclaration("1.0", "utf-8", null);
        xmlAppVersion.AppendChild(root);
        XmlNode xnRoot, xnSub, xmlNode;
        // hooking up config
        xnRoot = xmlAppVersion.CreateElement("Versioning");
        xmlAppVersion.AppendChild(xnRoot);

        xmlNode = xmlAppVersion.CreateElement("Group");

        XmlAttribute xattr = xmlAppVersion.CreateAttribute("Name");
        xattr.InnerText = "Project";
        xmlNode.Attributes.Append(xattr);

        // The ID and Info arguments never reach the XML; only Title and Value are written. A null
        // return, for example when the value string is null, leaves that setting out.
        if ((xnSub = GenerateSettingsNode("Company", 1, strCompany, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("ApplicationName", 2, strApplication, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("ApplicationVersion", 3, strVersion, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("ApplicationGUID", 4, strGUID, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("ApplicationMachine", 5, strMachine, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("SystemOS", 6, strOS, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("SystemOSPack", 7, strOSpack, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        if ((xnSub = GenerateSettingsNode("SystemUser", 8, strUser, "---", xmlAppVersion)) != null)
          xmlNode.AppendChild(xnSub);

        xnRoot.AppendChild(xmlNode);

        // store XML
        xmlAppVersion.Save(strFullVersionFilename);
      }
      catch (Exception exD)
      {
        StaticLog.Write(exD);
      }
    }

    private XmlNode GenerateSettingsNode(string Title, int ID, string Value, string Info, XmlDocument Doc)
    {
      try
      {
        XmlNode xnParent = Doc.CreateElement("Setting");
        XmlNode xChild;

        XmlAttribute xattr = Doc.CreateAttribute("Name");
        xattr.InnerText = Title;
        xnParent.Attributes.Append(xattr);

        // Value
        xChild = Doc.CreateElement("Value");
        // A null Value throws here; the catch below logs it and returns null, so the caller skips
        // the node.
        xChild.InnerText = Value.ToString();
        xnParent.AppendChild(xChild);


        return xnParent;
      }
      catch (Exception exD)
      {
        StaticLog.Write(exD);
        return null;
      }
    }
    #endregion

    /// <summary> Resets the application data path
    /// not allways possible due to windows lock
    /// </summary>
    public void ResetApplicationDataPath()
    {
      // This deletes and rewrites the folder whatever the version check found earlier; a failed
      // delete is only logged.
      this.CreateVersionFile();
    }

  }
}
