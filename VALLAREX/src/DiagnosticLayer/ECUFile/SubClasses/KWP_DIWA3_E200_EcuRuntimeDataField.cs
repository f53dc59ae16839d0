/*
 * Describes the byte layout of one runtime-data record as a dictionary of 102 E200_RuntimeField
 * entries keyed 0 to 101. Each entry fixes a field's name, its byte offset in the raw record, and
 * its integer type, which sets its byte length through E200_RuntimeField.Typ. It also fixes a
 * display identifier, a visibility flag and whether the field is cumulated as a time or as an
 * event count. The constructor builds the whole table. Every Value starts at
 * Constants.i32NotAvailable and every entry's DataIsValid starts false, to be filled in later.
 */
using System;
using System.Collections.Generic;

using VALLAREX.BasisApplicationLayer.Defines;
using VALLAREX.DiagnosticLayer.ECUFile.SubClasses;

namespace VALLAREX.DiagnosticLayer.ECUFile.SubClasses
{
    /** \brief Aktuelle Daten
     */
    public class KWP_DIWA3_E200_EcuRuntimeDataField : ECUField
    {
        /// <summary>
        /// Keyed by a running index that follows the field order in the raw record. The key, not
        /// the Identifier, is the unique handle, since many entries share one Identifier.
        /// </summary>
        private Dictionary<Int32, E200_RuntimeField> diDataFields;
        /// <summary>
        /// Separate from the entry named version at key 0; nothing in this class copies one into
        /// the other, and the constructor leaves it at the Int32 default of 0.
        /// </summary>
        private Int32 iVersion;

