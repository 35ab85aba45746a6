// Stand-in for Microsoft SQL Server (see Program.cs): turns the T-SQL that ManagementSystem sends
// into statements SQLite runs. It covers the forms the program uses and nothing beyond them.
using System.Globalization;
using System.Text;

namespace SqlServerStandIn;

enum TokKind { Space, Str, Ident, Word, Param, Num, Sym }

record Tok(TokKind Kind, string Text)
{
    public bool Is(string word) => Kind == TokKind.Word && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
}

/// <summary>One statement after translation. Assign names the local variables that a
/// "Select @v = col ..." sets; Declare names the variables a "Declare" introduces.</summary>
record Statement(string Sql, List<string> Assign, List<string> Declare);

static class TSql
{
    public static List<Tok> Tokenize(string sql)
    {
        var toks = new List<Tok>();
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            int start = i;
            if (char.IsWhiteSpace(c))
            {
                while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                toks.Add(new Tok(TokKind.Space, " "));
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                while (i < sql.Length && sql[i] != '\n') i++;
                toks.Add(new Tok(TokKind.Space, " "));
            }
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                int end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? sql.Length : end + 2;
                toks.Add(new Tok(TokKind.Space, " "));
            }
            else if (c == '\'')
            {
                i++;
                while (i < sql.Length)
                {
                    if (sql[i] == '\'' && i + 1 < sql.Length && sql[i + 1] == '\'') i += 2;
                    else if (sql[i] == '\'') { i++; break; }
                    else i++;
                }
                toks.Add(new Tok(TokKind.Str, sql.Substring(start, i - start)));
            }
            else if (c == '[')
            {
                // A bracketed name ends at the first ']', so the ']]' that SQL Server reads as one
                // ']' inside a bracketed name is split here.
                int end = sql.IndexOf(']', i);
                i = end < 0 ? sql.Length : end + 1;
                toks.Add(new Tok(TokKind.Ident, sql.Substring(start, i - start)));
            }
            else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                i++;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                toks.Add(new Tok(c == '@' ? TokKind.Param : TokKind.Word, sql.Substring(start, i - start)));
            }
            else if (char.IsDigit(c))
            {
                while (i < sql.Length && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                toks.Add(new Tok(TokKind.Num, sql.Substring(start, i - start)));
            }
            else
            {
                string two = i + 1 < sql.Length ? sql.Substring(i, 2) : "";
                int len = two is "<>" or "!=" or "<=" or ">=" or "||" ? 2 : 1;
                i += len;
                toks.Add(new Tok(TokKind.Sym, sql.Substring(start, len)));
            }
        }
        return toks;
    }

    static readonly string[] StatementWords = { "INSERT", "UPDATE", "DELETE", "DECLARE", "CREATE", "DROP", "SET" };

    /// <summary>Splits a batch at ';' and where a new statement keyword starts at the top level,
    /// as SQL Server reads a batch without separators.</summary>
    public static List<List<Tok>> Split(List<Tok> toks)
    {
        var result = new List<List<Tok>>();
        var cur = new List<Tok>();
        int depth = 0;
        Tok prevWord = null;
        string first = null;
        foreach (var t in toks)
        {
            if (t.Kind == TokKind.Sym && t.Text == "(") depth++;
            if (t.Kind == TokKind.Sym && t.Text == ")") depth--;
            if (depth == 0 && t.Kind == TokKind.Sym && t.Text == ";")
            {
                Flush(); continue;
            }
            if (depth == 0 && t.Kind == TokKind.Word && first != null)
            {
                string w = t.Text.ToUpperInvariant();
                bool starts = StatementWords.Contains(w) && !(w == "SET" && first == "UPDATE")
                    && !(w == "UPDATE" && prevWord != null && prevWord.Is("ON"))
                    && !(first == "CREATE" && w != "CREATE");
                if (w == "SELECT" && first != "INSERT" && first != "CREATE"
                    && !(prevWord != null && (prevWord.Is("UNION") || prevWord.Is("ALL") || prevWord.Is("EXCEPT") || prevWord.Is("INTERSECT"))))
                    starts = true;
                if (starts) Flush();
            }
            if (t.Kind != TokKind.Space || cur.Count > 0) cur.Add(t);
            if (t.Kind == TokKind.Word)
            {
                first ??= t.Text.ToUpperInvariant();
                prevWord = t;
            }
        }
        Flush();
        return result;

        void Flush()
        {
            while (cur.Count > 0 && cur[^1].Kind == TokKind.Space) cur.RemoveAt(cur.Count - 1);
            if (cur.Count > 0) result.Add(cur);
            cur = new List<Tok>();
            first = null;
            prevWord = null;
        }
    }

    public static List<Statement> Translate(string sql)
    {
        var list = new List<Statement>();
        foreach (var stmt in Split(Tokenize(sql)))
        {
            var toks = stmt;
            // A statement opening with GO is dropped here, while SQL Server itself does not take
            // GO as a batch separator, since only client tools do.
            if (toks[0].Is("GO")) continue;
            if (toks[0].Is("DECLARE"))
            {
                // Only the variable names are kept, so the types and any '= value' initializer in
                // the Declare are not carried into a statement.
                list.Add(new Statement(null, new List<string>(), toks.Where(t => t.Kind == TokKind.Param).Select(t => t.Text).ToList()));
                continue;
            }
            var assign = new List<string>();
            Rewrite(toks, assign);
            list.Add(new Statement(Join(toks), assign, new List<string>()));
        }
        return list;
    }

    static string Join(List<Tok> toks)
    {
        var sb = new StringBuilder();
        foreach (var t in toks) sb.Append(t.Text);
        return sb.ToString();
    }

    static int Next(List<Tok> toks, int i)
    {
        i++;
        while (i < toks.Count && toks[i].Kind == TokKind.Space) i++;
        return i;
    }

    /// <summary>Index of the ')' that closes the '(' at open.</summary>
    static int Close(List<Tok> toks, int open)
    {
        int depth = 0;
        for (int i = open; i < toks.Count; i++)
        {
            if (toks[i].Kind != TokKind.Sym) continue;
            if (toks[i].Text == "(") depth++;
            if (toks[i].Text == ")" && --depth == 0) return i;
        }
        throw new InvalidOperationException("Incorrect syntax: missing ')'.");
    }

    /// <summary>The arguments of the call whose '(' is at open, split at top-level commas.</summary>
    static List<List<Tok>> Args(List<Tok> toks, int open, int close)
    {
        var args = new List<List<Tok>> { new() };
        int depth = 0;
        for (int i = open + 1; i < close; i++)
        {
            var t = toks[i];
            if (t.Kind == TokKind.Sym && t.Text == "(") depth++;
            if (t.Kind == TokKind.Sym && t.Text == ")") depth--;
            if (depth == 0 && t.Kind == TokKind.Sym && t.Text == ",") { args.Add(new()); continue; }
            args[^1].Add(t);
        }
        return args;
    }

    static Tok Raw(string text) => new(TokKind.Sym, text);

    static void Rewrite(List<Tok> toks, List<string> assign)
    {
        bool create = toks[0].Is("CREATE");
        bool createTable = create && toks.Count > 2 && toks[Next(toks, 0)].Is("TABLE");
        string limit = null;

        // INSERT without INTO, DELETE without FROM
        if (toks[0].Is("INSERT") && !toks[Next(toks, 0)].Is("INTO"))
            toks.Insert(1, Raw(" INTO"));
        if (toks[0].Is("DELETE") && !toks[Next(toks, 0)].Is("FROM"))
            toks.Insert(1, Raw(" FROM"));

        for (int i = 0; i < toks.Count; i++)
        {
            var t = toks[i];
            int n = Next(toks, i);
            bool call = n < toks.Count && toks[n].Kind == TokKind.Sym && toks[n].Text == "(";
            if (t.Kind == TokKind.Word && t.Text is "N" or "n" && i + 1 < toks.Count && toks[i + 1].Kind == TokKind.Str)
            {
                toks.RemoveAt(i); i--; continue;
            }
            if (t.Kind != TokKind.Word) continue;
            string w = t.Text.ToUpperInvariant();

            if (w == "SELECT" && limit == null)
            {
                int j = Next(toks, i);
                if (j < toks.Count && toks[j].Is("TOP"))
                {
                    int k = Next(toks, j);
                    int end = k;
                    if (toks[k].Text == "(") { end = Close(toks, k); limit = Join(toks.GetRange(k + 1, end - k - 1)); }
                    else limit = toks[k].Text;
                    toks.RemoveRange(j, end - j + 1);
                }
                // Select @v = expr, @w = expr From ...: the variables take the first row's values.
                j = Next(toks, i);
                while (j < toks.Count && toks[j].Kind == TokKind.Param && Next(toks, j) < toks.Count && toks[Next(toks, j)].Text == "=")
                {
                    assign.Add(toks[j].Text);
                    toks.RemoveRange(j, Next(toks, j) - j + 1);
                    int depth = 0;
                    while (j < toks.Count)
                    {
                        if (toks[j].Text == "(") depth++;
                        if (toks[j].Text == ")") depth--;
                        if (depth == 0 && (toks[j].Text == "," || toks[j].Is("FROM"))) break;
                        j++;
                    }
                    if (j < toks.Count && toks[j].Text == ",") j = Next(toks, j);
                    else break;
                }
                // With several rows, the variables end with the first row's values here, while SQL
                // Server assigns from the last row returned.
                if (assign.Count > 0) limit ??= "1";
            }
            else if (w == "GETDATE" && call)
            {
                toks.RemoveRange(i, Close(toks, n) - i + 1);
                // The current time is given as text with three fractional digits. SQL Server's
                // GetDate() returns a datetime rounded to .000, .003 or .007 seconds.
                toks.Insert(i, Raw("strftime('%Y-%m-%d %H:%M:%f','now','localtime')"));
            }
            else if (w == "ISNULL" && call)
            {
                // SQLite's ifnull keeps each argument's own type, while SQL Server's ISNULL
                // returns the type of its first argument.
                toks[i] = new Tok(TokKind.Word, "ifnull");
            }
            else if (w == "NEWID" && call)
            {
                toks[i] = new Tok(TokKind.Word, "tsql_newid");
            }
            else if ((w == "YEAR" || w == "MONTH" || w == "DAY") && call)
            {
                int c = Close(toks, n);
                toks.Insert(c + 1, Raw(" AS INTEGER)"));
                toks[i] = new Tok(TokKind.Word, "CAST(tsql_" + w.ToLowerInvariant());
            }
            else if (w == "DATEADD" && call)
            {
                int part = Next(toks, n);
                toks[part] = new Tok(TokKind.Str, "'" + toks[part].Text + "'");
                toks[i] = new Tok(TokKind.Word, "tsql_dateadd");
            }
            else if (w == "CONVERT" && call)
            {
                int c = Close(toks, n);
                var args = Args(toks, n, c);
                string type = Join(args[0]).Trim().ToLowerInvariant();
                string value = Join(args[1]);
                string style = args.Count > 2 ? Join(args[2]).Trim() : "0";
                string text = type.Contains("char")
                    ? "tsql_convert(" + value + "," + style + ")"
                    : "CAST(" + value + " AS " + type + ")";
                toks.RemoveRange(i, c - i + 1);
                var inner = Tokenize(text);
                Rewrite(inner, new List<string>());
                toks.InsertRange(i, inner);
                i += inner.Count - 1;
            }
            else if (createTable && (w is "CHAR" or "NCHAR" or "VARCHAR" or "NVARCHAR" or "TEXT" or "NTEXT"))
            {
                int end = i;
                if (call)
                {
                    end = Close(toks, n);
                    if (toks[Next(toks, n)].Is("MAX")) { toks.RemoveRange(i + 1, end - i); end = i; }
                }
                toks.Insert(end + 1, Raw(" COLLATE TSQL"));
            }
        }
        if (limit != null) toks.Add(Raw(" LIMIT " + limit));
    }

    // ---- functions registered on every SQLite connection ----

    public static string DateText(DateTime d) => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    static readonly string[] DateFormats =
    {
        "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFF",
        "yyyy/MM/dd HH:mm:ss", "yyyy/M/d HH:mm:ss", "yyyy/M/d H:mm:ss", "yyyy/MM/dd", "yyyy/M/d", "yyyyMMdd",
    };

    public static bool TryDate(object value, out DateTime d)
    {
        d = default;
        if (value is null or DBNull) return false;
        if (value is DateTime dt) { d = dt; return true; }
        string s = Convert.ToString(value, CultureInfo.InvariantCulture).Trim();
        return DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
    }

    public static object DatePart(object value, string part)
    {
        if (!TryDate(value, out var d)) return null;
        return part switch { "year" => d.Year, "month" => d.Month, _ => d.Day };
    }

    public static object DateAdd(string part, long n, object value)
    {
        if (!TryDate(value, out var d)) return null;
        // Only these dateparts are known, and any other, such as quarter, week or millisecond,
        // throws here, though SQL Server accepts them.
        d = part.ToUpperInvariant() switch
        {
            "YEAR" or "YY" or "YYYY" => d.AddYears((int)n),
            "MONTH" or "MM" or "M" => d.AddMonths((int)n),
            "DAY" or "DD" or "D" => d.AddDays(n),
            "HOUR" or "HH" => d.AddHours(n),
            "MINUTE" or "MI" or "N" => d.AddMinutes(n),
            "SECOND" or "SS" or "S" => d.AddSeconds(n),
            _ => throw new InvalidOperationException(part + " is not a recognized dateadd option."),
        };
        return DateText(d);
    }

    public static object Convert_(object value, long style)
    {
        if (value is null or DBNull) return null;
        // Numbers are written with all the digits .NET gives, while SQL Server's default style for
        // float keeps at most six digits.
        if (!TryDate(value, out var d) || value is long or double) return Convert.ToString(value, CultureInfo.InvariantCulture);
        // Only styles 23, 108, 111, 112, 120 and 121 are matched. Any other style falls to the
        // style-0 layout here, even where SQL Server has its own layout, such as 101 giving
        // mm/dd/yyyy.
        return style switch
        {
            23 => d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture),
            108 => d.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
            120 => d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
            121 => DateText(d),
            111 => d.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture),
            112 => d.ToString("yyyyMMdd", CultureInfo.InvariantCulture),
            _ => d.ToString("MMM dd yyyy h:mmtt", CultureInfo.InvariantCulture),
        };
    }

    /// <summary>SQL Server's default collation: case is ignored, and so are trailing blanks.</summary>
    public static int Compare(string a, string b) =>
        string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), CultureInfo.InvariantCulture, CompareOptions.IgnoreCase | CompareOptions.IgnoreWidth);
}
