/*
 * Wraps one shared OleDb connection for the application: the static constructor builds a primary
 * and a fallback connection string around the startup folder, and OpenConnection picks whichever
 * opens. The connection is kept in a static field and left closed. Each query or command method
 * creates it on first use, opens it, runs SQL built by string concatenation, and closes it again.
 * CloseConnection also clears the field, so the next call rebuilds it from the connection strings.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using Entries;
namespace DataAccess
{
    class Database
    {
        public static string ConnectionString;
        public static string FallbackConnectionString;
        /// <summary>
        /// Shared by every method. OpenConnection leaves it created but closed, and CloseConnection
        /// sets it back to null.
        /// </summary>
        private static OleDbConnection connection;

        static Database()
        {
            ConnectionString = jx.StringTable.gt(7094) + Application.StartupPath + jx.StringTable.gt(7188);
            FallbackConnectionString = jx.StringTable.gt(7290) + Application.StartupPath + jx.StringTable.gt(7386);
        }

        /// <summary>
        /// 数据连接，若64数据库不可用尝试连接32数据库
        /// </summary>
        public static void OpenConnection()
        {
            try
            {
                // This only tests that the primary string works. The finally block closes it
                // again, so callers must still call Open themselves.
                connection = new OleDbConnection(ConnectionString);
                connection.Open();
            }
            catch (Exception)
            {
                try
                {
                    // Reached when the primary string fails to open. If this also fails, the field
                    // holds the unopened fallback connection.
                    connection = new OleDbConnection(FallbackConnectionString);
                    connection.Open();
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                connection.Close();

            }
        }
        /// <summary>
        /// 如果连接为空则先建立连接，然后打开
        /// </summary>
        public static void EnsureOpen()
        {
            if (connection==null)OpenConnection();
            // Works only because OpenConnection always leaves the connection closed. Calling Open
            // on a connection that is already open throws.
            connection.Open();
        }
        /// <summary>
        /// 关闭连接，将连接设为空
        /// </summary>
        public static void CloseConnection()
        {
            try
            {
                connection.Close();
                // Clearing the field makes the next EnsureOpen or null check rebuild the
                // connection through OpenConnection.
                connection = null;
            }
            catch
            {

            }
        }
        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="selectString" type="String">
        /// <para>
        /// 执行的SQL查询语句
        /// </para>
        /// </param>
        /// <returns>
        /// <para>
        /// 一个代表查询结果的DataSet对象
        /// </para>
        /// </returns>
        public static DataSet FillDataSet(string selectString, string dataTableName)
        {
            // Uses the field as it stands. When the connection is closed, the adapter opens it for
            // the Fill and closes it again afterwards.
            OleDbDataAdapter adapter = new OleDbDataAdapter(selectString, connection);
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet, dataTableName);
            return dataSet;
        }

        /// <summary>
        /// 执行一个SQL语句
        /// </summary>
        /// <param name="tableName" type="String" />
        /// <param name="strName" type="String" />
        /// <param name="parameters" type="String" />
        /// <returns>
        /// <para>
        /// 返回结果为1 表示成功
        /// </para>
        /// </returns>
        public static int InsertRecord(string tableName, string strName, string parameters)
        {
            // Starts at 1 (success) and is set to 0 only in the catch. The caller gets 1 or 0
            // instead of an exception.
            int i = 1;
            try
            {
                string sql = "INSERT INTO " + tableName;
                // When no column list is given, the VALUES list must cover every column of the
                // table in table order.
                if (strName != null && strName.Length > 0)
                    sql += " (" + strName + ")";
                sql += " VALUES (" + parameters + ")";

                EnsureOpen();
                OleDbCommand tempcmd = connection.CreateCommand();
                tempcmd.CommandText = sql;

                tempcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                i = 0;
            }
            finally
            {
                // Also clears the connection, so the next call goes through OpenConnection again.
                CloseConnection();
            }
            return i;
        }

        /// <summary>插入一条新的数据到数据库中</summary>
        /// <param name="dataTable">要插入的表名</param>
        /// <param name="sqlStringName">对应的列</param>
        /// <param name="sqlParameters">对应的参数</param>
        /// <param name="data">对应的数据数组</param>
        /// <returns>成功返回1 失败返回0</returns>
        public static int InsertWithParameters(string dataTable,string sqlStringName,string sqlParameters,Entry[] data)
        {
            int i = 1;
        try
            {
                string sql = "";
                sql = "INSERT INTO " + dataTable;

                if (sqlStringName != null && sqlStringName.Length > 0)
                    sql += " (" + sqlStringName + ")";
                sql += " VALUES (" + sqlParameters + ")";
                // Same open-on-demand pattern as EnsureOpen, written inline.
                if (connection == null) OpenConnection();
                connection.Open();
                OleDbCommand tempcmd = connection.CreateCommand();
                tempcmd.CommandText = sql; 

                
                //使用sqlVariables传递的参数构建写入指令

                foreach (Entry d in data)
                {
                  switch (d.Kind)
                    {
                         case ParameterKind.String :
                            tempcmd.Parameters.AddWithValue(d.Name, d.Data.ToString());
                            break;
                        case ParameterKind.Binary:
                          tempcmd.Parameters.AddWithValue(d.Name, (byte[])d.Data);
                            break;
                
                    }
                }
                  

                tempcmd.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                MessageBox.Show(e.Message);                              
            i = 0;
            }
            finally
            {
                // Closes without clearing the field, unlike InsertRecord, so the next call reuses
                // the same connection object.
                connection.Close();
               
            }
            return i;
        }

        public static int ExecuteUpdate(string tableName, string sqlValue)
        {
            int i = 1;
            try
            {
          
                if (connection == null)OpenConnection();
                string s = jx.StringTable.gt(6964) + tableName + jx.StringTable.gt(6982) + sqlValue;
                // Closing first means the following Open does not throw if an earlier call left
                // the connection open.
                connection.Close();
                connection.Open();
                OleDbCommand c= new OleDbCommand(s, connection);
                c.ExecuteNonQuery();
            }
            catch (Exception)
            {
                // Errors are swallowed without a message. A return of 0 is the only sign that the
                // update failed.
                i = 0;
            }
            finally
            {
                connection.Close();
            }
            return i;
        }

        public static void ExecuteCommand(string tableName, string sqlRule)
        {
            try
            {
                // The statement is built from two looked-up fragments with tableName and sqlRule
                // between them. Nothing is returned, and failures are silently ignored.
                string s = jx.StringTable.gt(6996) + tableName + jx.StringTable.gt(7024) + sqlRule;
              
               if (connection == null)OpenConnection();
                connection.Open();
                OleDbCommand cmd = connection.CreateCommand();
                cmd.CommandText = s;

                cmd.ExecuteNonQuery();
            }
            catch (Exception)
            {

            }
            finally
            {
                CloseConnection();
            }
        }

        public static ArrayList QueryRows(string dataTable, string columns, string where)
        {
           ArrayList temp = new ArrayList();

              string sql = "select " + columns + " from " + dataTable;

            
            // A null or empty where string gives an unfiltered select. Otherwise it is added
            // verbatim.
            if (where != null && where.Length > 0) sql += " where " + where;

            try
            {
                if (connection == null) OpenConnection();
                connection.Open();
                OleDbDataAdapter da = new OleDbDataAdapter(sql, connection);
                DataSet datas = new DataSet();
                da.Fill(datas, dataTable);

                // Each row becomes its own ArrayList of column values, in column order. For
                // example, 2 rows of 3 columns give an outer list of two inner lists with 3 items
                // each.
                for (int i = 0; i < datas.Tables[0].Rows.Count; i++)
                {
                    ArrayList TempList = new ArrayList();
                    for (int j = 0; j < datas.Tables[0].Columns.Count; j++)
                    {
                       TempList.Add(datas.Tables[0].Rows[i][j]);
                    }
                    temp.Add(TempList);
                }

            }
            catch(Exception e)
            {
                // On failure the error is shown and the list is returned as filled so far, which
                // is empty when Fill itself fails.
                MessageBox.Show(e.Message);
            }
            finally
            {
                connection.Close();
            }

            return temp;
        }
    }
}
