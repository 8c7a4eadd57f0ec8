// Stand-in for the NVelocity template engine: the parser of the template language. It turns
// template text into a tree of nodes (Nodes.cs):
//   text;  references $name, $!name (prints nothing when null), ${name}, with .property and
//   .method(args) parts;
//   #set($name = expr)   #if(expr) ... #elseif(expr) ... #else ... #end   #foreach($x in expr) ... #end
//   #parse(name) (another template, same context);  ## comment to the end of the line;
//   any other # is text.  A directive or comment alone on its line leaves no blank line behind.
// Expressions: whole numbers, "strings", references, == != &&.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using NVelocity.Exception;

namespace NVelocity.Runtime
{
    internal sealed class Parser
    {
        private readonly string src;
        private readonly string name;
        private int pos;
        private Expr pendingCondition;

        public Parser(string src, string name)
        {
            this.src = src;
            this.name = name;
        }

        public Block ParseTemplate()
        {
            string terminator;
            Block block = ParseBlock(out terminator);
            if (terminator != null)
                throw Error("#" + terminator + " without a matching #if or #foreach");
            return block;
        }

        private char Peek(int offset)
        {
            int p = pos + offset;
            return p < src.Length ? src[p] : '\0';
        }

        private static bool IsIdStart(char c)
        {
            return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || c == '_';
        }

        private static bool IsIdChar(char c)
        {
            return IsIdStart(c) || (c >= '0' && c <= '9');
        }

        private ParseErrorException Error(string message)
        {
            int line = 1, col = 1;
            for (int i = 0; i < pos && i < src.Length; i++)
            {
                if (src[i] == '\n') { line++; col = 1; } else col++;
            }
            return new ParseErrorException(message + " at line " + line + ", column " + col + " in template " + name);
        }

        // Text, references and directives up to the end, or up to #else, #elseif or #end, whose
        // name is returned in terminator.
        private Block ParseBlock(out string terminator)
        {
            Block block = new Block();
            StringBuilder text = new StringBuilder();
            terminator = null;
            while (pos < src.Length)
            {
                char c = src[pos];
                // A backslash before $ is copied as plain text here. Velocity reads \$name as an
                // escape and prints $name itself when name is defined.
                if (c == '$')
                {
                    int start = pos;
                    Reference reference = TryParseReference();
                    if (reference != null)
                    {
                        block.AddText(text);
                        block.Nodes.Add(new RefNode(reference));
                        continue;
                    }
                    pos = start + 1;
                    text.Append(c);
                    continue;
                }
                if (c == '#')
                {
                    bool alone = LineStartBlank();
                    if (Peek(1) == '#')
                    {
                        int end = src.IndexOf('\n', pos);
                        pos = end < 0 ? src.Length : end + 1;
                        if (alone)
                            TrimLineStart(text);
                        continue;
                    }
                    int save = pos;
                    string directive = ReadDirectiveName();
                    Node node = null;
                    // Only set, parse, if, foreach, elseif, else and end are directives in this
                    // stub. Velocity's #include, #macro, #stop and the braced forms such as
                    // #{else} fall through to text here.
                    switch (directive)
                    {
                        case "elseif":
                            pendingCondition = ParseParenthesised();
                            goto case "end";
                        case "end":
                        case "else":
                            EndDirective(alone, text, block);
                            terminator = directive;
                            return block;
                        case "set":
                            node = ParseSet();
                            break;
                        case "parse":
                            node = new ParseNode(ParseParenthesised());
                            break;
                        case "if":
                            block.Nodes.Add(ParseIf(block, text, alone));
                            continue;
                        case "foreach":
                            block.Nodes.Add(ParseForeach(block, text, alone));
                            continue;
                    }
                    if (node != null)
                    {
                        EndDirective(alone, text, block);
                        block.Nodes.Add(node);
                        continue;
                    }
                    pos = save + 1;
                    text.Append(c);
                    continue;
                }
                text.Append(c);
                pos++;
            }
            block.AddText(text);
            return block;
        }

