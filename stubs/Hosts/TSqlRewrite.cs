// Stand-in for SQL Server, part 2: turns the T-SQL that the program sends into SQLite SQL.
// Covers what the program's SQL uses (DESIGN.md "Databases"):
//   TOP n                    -> LIMIT n at the end of that SELECT (also in subqueries)
//   getdate()                -> local now as text 'yyyy-MM-dd HH:mm:ss.fff'
//   <date> - n, <date> + n   -> n days earlier / later (<date> = getdate() or a datetime column)
//   isnull(a, b)             -> ifnull(a, b); on a datetime column with '' -> 1900-01-01 as in T-SQL
//   datediff(minute, a, b)   -> minute boundaries between a and b
//   convert(nvarchar(n), x)  -> CAST(x AS TEXT); a decimal(p,s) column keeps s decimals
//   +                        -> || next to a string literal, string parameter or string function
//   [db].[dbo].[t], [dbo].[t], server.db.dbo.t -> t in this database, db.t in an attached one
//   @Param                   -> @param (parameter names without regard to case)
//   SCOPE_IDENTITY()         -> the identity of the row that the batch's last INSERT before it made
// It also turns the CREATE TABLE statements of db/*.sql into SQLite tables.
using System.Text;
using System.Text.RegularExpressions;

static class TSqlRewrite
{
    const string DateFormat = "%Y-%m-%d %H:%M:%f";
    const string Now = "strftime('" + DateFormat + "','now','localtime')";

    /// <summary>Identity column of each table of db/*.sql.</summary>
    public static readonly Dictionary<string, string> Identities = new(StringComparer.OrdinalIgnoreCase);

    enum K { Ws, Word, Str, Num, Param, Op, LParen, RParen, Comma, Other }

    class Tok
    {
        public K Kind;
        public string Text;
        public string Last;   // last part of a dotted name (lower case)
        public string Out;    // text to emit for a name
    }

    class Ctx
    {
        public List<Tok> T;
        public int[] Match;
        public IDictionary<string, string> Types;
        public Func<string, bool> IsStringParam;
    }

    /// <summary>Rewrites one T-SQL batch for SQLite. db: the connection's database; dbs: all databases;
    /// types: T-SQL type of each column name of db/*.sql; isStringParam: whether @name (lower case) is a string.</summary>
    public static string Rewrite(string sql, string db, ISet<string> dbs, IDictionary<string, string> types, Func<string, bool> isStringParam)
    {
        var c = new Ctx { T = Names(Tokenize(sql), db, dbs), Types = types, IsStringParam = isStringParam };
        c.Match = new int[c.T.Count];
        var stack = new Stack<int>();
        for (int i = 0; i < c.T.Count; i++)
        {
            if (c.T[i].Kind == K.LParen) stack.Push(i);
            else if (c.T[i].Kind == K.RParen && stack.Count > 0) { int o = stack.Pop(); c.Match[o] = i; c.Match[i] = o; }
        }
        if (stack.Count > 0) throw new FormatException("')' expected");
        return Emit(c, 0, c.T.Count, out _);
    }

