using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Teeboost_Fenvarex
{
    public static class DBManager
    {
        /// <summary>
        /// DBManager.GetConnection: Get Connection and provide connection string @file DB file with path.
        /// 
        /// @param {string} file: To get file path 
        /// @return {class} : OleDbConnection class
        /// </summary>
        public static OleDbConnection GetConnection(string file)
        {
            // Jet 4.0 is a 32-bit only provider, so opening the file needs the process to run as
            // 32-bit; the connection is opened here and the caller owns and must dispose it.
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
            OleDbConnection cnn = new OleDbConnection(cs + file);
            cnn.Open();
            return cnn; 
        }
        public static OleDbConnection GetConnection()
        {
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
            // Opens the bookmark database next to the executable, not in a user data folder, so
            // the directory must be writable.
            OleDbConnection cnn = new OleDbConnection(cs + Globals.GetAppDir(Globals.DB_FILE));
            cnn.Open();
            return cnn; 
        }
        /// <summary>
        /// DBManager.ExecuteNonQuery: ExecuteNonQuery method on Connection
        /// 
        /// @param {class} cnn: OleDbConnection class which is an open connection
        /// 
        /// @param {srtring} query: which is an query that you will execute
        /// 
        /// @param {Dictionary} param: You pass your query paramters as a dictionary object i.e:
        /// Key = Param name, value = Param Value
        /// 
        /// @param {class} trans(Optional): You pass this only if you are using transactions, @Default: Null
        /// 
        /// @return {int}: Return the ending result as a int. Best for UPDATE, DELETE and INSERT operations
        /// </summary>  
        public static int ExecuteNonQuery(OleDbConnection cnn, string query, Dictionary<string, object> param, OleDbTransaction trans)
        {
            // OLE DB binds parameters by position, not by name, so the dictionary's enumeration
            // order must match the order of the placeholders in the query.
            OleDbCommand cmd = new OleDbCommand(query, cnn, trans);
            if (param != null && param.Count > 0)
            {
                foreach (KeyValuePair<string, object> data in param)
                {
                    // DateTime values get OleDbType.Date explicitly, because AddWithValue would
                    // infer a type that Jet can reject.
                    if (data.Value is DateTime)
                    {
                        cmd.Parameters.Add(data.Key, OleDbType.Date); 
                        cmd.Parameters[data.Key].Value = data.Value;
                    }
                    else
                    {
                        // AddWithValue infers the OLE DB type from the runtime value; a null value
                        // here has no type to infer from.
                        cmd.Parameters.AddWithValue(data.Key, data.Value);
                    }
                }
            }
            // Returns the number of rows affected, so 0 means nothing matched, not an error.
            return cmd.ExecuteNonQuery();
        }
        public static int ExecuteNonQuery(OleDbConnection cnn, string query, Dictionary<string,object> param)
        {
            // Same as the transactional overload but without a transaction, so each statement
            // commits on its own.
            OleDbCommand cmd = new OleDbCommand(query, cnn);
            if (param != null && param.Count > 0)
            {
                foreach (KeyValuePair<string, object> data in param)
                {
                    // Unlike the other overloads this reads data.Value.GetType(), so a null
                    // parameter value throws here before the command runs.
                    if (data.Value.GetType() == typeof(DateTime))
                    {
                        cmd.Parameters.Add(data.Key, OleDbType.Date);
                        cmd.Parameters[data.Key].Value = data.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(data.Key, data.Value);
                    }
                }
            }
            return cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// DBManager.ExecuteScalar: ExecuteScalar method on Connection
        /// 
        /// @param {class} cnn: OleDbConnection class which is an open connection
        /// 
        /// @param {srtring} query: which is an query that you will execute
        /// 
        /// @param {Dictionary} param: You pass your query paramters as a dictionary object i.e:
        /// Key = Param name, value = Param Value
        /// 
        /// @param {class} trans(Optional): You pass this only if you are using transactions, @Default: Null
        /// 
        /// @return {object}: Returns the scalar result e.g Select Count(*) from table etc 
        /// </summary>  
        public static object ExecuteScalar(OleDbConnection cnn, string query, Dictionary<string, object> param, OleDbTransaction trans)
        {
            // The transaction must belong to cnn, otherwise OLE DB throws when the command
            // executes.
            OleDbCommand cmd = new OleDbCommand(query, cnn, trans);
            if (param != null && param.Count > 0)
            {
                foreach (KeyValuePair<string, object> data in param)
                {
                    if (data.Value is DateTime)
                    {
                        cmd.Parameters.Add(data.Key, OleDbType.Date);
                        cmd.Parameters[data.Key].Value = data.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(data.Key, data.Value);
                    }
                }
            }
            // Returns null when the query yields no rows and DBNull when the first column is null,
            // so callers must check for both.
            return cmd.ExecuteScalar();
        }
        public static object ExecuteScalar(OleDbConnection cnn, string query, Dictionary<string, object> param)
        {
            OleDbCommand cmd = new OleDbCommand(query, cnn);

            if (param != null && param.Count > 0)
            {
                foreach (KeyValuePair<string, object> data in param)
                {
                    if (data.Value is DateTime)
                    {
                        cmd.Parameters.Add(data.Key, OleDbType.Date);
                        cmd.Parameters[data.Key].Value = data.Value;
                    }
                    else
                    {
                        cmd.Parameters.AddWithValue(data.Key, data.Value);
                    }
                }
            }
            return cmd.ExecuteScalar();
        }



        /// <summary>
        /// DBManager.GetCommand: Gives you command class after providing it the connection, query and parameters
        /// 
        /// @param {string} query: Query command that you need to build
        /// 
        /// @param {class} cnn: Open database connection
        /// 
        /// @param {Dictionary} param: Parameters that you need to assign query defined earlier with them
        /// 
        /// @return {class}: Return the class of OleDbCommand
        /// </summary>
        public static OleDbCommand GetCommand(string query, OleDbConnection cnn, Dictionary<string, object> param)
        {
            // The command is returned unexecuted and bound to cnn; the caller disposes it and must
            // keep cnn open until then.
            OleDbCommand dataCommand = new OleDbCommand(query, cnn);
            if (param != null && param.Count > 0)
            {
                foreach (KeyValuePair<string, object> data in param)
                {

                    if (data.Value is DateTime)
                    {
                        dataCommand.Parameters.Add(data.Key, OleDbType.Date);
                        dataCommand.Parameters[data.Key].Value = data.Value;
                    }
                    else
                    {
                        dataCommand.Parameters.AddWithValue(data.Key, data.Value);
                    }

                }
            }
            return dataCommand;
        }
    }
}
