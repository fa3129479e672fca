using System;
using System.Collections.Generic;
using System.Diagnostics;

using DesignByContract;

using Ixrorio.SimpleModel.Interfaces;

using LineType = Ixrorio.SimpleModel.Interfaces.LineType;

namespace Ixrorio.SimpleModel
{
    /// <summary>
    /// A single script line. A call or assignment keeps its parameter text verbatim until
    /// Parameters is first read, so an untouched line writes back as it was loaded.
    /// </summary>
    public class ContentLine : IContentLine
    {
        private int _indent = 0;
        private string _line;
        private LineType _type;
        private List<string> _parameters;
        private string _variableName;
        private string _methodName;
        private string _condition;
        // This is parameters right at loading time, before we convert to
        // a list.
        private string _parametersScript = string.Empty;

        public ContentLine (string line)
        {
            DBC.Require(line != null);

            // This drops only the trailing whitespace.
            // The leading part is measured as indent next.
            line = line.TrimEnd();  // we keep leading spaces
            _line = line.TrimStart();
            // Indent counts leading whitespace characters, and each is written back as one space,
            // so a leading tab becomes a single space.
            SetIndent (line.Length - _line.Length);
            Determine(_line);
        }

        public ContentLine(LineType type)
        {
            SetLineType(type);
        }

        #region Indent

        public string Indent
        {
            get
            {
                return new string(' ', _indent);
            }
        }

        // Indent level equates to number of indenting spaces.
        public void SetIndent (int i)
        {
            DBC.Require (i >= 0);

            _indent = i;
        }

        #endregion Indent

        #region Line Content Manipulation

        /// <summary>
        /// Calls and assignments are rebuilt from their parts, and If and Else from their fixed
        /// forms. Anything else is the loaded text as is.
        /// </summary>
        private string BuildLine()
        {
            string line;
            if (HasMethod)
            {
                line = "";
                if (LineType == LineType.Assign)
                {
                    line = VariableName + " = ";
                }
                line += MethodName + "(";
                // An empty script means the parameters were parsed or never loaded. They are then
                // joined with "," and no spaces, so "f(a, b)" comes back as "f(a,b);" once
                // Parameters has been read.
                if (_parametersScript == string.Empty)
                {
                    bool isFirst = true;
                    foreach (string p in Parameters)
                    {
                        if (isFirst)
                        {
                            isFirst = false;
                        }
                        else
                        {
                            line += ",";
                        }
                        line += p;
                    }
                }
                else
                {
                    line += _parametersScript;
                }

                line += ");";
            }
            else if (LineType == LineType.If)
            {
                line = "if(" + _condition + "):";
            }
            else if (LineType == LineType.Else)
            {
                line = "else:";
            }
            else
            {
                line = _line;
            }

            return line;
        }

        #endregion

        #region Type
        // DBC: Design by contract. Contract conditions that must hold on entry to and exit from a function.

        public LineType LineType
        {
            get
            {
                return _type;
            }
        }

        private void SetLineType (LineType t)
        {
            _type = t;
        }

        #endregion

        #region Comparison

        public override string ToString()
        {
            return Indent + BuildLine();
        }

        #endregion

        #region Loading

