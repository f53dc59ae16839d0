/*
 * Supplies colors for tool strip and menu rendering in two groups. Public get/set properties hold
 * a custom palette that the constructor seeds; among the overrides, only
 * ButtonSelectedHighlightBorder reads one of them. The ProfessionalColorTable overrides instead
 * return static fields that nothing in this class writes, so they are the same for every instance.
 * Most of those are the gray (80, 80, 80), and begin, middle and end of a gradient mostly match,
 * giving flat fills.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BRAROLIA.TalraNor.Renderers
{
    public class BRAROLIARendererColorTable : ProfessionalColorTable
    {
        /// <summary>
        /// Backing fields for the public palette properties; the constructor assigns every one of
        /// them, so none stays Color.Empty unless a caller later sets it that way.
        /// </summary>
        private Color _bgNorth, _bgSouth, _glossyNorth, _glossySouth, _bgborder, _bgglow;
        private Color _text;
        private Color _buttonInnerBorder, _buttonBorder, _buttonOuterBorder, _buttonFill, _buttonFillPressed, _glow, _buttonInnerBorderPressed, _buttonFillSouth, _buttonFillSouthPressed;
        private Color _dropDownArrow;
        private Color _menuHighlight, _menuHiglightNorth, _menuHighlightSouth, _menuBackground, _menuDark, _menuLight;
        private Color _separatorNorth, _separatorSouth;
        private Color _menuText;
        private Color _checkedGlow, _checkedButtonFill, _checkedButtonFillHot, _checkedGlowHot;
        #region Main Colors
        /// <summary>
        /// Plain pass-through properties with no validation; any Color, including Color.Empty, is
        /// stored as given.
        /// </summary>
        public Color BackgroundNorth
        {
            get { return _bgNorth; }
            set { _bgNorth = value; }
        }
        public Color BackgroundSouth
        {
            get { return _bgSouth; }
            set { _bgSouth = value; }
        }
        public Color GlossyEffectNorth
        {
            get { return _glossyNorth; }
            set { _glossyNorth = value; }
        }
        public Color GlossyEffectSouth
        {
            get { return _glossySouth; }
            set { _glossySouth = value; }
        }
        public Color BackgroundBorder
        {
            get { return _bgborder; }
            set { _bgborder = value; }
        }
        public Color BackgroundGlow
        {
            get { return _bgglow; }
            set { _bgglow = value; }
        }
        /// <summary>
        /// This Text is a Color, not a string, and is separate from any control's Text property.
        /// </summary>
        public Color Text
        {
            get { return _text; }
            set { _text = value; }
        }
        #endregion

        #region Buttons
        public Color ButtonOuterBorder
        {
            get { return _buttonOuterBorder; }
            set { _buttonOuterBorder = value; }
        }
        public Color ButtonInnerBorder
        {
            get { return _buttonInnerBorder; }
            set { _buttonInnerBorder = value; }
        }
        /// <summary>
        /// ButtonBorder also feeds the ButtonSelectedHighlightBorder override, so setting it
        /// changes that renderer color too.
        /// </summary>
        public Color ButtonBorder
        {
            get { return _buttonBorder; }
            set { _buttonBorder = value; }
        }
        public Color ButtonFillNorth
        {
            get { return _buttonFill; }
            set { _buttonFill = value; }
        }
        public Color ButtonFillNorthPressed
        {
            get { return _buttonFillPressed; }
            set { _buttonFillPressed = value; }
        }
        public Color Glow
        {
            get { return _glow; }
            set { _glow = value; }
        }
        public Color ButtonInnerBorderPressed
        {
            get { return _buttonInnerBorderPressed; }
            set { _buttonInnerBorderPressed = value; }
        }
        public Color ButtonFillSouth
        {
            get { return _buttonFillSouth; }
            set { _buttonFillSouth = value; }
        }
        public Color ButtonFillSouthPressed
        {
            get { return _buttonFillSouthPressed; }
            set { _buttonFillSouthPressed = value; }
        }
        public Color DropDownArrow
        {
            get { return _dropDownArrow; }
            set { _dropDownArrow = value; }
        }
        #endregion
        #region Menu 
        public Color MenuHighlight
        {
            get { return _menuHighlight; }
            set { _menuHighlight = value; }
        }
        public Color MenuHighlightNorth
        {
            get { return _menuHiglightNorth; }
            set { _menuHiglightNorth = value; }
        }
        public Color MenuHighlightSouth
        {
            get { return _menuHighlightSouth; }
            set { _menuHighlightSouth = value; }
        }
        public Color MenuBackground
        {
            get { return _menuBackground; }
            set { _menuBackground = value; }
        }
        public Color MenuDark
        {
            get { return _menuDark; }
            set { _menuDark = value; }
        }
        public Color MenuLight
        {
            get { return _menuLight; }
            set { _menuLight = value; }
        }







        /// <summary>
        /// Separator colors are plain stored values; the constructor seeds them from other
        /// properties, but they do not track those properties afterwards.
        /// </summary>
        public Color SeparatorNorth
        {
            get { return _separatorNorth; }
            set { _separatorNorth = value; }
        }
        public Color SeparatorSouth
        {
            get { return _separatorSouth; }
            set { _separatorSouth = value; }
        }
        public Color MenuText
        {
            get { return _menuText; }
            set { _menuText = value; }
        }
        /// <summary>
        /// The four checked colors are independent fields even though the constructor gives all of
        /// them Color.Blue.
        /// </summary>
        public Color CheckedGlow
        {
            get { return _checkedGlow; }
            set { _checkedGlow = value; }
        }
        public Color CheckedButtonFill
        {
            get { return _checkedButtonFill; }
            set { _checkedButtonFill = value; }
        }
        public Color CheckedButtonFillHot
        {
            get { return _checkedButtonFillHot; }
            set { _checkedButtonFillHot = value; }
        }
        
        public Color CheckedGlowHot
        {
            get { return _checkedGlowHot; }
            set { _checkedGlowHot = value; }
        }
        #endregion


        /// <summary>
        /// Seeds the palette. Color.FromArgb with four numbers takes alpha first, so
        /// GlossyEffectNorth is (104, 124, 172) at alpha 217 of 255, about 85 percent opaque, and
        /// GlossyEffectSouth is (170, 181, 208) at about 29 percent.
        /// </summary>
        public BRAROLIARendererColorTable()
        {
            this.BackgroundNorth = Color.Transparent;
            this.BackgroundSouth = Color.Transparent;
            this.GlossyEffectNorth = Color.FromArgb(217, 104, 124, 172);
            this.GlossyEffectSouth = Color.FromArgb(74, 170, 181, 208);
            this.BackgroundBorder = Color.Transparent;
            this.BackgroundGlow = Color.Transparent;
            this.Text = Color.White;

            this.ButtonOuterBorder = Color.Transparent;
            this.ButtonInnerBorder = Color.FromArgb(191, 196, 206);
            this.ButtonInnerBorderPressed = Color.FromArgb(75, 75, 75);
            this.ButtonBorder = Color.FromArgb(3, 7, 13);
            // FromArgb(alpha, baseColor) keeps the base RGB and replaces the alpha: white at 85 is
            // about one third opaque and at 1 almost invisible, so the north fill is faint white
            // and the south fill nearly clear.
            this.ButtonFillNorth = Color.FromArgb(85, Color.White);
            this.ButtonFillSouth = Color.FromArgb(1, Color.White);
            // Pressed fills are black at alpha 150 (about 59 percent) and 100 (about 39 percent).
            this.ButtonFillNorthPressed = Color.FromArgb(150, Color.Black);
            this.ButtonFillSouthPressed = Color.FromArgb(100, Color.Black);
            this.Glow = Color.FromArgb(48, 115, 206);
            this.DropDownArrow = Color.White;

            this.MenuHighlight = Color.SkyBlue;
            this.MenuHighlightNorth = Color.Red;
            this.MenuHighlightSouth = Color.Red;
            this.MenuBackground = Color.FromArgb(241, 241, 241);
            this.MenuDark = Color.FromArgb(226, 227, 227);
            this.MenuLight = Color.White;

            // Color is a struct, so these copy the current values: SeparatorNorth becomes
            // Transparent and SeparatorSouth the alpha-217 glossy color, and later changes to
            // BackgroundSouth or GlossyEffectNorth do not reach them. Both must stay after the
            // lines that set their sources, or they would copy Color.Empty.
            this.SeparatorNorth = this.BackgroundSouth;
            this.SeparatorSouth = this.GlossyEffectNorth;

            this.MenuText = Color.Red;

            this.CheckedGlow = Color.Blue;
            this.CheckedGlowHot = Color.Blue;
            this.CheckedButtonFill = Color.Blue;
            this.CheckedButtonFillHot = Color.Blue;

        }

        

        #region Overrides
        
        /// <summary>
        /// Static fields back the overrides below: they are shared by all instances, are not
        /// written anywhere in this class, and are built once when the type is initialized.
        /// </summary>
        static Color _contextMenuBack = Color.FromArgb(80, 80, 80);
	
        static Color _buttonPressedBegin = Color.FromArgb(80, 80, 80);
        static Color _buttonPressedEnd = Color.FromArgb(80, 80, 80);
        static Color _buttonPressedMiddle = Color.FromArgb(80, 80, 80);
    
        static Color _buttonSelectedBegin = Color.FromArgb(80, 80, 80);
        static Color _buttonSelectedEnd = Color.FromArgb(80, 80, 80);
        static Color _buttonSelectedMiddle = Color.FromArgb(80, 80, 80);
    
        static Color _menuItemSelectedBegin = Color.FromArgb(80, 80, 80);
        static Color _menuItemSelectedEnd = Color.FromArgb(80, 80, 80);
        static Color _checkBack = Color.FromArgb(80, 80, 80);
        static Color _gripDark = Color.FromArgb(80, 80, 80);
        static Color _gripLight = Color.FromArgb(80, 80, 80);
        static Color _imageMargin = Color.FromArgb(80, 80, 80);
        /// <summary>
        /// The menu border is a lighter gray (134, 134, 134) than the (80, 80, 80) used by most
        /// entries.
        /// </summary>
        static Color _menuBorder = Color.FromArgb(134, 134, 134);


        static Color _overflowBegin = Color.FromArgb(80, 80, 80);
        static Color _overflowEnd = Color.FromArgb(80, 80, 80);
        static Color _overflowMiddle = Color.FromArgb(80, 80, 80);

        static Color _menuToolBack = Color.FromArgb(80, 80, 80);
        static Color _separatorDark = Color.FromArgb(80, 80, 80);
        static Color _separatorLight = Color.FromArgb(80, 80, 80);

        static Color _statusStripLight = Color.FromArgb(134, 134, 134);
        static Color _statusStripDark = Color.FromArgb(0, 0, 0);
        static Color _toolStripBorder = Color.FromArgb(80, 80, 80);
        static Color _toolStripContentEnd = Color.FromArgb(80, 80, 80);
        static Color _toolStripBegin = Color.FromArgb(80, 80, 80);
        static Color _toolStripEnd = Color.FromArgb(80, 80, 80);
        static Color _toolStripMiddle = Color.FromArgb(80, 80, 80);

        /// <summary>
        /// Begin, end and middle all return the same gray, so the pressed-button gradient comes out
        /// as a flat (80, 80, 80) fill.
        /// </summary>
        public override Color ButtonPressedGradientBegin
        {
            get { return _buttonPressedBegin; }
        }

        public override Color ButtonPressedGradientEnd
        {
            get { return _buttonPressedEnd; }
        }

        public override Color ButtonPressedGradientMiddle
        {
            get { return _buttonPressedMiddle; }
        }

        public override Color ButtonSelectedGradientBegin
        {
            get { return _buttonSelectedBegin; }
        }

        public override Color ButtonSelectedGradientEnd
        {
            get { return _buttonSelectedEnd; }
        }

        public override Color ButtonSelectedGradientMiddle
        {
            get { return _buttonSelectedMiddle; }
        }

        /// <summary>
        /// The one override that reads instance state: it returns _buttonBorder, so it follows
        /// ButtonBorder, (3, 7, 13) by default, and can differ per instance.
        /// </summary>
        public override Color ButtonSelectedHighlightBorder
        {
            get { return _buttonBorder; }
        }

        /// <summary>
        /// The checked background is the static gray, not the CheckedButtonFill instance property.
        /// </summary>
        public override Color CheckBackground
        {
            get {return _checkBack;}
        }

        public override Color GripDark
        {
            get { return _gripDark; }
        }

        public override Color GripLight
        {
            get { return _gripLight; }
        }

        public override Color ImageMarginGradientBegin
        {
            get { return _imageMargin; }
        }

        public override Color MenuBorder
        {
            get { return _menuBorder; }
        }

        /// <summary>
        /// Pressed menu items reuse the tool strip gradient fields rather than fields of their own,
        /// so changing _toolStripBegin, _toolStripEnd or _toolStripMiddle also recolors them.
        /// </summary>
        public override Color MenuItemPressedGradientBegin
        {
            get { return _toolStripBegin; }
        }

        public override Color MenuItemPressedGradientEnd
        {
            get { return _toolStripEnd; }
        }

        public override Color MenuItemPressedGradientMiddle
        {
            get { return _toolStripMiddle; }
        }

        public override Color MenuItemSelectedGradientBegin
        {
            get { return _menuItemSelectedBegin; }
        }

        public override Color MenuItemSelectedGradientEnd
        {
            get { return _menuItemSelectedEnd; }
        }

        /// <summary>
        /// Menu strip, rafting container, tool strip panel and the end of the content panel all
        /// share _menuToolBack.
        /// </summary>
        public override Color MenuStripGradientBegin
        {
            get { return _menuToolBack; }
        }

        public override Color MenuStripGradientEnd
        {
            get { return _menuToolBack; }
        }

        public override Color OverflowButtonGradientBegin
        {
            get { return _overflowBegin; }
        }

        public override Color OverflowButtonGradientEnd
        {
            get { return _overflowEnd; }
        }

        public override Color OverflowButtonGradientMiddle
        {
            get { return _overflowMiddle; }
        }

        public override Color RaftingContainerGradientBegin
        {
            get { return _menuToolBack; }
        }

        public override Color RaftingContainerGradientEnd
        {
            get { return _menuToolBack; }
        }

        /// <summary>
        /// Separator override colors come from the static gray fields, not from the SeparatorNorth
        /// and SeparatorSouth instance properties.
        /// </summary>
        public override Color SeparatorDark
        {
            get { return _separatorDark; }
        }

        public override Color SeparatorLight
        {
            get { return _separatorLight; }
        }

        /// <summary>
        /// Begin takes the lighter field and end the darker one, so the status strip runs from
        /// (134, 134, 134) to (0, 0, 0).
        /// </summary>
        public override Color StatusStripGradientBegin
        {
            get { return _statusStripLight; }
        }

        public override Color StatusStripGradientEnd
        {
            get { return _statusStripDark; }
        }

        public override Color ToolStripBorder
        {
            get { return _toolStripBorder; }
        }

        /// <summary>
        /// Begin reads _toolStripContentEnd and End reads _menuToolBack; both are (80, 80, 80), so
        /// the content panel is flat.
        /// </summary>
        public override Color ToolStripContentPanelGradientBegin
        {
            get { return _toolStripContentEnd; }
        }

        public override Color ToolStripContentPanelGradientEnd
        {
            get { return _menuToolBack; }
        }

        /// <summary>
        /// Drop-down menus are filled with _contextMenuBack, (80, 80, 80).
        /// </summary>
        public override Color ToolStripDropDownBackground
        {
            get { return _contextMenuBack; }
        }

        public override Color ToolStripGradientBegin
        {
            get { return _toolStripBegin; }
        }

        public override Color ToolStripGradientEnd
        {
            get { return _toolStripEnd; }
        }

        public override Color ToolStripGradientMiddle
        {
            get { return _toolStripMiddle; }
        }

        /// <summary>
        /// The panel gradient is flat as well, since both ends return _menuToolBack.
        /// </summary>
        public override Color ToolStripPanelGradientBegin
        {
            get { return _menuToolBack; }
        }

        public override Color ToolStripPanelGradientEnd
        {
            get { return _menuToolBack; }
        }
        #endregion
    }
}