    static List<Tok> Tokenize(string s)
    {
        var list = new List<Tok>();
        int i = 0;
        while (i < s.Length)
        {
            char ch = s[i];
            int st = i;
            K kind;
            if (char.IsWhiteSpace(ch)) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; kind = K.Ws; }
            else if (ch == '-' && i + 1 < s.Length && s[i + 1] == '-') { while (i < s.Length && s[i] != '\n') i++; kind = K.Ws; }
            else if (ch == '/' && i + 1 < s.Length && s[i + 1] == '*') { int e = s.IndexOf("*/", i + 2); i = e < 0 ? s.Length : e + 2; kind = K.Ws; }
            else if (ch == '\'')
            {
                i++;
                while (i < s.Length && !(s[i] == '\'' && (i + 1 >= s.Length || s[i + 1] != '\''))) i += s[i] == '\'' ? 2 : 1;
                i++;
                kind = K.Str;
            }
            else if (ch == '[') { int e = s.IndexOf(']', i); i = e < 0 ? s.Length : e + 1; kind = K.Word; }
            else if (ch == '@') { i++; while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_')) i++; kind = K.Param; }
            else if (char.IsDigit(ch) || (ch == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
            {
                while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                kind = K.Num;
            }
            else if (char.IsLetter(ch) || ch == '_' || ch == '#') { while (i < s.Length && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++; kind = K.Word; }
            else if (ch == '(') { i++; kind = K.LParen; }
            else if (ch == ')') { i++; kind = K.RParen; }
            else if (ch == ',') { i++; kind = K.Comma; }
            else if ("!<>=|".IndexOf(ch) >= 0 && i + 1 < s.Length && "=>|".IndexOf(s[i + 1]) >= 0) { i += 2; kind = K.Op; }
            else { i++; kind = ch == '.' ? K.Other : K.Op; }
            list.Add(new Tok { Kind = kind, Text = s.Substring(st, i - st) });
        }
        return list;
    }

    static string Bare(string w) => w.Length > 1 && w[0] == '[' ? w.Substring(1, w.Length - 2) : w;

    // Joins dotted names into one token and maps the database part.
    static List<Tok> Names(List<Tok> t, string db, ISet<string> dbs)
    {
        var r = new List<Tok>();
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].Kind == K.Param)
            {
                r.Add(new Tok { Kind = K.Param, Text = t[i].Text.ToLowerInvariant() });
                continue;
            }
            if (t[i].Kind != K.Word) { r.Add(t[i]); continue; }
            var parts = new List<string> { t[i].Text };
            int j = i + 1;
            while (j + 1 < t.Count && t[j].Text == "." && t[j + 1].Kind == K.Word) { parts.Add(t[j + 1].Text); j += 2; }
            i = j - 1;
            var bare = parts.Select(p => Bare(p)).ToList();
            if (parts.Count == 4) { parts.RemoveAt(0); bare.RemoveAt(0); }   // linked server: server.db.dbo.t
            string outText;
            if (parts.Count == 3 && bare[1].Equals("dbo", StringComparison.OrdinalIgnoreCase))
            {
                string d = bare[0];
                outText = d.Equals(db, StringComparison.OrdinalIgnoreCase) || !dbs.Contains(d) ? parts[2] : d + "." + parts[2];
            }
            else if (parts.Count == 2 && bare[0].Equals("dbo", StringComparison.OrdinalIgnoreCase)) outText = parts[1];
            else outText = string.Join(".", parts);
            r.Add(new Tok { Kind = K.Word, Text = string.Join(".", parts), Out = outText, Last = bare[bare.Count - 1].ToLowerInvariant() });
        }
        return r;
    }

    enum V { Other, Str, Date }

    static int Next(Ctx c, int i, int end) { while (i < end && c.T[i].Kind == K.Ws) i++; return i; }

    static bool IsWord(Tok t, string w) => t.Kind == K.Word && t.Out == t.Text && t.Text.Equals(w, StringComparison.OrdinalIgnoreCase);

