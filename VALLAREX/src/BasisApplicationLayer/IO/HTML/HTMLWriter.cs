using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.IO;
using VALLAREX.BasisApplicationLayer.Defines;
namespace VALLAREX.BasisApplicationLayer.IO.HTML
{
    /// <summary>
    /// The class has no fields, and each method allocates its own StringBuilder, so fragments can
    /// be built independently and appended into one another. Text and attribute values are appended
    /// as given, with no character conversion, so the caller decides exactly what ends up in the
    /// markup.
    /// </summary>
    public static class HTMLWriter
    {
        /// <summary>
        /// Wraps plain text in a builder so it can be appended the same way as the tag fragments;
        /// the Table overloads pass every cell value through here. A null text gives an empty
        /// builder, because the StringBuilder(string) constructor treats null as an empty string.
        /// </summary>
        public static StringBuilder Text(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            return sb;

        }




        #region Doctype
  
        /// <summary>
        /// Emits the document type declaration with its public identifier in double quotes, giving
        /// &lt;!DOCTYPE html PUBLIC "-//W3C//DTD DHTML 4.01 Transitional//EN" &gt;. It must be the
        /// first fragment of a page, before TagHtml.
        /// </summary>
        public static StringBuilder Doctype()
        {
            StringBuilder sb = new StringBuilder("<!DOCTYPE html PUBLIC ");
            // Throughout this class, quotes are appended as single characters. Each attribute
            // value is wrapped by one such append before it and one after it, so an edit that
            // drops one of them leaves the tag unbalanced.
            sb.Append('\"');
            sb.Append("-//W3C//DTD DHTML 4.01 Transitional//EN");
            sb.Append('\"');
            sb.Append(" >");

            return sb;
        }
        #endregion

