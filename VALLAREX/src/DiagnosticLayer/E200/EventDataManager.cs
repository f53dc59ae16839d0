/*
 * Turns a raw E200 ECU event into display data. GetEventData copies the raw numeric fields and
 * then fills text fields by decoding codes against an XML event file, plus a help page path built
 * from the settings. Most decoders turn a number into a node key, such as "ID_0000" plus padded
 * digits. They ask the shared XMLReader for that node in a named section and pass the text to use
 * when the node is absent. GetFehlerart first picks a decoder by ErrorLocation, and each decoder
 * then tests bits of ErrorTyp, and sometimes of AmbientCondition3, in a fixed priority order.
 */
using System;
using System.Collections;
using System.IO;
using VALLAREX.BasisApplicationLayer.Converter;
using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.BasisApplicationLayer.IO.XML;
using VALLAREX.BasisApplicationLayer.Settings;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.E200
{
    public class EventDataManager
    {
        /// <summary>
        /// The reader is bound once to FilenameE200EventXML, and every XML lookup below goes
        /// through it.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.IO.XML.XMLReader objXmlReader;
        private VALLAREX.BasisApplicationLayer.FilenameManagement objFilenameManager;
        /// <summary>
        /// Read only by GetEventHelpPage, for the description folder and the help language.
        /// </summary>
        private VALLAREX.BasisApplicationLayer.Settings.Settings objSettings;


        /// <summary>
        /// Each instance builds its own Settings and FilenameManagement. The reader has to be
        /// created after the filename manager because it takes its file name from it.
        /// </summary>
        public EventDataManager()
        {
            this.objSettings = new VALLAREX.BasisApplicationLayer.Settings.Settings();
            this.objFilenameManager = new VALLAREX.BasisApplicationLayer.FilenameManagement();
            this.objXmlReader = new VALLAREX.BasisApplicationLayer.IO.XML.XMLReader(this.objFilenameManager.FilenameE200EventXML);
        }

        
        /// <summary>
        /// Returns a filled object with DataIsValid set to true. If any copy or decoder throws, it
        /// returns a fresh object in which this method has set nothing, so callers can test
        /// DataIsValid instead of catching.
        /// </summary>
        public E200_EventData GetEventData(E200_EcuEvent rawData)
        {
            try
            {
                E200_EventData data = new E200_EventData();

                data.AmbientCondition1 = rawData.AmbientCondition1;
                data.AmbientCondition2 = rawData.AmbientCondition2;
                data.AmbientCondition3 = rawData.AmbientCondition3;
                data.AmbientCondition4 = rawData.AmbientCondition4;
                data.Counter = rawData.Counter;
                data.ErrorLocation = rawData.ErrorLocation;
                data.ErrorTyp = rawData.ErrorTyp;
                data.Frequency = rawData.Frequency;
                data.Priority = rawData.Priority;

                // The decoders run after the raw copies. An exception in any one of them discards
                // the whole result, including fields already set.
                data.Betriebszustand = GetBetriebszustand(rawData);
                data.EventHelpPage = GetEventHelpPage(rawData);
                data.Fehlerart = GetFehlerart(rawData);
                data.Fehlerort = GetFehlerort(rawData);
                data.Fehlerklasse = GetFehlerklasse(rawData);
                data.Motordrehzahl = GetMotordrehzahl(rawData);
                data.Öltemperatur = GetÖltemperatur(rawData);

                // Reached only after every decoder has returned without throwing.
                data.DataIsValid = true;

                return data;
            }
            catch
            {
                return new E200_EventData();
            }
        }


        /// <summary>
        /// Formats AmbientCondition4 as upper-case hex with at least three digits and looks it up
        /// in E200Umgebungsbedingungen. For example, 26 becomes "01A" and then the key
        /// "ID_000001A". A missing node gives Constants.strError.
        /// </summary>
        private String GetBetriebszustand(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String strValue = rawData.AmbientCondition4.ToString("X3");

            return this.objXmlReader.GetEventNode("E200Umgebungsbedingungen", "ID_0000" + strValue, Constants.strError);
        }

        /// <summary>
        /// Builds
        /// &lt;PathDescFiles&gt;/&lt;language&gt;/EventHelp/&lt;prefix&gt;&lt;language&gt;.htm. The
        /// prefix comes from the ErrorLocation table below, and the language is
        /// ActualHelpDescLanguage as text. For example, location 33 with language L gives
        /// .../L/EventHelp/000023_L.htm.
        /// </summary>
        private String GetEventHelpPage(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String strFilename = "";
            String strPath = "";

            strPath = System.IO.Path.Combine(this.objSettings.AllSettings.PathsAndFilesSets.PathDescFiles, this.objSettings.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString(), "EventHelp");

            // Maps locations to file-name prefixes. Locations not listed fall to default,
            // including 10 and 63, which GetFehlerart does decode.
            switch (rawData.ErrorLocation)
            {
                case 1: 
                    strFilename = "000017_";
                    break;
                case 2: 
                    strFilename = "000018_";
                    break;
                case 3: 
                    strFilename = "000019_";
                    break;
                case 4: 
                    strFilename = "000020_";
                    break;
                case 31: 
                    strFilename = "000021_";
                    break;
                case 32: 
                    strFilename = "000022_";
                    break;
                case 33: 
                    strFilename = "000023_";
                    break;
                case 34: 
                    strFilename = "000024_";
                    break;
                case 35: 
                    strFilename = "000026_";
                    break;
                case 36: 
                    strFilename = "000025_";
                    break;
                case 37: 
                    strFilename = "000028_";
                    break;
                case 38: 
                    strFilename = "000030_";
                    break;
                case 39: 
                    strFilename = "000027_";
                    break;
                case 43: 
                    strFilename = "000031_";
                    break;
                case 44: 
                    strFilename = "000032_";
                    break;
                case 45: 
                    strFilename = "000033_";
                    break;
                case 47: 
                    strFilename = "000034_";
                    break;
                case 48: 
                    strFilename = "000035_";
                    break;
                case 51: 
                    strFilename = "000036_";
                    break;
                case 58: 
                    strFilename = "000037_";
                    break;
                case 59: 
                    strFilename = "000038_";
                    break;
                case 61: 
                    strFilename = "000039_";
                    break;
                case 62: 
                    strFilename = "000039_";
                    break;
                case 64: 
                    strFilename = "000047_";
                    break;
                case 91: 
                    strFilename = "000049_";
                    break;
                case 92: 
                    strFilename = "000050_";
                    break;
                case 93: 
                    strFilename = "000051_";
                    break;
                case 94: 
                    strFilename = "000052_";
                    break;
                case 151: 
                    strFilename = "000053_";
                    break;
                case 181: 
                    strFilename = "000054_";
                    break;
                case 190: 
                    strFilename = "000055_";
                    break;
                // With an empty prefix the file name reduces to <language>.htm in the EventHelp
                // folder, so the result then depends on whether such a file exists.
                default: 
                    strFilename = "";
                    break;
            }

            strFilename = System.IO.Path.Combine(strPath, strFilename + this.objSettings.AllSettings.ApplicationSets.ActualHelpDescLanguage.ToString() + ".htm");
            
            // A path is returned only if the file exists. A missing help file yields strError
            // rather than a path that cannot be opened.
            if (System.IO.File.Exists(strFilename))
                return strFilename;
            else
                return Constants.strError;
        }

        /// <summary>
        /// Pads ErrorLocation to three decimal digits to form the key in E200Fehlerorte. For
        /// example, 7 becomes "007" and then "ID_0000007". If the node is absent, the padded number
        /// itself is returned, so the location still shows as "007".
        /// </summary>
        private String GetFehlerort(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String strValue = rawData.ErrorLocation.ToString("D3");

            return this.objXmlReader.GetEventNode("E200Fehlerorte", "ID_0000" + strValue, strValue);
        }


        /// <summary>
        /// Dispatches on ErrorLocation. Locations 1–3 go to the Drehzahlsensor decoder, 4 to
        /// Temperatursensor and 10 to Ölstandsensor. Locations 31–39, 41, 43–51, 58 and 59 all
        /// share Magnetventile. Locations 61–65 each have their own decoder, as do 91–94 and 151.
        /// </summary>
        private String GetFehlerart(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";

            switch (rawData.ErrorLocation)
            {
                //Drehzahlsensoren
                case 1:
                    {
                        str = GetFehlerart_Drehzahlsensor(rawData);
                        break;
                    }
                //Drehzahlsensor Hinterachse
                case 2:
                    {
                        str = GetFehlerart_Drehzahlsensor(rawData);
                        break;
                    }
                //Drehzahlsensor Vorderachse
                case 3:
                    {
                        str = GetFehlerart_Drehzahlsensor(rawData);
                        break;
                    }
                //Ölthermometer
                case 4:
                    {
                        str = GetFehlerart_Temperatursensor(rawData);
                        break;
                    }
                //Ölstandssensor
                case 10:
                    {
                        str = GetFehlerart_Ölstandsensor(rawData);
                        break;
                    }
                //Wendemagnet Vorwärts
                case 31:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Wendemagnet Rückwärts
                case 32:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Wandlerüberbrückungsmagnet
                case 33:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Schmiermagnet
                case 34:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Feststeller Magnet
                case 35:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Hinterachs-Quersperre
                case 36:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Eintreibmagnet für Autom.Ölstandschutz (AÖSS)
                case 37:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //ZSW-Schmiermagnet
                case 38:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //ZSW-Wendemagnet Vorwärts
                case 39:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //ZSW-Wendemagnet Rückwärts
                case 41:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                //Wandlerlockeren
                case 43:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Anfahrkupplung
                case 44:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Simmeringkühlung
                case 45:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Lüftbremse
                case 46:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Überschreitende/Unterschreiteende Anzahl von Magneten
                case 47:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Anpressdruckmagnet
                case 48:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Lingegehäusegetriebeschmierung
                case 49:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Anpressmagnet Galopprückkehr
                case 50:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Kraftstoffmagnet
                case 51:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Differentialsperrmagnet
                case 58:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Trennkupplung
                case 59:
                    {
                        str = GetFehlerart_Magnetventile(rawData);
                        break;
                    }
                // Fußbremsgeber
                case 61:
                    {
                        str = GetFehlerart_Fußbremsgeber(rawData);
                        break;
                    }
                // Handbremsgeber
                case 62:
                    {
                        str = GetFehlerart_Handbremsgeber(rawData);
                        break;
                    }
                // Lastgeber/Fahrpedal
                case 63:
                    {
                        str = GetFehlerart_Lastgeber(rawData);
                        break;
                    }
                // Tastenschalter
                case 64:
                    {
                        str = GetFehlerart_Tastenschalter(rawData);
                        break;
                    }
                //Verteilerkasten Retarder/Zusatzantriebne
                case 65:
                    {
                        str = GetFehlerart_VDKR(rawData);
                        break;
                    }
                // Reset Hauptrechner
                case 91:
                    {
                        str = GetFehlerart_ResetHauptrechner(rawData);
                        break;
                    }
                // Meldungen der Rechnersoftware
                case 92:
                    {
                        str = GetFehlerart_MeldungSoftware(rawData);
                        break;
                    }
                // CAN-Fehler
                case 93:
                    {
                        str = GetFehlerart_CANerror(rawData);
                        break;
                    }
                // MMR Ansteurung
                case 94:
                    {
                        str = GetFehlerart_MMRerror(rawData);
                        break;
                    }
                // SafetyControler
                case 151:
                    {
                        str = GetFehlerart_SafetyControler(rawData);
                        break;
                    }
                // Any location without a case, such as 0, 40 or 60, returns strError without an
                // XML lookup.
                default:
                    str = Constants.strError;
                    break;
            }

            return str;
        }

        /// <summary>
        /// Checks ErrorTyp bit indices 0, 1 and 7 in that order and reports only the first one that
        /// is set. With indices 0 and 7 both set, the result is the ID_0000001 text. With none of
        /// them set, it is the generic ID_0000000 text.
        /// </summary>
        private String GetFehlerart_Drehzahlsensor(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[0] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000001", Constants.strError);
            }
            else if (bits[1] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000002", Constants.strError);
            }
            else if (bits[7] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000003", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Uses the same first-match scheme over indices 1 to 5, where index n maps to key
        /// ID_000000(n+3): 1 gives ID_0000004 and 5 gives ID_0000008. Index 0 is not tested.
        /// </summary>
        private String GetFehlerart_Temperatursensor(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[1] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000004", Constants.strError);
            }
            else if (bits[2] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000005", Constants.strError);
            }
            else if (bits[3] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000006", Constants.strError);
            }
            else if (bits[4] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000007", Constants.strError);
            }
            else if (bits[5] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000008", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Only index 0 of ErrorTyp matters here and gives ID_0000009. Every other bit pattern
        /// gives the generic ID_0000000 text.
        /// </summary>
        private String GetFehlerart_Ölstandsensor(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[0] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000009", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Shared by every valve location. Only ErrorTyp index 4 is tested and gives ID_0000010, so
        /// the result text is the same for every location in that group.
        /// </summary>
        private String GetFehlerart_Magnetventile(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[4] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000010", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Needs two conditions at once: ErrorTyp index 0 and index 1 of AmbientCondition3. If only
        /// one of them is set, the generic ID_0000000 text is returned.
        /// </summary>
        private String GetFehlerart_Fußbremsgeber(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);
            BitArray bits2 = Converter.IntToBitArray(rawData.AmbientCondition3);

            if (bits[0] == true && bits2[1] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000011", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Tests index 3 of ErrorTyp and returns the same ID_0000011 text as the Fußbremsgeber and
        /// Tastenschalter decoders.
        /// </summary>
        private String GetFehlerart_Handbremsgeber(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[3] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000011", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Builds a two-part text: a sensor part from AmbientCondition3, then a type part from
        /// ErrorTyp, joined by a space. Missing nodes fall back to a single space instead of
        /// strError, so a missing node only leaves blanks in the text.
        /// </summary>
        private String GetFehlerart_Lastgeber(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            String str2 = "";
            BitArray bits_type = Converter.IntToBitArray(rawData.ErrorTyp);
            BitArray bits_1_2 = Converter.IntToBitArray(rawData.AmbientCondition3);

            #region Sensorfehler bestimmen

            // These checks are separate ifs, not else-if, so the highest set index among 0–7 wins.
            // With indices 0 and 2 set, str2 ends up as the ID_0000103 text. With none set, str2
            // stays empty.
            if (bits_1_2[0] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000101", " ");
            }
            if (bits_1_2[1] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000102", " ");
            }
            if (bits_1_2[2] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000103", " ");
            }
            if (bits_1_2[3] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000104", " ");
            }
            if (bits_1_2[4] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000105", " ");
            }
            if (bits_1_2[5] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000106", " ");
            }
            if (bits_1_2[6] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000107", " ");
            }
            if (bits_1_2[7] == true)
            {
                str2 = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000108", " ");
            }

            #endregion

            #region Sensorfehlerinformation bestimmen

            // Here the chain is else-if, so the lowest set index among 0–4 wins. For example,
            // indices 1 and 3 set gives the ID_0000201 text, appended after str2 and a space.
            if (bits_type[0] == true)
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000200", " ");
            }
            else if (bits_type[1] == true)
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000201", " ");
            }
            else if (bits_type[2] == true)
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000202", " ");
            }
            else if (bits_type[3] == true)
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000203", " ");
            }
            else if (bits_type[4] == true)
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000204", " ");
            }
            else
            {
                str = str2 + " " + this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", " ");
            }

            #endregion

            return str;
        }

        /// <summary>
        /// Only ErrorTyp index 0 is tested. Its ID_0000011 text is shared with the two brake
        /// decoders.
        /// </summary>
        private String GetFehlerart_Tastenschalter(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";

            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[0] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000011", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Only ErrorTyp index 0 is tested and gives ID_0000307; otherwise the generic text is
        /// returned.
        /// </summary>
        private String GetFehlerart_VDKR(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            BitArray bits = Converter.IntToBitArray(rawData.ErrorTyp);

            if (bits[0] == true)
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000307", Constants.strError);
            }
            else
            {
                str = this.objXmlReader.GetEventNode("E200Fehlerarten", "ID_0000000", Constants.strError);
            }

            return str;
        }

        /// <summary>
        /// Uses AmbientCondition1 as the key instead of ErrorTyp: four upper-case hex digits after
        /// "ID_A0". For example, 300 becomes "012C" and then "ID_A0012C".
        /// </summary>
        private String GetFehlerart_ResetHauptrechner(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            String str1 = "ID_A0" + rawData.AmbientCondition1.ToString("X4");

            str = this.objXmlReader.GetEventNode("E200Fehlerarten", str1, Constants.strError);

            return str;
        }

        /// <summary>
        /// The key is "ID_B000" plus ErrorTyp as at least three decimal digits. For example, 5
        /// gives "ID_B000005".
        /// </summary>
        private String GetFehlerart_MeldungSoftware(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            String str1 = "ID_B000" + rawData.ErrorTyp.ToString("D3");

            str = this.objXmlReader.GetEventNode("E200Fehlerarten", str1, Constants.strError);

            return str;
        }

        /// <summary>
        /// Same scheme with the prefix "ID_C000". For example, ErrorTyp 42 gives "ID_C000042".
        /// </summary>
        private String GetFehlerart_CANerror(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            String str1 = "ID_C000" + rawData.ErrorTyp.ToString("D3");

            str = this.objXmlReader.GetEventNode("E200Fehlerarten", str1, Constants.strError);

            return str;
        }

        /// <summary>
        /// Builds its text directly, without the XML file. It combines AmbientCondition1 as two
        /// digits with the value AmbientCondition2 / (10 × AmbientCondition3). For example, inputs
        /// 1, 250 and 5 give "N° 01  Value: 5 %".
        /// </summary>
        private String GetFehlerart_MMRerror(E200_EcuEvent rawData)
        {
            // this function is DE only!
            double ans = 0; 
            String str = "N° " + rawData.AmbientCondition1.ToString("D2") + "  Value: ";

            // Gain
            ans = rawData.AmbientCondition2 / ((double)10 * rawData.AmbientCondition3);
            // The divisor is a double, so the quotient keeps its fraction (255 / 50 gives 5.1).
            // ToString uses the current culture's decimal separator.
            str = str + ans.ToString() + " %";

            return str;
        }

        private String GetFehlerart_SafetyControler(E200_EcuEvent rawData)
        {
            // this function is DE only!
            String str = "";
            String str1 = "ID_D0000" + rawData.ErrorTyp.ToString("D2");

            str = this.objXmlReader.GetEventNode("E200Fehlerarten", str1, Constants.strError);

            return str;
        }


        /// <summary>
        /// Returns strError for every event and does not read rawData.
        /// </summary>
        private String GetFehlerklasse(E200_EcuEvent rawData)
        {
            return Constants.strError;
        }


        /// <summary>
        /// Passes AmbientCondition2 through when it lies in 0–5000 inclusive. Anything else, such
        /// as 6000 or -1, becomes Constants.i32Error.
        /// </summary>
        private int GetMotordrehzahl(E200_EcuEvent rawData)
        {
            if (rawData.AmbientCondition2 >= 0 && rawData.AmbientCondition2 <= 5000)
                return rawData.AmbientCondition2;
            else
                return Constants.i32Error;
        }


        /// <summary>
        /// Accepts AmbientCondition1 from −51 to 180 inclusive but also treats exactly 0 as
        /// invalid. Both 0 and a value like 200 return Constants.i32Error.
        /// </summary>
        private int GetÖltemperatur(E200_EcuEvent rawData)
        {
            if (rawData.AmbientCondition1 >= -51 && rawData.AmbientCondition1 <= 180 && rawData.AmbientCondition1 != 0)
                return rawData.AmbientCondition1;
            else
                return Constants.i32Error;
        }
    }
}
