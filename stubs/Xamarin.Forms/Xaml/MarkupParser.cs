// Stand-in for Xamarin.Forms (the markup-extension syntax parser of Xamarin.Forms.Xaml): "{Type pos, Name=Value, ...}".
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;

namespace Xamarin.Forms.Xaml
{
    internal sealed class MarkupNode
    {
        public string TypeName;

        // Key null = positional argument; Value is a string or a nested MarkupNode.
        public readonly List<KeyValuePair<string, object>> Arguments = new List<KeyValuePair<string, object>>();
    }

    internal static class MarkupParser
    {
        public static bool IsMarkup(string value) => value.Length > 0 && value[0] == '{' && !value.StartsWith("{}", StringComparison.Ordinal);

        // "{}" escapes a literal that starts with a brace.
        public static string Unescape(string value) => value.StartsWith("{}", StringComparison.Ordinal) ? value.Substring(2) : value;

        static readonly ConcurrentDictionary<string, MarkupNode> Cache = new ConcurrentDictionary<string, MarkupNode>();

        // Parsed nodes are never changed, so each distinct attribute text is parsed once.
        public static MarkupNode Parse(string text) => Cache.GetOrAdd(text, ParseText);

        static MarkupNode ParseText(string text)
        {
            int pos = 0;
            var node = ParseNode(text, ref pos);
            SkipSpace(text, ref pos);
            if (pos != text.Length)
            {
                throw new FormatException($"Unexpected text after markup extension: '{text.Substring(pos)}'");
            }
            return node;
        }

        static MarkupNode ParseNode(string s, ref int p)
        {
            SkipSpace(s, ref p);
            if (p >= s.Length || s[p] != '{')
            {
                throw new FormatException("Markup extension must start with '{'");
            }
            p++;
            SkipSpace(s, ref p);
            int start = p;
            while (p < s.Length && !char.IsWhiteSpace(s[p]) && s[p] != ',' && s[p] != '}')
            {
                p++;
            }
            var node = new MarkupNode { TypeName = s.Substring(start, p - start) };
            if (node.TypeName.Length == 0)
            {
                throw new FormatException("Markup extension without a type name");
            }
            bool first = true;
            while (true)
            {
                SkipSpace(s, ref p);
                if (p >= s.Length)
                {
                    throw new FormatException("Markup extension is not closed with '}'");
                }
                if (s[p] == '}')
                {
                    p++;
                    return node;
                }
                if (!first)
                {
                    if (s[p] != ',')
                    {
                        throw new FormatException($"Expected ',' in markup extension at '{s.Substring(p)}'");
                    }
                    p++;
                    SkipSpace(s, ref p);
                }
                first = false;
                ParseArgument(s, ref p, node);
            }
        }

        static void ParseArgument(string s, ref int p, MarkupNode node)
        {
            if (p < s.Length && (s[p] == '{' || s[p] == '\'' || s[p] == '"'))
            {
                node.Arguments.Add(new KeyValuePair<string, object>(null, ParseValue(s, ref p)));
                return;
            }
            string token = ReadRaw(s, ref p, stopAtEquals: true);
            if (p < s.Length && s[p] == '=')
            {
                p++;
                node.Arguments.Add(new KeyValuePair<string, object>(token.Trim(), ParseValue(s, ref p)));
            }
            else
            {
                node.Arguments.Add(new KeyValuePair<string, object>(null, token.Trim()));
            }
        }

        static object ParseValue(string s, ref int p)
        {
            SkipSpace(s, ref p);
            if (p < s.Length && s[p] == '{')
            {
                if (p + 1 < s.Length && s[p + 1] == '}')
                {
                    p += 2;
                    return ReadRaw(s, ref p, stopAtEquals: false).Trim();
                }
                return ParseNode(s, ref p);
            }
            if (p < s.Length && (s[p] == '\'' || s[p] == '"'))
            {
                char quote = s[p++];
                var sb = new StringBuilder();
                while (p < s.Length && s[p] != quote)
                {
                    if (s[p] == '\\' && p + 1 < s.Length)
                    {
                        p++;
                    }
                    sb.Append(s[p++]);
                }
                if (p >= s.Length)
                {
                    throw new FormatException("Unterminated quoted value in markup extension");
                }
                p++;
                return sb.ToString();
            }
            return ReadRaw(s, ref p, stopAtEquals: false).Trim();
        }

        // Reads up to ',' or '}' (or '=' for a name) outside nested braces; '\' escapes the next character.
        static string ReadRaw(string s, ref int p, bool stopAtEquals)
        {
            var sb = new StringBuilder();
            int depth = 0;
            while (p < s.Length)
            {
                char c = s[p];
                if (c == '\\' && p + 1 < s.Length)
                {
                    sb.Append(s[p + 1]);
                    p += 2;
                    continue;
                }
                if (depth == 0 && (c == ',' || c == '}' || (stopAtEquals && c == '=')))
                {
                    break;
                }
                if (c == '{')
                {
                    depth++;
                }
                else if (c == '}')
                {
                    depth--;
                }
                sb.Append(c);
                p++;
            }
            return sb.ToString();
        }

        static void SkipSpace(string s, ref int p)
        {
            while (p < s.Length && char.IsWhiteSpace(s[p]))
            {
                p++;
            }
        }
    }
}
