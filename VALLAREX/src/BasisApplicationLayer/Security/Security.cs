/*
 * Creates one ZenririxDiagnosticToolsSecurity object on the first construction and shares it among
 * all Security instances. AllSecurity returns that same object.
 */
namespace VALLAREX.BasisApplicationLayer.Security
{
    public class Security
    {
        #region Fields
        /// <summary>
        /// class security allSecurity object
        /// </summary>
        private static ZenririxDiagnosticToolsSecurity objSecurity = null;

        #endregion

        #region Constructor

        public Security()
        {
            // Because of the null check, creation happens once and later constructions reuse the
            // existing object.
            if (Security.objSecurity == null)
                Security.objSecurity = new ZenririxDiagnosticToolsSecurity();
        }

        #endregion

        #region Properties

        public ZenririxDiagnosticToolsSecurity AllSecurity
        {
            get
            {
                return Security.objSecurity;
            }
        }


        #endregion
    }
}