    // Emits tokens [start,end); kind tells what the last operand was.
    static string Emit(Ctx c, int start, int end, out V kind)
    {
        var t = c.T;
        var sb = new StringBuilder();
        var limits = new Dictionary<int, string>();
        int opStart = 0;          // position in sb where the last operand starts
        V last = V.Other;
        bool concat = false;      // the operator before the current operand was ||
        kind = V.Other;
        for (int i = start; i < end; i++)
        {
            if (limits.TryGetValue(i, out var lim)) sb.Append(' ').Append(lim).Append(' ');
            var tok = t[i];
            if (tok.Kind == K.Ws) { sb.Append(tok.Text); continue; }
            int here = sb.Length;
            V v = V.Other;
            bool operand = true;
            if (tok.Kind == K.Word && IsWord(tok, "select"))
            {
                sb.Append(tok.Text);
                int j = Next(c, i + 1, end);
                if (j < end && IsWord(t[j], "top"))
                {
                    int k = Next(c, j + 1, end);
                    limits[ScopeEnd(c, k + 1, end)] = "LIMIT " + t[k].Text;
                    for (int x = i + 1; x < j; x++) sb.Append(t[x].Text);
                    i = k;
                }
                operand = false;
            }
            else if (tok.Kind == K.Word && Next(c, i + 1, end) < end && t[Next(c, i + 1, end)].Kind == K.LParen && tok.Out == tok.Text)
            {
                int lp = Next(c, i + 1, end), rp = c.Match[lp];
                var args = Args(c, lp + 1, rp);
                string name = tok.Text.ToLowerInvariant();
                switch (name)
                {
                    case "getdate":
                        sb.Append(Now); v = V.Date; break;
                    case "scope_identity":
                        {
                            int k = i;
                            while (!IsWord(t[k], "insert")) k--;
                            var table = t[Next(c, Next(c, k + 1, t.Count) + 1, t.Count)];
                            sb.Append($"(SELECT [{Identities[table.Last]}] FROM {table.Out} WHERE rowid=last_insert_rowid())");
                            break;
                        }
                    case "isnull":
                        {
                            string a = Emit(c, args[0].Item1, args[0].Item2, out var ka);
                            string b = Emit(c, args[1].Item1, args[1].Item2, out _);
                            if (ka == V.Date && b.Trim() == "''") b = "'1900-01-01 00:00:00.000'";
                            sb.Append("ifnull(").Append(a).Append(',').Append(b).Append(')');
                            v = ka;
                            break;
                        }
                    case "datediff":
                        {
                            string unit = Bare(t[Next(c, args[0].Item1, args[0].Item2)].Text).ToLowerInvariant();
                            if (unit != "minute") throw new NotSupportedException("datediff " + unit);
                            string a = Emit(c, args[1].Item1, args[1].Item2, out _), b = Emit(c, args[2].Item1, args[2].Item2, out _);
                            sb.Append($"(CAST(strftime('%s',{b}) AS INTEGER)/60 - CAST(strftime('%s',{a}) AS INTEGER)/60)");
                            break;
                        }
                    case "convert":
                        {
                            string x = Emit(c, args[1].Item1, args[1].Item2, out _);
                            var xt = c.T[Next(c, args[1].Item1, args[1].Item2)];
                            var dec = xt.Kind == K.Word && c.Types.TryGetValue(xt.Last, out var ty) ? Regex.Match(ty, @"^decimal\(\d+,(\d+)\)", RegexOptions.IgnoreCase) : Match.Empty;
                            if (dec.Success) sb.Append($"printf('%.{dec.Groups[1].Value}f',{x})");
                            else sb.Append("CAST(").Append(x).Append(" AS TEXT)");
                            v = V.Str;
                            break;
                        }
                    default:
                        sb.Append(tok.Text).Append('(').Append(Emit(c, lp + 1, rp, out _)).Append(')');
                        if (StringFunctions.Contains(name)) v = V.Str;
                        break;
                }
                i = rp;
            }
            else if (tok.Kind == K.Word)
            {
                sb.Append(tok.Out);
                if (tok.Out == tok.Text && Keywords.Contains(tok.Text)) operand = false;
                else if (c.Types.TryGetValue(tok.Last, out var ty) && ty.StartsWith("date", StringComparison.OrdinalIgnoreCase)) v = V.Date;
            }
            else if (tok.Kind == K.Str) { sb.Append(tok.Text); v = V.Str; }
            else if (tok.Kind == K.Param) { sb.Append(tok.Text); if (c.IsStringParam(tok.Text)) v = V.Str; }
            else if (tok.Kind == K.Num) sb.Append(tok.Text);
            else if (tok.Kind == K.LParen)
            {
                sb.Append('(').Append(Emit(c, i + 1, c.Match[i], out v)).Append(')');
                i = c.Match[i];
            }
            else if (tok.Kind == K.Op && (tok.Text == "+" || tok.Text == "-"))
            {
                int j = Next(c, i + 1, end);
                if (last == V.Date && j < end && t[j].Kind == K.Num)
                {
                    string operandText = sb.ToString(opStart, here - opStart).TrimEnd();
                    sb.Length = opStart;
                    string days = tok.Text + t[j].Text + " days";
                    sb.Append($"strftime('{DateFormat}',{operandText},'{days}')");
                    i = j;
                    last = V.Date;
                    continue;
                }
                if (tok.Text == "+" && (last == V.Str || (j < end && StringOperand(c, j, end))))
                {
                    sb.Append("||");
                    concat = true;
                    last = V.Other;
                    continue;
                }
                sb.Append(tok.Text);
                operand = false;
            }
            else { sb.Append(tok.Text); operand = false; }

            if (operand)
            {
                opStart = here;
                last = concat ? V.Str : v;
                concat = false;
            }
            else { last = V.Other; concat = false; }
            kind = last;
        }
        if (limits.TryGetValue(end, out var l2)) sb.Append(' ').Append(l2).Append(' ');
        return sb.ToString();
    }

