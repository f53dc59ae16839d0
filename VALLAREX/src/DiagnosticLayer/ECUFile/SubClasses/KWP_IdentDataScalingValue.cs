/*
 * Holds one scaling entry of KWP identification data as text: a value, an offset, an identifier
 * and three scaling sizes. The fields are public and are also exposed through matching properties,
 * so both routes read and write the same storage. Every string starts at the not-available
 * sentinel rather than null.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    #region Namespaces

    using Defines;
    using BasisApplicationLayer.Defines;
    #endregion Namespaces

    public class KWP_IdentDataScalingValue
    {
        #region Fields

        /// <summary>
        /// This field is public alongside its property, so assigning strValue and assigning Value
        /// change the same string.
        /// </summary>
        public string strValue;
        public string strOffset;
        public string strIdentifier;
        public string strScalingSize1;
        public string strScalingSize2;
        public string strScalingSize3;
        #endregion Fields

        #region Properties

        public string Value
        {
            get { return strValue; }
            set { strValue = value; }
        }

        public string Offset
        {
            get { return strOffset; }
            set { strOffset = value; }
        }

        public string Identifier
        {
            get { return strIdentifier; }
            set { strIdentifier = value; }
        }

        public string ScalingSize1
        {
            get { return strScalingSize1; }
            set { strScalingSize1 = value; }
        }

        public string ScalingSize2
        {
            get { return strScalingSize2; }
            set { strScalingSize2 = value; }
        }

        public string ScalingSize3
        {
            get { return strScalingSize3; }
            set { strScalingSize3 = value; }
        }
        #endregion Properties
        #region Constructors

        /// <summary>
        /// A scaling size that is never assigned keeps the sentinel, so comparing it with
        /// Constants.strNotAvailable tells it apart from an assigned value.
        /// </summary>
        public KWP_IdentDataScalingValue()
        {
            strValue = Constants.strNotAvailable;
            strOffset = Constants.strNotAvailable;
            strIdentifier = Constants.strNotAvailable;
            strScalingSize1 = Constants.strNotAvailable;
            strScalingSize2 = Constants.strNotAvailable;
            strScalingSize3 = Constants.strNotAvailable;
        }
        #endregion Constructors
    }
}
