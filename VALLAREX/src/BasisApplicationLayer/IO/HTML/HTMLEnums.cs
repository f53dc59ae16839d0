namespace VALLAREX.BasisApplicationLayer.IO.HTML
{
    // HTMLWriter writes each member name as it stands into the markup, so the names are the
    // HTML/CSS values themselves.

    /// <summary>
    /// CSS class of a tag; the classes are defined in the style sheets of HTMLResources.
    /// </summary>
    public enum HtmlStyle
    {
        basic,
        TabHead1,
        TabHead2,
        TabHead3,
        TabHead4,
        TabHead5,
        TabHead6,
        TabBody0,
        TabBody1,
        TabBody2,
        TabBody3,
        TabBody4
    }

    /// <summary>
    /// Value of the valign attribute.
    /// </summary>
    public enum Valignment
    {
        top,
        middle,
        bottom,
        baseline
    }

    /// <summary>
    /// Value of the align attribute.
    /// </summary>
    public enum Alignment
    {
        left,
        center,
        right
    }

    /// <summary>
    /// Value of the CSS display property: block shows an element, none hides it.
    /// </summary>
    public enum DisplayStyle
    {
        block,
        none
    }

    /// <summary>
    /// Whether a cell gets the id attribute.
    /// </summary>
    public enum UseID
    {
        True,
        False
    }

    /// <summary>
    /// Name of the frame a link opens in; TagFrame gives a frame the same name.
    /// </summary>
    public enum Target
    {
        _blank,
        _self,
        _parent,
        _top
    }
}