        /// <summary>
        /// Tests run in order: empty, comment, If, then call or assignment. A line matching none of
        /// them stays None and is written back unchanged.
        /// </summary>
        private void Determine (string line)
        {
            SetLineType(LineType.None);
            if (line == string.Empty)
            {
                SetLineType(LineType.Empty);
            }
            else if (line.StartsWith(NetworkScript.COMMENT_CHAR))
            {
                SetLineType(LineType.Comment);
                _line = line;
            }
            else if (line.StartsWith("if(") && line.EndsWith("):"))
            {
                // We don't check whether the condition is valid as a Python
                // code fragment.  If it isn't, then the interpreter will
                // fall over at runtime.
                SetLineType(LineType.If);
                _line = _line.Substring (3, line.Length - 5) // remove "if("" off front, and "):" off the end.
                    .Trim();
                Condition = _line;
            }
            else // look for method calls.
            {
                // A call needs a '(' after the first character and a final ')', before the ';'
                // that BuildLine writes. Otherwise the line stays None.
                int lastCharPosn = line.EndsWith(");") ? line.Length - 2 : line.Length - 1;
                int eqPosn = line.IndexOf('=');
                int bracketPosn = line.IndexOf('(');
                if (0 < bracketPosn  // at least one character before the bracket
                    && line[lastCharPosn] == ')') // Hopefully this has parameters
                {
                    // Only an '=' before the first '(' and not at the start makes an assignment,
                    // so "f(a=b)" is a call.
                    if (0 < eqPosn && eqPosn < line.Length - 1
                        && eqPosn < bracketPosn)
                    {
                        // The type is set before the names because the VariableName and MethodName
                        // setters require HasMethod.
                        SetLineType(LineType.Assign);
                        VariableName = line.Substring(0, eqPosn).TrimEnd();
                        MethodName = line.Substring(eqPosn+1, bracketPosn - eqPosn - 1).Trim();
                    }
                    else if (bracketPosn > 0)
                    {
                        SetLineType(LineType.Call);
                        MethodName = line.Substring(0, bracketPosn).TrimEnd();
                    }

                    // It's called now, so parameters are evaluated.  We need to retain
                    // as much detail as possible right now to avoid tagging the script
                    // as "dirty" unless we really have to.
                    string paramsString = line.Substring(bracketPosn+1, // 1 past bracket
                                                      lastCharPosn - bracketPosn - 1).Trim();  // don't trim too much
                    
                    // Deal with the garbage/unexpected parameter lists by turning
                    // the line back into a plain pass-through line.
                    if (paramsString.StartsWith(")") || paramsString.EndsWith(")"))
                    {
                        // The names set above stay stored, but their getters return empty once the
                        // type is None. _line still holds the full text for output.
                        SetLineType(LineType.None);
                        return;
                    }
                    // The text between the first '(' and the final ')' is kept unsplit. For "x =
                    // f(a, b)" that is "a, b".
                    _parametersScript = paramsString;
                }
            }
        }

        // Splits the comma-delimited parameter script into
        // separate parameters.
        private void LoadParameters (string line)
        {
            // Only called with a non-empty script, because Parameters skips the call otherwise.
            DBC.RequireNonEmpty(line);

            if (HasMethod)
            {
                const char QUOTE = '\"';
                const char ESCAPE = '\\';
                const char COMMA = ',';

                // A comma splits only outside quotes and not straight after a backslash. A
                // backslash toggles the escape state, so a doubled backslash escapes nothing
                // further. A quote after a single backslash neither opens nor closes quotes.
                bool inQuotes = false;
                bool inEscape = false;

                string toAdd = string.Empty;

                foreach (char ch in line)
                {
                    // Parameter terminator
                    if (!inQuotes  // not inside quotes
                        && !inEscape
                        && ch == COMMA)
                    {
                        // An empty parameter, as in "a,,b", turns the whole line into a plain None
                        // line.
                        if (AppendParameter(toAdd))
                        {
                            toAdd = string.Empty;  // reset
                        }
                        else // Rejected parameter -- turn into a plain line
                        {
                            SetLineType(LineType.None);
                            return;
                        }
                    }
                    else  // Append the character to the new parameter.
                    {
                        toAdd += ch;
                    }

                    // Whether in a quote or out.
                    // Open or close quotes.
                    if (ch == QUOTE && !inEscape)
                    {
                        inQuotes = ! inQuotes;
                    }
                    
                    // Whether an escape character or not.
                    inEscape = (ch == ESCAPE) ? !inEscape : false; // so we don't recognise a double escape.
                }

                // Check whether we reached the end still in quotes, mid-parameter,
                // if so, we don't accept whatever that was.
                if (inQuotes || inEscape)
                {
                    SetLineType(LineType.None);
                    return;
                }

                // The result of this last append is not checked, so a trailing empty parameter, as
                // in "a,", is dropped and the line stays a call.
                AppendParameter(toAdd);
            }
        }

