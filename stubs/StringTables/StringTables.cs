// Stand-in for the obfuscator's string tables that the code reads (A.DL.B, StringTable.Get,
// MLB.Clip, I.N). The real tables are hidden from a reader and are not decoded here: each call
// returns a stable token made of a letter and the id (or the argument's hex digits), letters and
// digits only, never empty.
using System;
using System.Text;

/// <summary>The main program's string table, read by id.</summary>
public static class StringTable
{
    public static string Get(int id)
    {
        return Token('S', id);
    }

    internal static string Token(char letter, int id)
    {
        return id < 0 ? letter + "n" + (-(long)id) : letter + id.ToString();
    }
}

/// <summary>Strings read by a hex key.</summary>
public static class MLB
{
    public static string Clip(string key)
    {
        StringBuilder token = new StringBuilder("M");
        foreach (char c in key ?? "")
        {
            if (Uri.IsHexDigit(c)) token.Append(c);
        }
        return token.ToString();
    }
}

/// <summary>The installer helper's string table.</summary>
public static class I
{
    public static string N(int id)
    {
        return StringTable.Token('N', id);
    }
}

namespace A
{
    /// <summary>The same table as <see cref="StringTable"/>, under its obfuscated name.</summary>
    public static class DL
    {
        public static string B(int id)
        {
            return StringTable.Get(id);
        }
    }
}