        // At '#': the directive name of #name, or null (pos is then undefined).
        private string ReadDirectiveName()
        {
            pos++;
            int start = pos;
            while (pos < src.Length && IsIdStart(src[pos]))
                pos++;
            if (pos == start || (pos < src.Length && IsIdChar(src[pos])))
                return null;
            return src.Substring(start, pos - start);
        }

        // A directive or comment alone on its line leaves no blank line behind: the blanks before it
        // (still at the end of text) and the rest of the line after it (up to the newline) go.
        private bool LineStartBlank()
        {
            int p = pos - 1;
            while (p >= 0 && (src[p] == ' ' || src[p] == '\t'))
                p--;
            return p < 0 || src[p] == '\n';
        }

        private static void TrimLineStart(StringBuilder text)
        {
            int n = text.Length;
            while (n > 0 && (text[n - 1] == ' ' || text[n - 1] == '\t'))
                n--;
            text.Length = n;
        }

        // After a directive: the rest of its line goes when the directive was alone on it, and the
        // text before it becomes a node of block.
        private void EndDirective(bool alone, StringBuilder text, Block block)
        {
            int p = pos;
            while (p < src.Length && (src[p] == ' ' || src[p] == '\t' || src[p] == '\r'))
                p++;
            if (alone && (p == src.Length || src[p] == '\n'))
            {
                TrimLineStart(text);
                pos = p < src.Length ? p + 1 : p;
            }
            block.AddText(text);
        }

        // "($name" of #set and #foreach: the name assigned to.
        private string ParseVariable(string directive)
        {
            SkipWs();
            Expect('(');
            SkipWs();
            if (Peek(0) != '$' || !IsIdStart(Peek(1)))
                throw Error("#" + directive + " needs a $name");
            pos++;
            return ReadIdentifier();
        }

        private Node ParseSet()
        {
            string variable = ParseVariable("set");
            SkipWs();
            Expect('=');
            Expr value = ParseExpr();
            SkipWs();
            Expect(')');
            return new SetNode(variable, value);
        }

        private Node ParseIf(Block parent, StringBuilder parentText, bool alone)
        {
            IfNode node = new IfNode();
            Expr condition = ParseParenthesised();
            EndDirective(alone, parentText, parent);
            while (true)
            {
                string terminator;
                Block body = ParseBlock(out terminator);
                node.Conditions.Add(condition);
                node.Bodies.Add(body);
                if (terminator == "elseif")
                {
                    condition = pendingCondition;
                    continue;
                }
                if (terminator == "else")
                {
                    node.Else = ParseBlock(out terminator);
                    if (terminator != "end")
                        throw Error("#else without #end");
                    return node;
                }
                if (terminator == "end")
                    return node;
                throw Error("#if without #end");
            }
        }

        private Node ParseForeach(Block parent, StringBuilder parentText, bool alone)
        {
            string variable = ParseVariable("foreach");
            SkipWs();
            if (string.CompareOrdinal(src, pos, "in", 0, 2) != 0 || IsIdChar(Peek(2)))
                throw Error("#foreach needs 'in'");
            pos += 2;
            Expr source = ParseExpr();
            SkipWs();
            Expect(')');
            EndDirective(alone, parentText, parent);
            string terminator;
            Block body = ParseBlock(out terminator);
            if (terminator != "end")
                throw Error("#foreach without #end");
            return new ForeachNode(variable, source, body);
        }

        private Expr ParseParenthesised()
        {
            SkipWs();
            Expect('(');
            Expr e = ParseExpr();
            SkipWs();
            Expect(')');
            return e;
        }

        private void SkipWs()
        {
            while (pos < src.Length && char.IsWhiteSpace(src[pos]))
                pos++;
        }

