using System;
using System.Text;
using System.IO;
using VALLAREX;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.Settings.Resources.HTML.Resources;
using VALLAREX.BasisApplicationLayer.ApplicationInformation;

namespace VALLAREX.BasisApplicationLayer.Resources.HTML
{
    public class HTMLResources
    {
        private static IntHTMLResources TheResources = null;
        private static string strFilenameCSSResourcesNormal = Constants.strError;
        private static string strFilenameCSSResourcesBig = Constants.strError;
        private static string strFilenameCSSResourcesMegaBig = Constants.strError;
        private static string strFilenameScripting = Constants.strError;

        public HTMLResources()
        {
            if (null == TheResources)
            {
                try
                {
                    TheResources = new IntHTMLResources();
                    strFilenameCSSResourcesNormal = TheResources.FilenameCSSResourcesNormal;
                    strFilenameCSSResourcesBig = TheResources.FilenameCSSResourcesLarge;
                    strFilenameCSSResourcesMegaBig = TheResources.FilenameCSSResourcesHugh;
                    strFilenameScripting = TheResources.FilenameJS;
                }
                catch
                {
                    TheResources = null;
                    strFilenameCSSResourcesNormal = Constants.strError;
                    strFilenameCSSResourcesBig = Constants.strError;
                    strFilenameCSSResourcesMegaBig = Constants.strError;
                    strFilenameScripting = Constants.strError;
                }
            }
        }

        public string FilenameCSSResourcesNormal
        {
            get { return strFilenameCSSResourcesNormal; }
        }

        public string FilenameCSSResourcesHugh
        {
            get { return strFilenameCSSResourcesMegaBig; }
        }

        public string FilenameCSSResourcesLarge
        {
            get { return strFilenameCSSResourcesBig; }
        }

        public string FilenameScripting
        {
            get { return strFilenameScripting; }
        }

        internal class IntHTMLResources
        {
            private static DateTime DT;
            private static CApplicationInformation AppInfo;
            private static string HTMLResourcesPath;
            private static string HTMLResourcesCSSPath;
            private static string HTMLResourcesJSPath;
            private static string HTMLResourcesImagesPath;
            private static string strFilenameCSSResourcesNormal = "VDTstyle1.css";
            private static string strFilenameCSSResourcesBig = "VDTstyle2.css";
            private static string strFilenameCSSResourcesMegaBig = "VDTstyle3.css";
            private static string strFilenameJS = "VDTscripting.js";
            private static string NameResourcesPath = "Resources";
            private static string NameFolderHTML = "HTML";
            private static string NameCSSPath = "CSS";
            private static string NameJSPath = "JS";
            private static string NameImagesPath = "Images";

            public IntHTMLResources()
            {
                AppInfo = new CApplicationInformation();

                LoadValues();
                CreateFolders();
                CheckAndCreateCSS();
                CheckAndCreateJS();
            }

            public string PathHTMLResources
            {
                get { return HTMLResourcesPath; }
            }

            public string FilenameCSSResourcesNormal
            {
                get { return strFilenameCSSResourcesNormal; }
            }

            public string FilenameCSSResourcesHugh
            {
                get { return strFilenameCSSResourcesMegaBig; }
            }

            public string FilenameCSSResourcesLarge
            {
                get { return strFilenameCSSResourcesBig; }
            }

            public string FilenameJS
            {
                get { return strFilenameJS; }
            }

            private void LoadValues()
            {
                DT = DateTime.Now;
                HTMLResourcesPath = Path.Combine(Path.Combine(AppInfo.ApplicationBasicPath,NameResourcesPath),NameFolderHTML);
                HTMLResourcesCSSPath = Path.Combine(HTMLResourcesPath, NameCSSPath);
                HTMLResourcesJSPath = Path.Combine(HTMLResourcesPath, NameJSPath);
                HTMLResourcesImagesPath = Path.Combine(HTMLResourcesPath, NameImagesPath);
                strFilenameCSSResourcesNormal = Path.Combine(HTMLResourcesCSSPath, strFilenameCSSResourcesNormal);
                strFilenameCSSResourcesBig = Path.Combine(HTMLResourcesCSSPath, strFilenameCSSResourcesBig);
                strFilenameCSSResourcesMegaBig = Path.Combine(HTMLResourcesCSSPath, strFilenameCSSResourcesMegaBig);
                strFilenameJS = Path.Combine(HTMLResourcesJSPath, strFilenameJS);
            }

