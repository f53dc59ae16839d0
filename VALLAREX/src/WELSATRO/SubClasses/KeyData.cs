/*
 * Holds key data for two families. The constructor creates one E300Family and one E200Family
 * object up front, so neither property starts null, and it clears the inherited DataIsValid flag.
 */
namespace VALLAREX.WELSATRO.SubClasses
{
    public class KeyData:DataField
    {
        private E300Family objE300KeyData;
        private E200Family objE200KeyData;

        //
        //Constructor
        //
        public KeyData()
        {
            objE300KeyData = new E300Family();
            objE200KeyData = new E200Family();
            DataIsValid = false;
        }
        //
        //Getter & Setter
        //
        public E300Family E300KeyData { get { return objE300KeyData; } set { objE300KeyData = value; } }
        public E200Family E200KeyData { get { return objE200KeyData; } set { objE200KeyData = value; } }

    }
}