    // Whether the operand at j is a string: a literal, a string parameter or a string function (convert too).
    static bool StringOperand(Ctx c, int j, int end)
    {
        var t = c.T[j];
        if (t.Kind == K.Str) return true;
        if (t.Kind == K.Param) return c.IsStringParam(t.Text);
        if (t.Kind == K.Word && t.Out == t.Text)
        {
            string w = t.Text.ToLowerInvariant();
            int lp = Next(c, j + 1, end);
            if (lp >= end || c.T[lp].Kind != K.LParen) return false;
            return StringFunctions.Contains(w);
        }
        return false;
    }

    static readonly HashSet<string> StringFunctions = new() { "convert", "replace", "ltrim", "rtrim", "upper", "lower", "substring" };

    static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "select", "from", "where", "and", "or", "not", "in", "is", "null", "like", "as", "on", "join", "inner", "left", "right",
        "outer", "order", "by", "group", "having", "desc", "asc", "update", "set", "insert", "into", "values", "delete",
        "between", "case", "when", "then", "else", "end", "distinct", "union", "all", "exists", "over", "top",
    };

    // Where the SELECT that starts before i ends: its closing parenthesis, ';' or the end.
    static int ScopeEnd(Ctx c, int i, int end)
    {
        for (; i < end; i++)
        {
            var t = c.T[i];
            if (t.Kind == K.LParen) { i = c.Match[i]; continue; }
            if (t.Text == ";") return i;
        }
        return end;
    }

    static List<(int, int)> Args(Ctx c, int start, int end)
    {
        var r = new List<(int, int)>();
        int s = start;
        for (int i = start; i < end; i++)
        {
            if (c.T[i].Kind == K.LParen) i = c.Match[i];
            else if (c.T[i].Kind == K.Comma) { r.Add((s, i)); s = i + 1; }
        }
        r.Add((s, end));
        return r;
    }

    /// <summary>One column of a db/*.sql table: name and T-SQL type.</summary>
    public record Column(string Name, string Type);

    /// <summary>Reads the CREATE TABLE statements of a db/*.sql file: table name -> columns (with identity flag).</summary>
    public static List<(string Table, List<(Column Col, bool Identity, string Extra)> Cols)> ParseSchema(string text)
    {
        var r = new List<(string, List<(Column, bool, string)>)>();
        foreach (Match m in Regex.Matches(text, @"CREATE\s+TABLE\s+(?:\[?dbo\]?\.)?\[?(\w+)\]?\s*\((.*?)\)\s*;", RegexOptions.Singleline | RegexOptions.IgnoreCase))
        {
            var cols = new List<(Column, bool, string)>();
            foreach (var line in Regex.Split(m.Groups[2].Value, @",\s*\n"))
            {
                var cm = Regex.Match(line.Trim(), @"^\[?(\w+)\]?\s+(\w+(?:\s*\([^)]*\))?)\s*(IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\))?\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
                if (!cm.Success) continue;
                cols.Add((new Column(cm.Groups[1].Value, cm.Groups[2].Value.Replace(" ", "")), cm.Groups[3].Success, cm.Groups[4].Value.Trim().TrimEnd(',')));
            }
            r.Add((m.Groups[1].Value, cols));
        }
        return r;
    }

    /// <summary>SQLite column definition for a T-SQL column: text columns compare without regard to case;
    /// an identity column gets its value from a trigger (see IdentityTrigger).</summary>
    public static string ColumnDef(Column col, bool identity, string rest)
    {
        string type = col.Type.ToUpperInvariant().Replace("(MAX)", "");
        string def = "[" + col.Name + "] " + type;
        if (Regex.IsMatch(type, "CHAR|TEXT")) def += " COLLATE NOCASE";
        if (identity) rest = Regex.Replace(rest, @"NOT\s+NULL", "", RegexOptions.IgnoreCase).Trim();
        return (def + " " + rest).Trim();
    }

    /// <summary>IDENTITY: a row inserted without a value gets the largest value + 1.</summary>
    public static string IdentityTrigger(string table, string column) =>
        $"CREATE TRIGGER IF NOT EXISTS [{table}_identity] AFTER INSERT ON [{table}] WHEN new.[{column}] IS NULL BEGIN " +
        $"UPDATE [{table}] SET [{column}] = (SELECT ifnull(max([{column}]), 0) + 1 FROM [{table}]) WHERE rowid = new.rowid; END";
}
