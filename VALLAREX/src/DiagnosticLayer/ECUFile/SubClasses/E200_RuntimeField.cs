using System;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.Defines;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /** \brief Ein Feld der aktuellen Daten
     */
    public class E200_RuntimeField : ECUField
    {
        /// <summary>
        /// Each instance describes one field: where it sits in the raw record, how it is decoded,
        /// and how it is displayed.
        /// </summary>
        private string strName;     /**< Name des Feldes */
        private Int32 iPos;         /**< Position des Feldes im Rohdatensatz */
        private Int32 iLength;      /**< Länge des Feldes als Byteanzahl */
        /// <summary>
        /// This is held as Int32. A UL value of 0x80000000 or more does not fit as a positive
        /// number.
        /// </summary>
        private Int32 iValue;       /**< Eingelesener und auf Endian gepufferter Wert des Feldes */
        private CVariables objTyp;  /**< Typ des Feldes, siehe enum */
        private Int32 iIdent;       /**< Identifier des Feldes in der Darstellung, dient als Schlüssel */
        private Boolean bVisible;   /**< Sollte dieses Feld visualisiert werden? */
        private CumulationTyp objCumTyp;


        public CumulationTyp CumulationTyp
        {
            get { return objCumTyp; }
            set { objCumTyp = value; }
        }

        public Boolean Visible
        {
            get { return bVisible; }
            set { bVisible = value; }
        }

        public Int32 Identifier
        {
            get { return iIdent; }
            set { iIdent = value; }
        }

        /// <summary>
        /// This property is read-only. It is set only by the Typ setter, so position and length
        /// stay consistent with the type.
        /// </summary>
        public Int32 Length
        {
            get { return iLength; }
        }

        public Int32 Position
        {
            get { return iPos; }
            set { iPos = value; }
        }

        public Int32 Value
        {
            get { return iValue; }
            set { iValue = value; }
        }

        public String Name
        {
            get { return strName; }
            set { strName = value; }
        }

        public CVariables Typ
        {
            get { return objTyp; }
            set 
            { 
                // The type is stored first, then its byte size is derived from it. Types not
                // listed here get i32NotAvailable, so such a field has no usable length.
                objTyp = value;
                switch (objTyp)
                {
                    case CVariables.SC:
                        iLength = 1;
                        break;
                    case CVariables.UC:
                        iLength = 1;
                        break;
                    case CVariables.SS:
                        iLength = 2;
                        break;
                    case CVariables.US:
                        iLength = 2;
                        break;
                    case CVariables.SL:
                        iLength = 4;
                        break;
                    case CVariables.UL:
                        iLength = 4;
                        break;
                    default:
                        iLength = Constants.i32NotAvailable;
                        break;
                }
            }
        }

        /// <summary>
        /// This constructor leaves the type unset, so Length remains i32NotAvailable until Typ is
        /// assigned.
        /// </summary>
        public E200_RuntimeField()
        {
            this.DataIsValid = false;
            strName = Constants.strNotAvailable;
            iPos = Constants.i32NotAvailable;
            iLength = Constants.i32NotAvailable;
            iValue = Constants.i32NotAvailable;
            objCumTyp = CumulationTyp.Events;
        }

        /** \brief Konstruktor, definiert ein Feld anhand der übergebenen Parameter
         * 
         * \param name Name des Feldes
         * \param position Position des Feldes in der Datenansicht
         * \param typ Typ des Feldes (bspw. Unsigned 16 Bit)
         * \param ident Identifier innerhalb der Datenansicht, ordnet so das entprechende Feld (key/value)
         * \param visible Ob dieses Feld in der Visualisierung sichtbar werden soll
         * \param CumTyp Ob dieses Feld in der Anzeige graphisch in die Kumulation einfließen soll
         */
        public E200_RuntimeField(string name, Int32 position, CVariables typ, Int32 ident, Boolean visible, CumulationTyp CumTyp)
        {
            this.strName = name;
            this.iPos = position;
            // This is overwritten straight away by the Typ setter on the line after next, which
            // derives the real length.
            this.iLength = Constants.i32NotAvailable;
            this.iValue = Constants.i32NotAvailable;
            // The assignment goes through the property, not the field. This is what runs the
            // length switch; assigning objTyp directly would leave iLength unset.
            this.Typ = typ;
            this.Identifier = ident;
            this.DataIsValid = false;
            this.Visible = visible;
            this.CumulationTyp = CumTyp;
        }
    }
}
