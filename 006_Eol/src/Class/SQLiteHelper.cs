/*
 * Wraps System.Data.SQLite access to password-protected database files in two styles. Static
 * methods, the table readers and UpdateValues open a connection of their own from a path and
 * password, run one statement, and close it. GetData and ExecuteNonQuery do the same, but use the
 * path given to the constructor. The stateful style keeps one connection in _SQLiteConn: call
 * OpenDb, then the insert methods or, after BeginTransaction, ReadFullTable, then Commit, and
 * finally CloseDb, which rolls back a transaction that was begun but not committed.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Security.Cryptography;

namespace Eol.Class
{
	internal partial class SQLiteHelper
	{
		/// <summary>
		/// Only the parameterless OpenDb reads this string, so setting it changes only later
		/// OpenDb() calls and not a connection that is already open; GetData and ExecuteNonQuery
		/// build their own string from _dbName.
		/// </summary>
		public string SQLiteConnString
		{
			get
			{
				return this._SQLiteConnString;
			}
			set
			{
				this._SQLiteConnString = value;
			}
		}

		/// <summary>
		/// Only stores the path and builds the connection string; no connection is opened until
		/// OpenDb or one of the per-call methods runs.
		/// </summary>
		public SQLiteHelper(string dbPath)
		{
			this._dbName = dbPath;
			this._SQLiteConnString = "Data Source=" + this._dbName;
		}

		/// <summary>
		/// SetPassword is called before Open so the key applies when the file is opened or created.
		/// The method returns true or throws; it has no false path.
		/// </summary>
		public static bool CreateDBFile(string dbPath, string password)
		{
			bool result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + dbPath))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				sqliteConnection.Close();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Returns true once the connection object has been built and closed; Open is not called on
		/// it.
		/// </summary>
		public static bool NewDbFile(string dbPath)
		{
			bool result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection(string.Format("Data Source = {0}", dbPath)))
			{
				sqliteConnection.Close();
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Builds the column list as "name type" pairs, with a comma before every pair but the
		/// first. For example, names {"Id","Name"} and types {"INTEGER","TEXT"} on table T give
		/// "CREATE TABLE T ( Id INTEGER ,Name TEXT )". columnsType must be at least as long as
		/// columnsName. Empty arrays give "CREATE TABLE T ()", which SQLite rejects.
		/// </summary>
		public static void NewTable(string dbPath, string tableName, string[] columnsName, string[] columnsType, string password)
		{
			string text = "";
			for (int i = 0; i < columnsName.Length; i++)
			{
				if (i == 0)
				{
					text += string.Format(" {0} {1} ", columnsName[0], columnsType[0]);
				}
				else
				{
					text += string.Format(",{0} {1} ", columnsName[i], columnsType[i]);
				}
			}
			string cmdText = string.Format("CREATE TABLE {0} ({1})", tableName, text);
			using (SQLiteConnection sqliteConnection = new SQLiteConnection(string.Format("Data Source = {0}", dbPath)))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
				{
					sqliteCommand.CommandText = cmdText;
					sqliteCommand.ExecuteNonQuery();
				}
				sqliteConnection.Close();
			}
		}

		/// <summary>
		/// Opens the shared connection with a fixed password literal instead of a caller-supplied
		/// one. Any failure is written to the console and reported as false. If Open is what threw,
		/// _SQLiteConn still holds the unopened connection object.
		/// </summary>
		public bool OpenDb()
		{
			bool result;
			try
			{
				this._SQLiteConn = new SQLiteConnection(this._SQLiteConnString);
				this._SQLiteConn.SetPassword("CHANGE_ME");
				this._SQLiteConn.Open();
				result = true;
			}
			catch (Exception value)
			{
				Console.WriteLine("OpenDataBase Error: " + value);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Overwrites _SQLiteConnString, so a later OpenDb() reuses this path. _dbName is left
		/// unchanged, so GetData and ExecuteNonQuery still use the constructor's path.
		/// </summary>
		public bool OpenDb(string dbPath, string password)
		{
			bool result;
			try
			{
				this._SQLiteConnString = "Data Source=" + dbPath;
				this._SQLiteConn = new SQLiteConnection(this._SQLiteConnString);
				this._SQLiteConn.SetPassword(password);
				this._SQLiteConn.Open();
				result = true;
			}
			catch (Exception value)
			{
				Console.WriteLine("OpenDataBase Error: " + value);
				result = false;
			}
			return result;
		}

		/// <summary>
		/// The shared command is disposed first. A transaction is then rolled back only if one is
		/// still running, and the connection is closed last. Both fields are nulled, so a second
		/// call does nothing.
		/// </summary>
		public void CloseDb()
		{
			if (this._SQLiteCmd != null)
			{
				this._SQLiteCmd.Dispose();
			}
			this._SQLiteCmd = null;
			if (this._SQLiteConn != null)
			{
				// Commit clears _IsRunTrans, so only a transaction that was begun but not
				// committed is rolled back here.
				if (this._SQLiteTrans != null && this._IsRunTrans)
				{
					this._SQLiteTrans.Rollback();
				}
				this._SQLiteConn.Close();
				this._SQLiteConn.Dispose();
			}
			this._SQLiteConn = null;
		}

		/// <summary>
		/// Requires a successful OpenDb first; with _SQLiteConn null this throws
		/// NullReferenceException. It also creates _SQLiteCmd bound to the new transaction, which
		/// ReadFullTable depends on.
		/// </summary>
		public void BeginTransaction()
		{
			this._SQLiteTrans = this._SQLiteConn.BeginTransaction();
			this._SQLiteCmd = this._SQLiteConn.CreateCommand();
			this._SQLiteCmd.Transaction = this._SQLiteTrans;
			this._IsRunTrans = true;
		}

		/// <summary>
		/// Same as the parameterless overload, except that the transaction uses the given isolation
		/// level.
		/// </summary>
		public void BeginTransaction(IsolationLevel isoLevel)
		{
			this._SQLiteTrans = this._SQLiteConn.BeginTransaction(isoLevel);
			this._SQLiteCmd = this._SQLiteConn.CreateCommand();
			this._SQLiteCmd.Transaction = this._SQLiteTrans;
			this._IsRunTrans = true;
		}

		/// <summary>
		/// The flag is cleared before committing, so a later CloseDb does not roll back.
		/// BeginTransaction must have run, or _SQLiteTrans is null.
		/// </summary>
		public void Commit()
		{
			this._IsRunTrans = false;
			this._SQLiteTrans.Commit();
		}

		public void InsertIntoBoshLF_CJH_PFileNo(DataTable dt)
		{
			foreach (object obj in dt.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				string[] array = (from t in dataRow.ItemArray
				select t == DBNull.Value ? null : t.ToString()).ToArray<string>();
				string text = "insert or replace into ";
				string text2 = string.Concat(new object[]
				{
					" ( ",
					string.Join(" ,", dt.Columns.OfType<DataColumn>().Select((DataColumn t) => "[" + t.ColumnName + "]")),
					")"
				});
				string commandText = string.Concat(new string[]
				{
					text,
					"BoshLF_CJH_PFileNo",
					text2,
					" values (",
					string.Join(" , ", array.Select((string t, int n) => "@p" + n)),
					")"
				});
				using (SQLiteCommand sqliteCommand = this._SQLiteConn.CreateCommand())
				{
					sqliteCommand.CommandText = commandText;
					for (int i = 0; i < array.Length; i++)
					{
						sqliteCommand.Parameters.AddWithValue("@p" + i, array[i]);
					}
					sqliteCommand.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Same statement shape as InsertIntoBoshLF_CJH_PFileNo, but for any table. Column names
		/// are bracketed while tableName is inserted as given. A failing row ends the loop with a
		/// new Exception whose message is the original exception text directly followed by the
		/// parameter count. Rows before the failing one have already been executed.
		/// </summary>
		public void InsertDataIntoDB(string dbpath, string tableName, DataTable dt, string password)
		{
			foreach (object obj in dt.Rows)
			{
				DataRow dataRow = (DataRow)obj;
				string[] queryparams = (from t in dataRow.ItemArray
				select t == DBNull.Value ? null : t.ToString()).ToArray<string>();
				string text = "insert or replace into ";
				string text2 = string.Concat(new object[]
				{
					" ( ",
					string.Join(" ,", dt.Columns.OfType<DataColumn>().Select((DataColumn t) => "[" + t.ColumnName + "]")),
					")"
				});
				string commandText = string.Concat(new string[]
				{
					text,
					tableName,
					text2,
					" values (",
					string.Join(" , ", queryparams.Select((string t, int n) => "@p" + n)),
					")"
				});
				try
				{
					using (SQLiteCommand sqliteCommand = this._SQLiteConn.CreateCommand())
					{
						sqliteCommand.CommandText = commandText;
						for (int i = 0; i < queryparams.Length; i++)
						{
							sqliteCommand.Parameters.AddWithValue("@p" + i, queryparams[i]);
						}
						sqliteCommand.ExecuteNonQuery();
					}
				}
				catch (Exception ex)
				{
					throw new Exception(ex.ToString() + queryparams.Length.ToString());
				}
			}
		}

		public void DeleteROwsFromTable(string dbpath, string dbpassword, string tableName, string str)
		{
			// Quotes are doubled before the value is placed in the literal: str "A'B" gives "where
			// QCTM||BEF = 'A''B'", and null compares against ''. The statement runs through a new
			// helper on dbpath, so errors are shown by ExecuteNonQuery and returned as -1 rather
			// than thrown.
			string sql = "delete from " + tableName + " where QCTM||BEF = '" + (str ?? "").Replace("'", "''") + "'";
			new SQLiteHelper(dbpath).ExecuteNonQuery(sql, dbpassword);
		}

		/// <summary>
		/// Requires BeginTransaction, since that is the only place _SQLiteCmd is created; the
		/// caller owns the returned reader.
		/// </summary>
		public SQLiteDataReader ReadFullTable(string tableName)
		{
			string cmdText = string.Format("SELECT * FROM {0}", tableName);
			this._SQLiteCmd.CommandText = cmdText;
			return this._SQLiteCmd.ExecuteReader();
		}

		/// <summary>
		/// Loads the whole table into a fresh DataSet and returns its first table. The name goes
		/// through EscapeTableName, unlike the other readers.
		/// </summary>
		public DataTable ReadDataFromTable(string dbPath, string tableName, string password)
		{
			DataTable result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + dbPath))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				string selectCommandText = "SELECT * FROM " + this.EscapeTableName(tableName);
				using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(selectCommandText, sqliteConnection))
				{
					DataSet dataSet = new DataSet();
					sqliteDataAdapter.Fill(dataSet);
					sqliteConnection.Close();
					sqliteDataAdapter.Dispose();
					result = dataSet.Tables[0];
				}
			}
			return result;
		}

		/// <summary>
		/// Matches rows whose Value contains tiaojian or is exactly empty. With tiaojian "ab" the
		/// pattern is "%ab%", so "xaby" and '' both match. A null tiaojian gives "%%", which
		/// matches every non-null Value.
		/// </summary>
		public DataTable ReadRowsFromTable(string dbPath, string tableName, string password, string tiaojian)
		{
			DataTable result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + dbPath))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				string selectCommandText = string.Concat(new string[]
				{
					"SELECT * FROM ",
					tableName,
					"  where Value like @tiaojian or Value =''  "
				});
				using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(selectCommandText, sqliteConnection))
				{
					sqliteDataAdapter.SelectCommand.Parameters.AddWithValue("@tiaojian", "%" + tiaojian + "%");
					DataSet dataSet = new DataSet();
					sqliteDataAdapter.Fill(dataSet);
					sqliteConnection.Close();
					sqliteDataAdapter.Dispose();
					result = dataSet.Tables[0];
				}
			}
			return result;
		}

		/// <summary>
		/// Exact-match version of ReadRowsFromTable: null tiaojian is bound as "", so only rows
		/// whose Value is empty are returned.
		/// </summary>
		public DataTable ReadRowsFromTable1(string dbPath, string tableName, string password, string tiaojian)
		{
			DataTable result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + dbPath))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				string selectCommandText = string.Concat(new string[]
				{
					"SELECT * FROM ",
					tableName,
					"  where Value =@tiaojian  "
				});
				using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(selectCommandText, sqliteConnection))
				{
					sqliteDataAdapter.SelectCommand.Parameters.AddWithValue("@tiaojian", tiaojian ?? "");
					DataSet dataSet = new DataSet();
					sqliteDataAdapter.Fill(dataSet);
					sqliteConnection.Close();
					sqliteDataAdapter.Dispose();
					result = dataSet.Tables[0];
				}
			}
			return result;
		}

		/// <summary>
		/// Wraps the name in square brackets only when it contains a character from
		/// _reservedTableNameChars; otherwise the name is returned unchanged.
		/// </summary>
		private string EscapeTableName(string tableName)
		{
			string result;
			if (tableName.IndexOfAny(this._reservedTableNameChars) != -1)
			{
				result = "[" + tableName + "]";
			}
			else
			{
				result = tableName;
			}
			return result;
		}

		public bool UpdateValues(string dbPath, string tableName, string password, string[] columnName, string[] columnValue, string conditonWhere)
		{
			bool result;
			using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + dbPath))
			{
				sqliteConnection.SetPassword(password);
				sqliteConnection.Open();
				string text = "UPDATE " + tableName + " SET ";
				for (int i = 0; i < columnName.Length; i++)
				{
					if (i == 0)
					{
						text += string.Format(" {0}=@v{1} ", columnName[0], 0);
					}
					else
					{
						text += string.Format(",{0}=@v{1} ", columnName[i], i);
					}
				}
				text += string.Format("WHERE {0}=@where", conditonWhere.Split(new char[]
				{
					'='
				})[0]);
				using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
				{
					sqliteCommand.CommandText = text;
					for (int i = 0; i < columnName.Length; i++)
					{
						sqliteCommand.Parameters.AddWithValue("@v" + i, columnValue[i] ?? "");
					}
					sqliteCommand.Parameters.AddWithValue("@where", conditonWhere.Split(new char[]
					{
						'='
					})[1]);
					result = ((sqliteCommand.ExecuteNonQuery() != 0) ? true : false);
				}
			}
			return result;
		}

		/// <summary>
		/// The connection is not opened here; DbDataAdapter.Fill opens and closes it around the
		/// query. Errors are shown in a message box and returned as null.
		/// </summary>
		public DataSet GetData(string sql, string password)
		{
			DataSet result;
			try
			{
				DataSet dataSet = new DataSet();
				using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + this._dbName))
				{
					sqliteConnection.SetPassword(password);
					using (SQLiteDataAdapter sqliteDataAdapter = new SQLiteDataAdapter(sql, sqliteConnection))
					{
						sqliteDataAdapter.Fill(dataSet);
					}
				}
				result = dataSet;
			}
			catch (Exception ex)
			{
				MessageBoxHelper2.ShowError_Ok(ex.ToString());
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Runs sql inside its own transaction and returns the affected-row count. The commit
		/// happens only while _AutoCommit is true; otherwise disposing the transaction rolls the
		/// change back. Errors are shown in a message box and returned as -1.
		/// </summary>
		public int ExecuteNonQuery(string sql, string password)
		{
			int result;
			try
			{
				using (SQLiteConnection sqliteConnection = new SQLiteConnection("Data Source = " + this._dbName))
				{
					sqliteConnection.SetPassword(password);
					sqliteConnection.Open();
					using (SQLiteTransaction sqliteTransaction = sqliteConnection.BeginTransaction())
					{
						using (SQLiteCommand sqliteCommand = new SQLiteCommand(sqliteConnection))
						{
							sqliteCommand.Transaction = sqliteTransaction;
							sqliteCommand.CommandText = sql;
							int num = sqliteCommand.ExecuteNonQuery();
							if (this._AutoCommit)
							{
								sqliteTransaction.Commit();
							}
							result = num;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBoxHelper2.ShowError_Ok(ex.ToString());
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Path given to the constructor; GetData and ExecuteNonQuery build their connection from
		/// it.
		/// </summary>
		private string _dbName;

		/// <summary>
		/// Shared connection set by OpenDb, used by the insert and transaction methods, and closed
		/// and nulled by CloseDb.
		/// </summary>
		private SQLiteConnection _SQLiteConn;

		/// <summary>
		/// Last transaction from BeginTransaction; neither Commit nor CloseDb sets it back to null.
		/// </summary>
		private SQLiteTransaction _SQLiteTrans;

		/// <summary>
		/// Command bound to the current transaction; ReadFullTable executes through it.
		/// </summary>
		private SQLiteCommand _SQLiteCmd;

		/// <summary>
		/// True from BeginTransaction until Commit; CloseDb rolls back only while it is set.
		/// </summary>
		private bool _IsRunTrans;

		private string _SQLiteConnString;

		/// <summary>
		/// Starts true; when false, ExecuteNonQuery skips its commit.
		/// </summary>
		private bool _AutoCommit = true;
	}
}
