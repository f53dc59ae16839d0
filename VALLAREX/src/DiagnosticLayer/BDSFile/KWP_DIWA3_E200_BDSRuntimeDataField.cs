/*
 * Builds a fixed table of runtime data entries as a dictionary keyed 0 to 101, with one
 * E200_RuntimeField per key. Each named entry gets a name, a number, a CVariables value, a second
 * number, a flag and a CumulationTyp. The constructor is the only place that fills the table, and
 * callers then read it or replace it through DataFields. Version and DataIsValid are header values
 * kept beside the table, and the constructor does not set them, so they start at 0 and false.
 */
#region

using System;
using System.Collections.Generic;
using VALLAREX.DiagnosticLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

#endregion

namespace VALLAREX.DiagnosticLayer.BDSFile
{
    public class KWP_DIWA3_E200_BDSRuntimeDataField
    {
        /// <summary>
        /// Every key from 0 to 101 is added in the constructor, so Dictionary.Add throws
        /// ArgumentException if a new entry reuses one of them. To change an entry, replace the
        /// value at its key instead of adding it again.
        /// </summary>
        private Dictionary<int, E200_RuntimeField> diDataFields;

        //
        //Header
        //
        private int iVersion;
        /// <summary>
        /// This class does not derive from BDSField, so this flag is separate from
        /// BDSField.DataIsValid and is only changed through the property.
        /// </summary>
        private bool bDataIsValid;

        //
        //Getter & Setter
        //
        public int Version { get { return iVersion; } set { iVersion = value; } }
        public bool DataIsValid { get { return bDataIsValid; } set { bDataIsValid = value; } }
        /// <summary>
        /// The setter swaps in a whole dictionary, so the table built by the constructor is lost
        /// unless the caller's dictionary keeps the same keys.
        /// </summary>
        public Dictionary<int, E200_RuntimeField> DataFields
        {
            get { return diDataFields; }
            set { diDataFields = value; }
        }

