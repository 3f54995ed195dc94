// Stand-in helper: rows of the stand-in databases (SQLite files) as JSON, shared by the
// stand-in hosts.
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.Sqlite;

static class Db
{
    /// <summary>JSON written with Chinese text as it is.</summary>
    public static readonly JsonSerializerOptions Json = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

    public static SqliteCommand Cmd(SqliteConnection con, string sql, params (string, object)[] args)
    {
        var cmd = con.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (name, value) in args)
            cmd.Parameters.AddWithValue(name, value ?? DBNull.Value);
        return cmd;
    }

    public static int Exec(SqliteConnection con, string sql, params (string, object)[] args)
    {
        using var cmd = Cmd(con, sql, args);
        return cmd.ExecuteNonQuery();
    }

    public static JsonArray Rows(SqliteConnection con, string sql, params (string, object)[] args)
    {
        using var cmd = Cmd(con, sql, args);
        using var r = cmd.ExecuteReader();
        var rows = new JsonArray();
        while (r.Read())
        {
            var row = new JsonObject();
            for (int i = 0; i < r.FieldCount; i++)
                row[r.GetName(i)] = r.GetValue(i) switch { long l => JsonValue.Create(l), double d => JsonValue.Create(d), string t => JsonValue.Create(t), _ => null };
            rows.Add(row);
        }
        return rows;
    }

    /// <summary>The "name" column of the rows as a set, without regard to case.</summary>
    public static HashSet<string> Names(SqliteConnection con, string sql) =>
        Rows(con, sql).Select(r => (string)r["name"]).ToHashSet(StringComparer.OrdinalIgnoreCase);

    /// <summary>A JSON value as a value to bind: text, whole or decimal number, true/false as 1/0.</summary>
    public static object Value(JsonNode node)
    {
        if (node == null) return null;
        var v = node.AsValue();
        if (v.TryGetValue(out bool b)) return b ? 1 : 0;
        if (v.TryGetValue(out string s)) return s;
        if (v.TryGetValue(out long l)) return l;
        return v.GetValue<double>();
    }

    /// <summary>Appends one record line to a file in the data folder.</summary>
    public static void Record(string file, string text)
    {
        lock (typeof(Db))
            File.AppendAllText(Path.Combine(Hosts.DataDir, file), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + text + "\n");
    }
}