        #endregion

        #region Parameters

        // Returns true on successful append.  False otherwise.
        public bool AppendParameter(string p)
        {
            DBC.Require(HasMethod);
            DBC.Require(p != null);

            // Parameters are stored trimmed, and empty or all-blank text is refused.
            p = p.Trim();
            if (ValidParameter(p))
            {
                Parameters.Add(p);
                return true;
            }
            return false;
        }

        public bool ValidParameter (string p)
        {
            return (p != null && p != string.Empty);
        }

        // Parameters are split out of the loaded script on first access.
        public List<string> Parameters
        {
            get
            {
                DBC.Require(HasMethod);
                
                // The list is created on first read, and the loaded script is split into it and
                // then cleared. From then on BuildLine writes the list, not the script.
                if (_parameters == null)
                {
                    _parameters = new List<string>();
                    if (_parametersScript != string.Empty)
                    {
                        LoadParameters(_parametersScript);
                        _parametersScript = string.Empty;
                    }
                }
                return _parameters;
            }
        }

        #endregion

        #region Names

        // Some lines allow access to get or set their variable names.
        public string VariableName
        {
            get
            {
                string name = string.Empty;
                if (LineType == LineType.Assign)
                {
                    name = _variableName;
                }
                return name;
            }

            set
            {
                DBC.Require(HasMethod);
                DBC.Require(value != null);

                // The stored name is trimmed. An empty or blank name turns the line into a Call,
                // and any other name turns it into an Assign.
                value = value.Trim();

                _variableName = value;

                if (value == string.Empty)
                {
                    SetLineType (LineType.Call);
                }
                else
                {
                    SetLineType(LineType.Assign);
                }
            }
        }

        public string MethodName
        {
            get
            {
                string name;
                if (HasMethod)
                {
                    name = _methodName;
                }
                else
                {
                    name = string.Empty;
                }
                return name;
            }

            set
            {
                DBC.Require(HasMethod);

                DBC.RequireNonEmpty(value);

                _methodName = value;
            }
        }

        public string Condition
        {
            get
            {
                string result;
                if (LineType == LineType.If)
                {
                    result = _condition;
                }
                else
                {
                    result = string.Empty;
                }
                return result;
            }
            set
            {
                // The condition must be bare text, because BuildLine adds "if(" and "):" itself.
                DBC.Require(LineType == LineType.If);
                DBC.RequireNonEmpty(value);
                DBC.Require(!value.Contains("if("));
                DBC.Require(!value.EndsWith("):"));

                _condition = value;
            }
        }

        // Put in quotes.
        public void QuoteParameter (int i)
        {
            DBC.Require(HasMethod);
            // This only wraps the parameter in quotes. Inner quotes and backslashes are not
            // escaped, unlike Q.
            DBC.Require(0 <= i && i < Parameters.Count);
            
            // Just add quotes
            Parameters[i] = "\"" + Parameters[i] + "\"";
        }

        #endregion

        #region Parameter / Variable Name Swapping

        // Replaces parameters that equal the specified
        // expression.  Useful for swapping node identifiers.
        public void ReplaceParameter (string from, string to)
        {
            if (HasMethod)
            {
                for (int i = 0; i < Parameters.Count; ++i)
                {
                    // Only whole-parameter matches are replaced. RenameParameter handles prefix
                    // matches.
                    if (from == Parameters[i])
                    {
                        Parameters[i] = to;
                    }
                }
            }
        }

        public bool HasMethod
        {
            get
            {
                return (LineType == LineType.Assign
                        || LineType == LineType.Call);
            }
        }

        #endregion

        public static ContentLine Create(string line)
        {
            return new ContentLine(line);
        }

        #region Mutating Methods

