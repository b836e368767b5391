// Stand-in for the Jet OLE DB provider: Mono's System.Data.OleDb throws NotImplementedException and no
// Access engine runs here. These classes hold only the members the site calls and hand on to SQLite
// (Mono.Data.Sqlite), opening the file named by the connection string's "Data Source".
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Sqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			Sqlite = new SqliteConnection("Data Source=" + builder["Data Source"]);
		}

		public void Open() { Sqlite.Open(); }

		public void Close() { Sqlite.Close(); }
	}

	public class OleDbCommand
	{
		internal SqliteCommand Sqlite;

		public OleDbCommand(string sql, OleDbConnection connection)
		{
			// Access writes "select top N ..."; SQLite takes "select ... limit N".
			Match top = Regex.Match(sql, @"^\s*select\s+top\s+(\d+)\s+(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			if (top.Success)
			{
				sql = "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value;
			}
			Sqlite = new SqliteCommand(sql, connection.Sqlite);
		}

		public int ExecuteNonQuery() { return Sqlite.ExecuteNonQuery(); }
	}

	public class OleDbDataAdapter
	{
		internal SqliteDataAdapter Sqlite;

		public OleDbDataAdapter(string sql, OleDbConnection connection)
		{
			Sqlite = new SqliteDataAdapter(new OleDbCommand(sql, connection).Sqlite);
		}

		public int Fill(DataSet dataSet, string srcTable) { return Sqlite.Fill(dataSet, srcTable); }

		public int Fill(DataSet dataSet, int startRecord, int maxRecords, string srcTable)
		{
			return Sqlite.Fill(dataSet, startRecord, maxRecords, srcTable);
		}

		public int Update(DataSet dataSet, string srcTable) { return Sqlite.Update(dataSet, srcTable); }
	}

	public class OleDbCommandBuilder
	{
		SqliteCommandBuilder sqlite;

		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			sqlite = new SqliteCommandBuilder(adapter.Sqlite);
		}
	}
}
