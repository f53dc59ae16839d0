/*
 * Describes one EOL parameter: its type, name, numeric limits, default and current value, unit,
 * resolution, its byte and bit position, validity flags, per-field states and German and English
 * descriptions. The constructor marks each string with Constants.strNotAvailable and each integer
 * with Constants.i32NotAvailable. The type is UNKNOWN, every state is NotAvailable, and both flags
 * are false. Values are plain auto-properties, so nothing checks that Value lies between Min and
 * Max or that the positions fit a response.
 */
using System;
using VALLAREX.BasisApplicationLayer.Defines;

namespace VALLAREX.DiagnosticLayer.EOL
{
    public class EOLParameter
    {
        public EOLParameter()
        {
            Typ = EOLparameterTyps.UNKNOWN;
            Name = Constants.strNotAvailable;
            // Min, Max, Default and Value share the same not-available marker, so compare with
            // Constants.i32NotAvailable before using them as numbers.
            Min = Constants.i32NotAvailable;
            Max = Constants.i32NotAvailable;
            Default = Constants.i32NotAvailable;
            Value = Constants.i32NotAvailable;
            Unit = Constants.strNotAvailable;
            Resolution = Constants.strNotAvailable;
            Byte = Constants.strNotAvailable;
            // The start and length pairs mirror the text fields Byte and Bit and are set
            // independently of them.
            ByteStart = Constants.i32NotAvailable;
            ByteLength = Constants.i32NotAvailable;
            Bit = Constants.strNotAvailable;
            BitStart = Constants.i32NotAvailable;
            BitLength = Constants.i32NotAvailable;
            // Each state pairs with the numeric value of the same name.
            ValueState = EOLparameterState.NotAvailable;
            MinState = EOLparameterState.NotAvailable;
            MaxState = EOLparameterState.NotAvailable;
            DefaultState = EOLparameterState.NotAvailable;
            Report2Name = Constants.strNotAvailable;
            DesciptionDE = Constants.strNotAvailable;
            DesciptionEN = Constants.strNotAvailable;
            ParameterIsSecureFunction = false;
            ParameterIsOK = false;
        }

        public EOLparameterTyps Typ { get; set; }

        public string Name { get; set; }

        public int Min { get; set; }

        public int Max { get; set; }

        public int Default { get; set; }

        public int Value { get; set; }

        public string Unit { get; set; }

        public string Resolution { get; set; }

        public string Byte { get; set; }

        public int ByteStart { get; set; }

        public int ByteLength { get; set; }

        public string Bit { get; set; }

        public int BitStart { get; set; }

        public int BitLength { get; set; }
        
        public bool ParameterIsOK { get; set; }

        public bool ParameterIsSecureFunction { get; set; }

        public EOLparameterState ValueState { get; set; }

        public EOLparameterState MinState { get; set; }

        public EOLparameterState MaxState { get; set; }
        
        public EOLparameterState DefaultState { get; set; }

        public string Report2Name { get; set; }

        public string DesciptionDE { get; set; }

        public string DesciptionEN { get; set; }
    }
}