        #region Tag Html
        /// <summary>
        /// erzeugt den Html-Tag  <html>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagHtml()
        {
            // Opens the root element; the caller closes it with TagHtmlEnde after TagBodyEnd.
            StringBuilder sb = new StringBuilder("<html>");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Endetag  </html>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagHtmlEnde()
        {
            // Closes the root element, so it is the last fragment of a page built with these
            // methods.
            StringBuilder sb = new StringBuilder("</html>");
            return sb;
        }

        #endregion

        #region Tag Head
       /// <summary>
/// erzeugt den Html-Head-Tag  <head>
/// </summary>
/// <returns></returns>
        public static StringBuilder TagHead()
        {
            // Opens the head section; TagTitle output belongs between this and TagHeadEnd.
            StringBuilder sb = new StringBuilder("<head>");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-HeadEnd-Tag </head>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagHeadEnd()
        {
            // Closes the head section; the body tag from one of the TagBody overloads follows it.
            StringBuilder sb = new StringBuilder("</head>");
            return sb;
        }
        #endregion

        #region Tag Title
      
        /// <summary>
        /// erzeugt den Title-Tag <title>Title</title>
        /// </summary>
        /// <param name="TagTitle"></param>
        /// <returns></returns>
        public static StringBuilder TagTitle(string TagTitle)
        {
            // The title text is placed between the tags as given. A null title gives an empty
            // <title></title>, because Append(string) adds nothing for null.
            StringBuilder sb = new StringBuilder("<title>");
            // Append returns the same builder instance, so reassigning sb keeps the same object
            // and the chain stays on one builder.
            sb = sb.Append(TagTitle);
            sb = sb.Append("</title>");

            return sb;
        }
        #endregion

        #region Tag Body
      
        /// <summary>
/// erzeugt den Html-Body-Tag   <body bgcolor="#ffffff">
/// ohne margin
/// </summary>
/// <returns></returns>
        public static StringBuilder TagBody()
        {
            // Fixes the background to white. ColorTranslator.ToHtml writes a named color by its
            // name, so Color.White becomes bgcolor="White". An unnamed color such as
            // Color.FromArgb(255, 255, 255) would become #FFFFFF instead. The alpha channel is
            // never written.
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append("bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(Color.White));
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Body-Tag  __ <body bgcolor="#ffffff">
        /// ohne margin
        /// </summary>
        /// <param name="bgcolor"></param>
        /// <returns></returns>
        public static StringBuilder TagBody(Color bgcolor)
        {
            // Same markup as TagBody(), with the background supplied by the caller; for example,
            // Color.FromArgb(0, 51, 102) gives bgcolor="#003366".
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append("bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Body-Tag  __ <body text="#ffffff">
        /// </summary>
        /// <param name="text">text (Schriftfarbe) als String</param>
        /// <returns></returns>
        public static StringBuilder TagBody(string text)
        {
            // Sets only the text color. The value is copied as a string, not converted from a
            // Color, so it must already be in HTML color form, such as #000000 or a color name.
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append(" text=");
            sb.Append('\"');
            sb.Append(text);
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Body-Tag  __ <body bgcolor="#ffffff" text="#ffffff">
        /// ohne margin
        /// </summary>
        /// <param name="bgcolor"></param>
        /// <returns></returns>
        public static StringBuilder TagBody(Color bgcolor, string text)
        {
            // Combines a background converted from a Color with a text color passed as ready-made
            // HTML color text, written in the order bgcolor, then text.
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append("bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');
            sb.Append(" text=");
            sb.Append('\"');
            sb.Append(text);
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Body-Tag  __ <body link="#ffffff" vlink="#ffffff" alink="#ffffff">
        /// ohne margin
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagBody(Color link, Color vlink, Color alink)
        {
            // Sets the three link colors in the order link, vlink, alink, each converted with
            // ColorTranslator.ToHtml. No background is written, so the page keeps the browser
            // default.
            StringBuilder sb = new StringBuilder("<body ");
          
            sb.Append(" link=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(link));
            sb.Append('\"');
            sb.Append(" vlink=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(vlink));
            sb.Append('\"');
            sb.Append(" alink=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(alink));
            sb.Append('\"');

            sb.Append(">");
            return sb;
        }

        

        /// <summary>
        /// erzeugt den Html-Body-Tag   <body bgcolor="#ffffff">
        /// Rand festlegbar
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagBody(Color bgcolor, bool nomargin)
        {
            // With nomargin false, the result is identical to TagBody(Color). With nomargin true,
            // all four body margin attributes are set to "0", so content starts at the window
            // edge.
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append("bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');
            if (nomargin)
            {
                // Each of the four margins gets the fixed value 0 and none can be chosen
                // separately here; TagBody(Color, int) covers a custom top margin.
                sb.Append(" topmargin=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
                sb.Append(" leftmargin=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
                sb.Append(" rightmargin=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
                sb.Append(" bottommargin=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');

            }
            
          
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Body-Tag   <body bgcolor="#ffffff">
        /// 10 topmargin festlegbar
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagBody(Color bgcolor, int margintop)
        {
            // Writes only the top margin, as an integer without a unit. For margintop 10 the tag
            // reads <body bgcolor="..." topmargin="10">. There is no range check, so a negative
            // value is written with its minus sign.
            StringBuilder sb = new StringBuilder("<body ");
            sb.Append("bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');
           
            sb.Append(" topmargin=");
            sb.Append('\"');
         
            sb.Append(margintop.ToString());
            sb.Append('\"');
         

            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt den Html-Endetag  </body>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagBodyEnd()
        {
            // Closes the body; pair it with whichever TagBody overload opened it, then append
            // TagHtmlEnde.
            StringBuilder sb = new StringBuilder("</body>");
            return sb;
        }
        #endregion

        #region Tag Colgroup
       /// <summary>
/// erzeugt einen Colgroup-Tag, sinnvoll bei langen Tabellen
/// </summary>
/// <param name="width">Spaltenbreite</param>
/// <param name="span">Spaltenanzahl</param>
/// <returns></returns>
        public static StringBuilder TagColgroup(int width, int span)
        {
            // Values are written unquoted and width has no unit. Width 100 with span 2 gives
            // <colgroup> <col width=100 span=2> </colgroup>, which makes each of the first two
            // columns 100 pixels wide. CreateMessage uses exactly these values for its image and
            // text columns.
            StringBuilder sb = new StringBuilder("<colgroup> <col width=");
            sb.Append(width.ToString());
            sb.Append(" span=");
            sb.Append(span.ToString());
            sb.Append("> </colgroup>");
            return sb;
        }
        #endregion
        
        #region Font
        /// <summary>
        /// erzeugt Font-Tag <font face=  size= color= >
        /// </summary>
        /// <param name="face">Schriftart</param>
       /// <param name="size">Schriftgröße</param>
        /// <param name="color">Schriftfarbe</param>
        /// <returns></returns>
        public static StringBuilder TagFont(string[] face, Int32 size, Color color)
        {
            // The face list is built first in its own builder. The value 34 is only the initial
            // capacity; the builder grows for longer lists.
            StringBuilder sbFace = new StringBuilder(34);
            // A null face array throws NullReferenceException at face.Length. An empty array gives
            // face="", because only the closing quote is appended.
            for (int i = 0; i < face.Length; i++)
            {
                // A comma goes before every name except the first, so {"Arial", "Helvetica"}
                // becomes Arial,Helvetica with no spaces.
                if (i != 0)
                {
                    sbFace.Append(",");
                }
                sbFace.Append(face[i]);
            }
            // The closing quote of the face attribute is stored at the end of sbFace. Appending
            // sbFace below therefore closes the value opened by the quote after "<font face=".
            sbFace.Append('\"');

            StringBuilder sb = new StringBuilder("<font face=");
            sb.Append('\"');
            sb.Append(sbFace);
            // size and color are written without quotes: size 3 with Color.Red ends the tag with
            // size=3 color=Red>, since ToHtml writes known colors by name.
            sb.Append(" size=");
            sb.Append(size.ToString());
            sb.Append(" color=");
            sb.Append(ColorTranslator.ToHtml(color));
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Font-Tag-Ende  </font>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagFontEnde()
        {
            // Closes a font element opened by TagFont. Font tags nest, so each TagFont needs one
            // of these.
            StringBuilder sb = new StringBuilder("</font>");
            return sb;
        }
        #endregion

        #region Tag P
      /// <summary>
    /// erzeugt _P_Tag
    /// </summary>
    /// <returns></returns>
        public static StringBuilder TagP()
        {
            // Opens a paragraph in uppercase; TagPEnd writes the matching </P>.
            StringBuilder sb = new StringBuilder("<P>");
            return sb;
        }

        /// <summary>
        /// erzeugt _P_Tag class=basic
        /// </summary>
        /// <param name="classe"></param>
        /// <returns></returns>
        public static StringBuilder TagP(HtmlStyle classe)
        {
            // Append(object) calls ToString on the enum, so the class attribute gets the HtmlStyle
            // member name, unquoted, after "class= ". The stylesheet class must be named exactly
            // like the member.
            StringBuilder sb = new StringBuilder ("<P");
            sb.Append(" class= ");
            sb.Append (classe);
            sb.Append(">");
         
            return sb;
        }

        /// <summary>
        /// erzeugt _P_nde_Tag
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagPEnd()
        {
            // Closes a paragraph opened by either TagP overload.
            StringBuilder sb = new StringBuilder("</P>");
            return sb;
        }
        #endregion


        #region Tag BR
       /// <summary>
/// erzeugt _B_reak_Tag
/// </summary>
/// <returns></returns>
        public static StringBuilder TagBR()
        {
            // A line break has no end tag, so nothing needs to be paired with it.
            StringBuilder sb = new StringBuilder("<br>");
            return sb;
        }
        #endregion 

        #region Tag Anker
        /// <summary>
        /// Builds a complete named anchor. anker becomes the quoted name attribute that a link such
        /// as href="#anker" jumps to, classe becomes the unquoted CSS class, and Name becomes the
        /// visible text, closed by &lt;/a&gt; here.
        /// </summary>
        public static StringBuilder TagName(string anker, HtmlStyle classe, string Name)
        {
           
            StringBuilder sb = new StringBuilder("<a name=");
            sb.Append('\"');
            sb.Append(anker);
            sb.Append('\"');
            sb.Append (" class=");
            sb.Append(classe.ToString ());
            sb.Append(">");
            sb.Append(Name);
            sb.Append("</a>");
            return sb;
        }
        #endregion

        #region Tag Link

       /// <summary>
/// each link must be either followed by another link or by a break line,
/// otherwise the following text will be a part of the link.
/// </summary>
/// <param name="tagText"></param>
/// <param name="reference"></param>
/// <returns></returns>
        public static StringBuilder TagLink(string reference, string text)
        {
            // Builds a complete text link: reference goes into the quoted href and text is the
            // visible content, both appended as given. This two-string overload differs from the
            // three-string image overload only in argument count, so adding or removing an
            // argument switches to a quite different tag.
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append( ">");
            sb.Append(text);
            sb.Append("</a>");
            return sb;
        }

        /// <summary>
        /// each link must be either followed by another link or by a break line,
        /// otherwise the following text will be a part of the link.
        /// </summary>
        /// <param name="tagreference"></param>
        /// <param name="tagtarget"></param>
        /// <param name="tagText"></param>
        /// <returns></returns>
        public static StringBuilder TagLink(string reference, string text, Target targetframe)
        {
            // The target attribute is the Target member name, obtained through ToString. TagFrame
            // uses the same conversion for its name attribute, so a link with Target X opens in
            // the frame created by TagFrame(source, X).
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append(" target=");
            sb.Append('\"');
            sb.Append( targetframe.ToString());
            sb.Append('\"');
            sb.Append(">");
            sb.Append(text);
            sb.Append("</a>");
            return sb;
        }


        /// <summary>
        /// each link must be either followed by another link or by a break line,
        /// otherwise the following text will be a part of the link.
        /// </summary>
        /// <param name="tagreference"></param>
        /// <param name="tagtarget"></param>
        /// <param name="image"></param>
        /// <param name="alternativ"></param>
        /// <returns></returns>
        public static StringBuilder TagLink(string reference, Target targetframe, string image)
        {
            // Image link into a target frame. The img carries no alt and no border attribute,
            // unlike the TagImg helpers, which always write a border.
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append(" target=");
            sb.Append('\"');
            sb.Append(targetframe.ToString());
            sb.Append('\"');
            sb.Append(">");
            sb.Append("<IMG SRC=");
            sb.Append('\"');
            sb.Append(image);
            sb.Append('\"');
            sb.Append( ">");
            sb.Append("</a>");
            return sb;
        }

        /// <summary>
        /// each link must be either followed by another link or by a break line,
        /// otherwise the following text will be a part of the link.
        /// </summary>
        /// <param name="tagreference"></param>
        /// <param name="image"></param>
        /// <param name="alternativ"></param>
        /// <returns></returns>
        public static StringBuilder TagLink(string reference, string image, string alternativ)
        {
            // Image link without a target: image is the img source and alternativ its alt text.
            // Parameter order matters because all three are strings. TagLink("page.htm",
            // "pic.gif", "Go") links to page.htm, shows pic.gif and uses Go as the alt text.
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append( ">");
            sb.Append("<IMG SRC=");
            sb.Append('\"');
            sb.Append(image);
            sb.Append('\"');
            sb.Append( " alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append( ">");
            sb.Append("</a>");
            return sb;
        }


        /// <summary>
        /// Adds a Link with Imaggewith specific "Border- Breite in Pixeln"
        /// </summary>
        /// <param name="reference"></param>
        /// <param name="image"></param>
        /// <param name="alternativ"></param>
        /// <param name="border">Border- Breite in Pixeln</param>
        /// <returns></returns>
        public static StringBuilder TagLink(string reference, string image, string alternativ, int border)
        {
            // Same as the three-string image link, plus a border width in pixels written as a
            // quoted integer. Border 0 removes the frame that browsers draw around linked images.
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append(">");
            sb.Append("<IMG SRC=");
            sb.Append('\"');
            sb.Append(image);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append(" border =");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(">");
            sb.Append("</a>");
            return sb;
        }

        /// <summary>
        ///  Adds a Link with Imaggewith specific "Border- Breite in Pixeln"
        /// and a Name Tag
        ///  only to use with VDManager
        /// </summary>
        /// <param name="name"></param>
        /// <param name="reference"></param>
        /// <param name="image"></param>
        /// <param name="alternativ"></param>
        /// <param name="border">Border- Breite in Pixeln</param>
        /// <returns></returns>
        public static StringBuilder TagLink(string name, string reference, string image, string alternativ, int border)
        {
            // Puts a name and an href on one a element, so the same element is both a jump target
            // and a link. The first string is the name; the rest follow the order of
            // TagLink(reference, image, alternativ, border).
            StringBuilder sb = new StringBuilder("<a name =");
            sb.Append('\"');
            sb.Append(name);
            sb.Append('\"');
            sb.Append(" href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append(">");
            sb.Append("<IMG SRC=");
            sb.Append('\"');
            sb.Append(image);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append(" border =");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(">");
            sb.Append("</a>");
            return sb;
        }
        
        /// <summary>
        /// each link must be either followed by another link or by a break line,
        /// otherwise the following text will be a part of the link.
        /// Link
        /// </summary>
        /// <param name="tagreference"></param>
        /// <param name="tagtarget"></param>
        /// <param name="image"></param>
        /// <param name="alternativ"></param>
        /// <returns></returns>
        public static StringBuilder TagLink(string reference, Target targetframe, string image, string alternativ)
        {
            // Image link into a target frame, with alt text. The attribute order is href and
            // target on the anchor, then src and alt on the img.
            StringBuilder sb = new StringBuilder("<a href=");
            sb.Append('\"');
            sb.Append(reference);
            sb.Append('\"');
            sb.Append(" target=");
            sb.Append('\"');
            sb.Append( targetframe.ToString());
            sb.Append('\"');
            sb.Append(">");
            sb.Append("<IMG SRC=");
            sb.Append('\"');
            sb.Append(image);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append(">");
            sb.Append("</a>");
            return sb;
        }
        #endregion

        #region Tag Image
       /// <summary>
        /// erzeugt Tag Image _<img src="image">
        /// </summary>
        /// <param name="ImgSource">path</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource)
        {
            // alt is fixed to the word image and border to 0; use TagImg(source, alternativ) when
            // the alt text matters.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append("image");
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" >");

            return sb;
        }

        /// <summary>
        /// erzeugt Tag Image <img src="image">
        /// </summary>
        /// <param name="ImgSource">path</param>
        /// <param name="alternativ">alternativ</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource, string alternativ)
        {
            // alt text comes from the caller and border is still fixed to 0. The source path is
            // written as given, so a relative path resolves against the location of the page.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" >");

            return sb;
        }

        /// <summary>
        /// erzeugt Tag Image <img src="image"> mit specifier Align
        /// </summary>
        /// <param name="ImgSource">path</param>
        /// <param name="alternativ">alternativ</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource, Alignment align)
        {
            // Alignment is appended through Append(object), so the align attribute gets the enum
            // member name, for example left for Alignment.left. alt and border keep their fixed
            // defaults.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append('\"');
            sb.Append(" align=");
            sb.Append('\"');
            sb.Append(align);
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append("image");
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" >");

            return sb;
        }

        /// <summary>
        /// erzeugt Tag Image <img src="image" width height>
        /// </summary>
        /// <param name="ImgSource">path</param>
      /// <param name="width">width</param>
      /// <param name="height">height</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource, int width, int height)
        {
            // Width and height are written as quoted pixel integers: ("a.png", 16, 16) gives <img
            // src="a.png" width="16" height="16" alt="image" border="0" >. There is no check, so
            // zero or negative numbers are written unchanged.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append ('\"');
            sb.Append(" width=");
            sb.Append('\"');
            sb.Append(width.ToString());
            sb.Append('\"');
            sb.Append(" height=");
            sb.Append('\"');
            sb.Append(height.ToString());
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append("image");
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" >");
          
            return sb;
        }


        /// <summary>
        /// erzeugt Tag Image <img src="image" width height>
        /// </summary>
        /// <param name="ImgSource">path</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource, int width, int height, int border)
        {
            // Like TagImg(source, width, height), but the border width comes from the caller and
            // is written before the fixed alt text.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append('\"');
            sb.Append(" width=");
            sb.Append('\"');
            sb.Append(width.ToString());
            sb.Append('\"');
            sb.Append(" height=");
            sb.Append('\"');
            sb.Append(height.ToString());
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append("image");
            sb.Append('\"');
            sb.Append(" >");


            return sb;
        }


        /// <summary>
        /// erzeugt Tag Image <img src="image" width height>
        /// </summary>
        /// <param name="ImgSource">path</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="alternativ">alternativ</param>
        /// <returns></returns>
        public static StringBuilder TagImg(string ImgSource, int width, int height,int border, string alternativ)
        {
            // Every attribute comes from the parameters, in the order src, width, height, border,
            // alt.
            StringBuilder sb = new StringBuilder("<img src=");
            sb.Append('\"');
            sb.Append(ImgSource);
            sb.Append('\"');
            sb.Append(" width=");
            sb.Append('\"');
            sb.Append(width.ToString());
            sb.Append('\"');
            sb.Append(" height=");
            sb.Append('\"');
            sb.Append(height.ToString());
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString ());
            sb.Append('\"');
            sb.Append(" alt=");
            sb.Append('\"');
            sb.Append(alternativ);
            sb.Append('\"');
            sb.Append(">");
            
            return sb;
        }

        #endregion

        #region Table
        public static StringBuilder TagTable()
        {
            // Plain table opener without attributes; CreateMessage uses it, and TagTableEnd closes
            // it.
            StringBuilder sb = new StringBuilder("<table>");
            return sb;
        }


        /// <summary>
        /// The width is always a percentage and written unquoted; border, cellpadding and
        /// cellspacing are fixed at 0, and the top margin goes into an inline style. (100, 5) gives
        /// &lt;table width=100% border="0" cellpadding="0" cellspacing="0" style='margin-top:5px'
        /// &gt;.
        /// </summary>
        public static StringBuilder TagTable(int width, int topmargin)
        {
            StringBuilder sb = new StringBuilder("<table");
            sb.Append(" width=");
            sb.Append(width.ToString ());
            sb.Append("%");
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" cellpadding=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" cellspacing=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" style='margin-top:" + topmargin.ToString() + "px'");
            sb.Append(" >");
            return sb;
        }

        /// <summary>
        /// Width is unquoted and has no %, so it counts as pixels; the other three values are
        /// quoted integers. (600, 1, 2, 0) gives &lt;table width=600 border="1" cellpadding="2"
        /// cellspacing="0"&gt;.
        /// </summary>
        public static StringBuilder TagTable(int width, int border, int cellpadding, int cellspacing)
        {
          
            StringBuilder sb = new StringBuilder("<table");
            sb.Append(" width=");
            sb.Append(width.ToString());
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append( " cellpadding=");
            sb.Append('\"');
            sb.Append( cellpadding.ToString());
            sb.Append('\"');
            sb.Append(" cellspacing=");
            sb.Append('\"');
            sb.Append( cellspacing.ToString());
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }
        /// <summary>
        /// Width and height each have their own percent switch, and both are quoted. (80, true,
        /// 200, false, 1, 2, 3) gives width="80%" height="200" border="1" cellpadding="2"
        /// cellspacing="3".
        /// </summary>
        public static StringBuilder TagTable(int width, bool WidthProzent, int height, bool HeightProzent, int border, int cellpadding, int cellspacing)
        {

            StringBuilder sb = new StringBuilder("<table");
            sb.Append(" width=");
            sb.Append('\"');
            sb.Append(width.ToString());
            if (WidthProzent)
            {
                sb.Append("%");
            }
            sb.Append('\"');
            sb.Append(" height=");
            sb.Append('\"');
            sb.Append(height.ToString());
            if (HeightProzent)
            {
                sb.Append("%");
            }
            sb.Append('\"');
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(" cellpadding=");
            sb.Append('\"');
            sb.Append(cellpadding.ToString());
            sb.Append('\"');
            sb.Append(" cellspacing=");
            sb.Append('\"');
            sb.Append(cellspacing.ToString());
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }
        

        

        /// <summary>
        /// erzeugt Tag _Table_ <table width= border= cellpadding= cellspacing=>
        /// 
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="border">border thickness</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <returns></returns>
        public static StringBuilder TagTable(int width, bool prozent, int border, int cellpadding, int cellspacing)
        {
            // Every Table overload opens its table through this method with border 0, passing its
            // own width, prozent, cellpadding and cellspacing, so a change here changes all
            // generated tables.
            StringBuilder sb = new StringBuilder("<table");
            sb.Append(" width=");
            sb.Append(width.ToString ());
            if (prozent)
            {
                sb.Append("%");
            }
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(" cellpadding=");
            sb.Append('\"');
            sb.Append(cellpadding.ToString());
            sb.Append('\"');
            sb.Append(" cellspacing=");
            sb.Append('\"');
            sb.Append(cellspacing.ToString());
            sb.Append('\"');
            sb.Append(">");

            return sb;
        }

        /// <summary>
        /// erzeugt Tag _Table_ <table width= border= cellpadding= cellspacing=>
        /// 
        /// </summary>
        /// <param name="width">width</param>
        /// <param name="border">border thickness</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="imagename">imagename</param>
        
        /// <returns></returns>
        public static StringBuilder TagTable(int width, bool prozent, int border, int cellpadding, int cellspacing, string background)
        {
            // Same as the five-parameter version, plus a background attribute holding the image
            // path as given. An empty string still writes background="".
            StringBuilder sb = new StringBuilder("<table");
            sb.Append(" width=");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            sb.Append(" border=");
            sb.Append('\"');
            sb.Append(border.ToString());
            sb.Append('\"');
            sb.Append(" cellpadding=");
            sb.Append('\"');
            sb.Append(cellpadding.ToString());
            sb.Append('\"');
            sb.Append(" cellspacing=");
            sb.Append('\"');
            sb.Append(cellspacing.ToString());
            sb.Append('\"');
            sb.Append( " background=");
            sb.Append('\"');
            
            sb.Append(background);
            sb.Append('\"');

            sb.Append(">");

            return sb;
        }



       

        /// <summary>
/// erzeugt End _Table_ </table>
/// </summary>
/// <returns></returns>
        public static StringBuilder TagTableEnd()
        {
            // Closes a table opened by any TagTable overload; the Table methods append it last.
            StringBuilder sb = new StringBuilder("</table>");
            return sb;
        }
        #endregion

        #region TR
        public static StringBuilder TagTableTR()
        {
            // Plain row opener, used by the Table methods for every row that has no visibility
            // entry.
            StringBuilder sb = new StringBuilder("<TR>");
            return sb;
        }

        /// <summary>
        /// The id is the letter x followed by the number, and the display value is the DisplayStyle
        /// member name. ID 3 with DisplayStyle.block gives &lt;TR  id='x3'  style='display:block;'
        /// &gt;, which lets page script find the row by that id and show or hide it.
        /// </summary>
        public static StringBuilder TagTableTR(int ID, DisplayStyle style)
        {
            StringBuilder sb = new StringBuilder("<TR" + "  id='x" + ID + "'" + "  style='display:" + style + ";' >");
            return sb;
        }


        /// <summary>
        /// Row with horizontal alignment only; the member name is written unquoted as the align
        /// value.
        /// </summary>
        public static StringBuilder TagTableTR(Alignment align)
        {
            StringBuilder sb = new StringBuilder("<TR");
            sb.Append(" align=");
            sb.Append(align.ToString());
            sb.Append(">");
            return sb;
        }


        /// <summary>
        /// Row with vertical alignment only, written the same way from the Valignment member name.
        /// </summary>
        public static StringBuilder TagTableTR(Valignment valign)
        {
            StringBuilder sb = new StringBuilder("<TR");
            sb.Append(" valign=");
            sb.Append(valign.ToString());
            sb.Append(">");
            return sb;
        }



        /// <summary>
        /// Row with both alignments, align before valign.
        /// </summary>
        public static StringBuilder TagTableTR(Alignment align, Valignment valign)
        {
            StringBuilder sb = new StringBuilder("<TR");
            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// optional is inserted verbatim between two spaces, so it can carry any further
        /// attributes, for example bgcolor='#EEEEEE'. An empty string leaves only the spaces.
        /// </summary>
        public static StringBuilder TagTableTR(Alignment align, string optional)
        {
            StringBuilder sb = new StringBuilder("<TR");
            sb.Append(" align=");
            sb.Append(align.ToString());
            sb.Append(" ");
            sb.Append(optional);
            sb.Append(" ");
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Tabel TR Ende
        /// <TR| </TR>
        /// </summary>
        /// <returns></returns>
        public static StringBuilder TagTableTREnd()
        {
            // Closes a row opened by any TagTableTR overload; the Table methods append it after
            // the last cell of each row.
            StringBuilder sb = new StringBuilder("</TR>");
            return sb;
        }
        #endregion
                            
        #region TD
        public static StringBuilder TagTableTD()
        {
            // Bare cell opener, used by CreateMessage for the image cell.
            StringBuilder sb = new StringBuilder("<TD>");
            return sb;
        }


        /// <summary>
        /// colspan is a string placed in single quotes, and the class is the unquoted enum member
        /// name; ("2", classe) gives &lt;TD  class=... colspan='2'&gt;.
        /// </summary>
        public static StringBuilder TagTableTD(string colspan, HtmlStyle classe)
        {
            StringBuilder sb = new StringBuilder("<TD" + "  class=" + classe + " colspan='" + colspan + "'>");
            return sb;
        }

        /// <summary>
        /// Adds a single-quoted rowspan. The parameter order is colspan then rowspan, but the
        /// output writes rowspan before colspan, so swapping the arguments silently swaps the
        /// spans.
        /// </summary>
        public static StringBuilder TagTableTD(string colspan, string rowspan, HtmlStyle classe)
        {
            StringBuilder sb = new StringBuilder("<TD" + " class=" + classe + " rowspan='" + rowspan + "'" + " colspan='" + colspan + "'>");
            return sb;
        }

        /// <summary>
///  erzeugt Tabel TD
/// </summary>
/// <param name="width"></param>
/// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align)
        {
            // Cell with horizontal alignment only, taken from the Alignment member name.
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append(" align=");
            sb.Append(align.ToString ());
            sb.Append(">");
            return sb;
        }


         /// <summary>
         ///  erzeugt Tabel TD
         /// </summary>
         /// <param name="width"></param>
         /// <returns></returns>
        public static StringBuilder TagTableTD(int width)
        {
            // Width goes into an inline style in pixels: 120 gives <TD style=" width: 120px">.
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString ());
            sb.Append("px");
            sb.Append('\"');
            sb.Append(">");            
            return sb;
        }

        /// <summary>
        /// Integer colspan written unquoted, followed by the class member name: (3, classe) gives
        /// &lt;TD colspan=3 class=...&gt;.
        /// </summary>
        public static StringBuilder TagTableTD(int colspan, HtmlStyle classe)
        {
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append (" colspan=");
            sb.Append (colspan.ToString ());
            sb.Append (" class=");
            sb.Append (classe.ToString());
            sb.Append(">");
            return sb;
        }


        /// <summary>
        /// prozent chooses the unit: (25, true) writes width: 25%, and (25, false) writes width:
        /// 25px.
        /// </summary>
        public static StringBuilder TagTableTD(int width,bool prozent)
        {
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px");
            }
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// Width is set through the style in pixels, while height is a separate unquoted attribute:
        /// (100, 20) gives &lt;TD style=" width: 100px" height=20&gt;.
        /// </summary>
        public static StringBuilder TagTableTD(int width, int height)
        {
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            sb.Append("px");
            sb.Append('\"');
            sb.Append(" height=");
            sb.Append(height.ToString());
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// Cell with only a CSS class, the HtmlStyle member name.
        /// </summary>
        public static StringBuilder TagTableTD(HtmlStyle classe)
        {
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append (" class=");
            sb.Append (classe.ToString ());
            sb.Append(">");
            return sb;
        }






        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(HtmlStyle classe, int width)
        {
            // Class first, then an inline pixel width.
            StringBuilder sb = new StringBuilder("<TD");
            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            sb.Append("px");
            sb.Append('\"');




            sb.Append(">");
            return sb;
        }
        
        /// <summary>
        ///  erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe)
        {
            // The Table methods use this for every cell whose format.width is -1, that is, cells
            // with alignment and class but no width.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(">");
            return sb;

        }

        /// <summary>
        ///  erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, DisplayStyle displayStyle, UseID useID, string ID)
        {
            // Adds a display value to the style, for example display: block ; for
            // DisplayStyle.block. An id is added only when useID equals UseID.True; with any other
            // UseID value the ID argument is not read.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" display: ");
            sb.Append(displayStyle.ToString());
            sb.Append(" ; ");
            sb.Append('\"');
            // Only UseID.True writes the id. The ID string goes into double quotes as given, and
            // it is the value page script would look up.
            if (useID == UseID.True)
            {
                sb.Append(" id=");
                sb.Append('\"');
                sb.Append(ID);
                sb.Append('\"');
            }
            






            sb.Append(" >");
            return sb;

        }


        /// <summary>
        ///  erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, string BackgroundImage, int height)
        {
            // A height of -1 means no height attribute; any other value, including 0, is written.
            // The background attribute is always written, which is why the background-aware Table
            // overload picks this method only for cells with a non-empty BackgroundImage.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            // -1 marks no height, matching the -1 the Table methods use for no width.
            if (height != -1)
            {
                sb.Append(" height=");
                sb.Append('\"');
                sb.Append(height.ToString());
                sb.Append('\"');
            }

            sb.Append(" background=");
            sb.Append('\"');
            sb.Append(BackgroundImage);
            sb.Append('\"');

           

            sb.Append(">");
            return sb;
        }



        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, int rowspan, HtmlStyle classe)
        {
            // Adds a quoted rowspan after the class. The column-merging Table overload uses it for
            // the first cell of a merged block, so that cell covers NumberOfCells rows. Here
            // rowspan comes before classe in the parameter list, unlike the neighbouring
            // overloads.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append (" rowspan=");
            sb.Append('\"');
            sb.Append (rowspan.ToString ());
            sb.Append('\"');


            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width)
        {
            // Pixel width in an inline style, after alignment and class; CreateMessage calls it
            // with width 1500 for its text cell.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString ());
            sb.Append("px");
            sb.Append('\"');

           

            sb.Append(">");
            return sb;
        }


        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="align"></param>
        /// <param name="valign"></param>
        /// <param name="classe"></param>
        /// <param name="width"></param>
        /// <param name="prozent"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width, bool prozent)
        {
            // Main cell builder for the Table methods when format.width is not -1. prozent picks %
            // or px, so width 30 with prozent true gives style=" width: 30%".
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px");
            }
            sb.Append('\"');

            



            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="align"></param>
        /// <param name="valign"></param>
        /// <param name="classe"></param>
        /// <param name="width"></param>
        /// <param name="prozent"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width, bool prozent, DisplayStyle displayStyle, UseID useID, string ID)
        {
            // display and width share one style attribute, and a semicolon follows the unit only
            // in the pixel branch. (align, valign, classe, 50, true, DisplayStyle.block,
            // UseID.True, "c1") gives style=" display: block; width: 50%" id="c1".
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" display: ");
            sb.Append(displayStyle.ToString());
            sb.Append("; width: ");            
            sb.Append (width.ToString ());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px;");
            }

            
            sb.Append('\"');

            if (useID == UseID.True)
            {
                sb.Append (" id=");
                sb.Append ('\"');
                sb.Append (ID);
                sb.Append ('\"');
            }

            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="align"></param>
        /// <param name="valign"></param>
        /// <param name="classe"></param>
        /// <param name="width"></param>
        /// <param name="prozent"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width, bool prozent, string BackgroundImage, int height)
        {
            // Background comes before the style. As in the width-less background overload, height
            // -1 leaves out the height attribute.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" background=");
            sb.Append('\"');
            sb.Append(BackgroundImage);
            sb.Append('\"');

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px");
            }
            sb.Append('\"');

            if (height != -1)
            {
                sb.Append(" height=");
                sb.Append('\"');
                sb.Append(height.ToString());
                sb.Append('\"');
            }

            sb.Append(">");
            return sb;
        }



        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <param name="colspan"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int colspan, string text)
        {
            // Unlike the other TD builders, this one appends text after the opening tag but writes
            // no </TD>; the merging Table overloads append TagTableTDEnd right after it. colspan
            // is written unquoted through Append(int), so 3 gives colspan=3>.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());
            
            sb.Append (" colspan=");
            sb.Append (colspan);
            sb.Append(">");

            sb.Append(text);

            return sb;

        }


              


        /// <summary>
/// erzeugt Tabel TD
/// </summary>
/// <param name="bgcolor"></param>
/// <param name="width"></param>
/// <returns></returns>
        public static StringBuilder TagTableTD(Color bgcolor, int width, bool noborders)
        {
            // Background color comes first, then the pixel width in a style attribute. When
            // noborders is true, the border declarations are written in another style attribute
            // after it.
            StringBuilder sb = new StringBuilder("<TD bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');

            sb.Append (" style=");
            sb.Append('\"');
            sb.Append (" width: ");
            sb.Append(width.ToString());
            sb.Append("px");
            sb.Append('\"');

          
            
            if (noborders)
            {
                sb.Append(" style=");
                sb.Append('\"');
                sb.Append("border-style:none; border-width:medium; ");
                sb.Append('\"');
            }

            sb.Append(" >");
            return sb;
        }

        /// <summary>
/// erzeugt Tabel TD
/// </summary>
/// <param name="bgcolor"></param>
/// <param name="width"></param>
/// <returns></returns>
        public static StringBuilder TagTableTD(Color bgcolor, int width, int height, bool noborders)
        {
            // As the previous overload, with a quoted pixel height placed between the width style
            // and the border style.
            StringBuilder sb = new StringBuilder("<TD bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');

            sb.Append (" style=");
            sb.Append('\"');
            sb.Append (" width: ");
            sb.Append(width.ToString());
            sb.Append("px");
            sb.Append('\"');

            sb.Append(" height=");
            sb.Append ('\"');
            sb.Append (height.ToString ());
            sb.Append ('\"');
            
            if (noborders)
            {
                sb.Append(" style=");
                sb.Append('\"');
                sb.Append("border-style:none; border-width:medium; ");
                sb.Append('\"');
            }

            sb.Append(" >");
            return sb;
        }

                /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="bgcolor"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Color bgcolor, int width, int height,Valignment valign, bool noborders)
        {
            // Adds an unquoted valign after the height.
            StringBuilder sb = new StringBuilder("<TD bgcolor=");
            sb.Append('\"');
            sb.Append(ColorTranslator.ToHtml(bgcolor));
            sb.Append('\"');

            sb.Append (" style=");
            sb.Append('\"');
            sb.Append (" width: ");
            sb.Append(width.ToString());
            sb.Append("px");
            sb.Append('\"');

            sb.Append(" height=");
            sb.Append ('\"');
            sb.Append (height.ToString ());
            sb.Append ('\"');

            sb.Append (" valign=");
            sb.Append (valign.ToString ());
            
            if (noborders)
            {
                sb.Append(" style=");
                sb.Append('\"');
                sb.Append("border-style:none; border-width:medium; ");
                sb.Append('\"');
            }

            sb.Append(" >");
            return sb;
        }


        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width, bool prozent, int rowspan)
        {
            // Width with a choice of unit, plus a quoted rowspan; the column-merging Table
            // overload uses it for the first cell of a merged block when that cell has a width.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());
                                
            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" width: ");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px");
            }
            sb.Append('\"');

            sb.Append(" rowspan=");
            sb.Append('\"');
            sb.Append(rowspan.ToString ());
            sb.Append('\"');
            
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// erzeugt Tabel TD
        /// </summary>
        /// <param name="classe"></param>
        /// <param name="valign"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static StringBuilder TagTableTD(Alignment align, Valignment valign, HtmlStyle classe, int width, bool prozent, int rowspan, DisplayStyle displayStyle)
        {
            // Same as the previous overload, with display added at the start of the style, before
            // width.
            StringBuilder sb = new StringBuilder("<TD");

            sb.Append(" align=");
            sb.Append(align.ToString());

            sb.Append(" valign=");
            sb.Append(valign.ToString());

            sb.Append(" class=");
            sb.Append(classe.ToString());

            sb.Append(" style=");
            sb.Append('\"');
            sb.Append(" display: ");
            sb.Append(displayStyle.ToString());
            sb.Append("; width: ");
            sb.Append(width.ToString());
            if (prozent)
            {
                sb.Append("%");
            }
            else
            {
                sb.Append("px");
            }
            sb.Append('\"');

            sb.Append(" rowspan=");
            sb.Append('\"');
            sb.Append(rowspan.ToString());
            sb.Append('\"');

            sb.Append(">");
            return sb;
        }
        
        /// <summary>
/// erzeugt Ende Tabel </TD>
/// </summary>
/// <returns></returns>
        public static StringBuilder TagTableTDEnd()
        {
            // Closes a cell. Every TagTableTD opener, including the one that already appends text,
            // must be followed by one of these.
            StringBuilder sb = new StringBuilder("</TD>");
            return sb;
        }
        #endregion

        #region TabPages
        /// <summary>
        /// Renders a tab strip as an unordered list inside a div, one li per page in list order. A
        /// page whose ID equals Constants.strNotAvailable gets no ID attribute; any other page gets
        /// ID='&lt;page.ID&gt;'. The current page links to #, so clicking it stays on the page, and
        /// every other page links to page.Link. An empty list gives only the div and ul with their
        /// end tags, and a null list throws at ForEach.
        /// </summary>
        public static StringBuilder TabControl(List<HTMLTabPage> pages)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div><ul  class='regtab  gray'>");
            pages.ForEach((page) =>
                {
                    // The ID is compared with the constant by string equality, so only that exact
                    // value leaves out the ID attribute.
                    if (page.ID == Defines.Constants.strNotAvailable)
                    {
                        if (page.Current)
                        {
                            sb.Append("<li class='current'><a href='#'>" + page.Name + "</a></li>");

                        }
                        else
                        {
                            // In this overload, a non-current page without an ID gets no class,
                            // while one with an ID gets class 'empty' below. The two-argument
                            // overload gives both kinds class 'empty'.
                            sb.Append("<li><a href='" + page.Link + "'>" + page.Name + "</a></li>");
                        }

                    }
                    else
                    {
                        if (page.Current)
                        {
                            // class='current' marks the selected tab for the regtab stylesheet
                            // classes, and the ID lets script address the tab.
                            sb.Append("<li ID='" + page.ID + "' class='current'><a href='#'>" + page.Name + "</a></li>");

                        }
                        else
                        {
                            sb.Append("<li ID='" + page.ID + "' class='empty'><a href='" + page.Link + "'>" + page.Name + "</a></li>");

                        }
                    }

                    
                });
           
            sb.Append("</ul></div>");

            return sb;
        }

        /// <summary>
        /// With JavaScriptLinks false, the output matches TabControl(pages), except that
        /// non-current pages without an ID also get class='empty'. With true, every href is #,
        /// page.Link goes into an onclick attribute in double quotes, and a space follows the name,
        /// so Link must then hold a script call rather than a URL.
        /// </summary>
        public static StringBuilder TabControl(List<HTMLTabPage> pages, bool JavaScriptLinks)
        {
            StringBuilder sb = new StringBuilder();

            // The branch is chosen once for the whole list, so all tabs of one strip are either
            // URL links or script links.
            if (!JavaScriptLinks)
            {
                sb.Append("<div><ul  class='regtab  gray'>");

                pages.ForEach((page) =>
                    {
                        if (page.ID == Defines.Constants.strNotAvailable)
                        {
                            if (page.Current)
                            {
                                sb.Append("<li class='current'><a href='#'>" + page.Name + "</a></li>");

                            }
                            else
                            {
                                sb.Append("<li  class='empty'><a href='" + page.Link + "'>" + page.Name + "</a></li>");
                            }

                        }
                        else
                        {
                            if (page.Current)
                            {
                                sb.Append("<li ID='" + page.ID + "' class='current'><a href='#'>" + page.Name + "</a></li>");

                            }
                            else
                            {
                                sb.Append("<li ID='" + page.ID + "' class='empty'><a href='" + page.Link + "'>" + page.Name + "</a></li>");

                            }
                        }


                    });
                sb.Append("</ul></div>");

            }
            else
            {
                sb.Append("<div><ul  class='regtab  gray'>");

                pages.ForEach((page) =>
                    {
                        if (page.ID == Defines.Constants.strNotAvailable)
                        {
                            if (page.Current)
                            {
                                // Here the current tab also runs page.Link on click, unlike the
                                // URL branch, where the current tab's href is just #.
                                sb.Append("<li class='current'><a href='#' onclick=" + '\"' +page.Link+'\"' + " >" + page.Name + " </a></li>");

                            }
                            else
                            {
                                sb.Append("<li  class='empty'><a href='#'  onclick=" + '\"' + page.Link + '\"' + " >" + page.Name + " </a></li>");
                            }

                        }
                        else
                        {
                            if (page.Current)
                            {
                                sb.Append("<li ID='" + page.ID + "' class='current'><a href='#' onclick=" + '\"' + page.Link + '\"' + " >" + page.Name + " </a></li>");

                            }
                            else
                            {
                                sb.Append("<li ID='" + page.ID + "' class='empty'><a href='#' onclick=" + '\"' + page.Link + '\"' + " >" + page.Name + " </a></li>");

                            }
                        }


                    });
                sb.Append("</ul></div>");

            }
          


                return sb;
        }
        #endregion

        #region DivBlock
        /// <summary>
        /// Emits a collapsible section: a header table whose toggle link holds two icon divs and
        /// the header text, a horizontal rule, then a div with the content. All element ids derive
        /// from BasicID; for BasicID 7 they are ID_7 for the content and ID_7IconOpen and
        /// ID_7IconClose for the icons. IsOpen sets the starting state: when true, the IconOpen div
        /// and the content are display: block and IconClose is none; when false, all three are
        /// reversed.
        /// </summary>
        public static StringBuilder DivBlock(HTMLDivBlock divBlock)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<table  border='0' height='33' width='100%'>");
            sb.Append("<tr>");
            sb.Append("<td height='43' style='vertical-align: middle' width='30'>");
            sb.Append("<h1 style='margin-top: 0; margin-bottom: 0; text-align: center'>");


            // onclick passes the three ids as double-quoted strings inside the single-quoted
            // attribute, in the order content, open icon, close icon, which is the argument order
            // Toggle_DivBlock has to expect.
            sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + '\"' + "ID_" + divBlock.BasicID + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconOpen" + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconClose" + '\"' + ")'>");
            sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + '\"' + "ID_" + divBlock.BasicID + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconOpen" + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconClose" + '\"' + ")'>");
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: block'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: none'>");
            }            
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconOpen + "'></div>");
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: none'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: block'>");
            }            
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconClose + "'></div>");
            sb.Append("</td><td>");
            // The header text is inserted as given, so it may carry its own markup.
            sb.Append("<p class='ueberschrift04' style='margin-top: 0; margin-bottom: 0'>" + divBlock.TextHeaderLinkZeile + "</script>");
            sb.Append("</p>");
            sb.Append("</a></td>");
            sb.Append("</a>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("<hr/>");
            // The content div takes the same visibility as the open icon, so the header shows the
            // open icon exactly when the content is visible.
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "' style='display: block'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "' style='display: none'>");
            }
            sb.Append("<table  border='0'  width='100%'>");
            sb.Append("<tr>");
            sb.Append("<td style='vertical-align: middle' width='30'>");
            sb.Append("</td><td>");
            // HTMLContent is appended verbatim and may itself be markup built with other methods
            // of this class.
            sb.Append(divBlock.HTMLContent);
            sb.Append("</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("<hr/>");
            sb.Append("</div>");
            return sb;
        }

        /// <summary>
        /// Builds a collapsible section as a nine-column framed table. The first three cells and
        /// the last cell are fixed-width spacers, and the Frame* CSS classes on the others draw the
        /// frame corners and edges. The first row holds the icon toggle and the header link, the
        /// second row (id ID_&lt;BasicID&gt;) holds HTMLContent and is the part that is shown or
        /// hidden, and the third row closes the frame. Both links call Toggle_DivBlock with the
        /// same three ids.
        /// </summary>
        public static StringBuilder DivBlockTableStyle(HTMLDivBlock divBlock)
        {
            StringBuilder sb = new StringBuilder();
            
            // Argument list shared by both onclick handlers and the trailing script; for BasicID 7
            // it reads "ID_7","ID_7IconOpen","ID_7IconClose", double quotes included.
            string optional = '\"' + "ID_" + divBlock.BasicID + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconOpen" + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconClose" + '\"';
            sb.Append("<table  cellspacing='0' style='width: 100%'>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameTopLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td class='FrameTopMid' Width='30px'>");

            // A non-empty Name adds a name attribute, so the section can be jumped to with #Name.
            // A null Name is also not equal to "", so it takes this branch too, and string
            // concatenation turns it into name=''.
            if (divBlock.Name != "")
            {
                sb.Append("<a href='javascript:void(0)' name='" + divBlock.Name + "' onclick='return Toggle_DivBlock(" + optional + ")'>");    
            }
            else
            {
                sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + optional + ")'>");    
            }
            
            // As in DivBlock, IsOpen makes the open icon visible and the close icon hidden, or the
            // reverse.
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: block'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: none'>");
            }
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconOpen + "'></div>");
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: none'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: block'>");
            }
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconClose + "'></div>");
            sb.Append("</a>");
            sb.Append("</td>");
            sb.Append("<td class='FrameTopMid' >");
          
            sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + optional + ")'>");    

            sb.Append(divBlock.TextHeaderLinkZeile);
            sb.Append("</a>");
            sb.Append("</td>");
            sb.Append("<td class='FrameTopMid' >&nbsp;</td>");
            sb.Append("<td class='FrameTopRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");

            // The content row itself carries the toggled id, so hiding it collapses the frame to
            // its top and bottom rows.
            if (divBlock.IsOpen)
            {
                sb.Append("<tr id='ID_" + divBlock.BasicID + "' style='display: block'>");
            }
            else
            {
                sb.Append("<tr id='ID_" + divBlock.BasicID + "' style='display: none'>");
            }

            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameMidLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td style='width: 30px'>&nbsp;</td>");
            sb.Append("<td >");
            sb.Append(divBlock.HTMLContent);
            sb.Append("</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td class='FrameMidRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");

            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid'  style='width: 30px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid'  >&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid' >&nbsp;</td>");
            sb.Append("<td class='FrameBottomRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("</table>");

            // The script block comes after the table, so when the browser runs it during parsing,
            // all three elements with these ids already exist for Check_DivBlockVariant.
            sb.Append("<script type='text/javascript'> Check_DivBlockVariant(" + optional + ");  </script>");

            return sb;
        }




        /// <summary>
        /// Produces the same header row as DivBlockTableStyle, without the optional name attribute.
        /// It then closes the header table and puts the content in a separate div with id
        /// ID_&lt;BasicID&gt; that wraps its own table: a blank framed row, the content row,
        /// another blank row and the frame bottom. The toggled element is therefore a div rather
        /// than a table row.
        /// </summary>
        public static StringBuilder DivBlockTableStyleBAckup(HTMLDivBlock divBlock)
        {
            StringBuilder sb = new StringBuilder();
            
            string optional = '\"' + "ID_" + divBlock.BasicID + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconOpen" + '\"' + "," + '\"' + "ID_" + divBlock.BasicID + "IconClose" + '\"';
            sb.Append("<table  cellspacing='0' style='width: 100%'>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameTopLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td class='FrameTopMid' Width='30px'>");
            sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + optional + ")'>");    

            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: block'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconOpen' style='display: none'>");
            }
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconOpen + "'></div>");
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: none'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "IconClose' style='display: block'>");
            }
            sb.Append("<img alt='Image' border='0' src='File:///" + divBlock.FilenameIconClose + "'></div>");
            sb.Append("</a>");
            sb.Append("</td>");
            sb.Append("<td class='FrameTopMid' >");
          
