/*
 * Holds one section, key and value string triple plus an IniItemState in a mutable struct whose
 * four properties read and write the fields directly.
 */
namespace VALLAREX.BasisApplicationLayer.IO {
    /// <summary>
    /// Being a struct, every assignment copies it, so setting a property on a copy leaves the
    /// original unchanged.
    /// </summary>
    public struct IniItem {
        string strSection;
        string strKey;
        string strValue;
        IniItemState mState;

        public IniItem(string Section, string Key, string Value, IniItemState State) {
            strSection = Section;
            strKey = Key;
            strValue = Value;
            mState = State;
        }

        public string Value {
            get { return strValue; }
            set { strValue = value; }
        }
        public string Section {
            get { return strSection; }
            set { strSection = value; }
        }
        public string Key {
            get { return strKey; }
            set { strKey = value; }
        }
        public IniItemState State {
            get { return mState; }
            set { mState = value; }
        }
    }
}
