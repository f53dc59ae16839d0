using System.Drawing;
using System.Globalization;
using System.Resources;

namespace BRAROLIA.TalraNor
{
    /// <summary>
    /// The library's image resources (TalraNorResource.resx), read by the checker symbol, the
    /// progress ball and the running bar.
    /// </summary>
    internal static class TalraNorResource
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("BRAROLIA.TalraNor.TalraNorResource", typeof(TalraNorResource).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static Bitmap IsIdle
        {
            get { return (Bitmap)ResourceManager.GetObject("IsIdle", resourceCulture); }
        }

        internal static Bitmap IsNotOK
        {
            get { return (Bitmap)ResourceManager.GetObject("IsNotOK", resourceCulture); }
        }

        internal static Bitmap IsOK
        {
            get { return (Bitmap)ResourceManager.GetObject("IsOK", resourceCulture); }
        }

        internal static Bitmap IsProcessing
        {
            get { return (Bitmap)ResourceManager.GetObject("IsProcessing", resourceCulture); }
        }

        internal static Bitmap BlueBall3
        {
            get { return (Bitmap)ResourceManager.GetObject("BlueBall3", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable01
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable01", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable02
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable02", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable03
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable03", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable04
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable04", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable05
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable05", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable06
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable06", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable07
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable07", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable08
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable08", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable09
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable09", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable10
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable10", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable11
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable11", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable12
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable12", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable13
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable13", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable14
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable14", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable15
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable15", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable16
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable16", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable17
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable17", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable18
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable18", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable19
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable19", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable20
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable20", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable21
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable21", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable22
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable22", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable23
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable23", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable24
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable24", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable25
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable25", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable26
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable26", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable27
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable27", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable28
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable28", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable29
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable29", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable30
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable30", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable31
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable31", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable32
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable32", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable33
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable33", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable34
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable34", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable35
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable35", resourceCulture); }
        }

        internal static Bitmap alaBlueBallLable36
        {
            get { return (Bitmap)ResourceManager.GetObject("alaBlueBallLable36", resourceCulture); }
        }

        internal static Bitmap BarGreen
        {
            get { return (Bitmap)ResourceManager.GetObject("BarGreen", resourceCulture); }
        }

        internal static Bitmap BarBlue
        {
            get { return (Bitmap)ResourceManager.GetObject("BarBlue", resourceCulture); }
        }

        internal static Bitmap ProgressBkGnd
        {
            get { return (Bitmap)ResourceManager.GetObject("ProgressBkGnd", resourceCulture); }
        }
    }
}
