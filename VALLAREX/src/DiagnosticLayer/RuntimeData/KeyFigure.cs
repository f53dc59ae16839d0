/*
 * Stores one key figure: raw and scaled value, display strings, ID, correction factor, type, unit
 * and a validity flag. Nothing here applies CorrectionFactor or builds the display strings; the
 * properties only keep what callers set.
 */
using System;

using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.RuntimeData
{
    public class KeyFigure
    {
        private bool bDataIsValid;
        private double fKorrekturfaktor;
        private double fScaledValue;
        private double fRawValue;
        private int iID;
        private string strUnit;
        private string strValue;
        private KeyFigureType mType;
        private KeyFigureUnit mUnit;

        /// <summary>
        /// Sets the numbers to -1.0 or Constants.i32NotAvailable and the text to
        /// Constants.strNotAvailable, so an unset figure can be told apart from one built with raw
        /// value 0.0.
        /// </summary>
        public KeyFigure()
        {
            fKorrekturfaktor = -1.0;
            fRawValue = -1.0;
            fScaledValue = -1.0;
            iID = Constants.i32NotAvailable;
            strUnit = Constants.strNotAvailable;
            strValue = Constants.strNotAvailable;
            mType = KeyFigureType.DeziDot;
            mUnit = KeyFigureUnit.Empty;
            bDataIsValid = false;
        }

        /// <summary>
        /// ScaledValue starts equal to RawValue: with RawValue 3.0 and CorrectionFactor 0.8 it
        /// stays 3.0 until a caller stores a scaled result. DataIsValid starts false in both
        /// constructors.
        /// </summary>
        public KeyFigure(Double RawValue, string sValue, string sUnit, int ID, double CorrectionFactor, KeyFigureType Type, KeyFigureUnit Unit)
        {
            fKorrekturfaktor = CorrectionFactor;
            fRawValue = RawValue;
            fScaledValue = RawValue;
            strUnit = sUnit;
            iID = ID;
            strValue = sValue;
            mType = Type;
            mUnit = Unit;
            bDataIsValid = false;
        }

        public bool DataIsValid
        {
            get { return bDataIsValid; }
            set { bDataIsValid = value; }
        }
        public double CorrectionFactor
        {
            get { return fKorrekturfaktor; }
            set { fKorrekturfaktor = value; }
        }
        public double RawValue
        {
            get { return fRawValue; }
            set { fRawValue = value; }
        }
        public double ScaledValue
        {
            get { return fScaledValue; }
            set { fScaledValue = value; }
        }
        public int ID
        {
            get { return iID; }
            set { iID = value; }
        }
        public string FormatedUnit
        {
            get { return strUnit; }
            set { strUnit = value; }
        }
        public string FormatedValue
        {
            get { return strValue; }
            set { strValue = value; }
        }
        public KeyFigureType Typ
        {
            get { return mType; }
            set { mType = value; }
        }
        public KeyFigureUnit Unit
        {
            get { return mUnit; }
            set { mUnit = value; }
        }
    }
}
