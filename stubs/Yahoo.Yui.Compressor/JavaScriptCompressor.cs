// Stand-in for Yahoo.Yui.Compressor (not served by any registry): only the members this project calls.
// JavaScript: removes comments and needless white space. Strings, template literals and regular
// expression literals are copied as written; a line break is kept wherever automatic semicolon
// insertion could depend on it; identifiers are never renamed.
using System;
using System.Linq;
using System.Text;

namespace Yahoo.Yui.Compressor
{
    public class JavaScriptCompressor
    {
        private enum Kind { None, Word, Number, String, Regex, Punctuator }

        private static readonly string[] KeywordsBeforeExpression =
            { "return", "typeof", "instanceof", "in", "of", "new", "delete", "void", "throw", "case", "do", "else", "yield", "await" };

        private static readonly char[] LineTerminators = { '\n', '\r', '\u2028', '\u2029' };

        /// <summary>Accepted for compatibility; identifiers are never renamed.</summary>
        public bool ObfuscateJavascript { get; set; }

        public string Compress(string source)
        {
            source = source ?? "";
            var output = new StringBuilder();
            Kind last = Kind.None;
            string lastToken = "";
            bool space = false, newline = false;
            int i = 0, n = source.Length;
            while (i < n)
            {
                char c = source[i];
                char next = i + 1 < n ? source[i + 1] : '\0';
                if (IsLineTerminator(c))
                {
                    space = newline = true;
                    i++;
                    continue;
                }
                if (char.IsWhiteSpace(c) || c == '\uFEFF')
                {
                    space = true;
                    i++;
                    continue;
                }
                if (c == '/' && next == '/')
                {
                    while (i < n && !IsLineTerminator(source[i])) i++;
                    space = true;
                    continue;
                }
                if (c == '/' && next == '*')
                {
                    int end = source.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? n : end + 2;
                    space = true;
                    newline |= source.IndexOfAny(LineTerminators, i, end - i) >= 0;
                    i = end;
                    continue;
                }

                int start = i;
                Kind kind;
                if (c == '"' || c == '\'' || c == '`')
                {
                    i = SkipQuoted(source, i);
                    kind = Kind.String;
                }
                else if (c == '/' && RegexMayStart(last, lastToken, output))
                {
                    i = SkipRegex(source, i);
                    kind = Kind.Regex;
                }
                else if (IsWordChar(c) || (c == '.' && char.IsDigit(next)))
                {
                    i++;
                    while (i < n && (IsWordChar(source[i]) || (char.IsDigit(c) || c == '.') && source[i] == '.')) i++;
                    kind = char.IsDigit(c) || c == '.' ? Kind.Number : Kind.Word;
                }
                else
                {
                    i++;
                    kind = Kind.Punctuator;
                }
                string token = source.Substring(start, i - start);

                if (space && output.Length > 0)
                {
                    if (newline && EndsStatement(last, lastToken) && StartsStatement(kind, token))
                    {
                        output.Append('\n');
                    }
                    else if (NeedsSpace(last, output[output.Length - 1], kind, token[0]))
                    {
                        output.Append(' ');
                    }
                }
                space = newline = false;
                output.Append(token);
                last = kind;
                lastToken = token;
            }
            return output.ToString();
        }

        private static bool IsLineTerminator(char c)
        {
            return c == '\n' || c == '\r' || c == '\u2028' || c == '\u2029';
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '$' || c == '\\' || c > '\u007f';
        }

        /// <summary>A '/' starts a regular expression unless it follows something that ends an operand.</summary>
        private static bool RegexMayStart(Kind last, string lastToken, StringBuilder output)
        {
            switch (last)
            {
                case Kind.None:
                    return true;
                case Kind.Word:
                    return KeywordsBeforeExpression.Contains(lastToken);
                case Kind.Punctuator:
                    if (lastToken == ")" || lastToken == "]")
                    {
                        return false;
                    }
                    // after a postfix ++ or -- a '/' divides
                    return !((lastToken == "+" || lastToken == "-") && output.Length > 1 && output[output.Length - 2] == lastToken[0]);
                default:
                    return false;
            }
        }

        /// <summary>Could a statement end with this token (so a line break after it may matter)?</summary>
        private static bool EndsStatement(Kind last, string lastToken)
        {
            return last != Kind.Punctuator || ")]}+-".Contains(lastToken);
        }

        /// <summary>Could a statement (or a restricted production's operand) start with this token?</summary>
        private static bool StartsStatement(Kind kind, string token)
        {
            return kind != Kind.Punctuator || "([{+-!~/".Contains(token);
        }

        /// <summary>Is a space needed so that the two tokens do not run together into something else?</summary>
        private static bool NeedsSpace(Kind last, char a, Kind kind, char b)
        {
            return (IsWordChar(a) && (IsWordChar(b) || kind == Kind.Number))   // "return x", "in .5"
                || (last == Kind.Regex && IsWordChar(b))                       // "/x/ in y": not flags
                || (last == Kind.Number && b == '.')                           // "1 .toString()"
                || ((a == '+' || a == '-') && b == a)                          // "a + +b", "a - --b"
                || (a == '/' && (b == '/' || b == '*'))                        // "a / /x/": not a comment
                || (a == '<' && b == '!')                                      // "a < !b": not "<!--"
                || (a == '-' && b == '>');                                     // "a-- > b": not "-->"
        }

        /// <summary>The index just past the string or template literal at start (escapes kept).</summary>
        private static int SkipQuoted(string source, int start)
        {
            char quote = source[start];
            int i = start + 1;
            while (i < source.Length && source[i] != quote && (quote == '`' || !IsLineTerminator(source[i])))
            {
                i += source[i] == '\\' ? 2 : 1;
            }
            return Math.Min(i + 1, source.Length);
        }

        /// <summary>The index just past the regular expression literal (and its flags) at start.</summary>
        private static int SkipRegex(string source, int start)
        {
            int i = start + 1;
            bool inClass = false;
            while (i < source.Length && !IsLineTerminator(source[i]))
            {
                char c = source[i];
                if (c == '\\')
                {
                    i += 2;
                    continue;
                }
                i++;
                if (c == '[')
                {
                    inClass = true;
                }
                else if (c == ']')
                {
                    inClass = false;
                }
                else if (c == '/' && !inClass)
                {
                    break;
                }
            }
            while (i < source.Length && IsWordChar(source[i])) i++;
            return Math.Min(i, source.Length);
        }
    }
}
