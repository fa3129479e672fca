/*
 * Holds a fill colour and a show flag and writes them out as a fill_style script call. The
 * parameterless constructor and Default give white with show off. Equals compares colours by ARGB
 * value. AppendScript omits the line only when optimize is set, the colour equals
 * DEFAULT_FILLCOLOR and show is false.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DesignByContract;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class FillStyle : IFillStyle
    {
        public static Color DEFAULT_FILLCOLOR = Color.White;
        public static FillStyle Default = new FillStyle();

        // Mask for the alpha channel (the top eight bits of an ARGB value).
        public const int ALPHA_MASK = -16777216;

        Color color;
        /// <summary>
        /// Every constructor ends up in the two-argument one, which sets Show, so this initial true
        /// is always replaced.
        /// </summary>
        Boolean show = true;

        public FillStyle ()
            : this (DEFAULT_FILLCOLOR, false)
        {
        }

        public FillStyle (Color color, Boolean show)
        {

            DBC.Require (true);

            this.Color = color;
            this.Show = show;
        }

        #region IFillStyle Members

        public Color Color
        {
            get
            {
                return color;
            }
            set
            {
                color = value;
            }
        }

        public Boolean Show
        {
            get
            {
                return show;
            }
            set
            {
                show = value;
            }
        }
        #endregion

        #region Equality

        public override Boolean Equals(object obj)
        {
            Boolean result = obj is FillStyle;
            if (result)
            {
                FillStyle s = obj as FillStyle;
                // Comparing ToArgb values means a named colour and an unnamed one with the same
                // channels count as equal.
                result = this.Color.ToArgb() == s.Color.ToArgb()
                            && this.Show == s.Show;
            }
            return result;
        }
        #endregion

        #region ICloneable Members

        public IFillStyle Clone()
        {
            return new FillStyle (this.Color, this.Show);
        }

        #endregion
        #region Scripting

        // If optimise is true, then don't write it if it's the default.
        public void AppendScript(List<IContentLine> content, bool optimize)
        {
            DBC.Require(content != null);
            
            // This != is Color's own equality, which also weighs whether a colour is named, not
            // just its ARGB value as in Equals.
            if (!optimize // Either you don't care about optimisations,
                 ||  this.Color != DEFAULT_FILLCOLOR // or the  defaults differ.
                || this.Show)
            {
                // Subtracting ALPHA_MASK adds 0x01000000 to the ARGB value. Opaque white has
                // ToArgb -1, so -1 + 16777216 = 16777215, which writes "ARGB: ffffff".
                content.Add(ContentLine.Call("fill_style")
                    .P("ARGB: " + (this.Color.ToArgb() - FillStyle.ALPHA_MASK).ToString("x"))
                    .P(this.Show.ToString()));
            }
        }
        #endregion
    }
}