            sb.Append("<a href='javascript:void(0)' onclick='return Toggle_DivBlock(" + optional + ")'>");    

            sb.Append(divBlock.TextHeaderLinkZeile);
            sb.Append("</a>");
            sb.Append("</td>");
            sb.Append("<td class='FrameTopMid' >&nbsp;</td>");
            sb.Append("<td class='FrameTopRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("</table>");

            // The visibility chosen from IsOpen covers the whole div, frame bottom included, so a
            // collapsed block shows only the header row.
            if (divBlock.IsOpen)
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "' style='display: block'>");
            }
            else
            {
                sb.Append("<div id='ID_" + divBlock.BasicID + "' style='display: none'>");
            }

            sb.Append("<table cellspacing='0' style='width: 100%'>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameMidLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td style='width: 30px'>&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td class='FrameMidRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameMidLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td style='width: 30px'>&nbsp;</td>");
            sb.Append("<td >");
            sb.Append(divBlock.HTMLContent);
            sb.Append("</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td class='FrameMidRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameMidLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td style='width: 30px'>&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td >&nbsp;</td>");
            sb.Append("<td class='FrameMidRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("<tr>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td style='width: 12px'>&nbsp;</td>");
            sb.Append("<td style='width: 20px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomLeft' style='width: 11px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid'  style='width: 30px'>&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid'  >&nbsp;</td>");
            sb.Append("<td class='FrameBottomMid' >&nbsp;</td>");
            sb.Append("<td class='FrameBottomRight' style='width: 28px'>&nbsp;</td>");
            sb.Append("<td style='width: 28px'>&nbsp;</td>");
            sb.Append("</tr>");
            sb.Append("</table>");
            sb.Append("</div>");

            // Runs Check_DivBlockVariant with the same three ids once all of those elements are in
            // the document, as in DivBlockTableStyle.
            sb.Append("<script type='text/javascript'> Check_DivBlockVariant(" + optional + ");  </script>");

            return sb;
        }

        
#endregion

