/*
 * Holds a box outline as four mutable settings and compares two outlines by value. It also copies
 * an outline and writes it into a map script as a box_style call. With optimize set, that call is
 * skipped when the outline matches Default.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DesignByContract;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// A box outline: line style, pen width, colour and whether it shows.
    /// </summary>
    public class BoxStyle : IBoxStyle
    {
        public static BoxStyle Default = new BoxStyle();

        OutlineStyle style;
        float penWidth;
        Color color;
        Boolean show;

        /// <summary>
        /// The default is a solid black outline of width 1, shown.
        /// </summary>
        public BoxStyle ()
            : this (OutlineStyle.Solid, 1f, Color.Black, true)
        {
        }

        public BoxStyle (OutlineStyle style, float penWidth, Color color, Boolean show)
        {
            this.style = style;
            this.penWidth = penWidth;
            this.color = color;
            this.show = show;
        }

        #region IBoxStyle Members

        public OutlineStyle Style
        {
            get { return style; }
            set { style = value; }
        }

        public float PenWidth
        {
            get { return penWidth; }
            set { penWidth = value; }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        public Boolean Show
        {
            get { return show; }
            set { show = value; }
        }

        #endregion

        /// <summary>
        /// Colours are compared by ARGB value, so Color.Black equals Color.FromArgb(255, 0, 0, 0),
        /// which Color's own equality would not allow. Pen widths are compared exactly.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            BoxStyle s = obj as BoxStyle;
            return s != null && Style == s.Style && PenWidth == s.PenWidth
                && Color.ToArgb() == s.Color.ToArgb() && Show == s.Show;
        }

        public IBoxStyle Clone()
        {
            return new BoxStyle(Style, PenWidth, Color, Show);
        }

        /// <summary>
        /// Written like fill_style: box_style("Solid",1,ARGB: 0,True).
        /// </summary>
        public void AppendScript(List<IContentLine> content, bool optimize)
        {
            DBC.Require(content != null);

            // With optimize set, an outline equal to Default (solid, width 1, black, shown) writes
            // nothing. Without optimize, every outline writes its line.
            if (!optimize || !this.Equals(Default))
            {
                content.Add(ContentLine.Call("box_style")
                    .Q(Style.ToString())
                    .P(PenWidth.ToString(System.Globalization.CultureInfo.InvariantCulture))
                    .P("ARGB: " + (Color.ToArgb() - FillStyle.ALPHA_MASK).ToString("x"))
                    .P(Show.ToString()));
            }
        }
    }
}
