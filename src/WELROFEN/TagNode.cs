/*
 * Helpers for parsing tag text: character classes, trimming, detecting an opening '{', pulling
 * lines out of a StringBuilder and splitting lines into whitespace-separated tokens, on a node
 * that records its type, name and m_parent. GetLine expects the buffer to start at a newline and
 * leaves it at that line's terminating newline, so repeated calls walk the text line by line.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace WELROFEN
{
    public class TagNode
    {
        public enum TagNodeType
        {
            TYPE_TAGLINE = 0,
            TYPE_TAGDIR = 1
        }

        public TagNodeType m_type;
        public string m_name;
        public TagDir m_parent;

        // Common functions used in tag tree
        public bool IsFloatChar(int c)
        {
            // Matches any character listed here, so a few letters are accepted alongside digits,
            // separators, exponent markers and signs.
            foreach (char df in "0123456789.,eE-+_+irgba")
            {
                if ( df == (char)c )
                {
                    return true;
                }
            }

            return false;
        }

        public bool IsIntChar(int c)
        {
            foreach (char df in "0123456789eE-+_+irgba")
            {
                if (df == (char)c)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Besides space, tab, CR and LF, the list includes the character U+00FF, so that character
        /// also counts as whitespace.
        /// </summary>
        public static bool IsWhiteSpace(int chr)
        {
            foreach (char df in " \t\r\n\x00FF")
            {
                if (df == (char)chr)
                    return true;
            }
            return false;
        }

        public static bool IsValidTagName(string tag)
        {
            // An empty name passes, since the loop never runs.
            foreach (char df in tag)
            {
                if (!(Char.IsLetter(df) || 
                    Char.IsDigit(df) ||
                    df == '_' || df == '.' || df == '~' || df == '!' || df == '%' || df == '^' ||
                    df == '&' || df == '/' || df == ':' || df == '{' || df == '}'))
                {
                    return false;
                }
            }
            return true;
        }

        // Function removes WhiteSpaces characters at the beggining and the end 
        public static string CleanString(string str)
        {
            // A null str throws on Length. For example, "  ab \n" becomes "ab", and an
            // all-whitespace string becomes "".
            int i = 0;
            int end = str.Length;

            while ( i < str.Length && ( IsWhiteSpace(str[i]) || str[i] == '\r' || str[i] == '\n' ) ) i++;

            while (i < end)
            {
                if ((!IsWhiteSpace(str[end-1])) &&
                    (str[end-1] != '\r') &&
                     (str[end-1] != '\n'))
                {
                    break;
                }

                end--;
            }

            if (i == end)
                return "";

            return str.Substring(i, end - i);
        }

        public static bool FindBeginBracket(StringBuilder builder)
        {
            // Loop throught all characters where there are no endls or characters yet
            for (int i = 0; i < builder.Length; i++)
            {
                var chr = builder[i];

                // If there is / once, then it's not tag
                if ( chr == '/')
                {
                    // A '/' found before the first '{' rejects the line.
                    return false;
                }

                // Start of the bracket
                if ( chr == '{')
                {
                    // Truncates the caller's builder to the text before the brace, so "name {"
                    // leaves "name " with its trailing space and returns true.
                    builder.Length = i;
                    return true;
                }
            }

            return false;
        }

        public static string GetLine(StringBuilder builder, StringBuilder usedAppend)
        {
            // Before this line there has been endl
            if (builder.Length < 1) return "";

            // Returns "" unless the buffer begins with '\n' or "\r\n"; a lone leading '\r' is
            // still consumed.
            if (builder[0] == '\r') builder.Remove(0, 1);

            // Check for new line
            if (builder[0] != '\n') 
            {
                return "";
            }

            // Remove new line
            builder.Remove(0, 1);

            int end = builder.Length;

            // Find specific
            for (int i=0;i<builder.Length;i++)
            {
                if (builder[i]=='\r' || builder[i] == '\n')
                {
                    end = i;
                    break;
                }
            }

            // Delete whitespaces
            while (builder.Length > 0 && IsWhiteSpace(builder[0]) && 
                                            builder[0]!='\n' && builder[0]!='\r')
            {
                if (usedAppend!=null)
                    usedAppend.Append(builder[0]);

                builder.Remove(0, 1);

                end --;
            }

            // Example: "\n  foo\nbar" drops the newline, strips two spaces into usedAppend,
            // returns "foo" and leaves "\nbar", while usedAppend gains "  foo\n".
            var result = builder.ToString(0, end); // Getting result

            if (usedAppend!=null)
            {
                usedAppend.Append(result);
                usedAppend.Append("\n");
            }

            // When the line runs to the end of the buffer, nothing is removed, so the buffer still
            // holds that line afterward.
            if (end!=builder.Length)
                builder.Remove(0, end);

            return result;
        }

        public static bool TokenizeLine(string str, ref List<string> tokens)
        {
            // Returns false only for an empty string; a whitespace-only line returns true with no
            // tokens added. tokens is appended to, not cleared.
            if (str.Length == 0)
                return false;

            // Tokenizing the line
            int token_begin = 0;
            int token_end = 0;

            while (true)
            {
                token_begin = token_end;

                // Find first valid character for the token
                while (token_begin < str.Length && (IsWhiteSpace(str[token_begin]) ) )
                    token_begin++;

                // Find end of the token
                token_end = token_begin;
                // Each pass starts at a non-whitespace character, so token_end moves ahead and the
                // loop ends once token_begin reaches the end of the string; "a  bc" yields "a" and
                // "bc".
                while (token_end < str.Length && !(IsWhiteSpace(str[token_end])))
                    token_end++;

                // If there is something to save, then save 
                if (token_begin < str.Length)
                    tokens.Add(str.Substring(token_begin, token_end-token_begin));
                else
                    break;
            }

            // Returns succesful parse
            return true;
        }
    }
}