        public Int32 Version
        {
            get { return iVersion; }
            set { iVersion = value; }
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so changes made through an entry, such as
        /// setting Value or DataIsValid, are visible to every holder of this object.
        /// </summary>
        public Dictionary<Int32, E200_RuntimeField> DataFields
        {
            get
            {
                return diDataFields;
            }

            // Replaces the whole table at once without any check, so a caller can swap in a layout
            // of a different size or even null, and every later lookup goes against the new
            // object.
            set
            {
                diDataFields = value;
            }
        }

        /** \brief Konstruktor initialisiert die aktuelle Datenansicht 
         * Definiert alle Felder der aktuellen Daten inkl. Typ, Name, Position, Identifier, Visualisierung 
         */
        public KWP_DIWA3_E200_EcuRuntimeDataField()
        {
            // The entries are laid out back to back: each Position equals the previous Position
            // plus the previous Length, where US takes 2 bytes, UL 4 and UC 1. The last entry
            // starts at 380 and is 4 bytes long, so a complete record spans 384 bytes; inserting
            // or resizing a field means rewriting every later offset.
            this.diDataFields = new Dictionary<Int32, E200_RuntimeField>();
            // Identifier groups consecutive entries into blocks (50, 51, 52, 53, 54, 55, 56, 57
            // and 61 in this table) rather than naming single fields; keys 0 to 4 share 50.
            this.diDataFields.Add(0,   new E200_RuntimeField("version", 0, Defines.CVariables.US, 50, true, CumulationTyp.Events));
            // Key 1 is the first 4-byte field: version occupies bytes 0 and 1, so this one starts
            // at 2 and ends at 5, and the next begins at 6.
            this.diDataFields.Add(1,   new E200_RuntimeField("betriebsZeit", 2, Defines.CVariables.UL, 50, true, CumulationTyp.Times));
            this.diDataFields.Add(2,   new E200_RuntimeField("standzeit", 6, Defines.CVariables.UL, 50, true, CumulationTyp.Times));
            this.diDataFields.Add(3,   new E200_RuntimeField("schreibZaehlerEeprom", 10, Defines.CVariables.UL, 50, true, CumulationTyp.Times));
            // Marked Events while keys 1 to 3 are Times; CumulationTyp is set per entry, not per
            // Identifier block.
            this.diDataFields.Add(4,   new E200_RuntimeField("anzahl_n_GA", 14, Defines.CVariables.UL, 50, true, CumulationTyp.Events));
            // Block 51 starts here and runs to key 12. It covers six 4-byte time fields from
            // offset 18 to 41, followed by two 2-byte counters.
            this.diDataFields.Add(5,   new E200_RuntimeField("zeitEKAbschaltung", 18, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            this.diDataFields.Add(6,   new E200_RuntimeField("zeitErsterGang", 22, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            this.diDataFields.Add(7,   new E200_RuntimeField("zeitZweiterGang", 26, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            this.diDataFields.Add(8,   new E200_RuntimeField("zeitDritterGang", 30, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            this.diDataFields.Add(9,   new E200_RuntimeField("zeitVierterGang", 34, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            this.diDataFields.Add(10,  new E200_RuntimeField("zeitRWGang", 38, Defines.CVariables.UL, 51, true, CumulationTyp.Times));
            // First 2-byte field after the 4-byte run: it occupies 42 and 43, the next one takes
            // 44 and 45, so key 13 starts at offset 46.
            this.diDataFields.Add(11,  new E200_RuntimeField("anzahlVWGNotbetrieb", 42, Defines.CVariables.US, 51, true, CumulationTyp.Events));
            this.diDataFields.Add(12,  new E200_RuntimeField("anzahlRWGNotbetrieb", 44, Defines.CVariables.US, 51, true, CumulationTyp.Events));
            // Block 52 holds four 4-byte event counters at 46, 50, 54 and 58.
            this.diDataFields.Add(13,  new E200_RuntimeField("anzahlSchaltEKABTo1", 46, Defines.CVariables.UL, 52, true, CumulationTyp.Events));
            this.diDataFields.Add(14,  new E200_RuntimeField("anzahlSchalt1To2", 50, Defines.CVariables.UL, 52, true, CumulationTyp.Events));
            this.diDataFields.Add(15,  new E200_RuntimeField("anzahlSchalt2To3", 54, Defines.CVariables.UL, 52, true, CumulationTyp.Events));
            this.diDataFields.Add(16,  new E200_RuntimeField("anzahlSchalt3To4", 58, Defines.CVariables.UL, 52, true, CumulationTyp.Events));
            // Block 53 is nine consecutive 4-byte time fields, keys 17 to 25, from offset 62
            // through 97.
            this.diDataFields.Add(17,  new E200_RuntimeField("zeitLgStufe0", 62, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(18,  new E200_RuntimeField("zeitLgStufe1", 66, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(19,  new E200_RuntimeField("zeitLgStufe2", 70, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(20,  new E200_RuntimeField("zeitLgStufe3", 74, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(21,  new E200_RuntimeField("zeitLgStufe4", 78, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(22,  new E200_RuntimeField("zeitLgStufe5", 82, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(23,  new E200_RuntimeField("zeitLgStufe6", 86, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(24,  new E200_RuntimeField("zeitLgStufe7", 90, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            this.diDataFields.Add(25,  new E200_RuntimeField("zeitLgFehler", 94, Defines.CVariables.UL, 53, true, CumulationTyp.Times));
            // Block 54, keys 26 to 31, is again all 4-byte times; it starts at 98 because the
            // preceding nine fields ended at 97.
            this.diDataFields.Add(26,  new E200_RuntimeField("zeitNeutral", 98, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            this.diDataFields.Add(27,  new E200_RuntimeField("zeitRueckwaerts", 102, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            this.diDataFields.Add(28,  new E200_RuntimeField("zeitSperrtaste1", 106, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            this.diDataFields.Add(29,  new E200_RuntimeField("zeitSperrtaste2", 110, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            this.diDataFields.Add(30,  new E200_RuntimeField("zeitSperrtaste3", 114, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            this.diDataFields.Add(31,  new E200_RuntimeField("zeitDTaste", 118, Defines.CVariables.UL, 54, true, CumulationTyp.Times));
            // Block 55 is the largest visible block: thirteen 4-byte time fields, keys 32 to 44,
            // covering offsets 122 to 173.
            this.diDataFields.Add(32,  new E200_RuntimeField("zeitOelTempKleiner_50", 122, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(33,  new E200_RuntimeField("zeitOelTempKleiner_59", 126, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(34,  new E200_RuntimeField("zeitOelTempKleiner_69", 130, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(35,  new E200_RuntimeField("zeitOelTempKleiner_79", 134, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(36,  new E200_RuntimeField("zeitOelTempKleiner_89", 138, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(37,  new E200_RuntimeField("zeitOelTempKleiner_99", 142, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(38,  new E200_RuntimeField("zeitOelTempKleiner_109", 146, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(39,  new E200_RuntimeField("zeitOelTempKleiner_119", 150, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(40,  new E200_RuntimeField("zeitOelTempKleiner_129", 154, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(41,  new E200_RuntimeField("zeitOelTempKleiner_139", 158, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(42,  new E200_RuntimeField("zeitOelTempKleiner_149", 162, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            this.diDataFields.Add(43,  new E200_RuntimeField("zeitOelTempAb150", 166, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            // This is the last Times entry; every entry after it is counted as Events.
            this.diDataFields.Add(44,  new E200_RuntimeField("zeitOelTempFehler", 170, Defines.CVariables.UL, 55, true, CumulationTyp.Times));
            // From here to key 52, every entry has Visible set to false, and block 56 mixes all
            // three sizes. The offsets still chain: 174 + 4 = 178 for the next entry, then 178 + 2
            // = 180 and 180 + 2 = 182.
            this.diDataFields.Add(45,  new E200_RuntimeField("resetBetriebsZeit", 174, Defines.CVariables.UL, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(46,  new E200_RuntimeField("resetCode", 178, Defines.CVariables.US, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(47,  new E200_RuntimeField("resetCodeSR", 180, Defines.CVariables.US, 56, false, CumulationTyp.Events));
            // Four 1-byte UC fields sit at 182, 183, 184 and 185, the only single-byte fields in
            // the table. The 2-byte field at 186 then ends at 187, and key 53 starts at 188.
            this.diDataFields.Add(48,  new E200_RuntimeField("resetGang", 182, Defines.CVariables.UC, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(49,  new E200_RuntimeField("resetNaechsterGang", 183, Defines.CVariables.UC, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(50,  new E200_RuntimeField("resetLastgeber", 184, Defines.CVariables.UC, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(51,  new E200_RuntimeField("resetRetarderstufe", 185, Defines.CVariables.UC, 56, false, CumulationTyp.Events));
            this.diDataFields.Add(52,  new E200_RuntimeField("resetAbtriebsfrequenz", 186, Defines.CVariables.US, 56, false, CumulationTyp.Events));
            // Visible turns back to true for keys 53 to 67, which cover block 57 and the start of
            // block 61; all of these are 4-byte event counters.
            this.diDataFields.Add(53,  new E200_RuntimeField("anzahlBremse1G", 188, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            this.diDataFields.Add(54,  new E200_RuntimeField("anzahlBremseAK1", 192, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            this.diDataFields.Add(55,  new E200_RuntimeField("anzahlBremseAK2", 196, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            this.diDataFields.Add(56,  new E200_RuntimeField("anzahlBremseAK3", 200, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            this.diDataFields.Add(57,  new E200_RuntimeField("anzahlBremseAK4", 204, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            this.diDataFields.Add(58,  new E200_RuntimeField("anzahlBremseFBAUS", 208, Defines.CVariables.UL, 57, true, CumulationTyp.Events));
            // Block 61 begins here and spans every remaining key, 59 to 101, all 4-byte UL fields
            // at offsets 212 to 383; only its first nine entries, keys 59 to 67, are visible.
            this.diDataFields.Add(59,  new E200_RuntimeField("anzahl_n_GA_1G", 212, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(60,  new E200_RuntimeField("anzahl_n_GA_2G", 216, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(61,  new E200_RuntimeField("anzahl_n_GA_3G", 220, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(62,  new E200_RuntimeField("anzahl_n_GA_4G", 224, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(63,  new E200_RuntimeField("anzahl_n_GA_BR1G", 228, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(64,  new E200_RuntimeField("anzahl_n_GA_BRAK1", 232, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(65,  new E200_RuntimeField("anzahl_n_GA_BRAK2", 236, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(66,  new E200_RuntimeField("anzahl_n_GA_BRAK3", 240, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            this.diDataFields.Add(67,  new E200_RuntimeField("anzahl_n_GA_BRAK4", 244, Defines.CVariables.UL, 61, true, CumulationTyp.Events));
            // From key 68 to the end, Visible is false for every entry. Each entry still has its
            // own explicit Position, so removing one leaves a gap rather than shifting the others,
            // since the offsets are written out, not computed.
            this.diDataFields.Add(68,  new E200_RuntimeField("Platzhalter10", 248, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(69,  new E200_RuntimeField("basisblockCtrl", 252, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(70,  new E200_RuntimeField("anzahlBremseAK5", 256, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(71,  new E200_RuntimeField("anzahlBremseAK6", 260, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(72,  new E200_RuntimeField("anzahlBremseAK7", 264, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(73,  new E200_RuntimeField("anzahlBremseAK8", 268, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(74,  new E200_RuntimeField("anzahlBremseAK9", 272, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            // Ten of the anzahlSystemzeit entries run in order from 276 to 312; key 85 interrupts
            // the sequence at 316 before it resumes at 320.
            this.diDataFields.Add(75,  new E200_RuntimeField("anzahlSystemzeit0bis4ms", 276, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(76,  new E200_RuntimeField("anzahlSystemzeit4bis5ms", 280, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(77,  new E200_RuntimeField("anzahlSystemzeit5bis6ms", 284, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(78,  new E200_RuntimeField("anzahlSystemzeit6bis7ms", 288, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(79,  new E200_RuntimeField("anzahlSystemzeit7bis8ms", 292, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(80,  new E200_RuntimeField("anzahlSystemzeit8bis9ms", 296, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(81,  new E200_RuntimeField("anzahlSystemzeit9bis10ms", 300, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(82,  new E200_RuntimeField("anzahlSystemzeit10bis11ms", 304, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(83,  new E200_RuntimeField("anzahlSystemzeit11bis12ms", 308, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(84,  new E200_RuntimeField("anzahlSystemzeitGroesser12ms", 312, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(85,  new E200_RuntimeField("reserveblock1Ctrl", 316, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(86,  new E200_RuntimeField("anzahlSystemzeit12bis13ms", 320, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(87,  new E200_RuntimeField("anzahlSystemzeit13bis14ms", 324, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(88,  new E200_RuntimeField("anzahlSystemzeit14bis15ms", 328, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(89,  new E200_RuntimeField("anzahlSystemzeit15bis16ms", 332, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(90,  new E200_RuntimeField("anzahlSystemzeit16bis17ms", 336, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(91,  new E200_RuntimeField("anzahlSystemzeit17bis18ms", 340, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(92,  new E200_RuntimeField("anzahlSystemzeit18bis19ms", 344, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(93,  new E200_RuntimeField("anzahlSystemzeit19bis20ms", 348, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            // Keys 94 to 98 occupy offsets 352 to 371 in steps of 4.
            this.diDataFields.Add(94,  new E200_RuntimeField("zeitSchaltprogrammNr1oder11", 352, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(95,  new E200_RuntimeField("zeitSchaltprogrammNr2oder12", 356, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(96,  new E200_RuntimeField("zeitSchaltprogrammNr3oder13", 360, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(97,  new E200_RuntimeField("zeitSchaltprogrammNr4oder14", 364, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(98, new E200_RuntimeField("zeitSchaltprogrammNr5oder15", 368, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(99,  new E200_RuntimeField("Platzhalter39", 372, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            this.diDataFields.Add(100, new E200_RuntimeField("Platzhalter40", 376, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
            // This is the last entry: 380 + 4 = 384 bytes is the size the table implies for a full
            // record. A new entry would need key 102, since Dictionary.Add throws on a key that
            // already exists.
            this.diDataFields.Add(101, new E200_RuntimeField("schlussCtrl", 380, Defines.CVariables.UL, 61, false, CumulationTyp.Events));
        }
    }
}