        private void Expect(char c)
        {
            if (Peek(0) != c)
                throw Error("expected '" + c + "'");
            pos++;
        }

        private string ReadIdentifier()
        {
            int start = pos;
            while (pos < src.Length && IsIdChar(src[pos]))
                pos++;
            return src.Substring(start, pos - start);
        }

        private bool MatchOp(string op)
        {
            SkipWs();
            if (string.CompareOrdinal(src, pos, op, 0, op.Length) != 0)
                return false;
            pos += op.Length;
            return true;
        }

        /// <summary>
        /// Expressions know only &amp;&amp;, == and !=, with no parentheses for grouping.
        /// Velocity's ||, !, comparisons, arithmetic and list or range literals are a parse error
        /// in this stub.
        /// </summary>
        private Expr ParseExpr()
        {
            Expr left = ParseEquality();
            while (MatchOp("&&"))
                left = new BinaryExpr("&&", left, ParseEquality());
            return left;
        }

        private Expr ParseEquality()
        {
            Expr left = ParsePrimary();
            while (true)
            {
                if (MatchOp("=="))
                    left = new BinaryExpr("==", left, ParsePrimary());
                else if (MatchOp("!="))
                    left = new BinaryExpr("!=", left, ParsePrimary());
                else
                    return left;
            }
        }

        private Expr ParsePrimary()
        {
            SkipWs();
            char c = Peek(0);
            // Strings are double-quoted only, with no escapes and no references expanded inside.
            // Velocity also takes single-quoted strings, and by default it interpolates
            // $references inside double quotes.
            if (c == '"')
            {
                int end = src.IndexOf(c, pos + 1);
                if (end < 0)
                    throw Error("unclosed string");
                string value = src.Substring(pos + 1, end - pos - 1);
                pos = end + 1;
                return new LiteralExpr(value);
            }
            // Only unsigned whole numbers are read here, so a leading minus is an error. Velocity
            // reads negative integer literals.
            if (c >= '0' && c <= '9')
            {
                int start = pos;
                while (pos < src.Length && char.IsDigit(src[pos]))
                    pos++;
                return new LiteralExpr(int.Parse(src.Substring(start, pos - start), CultureInfo.InvariantCulture));
            }
            if (c == '$')
            {
                Reference reference = TryParseReference();
                if (reference == null)
                    throw Error("expected a reference");
                return reference;
            }
            throw Error(pos < src.Length ? "unexpected '" + c + "'" : "unexpected end of template");
        }

        // At '$': a reference with its parts, or null when what follows is not one (pos is then
        // undefined and the caller resets it).
        private Reference TryParseReference()
        {
            int start = pos;
            pos++;
            bool quiet = false;
            if (Peek(0) == '!')
            {
                quiet = true;
                pos++;
            }
            bool formal = Peek(0) == '{';
            if (formal)
                pos++;
            if (!IsIdStart(Peek(0)))
                return null;
            Reference reference = new Reference(ReadIdentifier(), quiet);
            while (Peek(0) == '.' && IsIdStart(Peek(1)))
            {
                pos++;
                string member = ReadIdentifier();
                List<Expr> arguments = null;
                if (Peek(0) == '(')
                {
                    pos++;
                    arguments = ParseArguments();
                }
                reference.Parts.Add(new Accessor(member, arguments));
            }
            if (formal)
            {
                if (Peek(0) != '}')
                    return null;
                pos++;
            }
            reference.Raw = src.Substring(start, pos - start);
            return reference;
        }

        private List<Expr> ParseArguments()
        {
            List<Expr> args = new List<Expr>();
            SkipWs();
            if (Peek(0) == ')')
            {
                pos++;
                return args;
            }
            while (true)
            {
                args.Add(ParseExpr());
                SkipWs();
                if (Peek(0) == ',')
                {
                    pos++;
                    continue;
                }
                Expect(')');
                return args;
            }
        }
    }
}