        //
        //Constructor
        //
        public KWP_DIWA3_E200_BDSRuntimeDataField()
        {
            //
            //Load the empty Datafields
            //
            diDataFields = new Dictionary<int, E200_RuntimeField>();

            // The second argument rises by 2 after each CVariables.US entry and by 4 after each
            // CVariables.UL entry. For example, key 0 (US) has 0 and key 1 has 2, while key 1 (UL)
            // has 2 and key 2 has 6. If an entry is inserted or its CVariables value changes,
            // every later named entry would have to shift to keep this chain.
            diDataFields.Add(0, new E200_RuntimeField("version", 0, CVariables.US, 50, true,
                CumulationTyp.Events));

            // CumulationTyp changes within a group: key 0 is Events, keys 1 and 2 are Times, and
            // keys 3 and 4 are Events again.
            diDataFields.Add(1, new E200_RuntimeField("betriebsZeit", 2, CVariables.UL, 50, true,
                CumulationTyp.Times));
            diDataFields.Add(2, new E200_RuntimeField("standzeit", 6, CVariables.UL, 50, true, CumulationTyp.Times));
            diDataFields.Add(3, new E200_RuntimeField("schreibZaehlerEeprom", 10, CVariables.UL, 50, true,
                CumulationTyp.Events));
            diDataFields.Add(4, new E200_RuntimeField("anzahl_n_GA", 14, CVariables.UL, 50, true,
                CumulationTyp.Events));
            // The fourth argument is shared by each run of adjacent entries: 50 for keys 0 to 4,
            // 51 for 5 to 12, 52 for 13 to 16, 53 for 17 to 25, 54 for 26 to 31, 55 for 32 to 44,
            // 57 for 53 to 58 and 61 for 59 to 69.
            diDataFields.Add(5, new E200_RuntimeField("zeitEKAbschaltung", 18, CVariables.UL, 51, true,
                CumulationTyp.Times));
            diDataFields.Add(6, new E200_RuntimeField("zeitErsterGang", 22, CVariables.UL, 51, true,
                CumulationTyp.Times));
            diDataFields.Add(7, new E200_RuntimeField("zeitZweiterGang", 26, CVariables.UL, 51, true,
                CumulationTyp.Times));
            diDataFields.Add(8, new E200_RuntimeField("zeitDritterGang", 30, CVariables.UL, 51, true,
                CumulationTyp.Times));
            diDataFields.Add(9, new E200_RuntimeField("zeitVierterGang", 34, CVariables.UL, 51, true,
                CumulationTyp.Times));
            diDataFields.Add(10, new E200_RuntimeField("zeitRWGang", 38, CVariables.UL, 51, true,
                CumulationTyp.Times));
            // Keys 11 and 12 are the first entries whose fifth argument is false. It is true for
            // every other named entry except keys 59 to 69. Both are CVariables.US, so each adds
            // only 2, which takes the chain from 42 to 44 to 46.
            diDataFields.Add(11, new E200_RuntimeField("anzahlVWGNotbetrieb", 42, CVariables.US, 51, false,
                CumulationTyp.Events));
            diDataFields.Add(12, new E200_RuntimeField("anzahlRWGNotbetrieb", 44, CVariables.US, 51, false,
                CumulationTyp.Events));

            // Four entries, keys 13 to 16, all CumulationTyp.Events, running from 46 to 58 in
            // steps of 4.
            diDataFields.Add(13, new E200_RuntimeField("anzahlSchaltEKABTo1", 46, CVariables.UL, 52, true,
                CumulationTyp.Events));
            diDataFields.Add(14, new E200_RuntimeField("anzahlSchalt1To2", 50, CVariables.UL, 52, true,
                CumulationTyp.Events));
            diDataFields.Add(15, new E200_RuntimeField("anzahlSchalt2To3", 54, CVariables.UL, 52, true,
                CumulationTyp.Events));
            diDataFields.Add(16, new E200_RuntimeField("anzahlSchalt3To4", 58, CVariables.UL, 52, true,
                CumulationTyp.Events));

            // Nine entries, keys 17 to 25, running from 62 to 94 in steps of 4, all
            // CumulationTyp.Times.
            diDataFields.Add(17, new E200_RuntimeField("zeitLgStufe0", 62, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(18, new E200_RuntimeField("zeitLgStufe1", 66, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(19, new E200_RuntimeField("zeitLgStufe2", 70, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(20, new E200_RuntimeField("zeitLgStufe3", 74, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(21, new E200_RuntimeField("zeitLgStufe4", 78, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(22, new E200_RuntimeField("zeitLgStufe5", 82, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(23, new E200_RuntimeField("zeitLgStufe6", 86, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(24, new E200_RuntimeField("zeitLgStufe7", 90, CVariables.UL, 53, true,
                CumulationTyp.Times));
            diDataFields.Add(25, new E200_RuntimeField("zeitLgFehler", 94, CVariables.UL, 53, true,
                CumulationTyp.Times));

            // Six entries, keys 26 to 31, running from 98 to 118 in steps of 4, all
            // CumulationTyp.Times.
            diDataFields.Add(26, new E200_RuntimeField("zeitNeutral", 98, CVariables.UL, 54, true,
                CumulationTyp.Times));
            diDataFields.Add(27, new E200_RuntimeField("zeitRueckwaerts", 102, CVariables.UL, 54, true,
                CumulationTyp.Times));
            diDataFields.Add(28, new E200_RuntimeField("zeitSperrtaste1", 106, CVariables.UL, 54, true,
                CumulationTyp.Times));
            diDataFields.Add(29, new E200_RuntimeField("zeitSperrtaste2", 110, CVariables.UL, 54, true,
                CumulationTyp.Times));
            diDataFields.Add(30, new E200_RuntimeField("zeitSperrtaste3", 114, CVariables.UL, 54, true,
                CumulationTyp.Times));
            diDataFields.Add(31, new E200_RuntimeField("zeitDTaste", 118, CVariables.UL, 54, true,
                CumulationTyp.Times));

            // Thirteen entries, keys 32 to 44, running from 122 to 170 in steps of 4 (122 + 12 × 4
            // = 170). Key 44 closes the first named block.
            diDataFields.Add(32, new E200_RuntimeField("zeitOelTempKleiner_50", 122, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(33, new E200_RuntimeField("zeitOelTempKleiner_59", 126, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(34, new E200_RuntimeField("zeitOelTempKleiner_69", 130, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(35, new E200_RuntimeField("zeitOelTempKleiner_79", 134, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(36, new E200_RuntimeField("zeitOelTempKleiner_89", 138, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(37, new E200_RuntimeField("zeitOelTempKleiner_99", 142, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(38, new E200_RuntimeField("zeitOelTempKleiner_109", 146, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(39, new E200_RuntimeField("zeitOelTempKleiner_119", 150, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(40, new E200_RuntimeField("zeitOelTempKleiner_129", 154, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(41, new E200_RuntimeField("zeitOelTempKleiner_139", 158, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(42, new E200_RuntimeField("zeitOelTempKleiner_149", 162, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(43, new E200_RuntimeField("zeitOelTempAb150", 166, CVariables.UL, 55, true,
                CumulationTyp.Times));
            diDataFields.Add(44, new E200_RuntimeField("zeitOelTempFehler", 170, CVariables.UL, 55, true,
                CumulationTyp.Times));

            // Keys 45 to 52 hold objects from the parameterless constructor, which keeps the keys
            // gap-free. They add nothing to the numeric chain: key 44 (UL) has 170, and key 53
            // picks up at 174.
            diDataFields.Add(45, new E200_RuntimeField());
            diDataFields.Add(46, new E200_RuntimeField());
            diDataFields.Add(47, new E200_RuntimeField());
            diDataFields.Add(48, new E200_RuntimeField());
            diDataFields.Add(49, new E200_RuntimeField());
            diDataFields.Add(50, new E200_RuntimeField());
            diDataFields.Add(51, new E200_RuntimeField());
            diDataFields.Add(52, new E200_RuntimeField());

            // Six entries, keys 53 to 58, running from 174 to 194 in steps of 4, all
            // CumulationTyp.Events and all with 57 as the fourth argument.
            diDataFields.Add(53, new E200_RuntimeField("anzahlBremse1G", 174, CVariables.UL, 57, true,
                CumulationTyp.Events));
            diDataFields.Add(54, new E200_RuntimeField("anzahlBremseAK1", 178, CVariables.UL, 57, true,
                CumulationTyp.Events));
            diDataFields.Add(55, new E200_RuntimeField("anzahlBremseAK2", 182, CVariables.UL, 57, true,
                CumulationTyp.Events));
            diDataFields.Add(56, new E200_RuntimeField("anzahlBremseAK3", 186, CVariables.UL, 57, true,
                CumulationTyp.Events));
            diDataFields.Add(57, new E200_RuntimeField("anzahlBremseAK4", 190, CVariables.UL, 57, true,
                CumulationTyp.Events));
            diDataFields.Add(58, new E200_RuntimeField("anzahlBremseFBAUS", 194, CVariables.UL, 57, true,
                CumulationTyp.Events));

            // Eleven entries, keys 59 to 69, all with the fifth argument false and 61 as the
            // fourth argument, running from 198 to 238 in steps of 4.
            diDataFields.Add(59, new E200_RuntimeField("anzahl_n_GA_1G", 198, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(60, new E200_RuntimeField("anzahl_n_GA_2G", 202, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(61, new E200_RuntimeField("anzahl_n_GA_3G", 206, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(62, new E200_RuntimeField("anzahl_n_GA_4G", 210, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(63, new E200_RuntimeField("anzahl_n_GA_BR1G", 214, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(64, new E200_RuntimeField("anzahl_n_GA_BRAK1", 218, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(65, new E200_RuntimeField("anzahl_n_GA_BRAK2", 222, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(66, new E200_RuntimeField("anzahl_n_GA_BRAK3", 226, CVariables.UL, 61, false,
                CumulationTyp.Events));
            diDataFields.Add(67, new E200_RuntimeField("anzahl_n_GA_BRAK4", 230, CVariables.UL, 61, false,
                CumulationTyp.Events));

            // This entry has the same arguments as its neighbours, so it takes a step of 4 in the
            // chain like any other named entry.
            diDataFields.Add(68, new E200_RuntimeField("Platzhalter10", 234, CVariables.UL, 61, false,
                CumulationTyp.Events));

            // This is the last named entry. It sits at 238 with CVariables.UL, so the chain ends 4
            // further on, at 242.
            diDataFields.Add(69, new E200_RuntimeField("basisblockCtrl", 238, CVariables.UL, 61, false,
                CumulationTyp.Events));

            // Keys 70 to 101 are 32 more parameterless entries, which brings the table to 102
            // keys. Of these, 62 carry a name and arguments and 40 are blank.
            diDataFields.Add(70, new E200_RuntimeField());
            diDataFields.Add(71, new E200_RuntimeField());
            diDataFields.Add(72, new E200_RuntimeField());
            diDataFields.Add(73, new E200_RuntimeField());
            diDataFields.Add(74, new E200_RuntimeField());
            diDataFields.Add(75, new E200_RuntimeField());
            diDataFields.Add(76, new E200_RuntimeField());
            diDataFields.Add(77, new E200_RuntimeField());
            diDataFields.Add(78, new E200_RuntimeField());
            diDataFields.Add(79, new E200_RuntimeField());
            diDataFields.Add(80, new E200_RuntimeField());
            diDataFields.Add(81, new E200_RuntimeField());
            diDataFields.Add(82, new E200_RuntimeField());
            diDataFields.Add(83, new E200_RuntimeField());
            diDataFields.Add(84, new E200_RuntimeField());
            diDataFields.Add(85, new E200_RuntimeField());
            diDataFields.Add(86, new E200_RuntimeField());
            diDataFields.Add(87, new E200_RuntimeField());
            diDataFields.Add(88, new E200_RuntimeField());
            diDataFields.Add(89, new E200_RuntimeField());
            diDataFields.Add(90, new E200_RuntimeField());
            diDataFields.Add(91, new E200_RuntimeField());
            diDataFields.Add(92, new E200_RuntimeField());
            diDataFields.Add(93, new E200_RuntimeField());
            diDataFields.Add(94, new E200_RuntimeField());
            diDataFields.Add(95, new E200_RuntimeField());
            diDataFields.Add(96, new E200_RuntimeField());
            diDataFields.Add(97, new E200_RuntimeField());
            diDataFields.Add(98, new E200_RuntimeField());
            diDataFields.Add(99, new E200_RuntimeField());
            diDataFields.Add(100, new E200_RuntimeField());
            diDataFields.Add(101, new E200_RuntimeField());
        }
    }
}
