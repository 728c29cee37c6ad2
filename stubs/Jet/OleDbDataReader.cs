// Stand-in for Microsoft Jet/OleDb: keeps each .mdb as an SQLite file (Mono.Data.Sqlite over Debian's libsqlite3).
using System.Collections;
using System.Data.Common;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    // Types each column the way Jet would, by the column's declared type, not by what SQLite stored.
    public sealed class OleDbDataReader : DbDataReader
    {
        readonly SqliteCommand cmd;
        readonly SqliteDataReader r;
        readonly OleDbConnection closeWith;
        readonly Type[] types;
        readonly string[] declared;

        internal OleDbDataReader(SqliteCommand cmd, SqliteDataReader r, OleDbConnection closeWith)
        {
            this.cmd = cmd; this.r = r; this.closeWith = closeWith;
            types = new Type[r.FieldCount];
            declared = new string[r.FieldCount];
            for (int i = 0; i < types.Length; i++)
            {
                declared[i] = r.GetDataTypeName(i) ?? "";
                types[i] = Declared(declared[i]) ?? Expression(r.GetFieldType(i));
            }
        }

        static Type Declared(string decl)
        {
            switch (Regex.Replace(decl, @"\(.*", "").Trim().ToLowerInvariant())
            {
                case "": return null;
                // Jet gives short and smallint as Int16, byte and tinyint as Byte, single and real
                // as Single, and currency, money, decimal and numeric as Decimal; here these widen
                // to Int32 and Double.
                case "int": case "integer": case "long": case "counter": case "autoincrement": case "short": case "smallint": case "byte": case "tinyint":
                    return typeof(int);
                case "double": case "float": case "real": case "money": case "currency": case "decimal": case "numeric": case "single":
                    return typeof(double);
                case "datetime": case "date": case "time": return typeof(DateTime);
                case "bit": case "yesno": case "logical": return typeof(bool);
                case "image": case "oleobject": case "longbinary": case "binary": case "varbinary": case "blob": return typeof(byte[]);
                default: return typeof(string);
            }
        }

        static Type Expression(Type t) =>
            t == typeof(long) || t == typeof(int) ? typeof(int) : t == typeof(double) || t == typeof(decimal) ? typeof(double) :
            t == typeof(string) || t == typeof(byte[]) ? t : typeof(object);

        static readonly Func<SqliteDataReader, int, object>[] Getters =
        {
            (r, i) => r.GetInt64(i),
            (r, i) => r.GetDouble(i),
            (r, i) => r.GetString(i),
            (r, i) => { var b = new byte[r.GetBytes(i, 0, null, 0, 0)]; r.GetBytes(i, 0, b, 0, b.Length); return b; },
        };

        // Mono's own GetValue converts by declared type and rejects dates like '2024-1-5 8:00:00',
        // so the stored value is fetched raw (its getters refuse a storage class they don't match).
        object Raw(int i)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            var t = types[i];
            int first = t == typeof(string) || t == typeof(DateTime) ? 2 : t == typeof(byte[]) ? 3 : 0;
            for (int k = 0; k < Getters.Length; k++)
                try { return Getters[(first + k) % Getters.Length](r, i); } catch (InvalidCastException) { }
            return DBNull.Value;
        }

        static object To(object v, Type t)
        {
            if (v is DBNull || t == typeof(object) || t.IsInstanceOfType(v)) return v;
            if (t == typeof(DateTime)) return (v is string ds ? JetSql.ParseDate(ds) : null) ?? (object)DBNull.Value;
            try
            {
                if (v is string s && t != typeof(string))
                {
                    if (t == typeof(bool) && bool.TryParse(s, out var b)) return b;
                    v = double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : double.Parse(s, NumberStyles.Float, CultureInfo.CurrentCulture);
                }
                // A stored value that can't be read as the column's type, such as 'abc' in an int
                // column, comes back as DBNull instead of raising an error.
                return t == typeof(bool) ? Convert.ToDouble(v) != 0 : Convert.ChangeType(v, t, CultureInfo.InvariantCulture);
            }
            catch (Exception e) when (e is FormatException || e is InvalidCastException || e is OverflowException) { return DBNull.Value; }
        }

        public override object GetValue(int i) => To(Raw(i), types[i]);
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override object this[int i] => GetValue(i);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int FieldCount => types.Length;
        public override int Depth => 0;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override bool Read() => OleDbException.Wrap(() => r.Read());
        public override bool NextResult() => false;
        public override string GetName(int i) => r.GetName(i);
        /// <summary>
        /// Returns the declared SQLite type text, such as INTEGER, where the real reader names OLE
        /// DB types such as DBTYPE_I4.
        /// </summary>
        public override string GetDataTypeName(int i) => declared[i];
        public override Type GetFieldType(int i) => types[i];
        public override bool IsDBNull(int i) => GetValue(i) is DBNull;
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < FieldCount; i++)
                if (string.Equals(GetName(i), name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        /// <summary>
        /// These getters convert with Convert, so GetInt32 on a double value 2.5 gives 2, where the
        /// real reader does no conversion and throws InvalidCastException on a type mismatch.
        /// </summary>
        public override string GetString(int i) => (string)GetValue(i);
        public override bool GetBoolean(int i) => Convert.ToBoolean(GetValue(i));
        public override byte GetByte(int i) => Convert.ToByte(GetValue(i));
        public override char GetChar(int i) => Convert.ToChar(GetValue(i));
        public override short GetInt16(int i) => Convert.ToInt16(GetValue(i));
        public override int GetInt32(int i) => Convert.ToInt32(GetValue(i));
        public override long GetInt64(int i) => Convert.ToInt64(GetValue(i));
        public override float GetFloat(int i) => Convert.ToSingle(GetValue(i));
        public override double GetDouble(int i) => Convert.ToDouble(GetValue(i));
        public override decimal GetDecimal(int i) => Convert.ToDecimal(GetValue(i));
        public override DateTime GetDateTime(int i) => Convert.ToDateTime(GetValue(i));
        public override Guid GetGuid(int i) => (Guid)GetValue(i);

        public override long GetBytes(int i, long offset, byte[] buffer, int at, int length)
        {
            var b = (byte[])GetValue(i);
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - offset));
            Array.Copy(b, offset, buffer, at, n);
            return n;
        }

        public override long GetChars(int i, long offset, char[] buffer, int at, int length)
        {
            var s = GetString(i);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - offset));
            s.CopyTo((int)offset, buffer, at, n);
            return n;
        }

        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("AllowDBNull", typeof(bool));
            // Only four schema columns are filled and AllowDBNull is always true; the real schema
            // table also has ColumnSize, IsKey, NumericPrecision and others.
            for (int i = 0; i < FieldCount; i++) t.Rows.Add(GetName(i), i, types[i], true);
            return t;
        }

        public override void Close()
        {
            if (r.IsClosed) return;
            r.Close();
            cmd.Dispose();
            closeWith?.Close();
        }
    }
}
