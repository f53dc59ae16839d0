/*
 * Writes an object to an XML file with XmlSerializer and reads it back, reporting failure as a
 * false or null result instead of an exception. The static pair does the work, and the explicit
 * IXMLSerializer members only forward to it.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using VALLAREX.Basis_Application_Layer.IO.XML;

namespace VALLAREX.BasisApplicationLayer.IO
{
    /// <summary>
    /// Saves objects as XML files and loads them again (the contract IXMLSerializer); Settings and
    /// SmartSettings use the static methods.
    /// </summary>
    public class XMLSerializer : IXMLSerializer
    {
        /// <summary>
        /// This returns false on any failure instead of throwing. Settings ignores the result.
        /// </summary>
        public static bool Serialize(object ObjectToSerialize, string filename, string XSLRelativePath)
        {
            try
            {
                // FileMode.Create replaces any existing file of that name.
                var writer = new FileStream(filename, FileMode.Create);
                var setting = new XmlWriterSettings
                                  {
                                      OmitXmlDeclaration = true, // spaeter gegebenenfalls nicht erwuenscht
                                      Indent = true,
                                      Encoding = System.Text.Encoding.UTF8 
                                  };
                var xw = XmlWriter.Create(writer, setting);
                // The stylesheet instruction must come before Serialize writes the root element. A
                // null path writes none; any other path goes into href exactly as given.
                if (XSLRelativePath != null)
                {
                    xw.WriteProcessingInstruction("xml-stylesheet",
                                                  "type='text/xsl' href='" + XSLRelativePath + "'");
                }
                // The serializer is built from the runtime type, so derived types are written with
                // their own members; a null object throws here and yields false.
                var xs = new XmlSerializer(ObjectToSerialize.GetType());
                xs.Serialize(xw, ObjectToSerialize);
                // Closing the XmlWriter flushes its buffered output before the file stream is
                // closed.
                xw.Close();
                writer.Close();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static Object Deserialize(Type ObjectType, string filename)
        {
            try
            {
                var ret = new Object();
                using (TextReader reader = new StreamReader(filename))
                {
                    var xs = new XmlSerializer(ObjectType);
                    // A missing file or XML that does not fit ObjectType lands in the catch and
                    // yields null.
                    ret = xs.Deserialize(reader);
                }
                return ret;
            }
            catch
            {
                return null;
            }
        }

        bool IXMLSerializer.Serialize(object ObjectToSerialize, string filename, string XSLRelativePath)
        {
            return Serialize(ObjectToSerialize, filename, XSLRelativePath);
        }

        object IXMLSerializer.Deserialize(Type ObjectType, string filename)
        {
            return Deserialize(ObjectType, filename);
        }
    }
}