        #region Tag Blockquote
        public static StringBuilder TagBlockquote()
        {
            // Indents the enclosed content; close it with TagBlockquoteEnd.
            StringBuilder sb = new StringBuilder("<blockquote>");
            return sb;
        }

        public static StringBuilder TagBlockquoteEnd()
        {
            // Closes the blockquote opened by TagBlockquote.
            StringBuilder sb = new StringBuilder("</blockquote>");
            return sb;
        }
        #endregion

        #region Framset
        /// <summary>
        /// Two-column frameset: cols gets the given width followed by ,* so the second frame takes
        /// the rest; 200 gives cols="200,*".
        /// </summary>
        public static StringBuilder TagFrameset(Int32 cols)
        {
            StringBuilder sb = new StringBuilder("<frameset cols=");
            sb.Append('\"');
            sb.Append(cols.ToString());
            sb.Append(",*");
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// As TagFrameset(cols), with a quoted frameborder value; 0 removes the borders between the
        /// frames.
        /// </summary>
        public static StringBuilder TagFrameset(Int32 cols, Int32 borders)
        {
            StringBuilder sb = new StringBuilder("<frameset cols=");
            sb.Append('\"');
            sb.Append(cols.ToString());
            sb.Append(",*");
            sb.Append('\"');
            sb.Append(" frameborder= ");
            sb.Append('\"');
            sb.Append(borders.ToString());
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// Splits vertically instead: rows 80 gives rows="80,*", a fixed top frame of 80 pixels
        /// over the remainder, plus frameborder and framespacing.
        /// </summary>
        public static StringBuilder TagFrameset(Int32 rows, Int32 frameborder, Int32 framespacing)
        {
            StringBuilder sb = new StringBuilder("<frameset rows=");
            sb.Append('\"');
            sb.Append(rows.ToString());
            sb.Append(",*");
            sb.Append('\"');
            sb.Append(" frameborder= ");
            sb.Append('\"');
            sb.Append(frameborder.ToString());
            sb.Append('\"');
            sb.Append(" framespacing= ");
            sb.Append('\"');
            sb.Append(framespacing.ToString());
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// Three rows: rows and rowss are the two fixed heights and the third row takes the rest,
        /// so (60, 30, 0, 0) gives rows="60,30,*".
        /// </summary>
        public static StringBuilder TagFrameset(Int32 rows, Int32 rowss, Int32 frameborder, Int32 framespacing)
        {
            StringBuilder sb = new StringBuilder("<frameset rows=");
            sb.Append('\"');
            sb.Append(rows.ToString());
            sb.Append(",");
            sb.Append(rowss.ToString());
            sb.Append(",*");
            sb.Append('\"');
            sb.Append(" frameborder= ");
            sb.Append('\"');
            sb.Append(frameborder.ToString());
            sb.Append('\"');
            sb.Append(" framespacing= ");
            sb.Append('\"');
            sb.Append(framespacing.ToString());
            sb.Append('\"');
            sb.Append(">");
            return sb;
        }


        public static StringBuilder TagFramesetEnd()
        {
            // Closes a frameset; each nested frameset needs its own.
            StringBuilder sb = new StringBuilder("</frameset>");
            return sb;
        }

        /// <summary>
        /// The frame name is the Target member name, the same text TagLink writes as target, so
        /// links can address this frame. frameborder is fixed at 0.
        /// </summary>
        public static StringBuilder TagFrame(string source, Target target)
        {
            StringBuilder sb = new StringBuilder("<frame src=");
            sb.Append('\"');
            sb.Append(source);
            sb.Append('\"');
            sb.Append(" name=");
            sb.Append('\"');
            sb.Append(target.ToString());
            sb.Append('\"');
            sb.Append(" frameborder=");
            sb.Append('\"');
            sb.Append("0");
            sb.Append('\"');
            sb.Append(" >");
            return sb;
        }

        /// <summary>
        /// When banner is true, scrolling is turned off and the frame border and margins are set to
        /// 0, as for a fixed header strip. When false, only src and name are written, with no
        /// frameborder, unlike TagFrame(source, target).
        /// </summary>
        public static StringBuilder TagFrame(string source, Target target, bool banner)
        {
            StringBuilder sb = new StringBuilder("<frame src=");
            sb.Append('\"');
            sb.Append(source);
            sb.Append('\"');
            sb.Append(" name=");
            sb.Append('\"');
            sb.Append(target.ToString());
            sb.Append('\"');
            if (banner)
            {
                sb.Append(" scrolling=");
                sb.Append('\"');
                sb.Append("no");
                sb.Append('\"');
                sb.Append(" frameborder=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
                sb.Append(" marginheight=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
                sb.Append(" marginwidth=");
                sb.Append('\"');
                sb.Append("0");
                sb.Append('\"');
              
            }
            sb.Append(">");
            return sb;
        }

        /// <summary>
        /// Wraps fallback text for browsers without frame support; the text is placed as given.
        /// </summary>
        public static StringBuilder TagNoFrame(string text)
        {
            StringBuilder sb = new StringBuilder("<noframes>");
            sb.Append(text);
            sb.Append("</noframes>");
            return sb;
        }
        #endregion

        

        #region Table procedures

        /// <summary>
        /// Erzeugt eine allgemeine Tabelle
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent)
        {
            // The first dimension is the row index and the second the column index. The loops
            // below rely on a rectangular array, so every row has Cols cells.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);

            StringBuilder sb = new StringBuilder("");
            // Tables from these methods always have border 0; the width comes from width and
            // prozent, as in TagTable.
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            for (int i = 0; i < Rows; i++)
            {
                // Every row opens with a plain TR here, even when all of its cells are skipped.
                sb.Append(TagTableTR());
                for (int j = 0; j < Cols; j++)
                {
                    // A cell whose value equals Constants.HTML_Table_Null produces no TD at all,
                    // so that row simply has one cell fewer.
                    if (table[i, j].value != Constants.HTML_Table_Null)
                    {
                        // A format.width of -1 means no width, so the cell gets only align, valign
                        // and class. Any other value, including 0, goes into the style, with px or
                        // % chosen by format.prozent.
                        if (table[i, j].format.width != -1)
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                        }
                        else
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                        }
                        // The value becomes the cell content unchanged.
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }

        /// <summary>
        /// Like the basic Table, but rows can get an id and a display style from VisibilityFrame,
        /// and cells use the overloads that write display and an optional id from their format.
        /// </summary>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, HTMLTabFrameDisplayStyle[] VisibilityFrame)
        {
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            for (int i = 0; i < Rows; i++)
            {
                // ID -1 means the row has no entry. The scan below checks every entry, so when
                // several name the same row, the last one wins.
                Int32 ID = -1;
                DisplayStyle style = DisplayStyle.block;
                for (int j = 0; j < VisibilityFrame.Length; j++)
                {
                    if (VisibilityFrame[j].row == i)
                    {
                        ID = VisibilityFrame[j].ID;
                        style = VisibilityFrame[j].style;
                    }
                }
                if (ID != -1)
                {
                    // A row with an entry gets id x<ID> and its display style; an entry {row 2, ID
                    // 5, block} makes row 2 start with <TR  id='x5'  style='display:block;' >. An
                    // entry whose ID is -1 is treated as no entry.
                    sb.Append(TagTableTR(ID, style));
                }
                else
                {
                    sb.Append(TagTableTR());
                }

                for (int j = 0; j < Cols; j++)
                {
                    if (table[i, j].value != Constants.HTML_Table_Null)
                    {
                        if (table[i, j].format.width != -1)
                        {
                            // Cells here always carry a display value from format.displayStyle,
                            // and an id when format.useID is UseID.True.
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent, table[i, j].format.displayStyle, table[i, j].format.useID, table[i, j].format.ID));
                        }
                        else
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.displayStyle, table[i, j].format.useID, table[i, j].format.ID));
                        }
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }

        /// <summary>
        /// Erzeugt eine allgemeine Tabelle mit BackgroundImagefunktion
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, bool BackgroundImage)
        {
            // BackgroundImage is a switch. When false, the output equals the basic Table. When
            // true, each cell with a non-empty format.BackgroundImage uses the background
            // overloads, which also honour format.height, with -1 meaning none.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                for (int j = 0; j < Cols; j++)
                {
                    if (table[i, j].value != Constants.HTML_Table_Null)
                    {
                        // With the switch off, the per-cell image is never read, and an empty
                        // image string falls back to the plain builders.
                        if (!BackgroundImage || table[i, j].format.BackgroundImage == "")
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                            }
                        }
                        else
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent, table[i, j].format.BackgroundImage, table[i, j].format.height));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.BackgroundImage, table[i, j].format.height));
                            }
                        }
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }
            sb.Append(TagTableEnd());

            return sb;
        }


        /// <summary>
        /// Erzeugt Table mit spaltbreite
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, Int32 Colwidth1, Int32 colspan1, Int32 Colwidth2, Int32 colspan2)
        {
            // Adds a colgroup with up to two col entries before the rows; the rows are built as in
            // the basic Table.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            // A negative width or span in the first pair leaves out the whole colgroup, and the
            // second col is written only when the first is. (100, 2, 300, 1) gives <colgroup> <col
            // width=100 span=2> <col width=300 span=1> </colgroup>; the widths are pixels because
            // no unit is added.
            if ((Colwidth1 >= 0) && (colspan1 >= 0))
            {
                sb.Append("<colgroup> <col width=" + Colwidth1 + " span=" + colspan1 + ">");
                if ((Colwidth2 >= 0) && (colspan2 >= 0))
                {
                    sb.Append(" <col width=" + Colwidth2 + " span=" + colspan2 + ">");
                }
                sb.Append(" </colgroup>");
            }

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                for (int j = 0; j < Cols; j++)
                {
                    if (table[i, j].value != Constants.HTML_Table_Null)
                    {
                        if (table[i, j].format.width != -1)
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                        }
                        else
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                        }
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }

        /// <summary>
        /// Erzeugt Table mit spaltbreite
        /// /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding
            , Int32 width, bool prozent, Int32 Colwidth1, Int32 colspan1, Int32 Colwidth2, Int32 colspan2
            , Int32 Colwidth3, Int32 colspan3)
        {
            // Three-col variant: each further col is written only when every earlier pair is
            // non-negative.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            if ((Colwidth1 >= 0) && (colspan1 >= 0))
            {
                sb.Append("<colgroup> <col width=" + Colwidth1 + " span=" + colspan1 + ">");
                if ((Colwidth2 >= 0) && (colspan2 >= 0))
                {
                    sb.Append(" <col width=" + Colwidth2 + " span=" + colspan2 + ">");
                    // The third col sits inside the second check, so a negative second pair also
                    // drops the third.
                    if ((Colwidth3 >= 0) && (colspan3 >= 0))
                    {
                        sb.Append(" <col width=" + Colwidth3 + " span=" + colspan3 + ">");
                    }
                }
                sb.Append(" </colgroup>");
            }

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                for (int j = 0; j < Cols; j++)
                {
                    if (table[i, j].value != Constants.HTML_Table_Null)
                    {
                        if (table[i, j].format.width != -1)
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                        }
                        else
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                        }
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }

        /// <summary>
        /// Erzeugt Tabelle mit Sonderzeile
        /// SUM ist fest verbunden mit der Darstellung der SummenZeile
        /// und wird, wenn entsprechend erkannt, nicht dargestellt
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding
            , Int32 width, bool prozent, Int32 Colwidth1, Int32 colspan1, Int32 Colwidth2, Int32 colspan2
            , HtmlTabSpecialRow[] SpecialRows)
        {
            // Rows listed in SpecialRows are not built from the array. Their rowcode is appended
            // verbatim inside the row's TR, so it must be complete cell markup such as
            // <TD>...</TD>.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);
            // For a one-dimensional array, GetLength(0) is the element count.
            Int32 Special = SpecialRows.GetLength(0);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            if ((Colwidth1 >= 0) && (colspan1 >= 0))
            {
                sb.Append("<colgroup> <col width=" + Colwidth1 + " span=" + colspan1 + ">");
                if ((Colwidth2 >= 0) && (colspan2 >= 0))
                {
                    sb.Append(" <col width=" + Colwidth2 + " span=" + colspan2 + ">");
                }
                sb.Append(" </colgroup>");
            }

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                // Set when any special entry matches this row; the normal cells are then skipped.
                bool Transferok = false;

                for (int j = 0; j < Special; j++)
                {
                    // Every entry naming the row is appended, so two entries for row 4 put both
                    // rowcodes into that row, in array order.
                    if (SpecialRows[j].row == i)
                    {
                        Transferok = true;
                        sb.Append(Text(SpecialRows[j].rowcode));
                    }
                }
                if (!Transferok)
                {
                    for (int j = 0; j < Cols; j++)
                    {
                        if (table[i, j].value != Constants.HTML_Table_Null)
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                            }
                            sb.Append(Text(table[i, j].value));
                            sb.Append(TagTableTDEnd());
                        }
                    }
                }

                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }

        /// <summary>
        /// Erzeugt Tabelle mit Sonderzeile
        /// SUM ist fest verbunden mit der Darstellung der SummenZeile
        /// und wird, wenn entsprechend erkannt, nicht dargestellt
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding
            , Int32 width, bool prozent, Int32 Colwidth1, Int32 colspan1, Int32 Colwidth2, Int32 colspan2
            , Int32 Colwidth3, Int32 colspan3, HtmlTabSpecialRow[] SpecialRows)
        {
            // Same special-row handling as the previous overload, with a third col pair in the
            // colgroup.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);
            Int32 Special = SpecialRows.GetLength(0);

            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            if ((Colwidth1 >= 0) && (colspan1 >= 0))
            {
                sb.Append("<colgroup> <col width=" + Colwidth1 + " span=" + colspan1 + ">");
                if ((Colwidth2 >= 0) && (colspan2 >= 0))
                {
                    sb.Append(" <col width=" + Colwidth2 + " span=" + colspan2 + ">");
                    if ((Colwidth3 >= 0) && (colspan3 >= 0))
                    {
                        sb.Append(" <col width=" + Colwidth3 + " span=" + colspan3 + ">");
                    }
                }
                sb.Append(" </colgroup>");
            }

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                bool Transferok = false;

                for (int j = 0; j < Special; j++)
                {
                    if (SpecialRows[j].row == i)
                    {
                        Transferok = true;
                        sb.Append(Text(SpecialRows[j].rowcode));
                    }
                }
                if (!Transferok)
                {
                    for (int j = 0; j < Cols; j++)
                    {
                        if (table[i, j].value != Constants.HTML_Table_Null)
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                            }
                            sb.Append(Text(table[i, j].value));
                            sb.Append(TagTableTDEnd());
                        }
                    }
                }

                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }
        
        /// <summary>
        /// Erzeugt Tabelle mit merge während ausgabe
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, HtmlTabMergeRow[] RowMerge)
        {
            // Row-merge table: in a row named by a RowMerge entry, the cells from startpos onward
            // are joined into one TD with colspan NumberOfCells. Its content is their values
            // concatenated, and its format is that of the startpos cell.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);
          
            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                bool Transferok = false;
                // Rows without an entry take the normal path below; a row with an entry is built
                // only by this loop.
                for (int j = 0; j < RowMerge.GetLength(0); j++)
                {
                    if (RowMerge[j].row == i)
                    {
                        Transferok = true;
                        // For a 5-column row with startpos 1 and NumberOfCells 3: column 0 is
                        // written normally, and at k = 1 one TD with colspan=3 is built from the
                        // values of columns 1, 2 and 3. k then becomes 1 + 3 - 1 = 3, the loop
                        // increment moves it to 4, and column 4 is written normally.
                        for (int k = 0; k < Cols; k++)
                        {
                            if (RowMerge[j].startpos == k)
                            {
                                String concate = "";
                                // startpos + NumberOfCells must not exceed the column count,
                                // otherwise table[i, k + l] throws IndexOutOfRangeException.
                                for (int l = 0; l < RowMerge[j].NumberOfCells; l++)
                                {
                                   // Values are joined without a separator, so "12" and "34"
                                   // become "1234".
                                   concate += table[i, k+l].value;
                                }
                                sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe, RowMerge[j].NumberOfCells, concate));
                                sb.Append(TagTableTDEnd());
                                // One is subtracted because the for loop adds one, which lands on
                                // the first column after the merged range.
                                k = k + RowMerge[j].NumberOfCells - 1;
                            }
                            else
                            {
                                // In merge rows of this overload, the other cells are written even
                                // when their value equals Constants.HTML_Table_Null.
                                if (table[i, k].format.width != -1)
                                {
                                    sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe, table[i, k].format.width, table[i, k].format.prozent));
                                }
                                else
                                {
                                    sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe));
                                }
                                sb.Append(Text(table[i, k].value));
                                sb.Append(TagTableTDEnd());
                            }
                        }
                    }
                }
                // Rows without a merge entry skip cells marked with Constants.HTML_Table_Null, as
                // in the basic Table.
                if (!Transferok)
                {
                    for (int j = 0; j < Cols; j++)
                    {
                        if (table[i, j].value != Constants.HTML_Table_Null)
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                            }
                            sb.Append(Text(table[i, j].value));
                            sb.Append(TagTableTDEnd());
                        }
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }    

        /// <summary>
        /// Erzeugt Tabelle mit merge während ausgabe und festlegung Colwidth
        /// </summary>
        /// <param name="table">Tabellenfeld array</param>
        /// <param name="cellspacing">cellspacing</param>
        /// <param name="cellpadding">cellpadding</param>
        /// <param name="width">Breite der Tabelle</param>
        /// <param name="prozent">Art Angabe Breite der Tabelle als prozentual oder in Pixel</param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, HtmlTabMergeRow[] RowMerge, Int32 Colwidth1, Int32 colspan1, Int32 Colwidth2, Int32 colspan2, bool Colprozent)
        {
            // Row merge as in the previous overload, plus a colgroup of up to two cols whose
            // widths get % when Colprozent is true.
            Int32 Rows = table.GetLength(0);
            Int32 Cols = table.GetLength(1);
          
            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));

            if ((Colwidth1 >= 0) && (colspan1 >= 0))
            {
                // With Colprozent true, (30, 1, 70, 2) gives <colgroup> <col width=30% span=1>
                // <col width=70% span=2> </colgroup>; with false, the same numbers are pixels.
                sb.Append("<colgroup> <col width=" + Colwidth1);

                if (Colprozent)
                {
                    sb.Append("%");
                }

                sb.Append(" span=" + colspan1 + ">");
                if ((Colwidth2 >= 0) && (colspan2 >= 0))
                {
                    sb.Append(" <col width=" + Colwidth2);
                    if (Colprozent)
                    {
                        sb.Append("%");
                    }
                    sb.Append(" span=" + colspan2 + ">");
                }
                sb.Append(" </colgroup>");
            }


            for (int i = 0; i < Rows; i++)
            {
                sb.Append(TagTableTR());
                bool Transferok = false;
                for (int j = 0; j < RowMerge.GetLength(0); j++)
                {
                    if (RowMerge[j].row == i)
                    {
                        Transferok = true;
                        for (int k = 0; k < Cols; k++)
                        {
                            if (RowMerge[j].startpos == k)
                            {
                                String concate = "";
                                for (int l = 0; l < RowMerge[j].NumberOfCells; l++)
                                {
                                    concate += table[i, k+l].value;
                                }
                                sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe, RowMerge[j].NumberOfCells, concate));
                                sb.Append(TagTableTDEnd());
                                k = k + RowMerge[j].NumberOfCells - 1;
                            }
                            else if (table[i, k].value != Constants.HTML_Table_Null)
                            {
                                // In this overload, cells outside the merged range are skipped
                                // when they equal Constants.HTML_Table_Null.
                                if (table[i, k].format.width != -1)
                                {
                                    sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe, table[i, k].format.width, table[i, k].format.prozent));
                                }
                                else
                                {
                                    sb.Append(TagTableTD(table[i, k].format.align, table[i, k].format.valign, table[i, k].format.classe));
                                }
                                sb.Append(Text(table[i, k].value));
                                sb.Append(TagTableTDEnd());
                            }
                        }
                    }
                }
                // Rows without an entry write every cell, including those equal to
                // Constants.HTML_Table_Null, since this branch has no value check.
                if (!Transferok)
                {
                    for (int j = 0; j < Cols; j++)
                    {
                        if (table[i, j].format.width != -1)
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                        }
                        else
                        {
                            sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                        }
                        sb.Append(Text(table[i, j].value));
                        sb.Append(TagTableTDEnd());
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }    

        /// <summary>
        /// erzeugt eine Tabelle mit Mergemöglichkeit in Spalten
        /// Merge in Col durch einstellen von
        /// COL-VALUE (wer oft Col)Wert (add 1), sowie den Start-Parameter, jeweils Sortierung aufsteigend
        /// mit Table()-Format
        /// </summary>
        /// <param name="table"></param>
        /// <param name="cellspacing"></param>
        /// <param name="cellpadding"></param>
        /// <param name="width"></param>
        /// <param name="prozent"></param>
        /// <param name="RowMerge"></param>
        /// <param name="Colwidth1"></param>
        /// <param name="colspan1"></param>
        /// <param name="Colwidth2"></param>
        /// <param name="colspan2"></param>
        /// <param name="Colprozent"></param>
        /// <returns></returns>
        public static StringBuilder Table(HtmlTabField[,] table, Int32 cellspacing, Int32 cellpadding, Int32 width, bool prozent, HtmlTabMergeCol[] ColMerge)
        {
            // Column merge: the first column of a row named by a ColMerge entry becomes one TD
            // with rowspan NumberOfCells, and the following rows of that block are written without
            // their first column. Cols holds the first dimension, walked by i as the row index,
            // and Rows holds the second, walked by j as the column index.
            Int32 Cols = table.GetLength(0);
            Int32 Rows = table.GetLength(1);
            Int32 Merges = ColMerge.Length;
            bool Merge = false;
            Int32 MergeRow = 0;
          
            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable(width, prozent, 0, cellpadding, cellspacing));
          
            for (int i = 0; i < Cols; i++)
            {
                sb.Append(TagTableTR());
                Merge = false;
                // The last entry whose Row equals i sets MergeRow. MergeRow keeps its value from
                // earlier rows but is used only when Merge is set again.
                for (int j = 0; j < Merges; j++)
                {
                    if (ColMerge[j].Row == i)
                    {
                        Merge = true;
                        MergeRow = ColMerge[j].NumberOfCells;
                    }
                }
                if (Merge)
                {
                    // The head cell of the block takes its format and value from column 0 of row
                    // i.
                    if (table[i,0].format.width != -1)
                    {
                        sb.Append(TagTableTD(table[i, 0].format.align, table[i, 0].format.valign, table[i, 0].format.classe, table[i, 0].format.width, table[i, 0].format.prozent, MergeRow));
                    }
                    else
                    {
                        sb.Append(TagTableTD(table[i, 0].format.align, table[i, 0].format.valign, MergeRow,table[i, 0].format.classe));
                    }
                    sb.Append(Text(table[i, 0].value));
                    sb.Append(TagTableTDEnd());

                    // For Row 2 with NumberOfCells 3: row 2 writes its rowspan=3 first cell, then
                    // columns 1 onward of rows 2, 3 and 4, each followed by </TR><TR>. i then
                    // becomes 2 + 3 - 1 = 4, the TagTableTREnd below closes the last opened TR as
                    // an empty row, and the loop continues at 5.
                    for (int k = 0; k < MergeRow; k++)
                    {
                        // i + NumberOfCells must not exceed the first dimension, otherwise table[i
                        // + k, j] throws IndexOutOfRangeException. Inside merge blocks, cells
                        // equal to Constants.HTML_Table_Null are written, because there is no
                        // value check here.
                        for (int j = 1; j < Rows; j++)
                        {
                            if (table[i + k, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i + k, j].format.align, table[i + k, j].format.valign, table[i + k, j].format.classe, table[i + k, j].format.width, table[i + k, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i + k, j].format.align, table[i + k, j].format.valign, table[i + k, j].format.classe));
                            }
                            sb.Append(Text(table[i+k, j].value));
                            sb.Append(TagTableTDEnd());
                        }
                        sb.Append(TagTableTREnd());
                        sb.Append(TagTableTR());
                    }
                    i = i + MergeRow - 1;
                }
                else
                {
                    // Rows outside a block are written as in the basic Table, skipping cells equal
                    // to Constants.HTML_Table_Null.
                    for (int j = 0; j < Rows; j++)
                    {
                        if (table[i, j].value != Constants.HTML_Table_Null)
                        {
                            if (table[i, j].format.width != -1)
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe, table[i, j].format.width, table[i, j].format.prozent));
                            }
                            else
                            {
                                sb.Append(TagTableTD(table[i, j].format.align, table[i, j].format.valign, table[i, j].format.classe));
                            }
                            sb.Append(Text(table[i, j].value));
                            sb.Append(TagTableTDEnd());
                        }
                    }
                }
                sb.Append(TagTableTREnd());
            }

            sb.Append(TagTableEnd());

            return sb;
        }  
        #endregion

        
        /// <summary>
        /// Builds a one-row, two-cell message table with an image on the left and the text on the
        /// right. The colgroup declares two columns of 100 pixels, while the text cell asks for
        /// 1500 pixels in its own style.
        /// </summary>
        public static StringBuilder CreateMessage(string text, string filenameImage, HtmlStyle classe)
        {
            StringBuilder sb = new StringBuilder("");
            sb.Append(TagTable());
            sb.Append(TagColgroup(100, 2));
            sb.Append(TagTableTR());
            sb.Append(TagTableTD());
            // The image path is relative, "../images/" plus filenameImage, so the images folder
            // has to sit one level above the folder of the page. alt is fixed to image.
            sb.Append(TagImg("../images/" + filenameImage));
            sb.Append(TagTableTDEnd());
            // Text cell aligned left and middle, with the caller's CSS class. The text is appended
            // unchanged, so it may contain markup.
            sb.Append(TagTableTD(Alignment.left, Valignment.middle, classe, 1500));



            sb.Append(text);
            sb.Append(TagTableTDEnd());			
            sb.Append(TagTableTREnd());
            sb.Append(TagTableEnd());
            return sb;
        }

    }

}
