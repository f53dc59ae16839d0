using System;
using System.Data;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;
using System.Windows;


//andere Librarys
using AxActXIMFLib;
using Microsoft.Win32;

namespace VALLAREX.EOL {
    #region Enum's and delegates
    /// <summary>
    /// Data type of an EOL parameter, as named in the TYP element of the definition file:
    /// unsigned/signed char, unsigned/signed short, a 2-bit field and a code byte.
    /// </summary>
    public enum EOLparameterTyps
    {
        unknown,
        UC,
        SC,
        US,
        SS,
        BIN,
        COD
    }

    /// <summary>
    /// State of a value read from the ECU, by the bands of its type.
    /// </summary>
    public enum EOLparameterState
    {
        OK,
        OutOfRange,
        ErrorIndicator,
        NotAvailable,
        CouldNotRead,
        NotInSoftwareVersion
    }

    /// <summary>
    /// A flag that may be unknown (not read from the ECU).
    /// </summary>
    public enum Tristate
    {
        tunknown,
        ttrue,
        tfalse
    }

    public delegate void EOLManagerProgressHandler(object sender, VALLAREX.EOL.ProtocolLayer.ProgressEventArgs e);
    public delegate void EOLManagerConnectionStateHandler(object sender, VALLAREX.EOL.ProtocolLayer.ConnectStateEventArgs e);
    #endregion Enum's and delegates

    #region Struct's
    /// <summary>
    /// A value type, so assigning an EOLparameter or reading one out of an array gives a copy;
    /// changing the copy leaves the stored element unchanged.
    /// </summary>
    public struct EOLparameter //EEPROM Parameter
    {
        public EOLparameterTyps Typ;

        public string Name;

        public int Min;
        public int Max;
        public int Default;
        public int Value;

        public string Unit;     // wird nicht verwendet. Kommt noch aus dem VOR
        public string Resolution; // Resolution of this parameter

        public string Byte;     //Debug info
        public int ByteStart;   //ByteStart Value
        public int ByteLength;  //Byte Lenght Value

        public string Bit;      //Debug info
        public int BitStart;    //Start Bit 
        /// <summary>
        /// Only BitLength carries the size of the parameter; Byte and Bit hold text for debugging
        /// and are never parsed here.
        /// </summary>
        public int BitLength;   //Bit Lenght, wird für uint8, uint16 etc verwendet, bzw auf 99 gesetzt für .Typ= EOLparameterTyps.ChangeRequest/ Type.VCIActivation / Type.test / Type.ASCII

        public bool ParameterIsOK;          //IO status des Parameters
        public bool ParameterIsSecureFunction;

        public EOLparameterState ValueState;
        public EOLparameterState MinState;
        public EOLparameterState MaxState;
        public EOLparameterState DefaultState;


        /// <summary>
        /// Every field is set from an argument of the same name; the argument order differs from
        /// the field order, with Resolution passed last.
        /// </summary>
        public EOLparameter(EOLparameterTyps Typ, string Name, int Min, int Max, int Default, int Value, string Unit, string Byte, int ByteStart, int ByteLength, string Bit, int BitStart, int BitLength, bool ParameterIsOK, EOLparameterState State, EOLparameterState MinState, EOLparameterState MaxState, EOLparameterState DefaultState, bool ParameterIsReadOnly, string Resolution)
        {
            this.Typ = Typ;
            this.Name = Name;
            this.Min = Min;
            this.Max = Max;
            this.Default = Default;
            this.Value = Value;
            this.Unit = Unit;
            this.Resolution = Resolution;
            this.Byte = Byte;
            this.ByteStart = ByteStart;
            this.ByteLength = ByteLength;
            this.Bit = Bit;
            this.BitStart = BitStart;
            this.BitLength = BitLength;
            this.ParameterIsOK = ParameterIsOK;
            // The State argument fills ValueState, which sits beside MinState, MaxState and
            // DefaultState with matching names.
            this.ValueState = State;
            this.MinState = MinState;
            this.MaxState = MaxState;
            this.DefaultState = DefaultState;

            // The ParameterIsReadOnly argument is stored in ParameterIsSecureFunction; the struct
            // has no field named ParameterIsReadOnly.
            ParameterIsSecureFunction = ParameterIsReadOnly; 
        }
    }

    /// <summary>
    /// Copying an EOLGroup copies the EOLparameterArray and Table references, so every copy shares
    /// the same parameter array and table.
    /// </summary>
    public struct EOLGroup
    {
        /// <summary>
        /// Each element is a struct, so updates must write to EOLparameterArray[i] directly, not to
        /// a local copy.
        /// </summary>
        public EOLparameter[] EOLparameterArray;   //Array of EOLparameter

        /// <summary>
        /// ID is held apart from hexSID, and the constructor never checks that the two agree.
        /// </summary>
        public int ID;                          //threeth byte of SID
        public string Name;                     // Name of Group  (german)
        public string NameEN;                   // Name as English
        public string NameIT;               // Name as Italian
        public string NameFR;               // Name as French
        public string NameES;               // Name as Spanish
        public string NameRU;               // Name as Russian
        public string NamePL;               // Name as Polish
        public string NameTR;               // Name as Turkish

        public string hexSID;                   // Compleete SID 

        public bool GroupIsAvailable;           // if false then not shown, not save data and the value remains the same in the eeprom.

        public Tristate GroupIsReadOnly;   // if Groupe is ReadOnly = Tristate.OnlyTrue, if Parameters.Rresolution incl xxxxxxx0/1 then is floating else Tristate.OnlyFalse
        public Tristate GroupISOverwriteSafe;   // If 'GroupIsAvailable' then  Tristate.OnlyTrue, else check if ParameterField->1byte.txt12 (Resolution) = xxxxxxx0/1 ( 0or1 = Tristate.allowFloating)

        public System.Data.DataTable Table;

        //(was used in ADVprg /Group_Test_Fkt, EolParameterAnzeigen): ECU Response solange alles okay ist einfach in Label auspacken als Debuginfo
        public string OrginalECUResponse;

        /// <summary>
        /// The argument order does not follow the field order: NameEN and OrginalECUResponse come
        /// between Table and NameIT.
        /// </summary>
        public EOLGroup(EOLparameter[] EOLparameterArray, int ID, string Name, string hexSID, bool groupIsAvailable, DataTable Table, string NameEN, string OrginalECUResponse, string NameIT, string NameFR, string NameES, string NameRU, string NamePL, string NameTR, Tristate GroupIsReadOnly, Tristate GroupISOverwriteSafe)
        {
            this.EOLparameterArray = EOLparameterArray;
            this.ID = ID;
            this.Name = Name;
            this.NameEN = NameEN;
            this.NameIT = NameIT;
            this.NameFR = NameFR;
            this.NameES = NameES;
            this.NameRU = NameRU;
            this.NamePL = NamePL;
            this.NameTR = NameTR;

            this.hexSID = hexSID;
            this.GroupIsAvailable = groupIsAvailable;
            this.Table = Table;

            this.OrginalECUResponse = OrginalECUResponse;

            this.GroupIsReadOnly = GroupIsReadOnly;
            this.GroupISOverwriteSafe = GroupISOverwriteSafe;
        }
    }

    #endregion Struct's
}
