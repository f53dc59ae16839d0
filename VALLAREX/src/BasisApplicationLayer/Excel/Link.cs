/*
 * Holds a hyperlink's target and its display text as two strings. Both start empty, so reads
 * return null only if null was assigned.
 */
namespace VALLAREX.BasisApplicationLayer.Excel
{
    public class Link
    {
        private string LinkRef;
        private string LinkTitle;

        public Link()
        {
            LinkRef   = "";
            LinkTitle = "";
        }

        public string Reference
        {
            get { return LinkRef; }
            set { LinkRef   = value;}
        }

        public string Title
        {
            get { return LinkTitle; }
            set { LinkTitle = value;}
        }
    }
}
