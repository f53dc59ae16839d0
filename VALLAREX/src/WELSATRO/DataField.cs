/*
 * Abstract base that gives each data container a DataIsValid flag, which starts false until a
 * derived class or a caller sets it.
 */
namespace VALLAREX.WELSATRO
{
    public abstract class DataField
    {
        private bool bDataIsValid;
        public bool DataIsValid
        {
            get { return this.bDataIsValid; }
            set { this.bDataIsValid = value; }
        }

        public DataField()
        {
            this.bDataIsValid = false;
        }
    }
}
