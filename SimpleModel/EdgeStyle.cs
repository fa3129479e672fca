/*
 * Holds how an edge is drawn: a layout, head and tail pointers, and a spread flag. It writes them
 * out as an edge_style script call. The parameterless constructor gives Straight, Blank, Blank and
 * spread on. Equals compares all four values, and Clone copies them into a new object.
 * AppendScript quotes the three enum names through Q and passes the flag unquoted through P.
 */
using System;
using System.Collections.Generic;
using DesignByContract;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.SimpleModel
{
    public class EdgeStyle : IEdgeStyle
    {
        /// <summary>
        /// A single instance built with the parameterless defaults, shared by every use of
        /// EdgeStyle.Default.
        /// </summary>
        public static EdgeStyle Default = new EdgeStyle();


        private EdgeLayout layout;
        private Boolean isSpread;

        private EdgePointer tail;

        private EdgePointer head;

        /// <summary>
        /// Head comes before tail in this argument list, which is the order Clone uses.
        /// </summary>
        public EdgeStyle
            (EdgeLayout layout, EdgePointer head, EdgePointer tail, Boolean isSpread)
        {
            this.layout = layout;
            this.head = head;
            this.tail = tail;
            this.isSpread = isSpread;
        }

        public EdgeStyle ()
            : this (EdgeLayout.Straight, EdgePointer.Blank, EdgePointer.Blank, true)
        {
        }
        #region IEdgeStyle Members

        public EdgeLayout Layout
        {
            get
            {
                return layout;
            }
            set
            {
                layout = value;
            }
        }

        public Boolean IsSpread
        {
            get
            {
                return isSpread;
            }
            set
            {
                isSpread = value;
            }
        }
        public EdgePointer Head
        {
            get
            {
                return head;
            }
            set
            {
                head = value;
            }
        }
        public EdgePointer Tail
        {
            get
            {
                return tail;
            }
            set
            {
                tail = value;
            }
        }
        #endregion

        #region Equality

        /// <summary>
        /// Only the four values count, not identity, and any EdgeStyle subclass also passes the
        /// type test.
        /// </summary>
        public override Boolean Equals(object obj)
        {
            Boolean result = obj is EdgeStyle;
            if (result)
            {
                EdgeStyle s = (obj as EdgeStyle);
                result = this.Layout == s.Layout &&
                         this.Head == s.Head &&
                         this.Tail == s.Tail &&
                         this.IsSpread == s.IsSpread;
            }
            return result;
        }
        #endregion

        #region ICloneable Members

        public IEdgeStyle Clone()
        {
            return new EdgeStyle(this.Layout, this.Head, this.Tail, this.IsSpread);
        }

        #endregion

        #region Scripting

        public void AppendScript(List<IContentLine> content, bool optimize)
        {
            DBC.Require(content != null);

            // With optimize set, the line is skipped only if all four values equal the
            // parameterless defaults. Any single difference writes the full line.
            if (!optimize || this.Layout != EdgeLayout.Straight ||
                this.Head != EdgePointer.Blank || this.Tail != EdgePointer.Blank ||
                !this.IsSpread)
            {
                // For example, the defaults with optimize off become
                // edge_style("Straight","Blank","Blank",True); once ContentLine renders the line.
                content.Add (ContentLine.Call ("edge_style")
                    .Q (Layout.ToString())
                    .Q (Head.ToString())
                    .Q (Tail.ToString())
                    .P (IsSpread.ToString()));
            }
        }
        #endregion
    }
}