        // This is a conjuction methond, so it has two separate DBC acts.
        public void RenameMethodAndInsertParameter (string from, string to, int i, string p)
        {
            DBC.Require(i >= 0);
            DBC.RequireNonEmpty(p);

            // Prevent adding to the parmeter list if the method
            // does not want it.
            if (RenameMethod(from, to) && i <= Parameters.Count)
            {
                // Inserts only when the rename matched and i is at most Count, and i equal to
                // Count appends. The rename runs first and short-circuits, so Parameters is never
                // read when the name does not match.
                Parameters.Insert(i, p);
            }

        }

        // To be lazy, we don't do the bucket renaming.
        // Aka, a bucket foo(bar) can be renamed to scale(bar), but
        // inserting scale(foo,bar) won't work.
        public bool RenameMethod (string from, string to)
        {
            DBC.RequireNonEmpty(from);
            DBC.RequireNonEmpty(to);
            
            // A line with no method reports an empty name, which never equals the non-empty from,
            // so the setter's precondition is never reached.
            bool success = (from == MethodName);
            if (success)
            {
                MethodName = to;
            }
            return success;
        }
        #endregion
        #region Factory Methods

        public static ContentLine If(string condition)
        {
            DBC.RequireNonEmpty(condition);

            ContentLine l = new ContentLine(LineType.If);
            l.Condition = condition;
            return l;
        }


        public static ContentLine Else()
        {
            ContentLine l = new ContentLine(LineType.Else);
            // no need to set condition
            return l;
        }

        public static ContentLine Call(string method)
        {
            DBC.RequireNonEmpty(method);

            ContentLine l = new ContentLine(LineType.Call);
            l.MethodName = method;

            return l;
        }

        public static ContentLine Assign(string variable, string method)
        {
            DBC.RequireNonEmpty(variable);
            DBC.RequireNonEmpty(method);
            // Built as a Call first. Setting a non-empty variable name then turns it into an
            // Assign.
            ContentLine l = Call(method);
            l.VariableName = variable;

            return l;
        }

        public static IContentLine Comment(string text)
        {
            DBC.RequireNonEmpty(text);
            
                // The text is parsed like a loaded line, so it becomes a Comment only if it starts
                // with NetworkScript.COMMENT_CHAR.
                return new ContentLine(text);
        }

        #endregion Factory Methods

        #region Fluent Interface Methods

        public ContentLine P (string parameter)
        {
            DBC.RequireNonEmpty(parameter);
            DBC.Require(this.HasMethod);

            // Added as given, not trimmed or split, unlike AppendParameter.
            Parameters.Add(parameter);
            
            return this;
        }
            
        public ContentLine Q (string parameter)
        {
            // Escapes backslash, quote, newline, carriage return and tab, then wraps the result in
            // quotes. A quote is written as backslash-d, so a"b becomes "a\db".
            string newParam = string.Empty;

            foreach (char ch in parameter)
            {
                switch (ch)
                {
                    case '\\' :
                        newParam += "\\\\";
                        break;

                    case '"' :
                        newParam += "\\d";
                        break;

                    case '\n' :
                        newParam += "\\n";
                        break;

                    case '\r' :
                        newParam += "\\r";
                        break;

                    case '\t' :
                        newParam += "\\t";
                        break;

                    default :
                        newParam += ch;
                        break;
                }
            }

            return this.P ("\"" + newParam + "\"");
        }

        #endregion

        #region Transforms

        public void RenameParameter(string from, string to)
        {
            if (HasMethod)
            {
                for (int i=0; i<Parameters.Count; ++i)
                {
                    // Matches by prefix, but Replace changes every occurrence inside the
                    // parameter, so renaming "n1" to "n2" turns "n1+n1x" into "n2+n2x".
                    if (Parameters[i].StartsWith(from))
                    {
                        Parameters[i] = Parameters[i].Replace(from, to);
                    }
                }
            }
        }

        public void RenameVariable(string from, string to)
        {
            if (HasMethod)
            {
                // On a Call the name is empty, so the line stays a Call.
                VariableName = VariableName.Replace(from, to);
            }
        }

        #endregion
    }
}