            private void CreateFolders()
            {
                if (false == Directory.Exists(HTMLResourcesPath))
                {
                    Directory.CreateDirectory(HTMLResourcesPath);
                }
                if (false == Directory.Exists(HTMLResourcesCSSPath))
                {
                    Directory.CreateDirectory(HTMLResourcesCSSPath);
                }
                if (false == Directory.Exists(HTMLResourcesJSPath))
                {
                    Directory.CreateDirectory(HTMLResourcesJSPath);
                }
                if (false == Directory.Exists(HTMLResourcesImagesPath))
                {
                    Directory.CreateDirectory(HTMLResourcesImagesPath);
                }
            }

            private void CheckAndCreateCSS()
            {
                FileStream fs1 = new FileStream(strFilenameCSSResourcesNormal, FileMode.Create, FileAccess.Write);
                StreamWriter w1 = new StreamWriter(fs1, System.Text.Encoding.UTF8);
                w1.BaseStream.Seek(0, SeekOrigin.End);
                WriteFileHeader(w1);
                w1.Write(ResourceHTML.VDTstyle2);
                w1.Flush();
                w1.Close();

                FileStream fs2 = new FileStream(strFilenameCSSResourcesBig, FileMode.Create, FileAccess.Write);
                StreamWriter w2 = new StreamWriter(fs2, System.Text.Encoding.UTF8);
                w2.BaseStream.Seek(0, SeekOrigin.End);
                WriteFileHeader(w2);
                w2.Write(ResourceHTML.VDTstyle2);
                w2.Flush();
                w2.Close();

                FileStream fs3 = new FileStream(strFilenameCSSResourcesMegaBig, FileMode.Create, FileAccess.Write);
                StreamWriter w3 = new StreamWriter(fs3, System.Text.Encoding.UTF8);
                w3.BaseStream.Seek(0, SeekOrigin.End);
                WriteFileHeader(w3);
                w3.Write(ResourceHTML.VDTstyle3);
                w3.Flush();
                w3.Close();
            }

            private void CheckAndCreateJS()
            {
                FileStream fs1 = new FileStream(strFilenameJS, FileMode.Create, FileAccess.Write);
                StreamWriter w1 = new StreamWriter(fs1, System.Text.Encoding.UTF8);
                w1.BaseStream.Seek(0, SeekOrigin.End);
                WriteFileHeader(w1);
                w1.Write(ResourceHTML.VDTscripting);
                w1.Flush();
                w1.Close();
            }

            private void WriteFileHeader(StreamWriter StreamWrite)
            { 
                string blanks = "                                                                                                                                         ";
                int i32max = 80;

                string sLine1 = "/* Company:      " + (AppInfo.ApplicationCompanyName+blanks).Substring(0,i32max) + " ! */";
                string sLine2 = "/* Application:  " + (AppInfo.ApplicationName + blanks).Substring(0, i32max) + " ! */";
                string sLine3 = "/* Version:      " + (AppInfo.ApplicationVersion + blanks).Substring(0, i32max) + " ! */";
                string sLine4 = "/* Createn-Date: " + (DT.Date.ToUniversalTime() + blanks).Substring(0, i32max) + " ! */";
                string sLine5 = "This file is autogenerated. Do not edit at any time.";
                sLine5 = "/* Attention:    " + (sLine5 + blanks).Substring(0, i32max) + " ! */";

                StreamWrite.WriteLine(sLine1);
                StreamWrite.WriteLine(sLine2);
                StreamWrite.WriteLine(sLine3);
                StreamWrite.WriteLine(sLine4);
                StreamWrite.WriteLine(sLine5);
                StreamWrite.WriteLine("");
                StreamWrite.WriteLine("");
                StreamWrite.WriteLine("");
            }
        }
    }
}
