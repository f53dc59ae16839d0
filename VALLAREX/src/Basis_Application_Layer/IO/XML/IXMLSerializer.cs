using System;

namespace VALLAREX.Basis_Application_Layer.IO.XML {
    /// <summary>
    /// Saves objects as XML files and loads them again.
    /// </summary>
    interface IXMLSerializer {

        /// <summary>
        /// Deserialize 
        /// </summary>
        /// <param name="ObjectType">Object type</param>
        /// <param name="filename">filename given as abolute path based on serialization base path or as relative path as
        /// used inside the serialized object e.g. mailmessage
        /// </param>
        object Deserialize(Type ObjectType, string filename);
        /// <summary>
        /// Serialize 
        /// </summary>
        /// <param name="ObjectToSerialize">Object that should be serialized.</param>
        /// <param name="filename">filename given as abolute path based on serialization base path or as relative path as
        /// used inside the serialized object e.g. mailmessage
        /// </param>
        /// <param name="XSLRelativePath">Relative path to XSL file relative to serialization base path</param>
        bool Serialize(object ObjectToSerialize, string filename, string XSLRelativePath);
    }
}
