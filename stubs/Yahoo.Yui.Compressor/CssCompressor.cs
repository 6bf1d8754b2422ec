// Stand-in for Yahoo.Yui.Compressor (not served by any registry): only the members this project calls.
// CSS: removes comments and needless white space; strings and url(...) are kept as written.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Yahoo.Yui.Compressor
{
    /// <summary>
    /// Unlike the YUI compressor, which also shortens values such as colours like #aabbcc to #abc
    /// and zero lengths like 0px to 0, and drops empty rules, this stub only removes comments and
    /// needless white space and drops the semicolon before a closing brace.
    /// </summary>
    public class CssCompressor
    {
        private static readonly string[] NestingAtRules = { "@media", "@supports", "@document", "@-moz-document", "@layer", "@container" };

        /// <summary>Drop /* */ comments (a /*! */ comment is always kept).</summary>
        public bool RemoveComments { get; set; }

        /// <summary>
        /// White-space runs become one space, none next to { } ; , &gt; or after ':', nor before ':'
        /// inside a declaration block (in a selector "a :hover" and "a:hover" differ); ";}" becomes "}".
        /// </summary>
        public string Compress(string source)
        {
            var output = new StringBuilder();
            var declarationBlocks = new Stack<bool>();   // per open '{': does it hold declarations?
            int preludeStart = 0;
            bool space = false;
            int i = 0, n = (source ?? "").Length;
            while (i < n)
            {
                char c = source[i];
                if (c == '/' && i + 1 < n && source[i + 1] == '*')
                {
                    int end = source.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    end = end < 0 ? n : end + 2;
                    if (!RemoveComments || (i + 2 < n && source[i + 2] == '!'))
                    {
                        Append(output, source.Substring(i, end - i), ref space);
                    }
                    else if (output.Length > 0 && IsWordChar(output[output.Length - 1]) && end < n && IsWordChar(source[end]))
                    {
                        space = true;   // a comment separates "0/**/auto" like a space does
                    }
                    i = end;
                }
                else if (char.IsWhiteSpace(c))
                {
                    space = true;
                    i++;
                }
                else if (c == '"' || c == '\'')
                {
                    int end = SkipString(source, i);
                    Append(output, source.Substring(i, end - i), ref space);
                    i = end;
                }
                else if ((c == 'u' || c == 'U') && string.Compare(source, i, "url(", 0, 4, StringComparison.OrdinalIgnoreCase) == 0 && (i == 0 || !IsWordChar(source[i - 1])))
                {
                    int end = i + 4;
                    while (end < n && source[end] != ')')
                    {
                        end = source[end] == '"' || source[end] == '\'' ? SkipString(source, end) : end + (source[end] == '\\' ? 2 : 1);
                    }
                    end = Math.Min(end + 1, n);
                    Append(output, source.Substring(i, end - i), ref space);
                    i = end;
                }
                else if ("{};,>".IndexOf(c) >= 0)
                {
                    if (c == '}' && output.Length > 0 && output[output.Length - 1] == ';')
                    {
                        output.Length--;
                    }
                    if (c == '{')
                    {
                        string prelude = output.ToString(preludeStart, output.Length - preludeStart).TrimStart();
                        declarationBlocks.Push(!NestingAtRules.Any(rule => prelude.StartsWith(rule, StringComparison.OrdinalIgnoreCase)));
                    }
                    else if (c == '}' && declarationBlocks.Count > 0)
                    {
                        declarationBlocks.Pop();
                    }
                    output.Append(c);
                    preludeStart = c == ',' || c == '>' ? preludeStart : output.Length;
                    space = false;
                    i++;
                }
                else if (c == ':' && declarationBlocks.Count > 0 && declarationBlocks.Peek())
                {
                    output.Append(c);
                    space = false;
                    i++;
                }
                else
                {
                    Append(output, c.ToString(), ref space);
                    i++;
                }
            }
            return output.ToString().Trim();
        }

        private static void Append(StringBuilder output, string token, ref bool space)
        {
            if (space && output.Length > 0 && "{};,>:".IndexOf(output[output.Length - 1]) < 0)
            {
                output.Append(' ');
            }
            space = false;
            output.Append(token);
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '-' || c == '_' || c == '%';
        }

        /// <summary>The index just past the string starting at start (escapes kept; stops at an unescaped line end).</summary>
        private static int SkipString(string source, int start)
        {
            char quote = source[start];
            int i = start + 1;
            while (i < source.Length && source[i] != quote && source[i] != '\n')
            {
                i += source[i] == '\\' ? 2 : 1;
            }
            return Math.Min(i + 1, source.Length);
        }
    }
}
