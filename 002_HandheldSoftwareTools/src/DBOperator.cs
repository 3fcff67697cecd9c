/*
 * Wraps one database file reached through the Jet OLE DB provider: the constructor records the
 * path and builds a connection, CreateDB builds a fresh file with an Information table and two
 * views, and the other methods add, read, update, delete and query rows of that table. Each row
 * pairs descriptive text fields with a binary PlotData blob. AddFileRecord writes the blob,
 * UpdateMultLimit replaces it, and GetMultLimit or GetPlot copy it into a buffer the caller has
 * sized. The connection and file path are static, so every instance uses whichever the most recent
 * constructor call set. Each operation opens that shared connection itself and closes it in
 * finally, so callers need no open step, but one call must end before the next starts. Failures
 * are shown in a message box and turned into a false, -1, null or empty return rather than
 * rethrown.
 */
using System;
using System.Collections;
using System.IO;
using System.Data;
using System.Windows.Forms;

using System.Data.SqlClient;
using System.Data.OleDb;

namespace Handheld_Software_Tools
{
    /// <summary>
    /// This class encapsulates all the database services.
    /// </summary>

    class DBOperator : IDatabase
    {
        // Connection object for Access DB
        private static OleDbConnection myAccessConn = null;
        /// <summary>
        /// Path of the database file, shared by all instances; CreateDB deletes and recreates the
        /// file at this path.
        /// </summary>
        public static string saveDBName;

        /// <summary>
        /// Constructor, initialize the connection object to access database.
        /// </summary>
        /// <param name="dbName">Access database name</param>
        public DBOperator(string dbName)
        {
            saveDBName = dbName;
            // The connection string only names the file and nothing is opened here, so a missing
            // or bad file only shows up when a method later opens the connection.
            string strConnString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                   "Data Source=" + dbName + ";";
            // Replaces the static connection, so instances created earlier also start working
            // against this file.
            myAccessConn = new OleDbConnection(strConnString);
        }

        /// <summary>
        /// Create Database with specific name.
        /// </summary>
        /// <returns>True or false, indicate whether Database is created successfully.</returns>
        public bool CreateDB()
        {
            // Any failure while creating the file, the table or the views lands in the catch,
            // which closes the connection and deletes the partly built file so a retry starts from
            // nothing.
            try
            {
                // Create the Access database file, replacing any existing one.
                ADOX.CatalogClass catalog = new ADOX.CatalogClass();
                // An existing file at the path is deleted first, so calling CreateDB on a file
                // that already holds records discards them.
                if (System.IO.File.Exists(saveDBName))
                    System.IO.File.Delete(saveDBName);
                // ADOX creates an empty database file using the same provider string the
                // constructor built, so the static connection can open it right after.
                catalog.Create("Provider=Microsoft.Jet.OLEDB.4.0;" +
                               "Data Source=" + saveDBName + ";");

                // Create table "Information" in the Access database.
                string strCreateTable = "create table Information" +
                                        "(InfoId integer identity(1,1) not null unique," +       // primary key
                                        "Operator nvarchar(30) not null," +        // not null constraints
                                        "CompanyName nvarchar(50) null," +
                                        "Phone nvarchar(20) null," +
                                        "Email nvarchar(50) null," +
                                        "SubTitle nvarchar(50) null," +
                                        "CableLink nvarchar(50) null," +
                                        "CableType nvarchar(20) null," +
                                        "GraphPattern nvarchar(20) null," +
                                        "TableName nvarchar(30) not null," +
                                        "TableDescription nvarchar(200) null," +
                                        "SaveTime datetime null," +
                                        "SourcePosition nvarchar(200) null," +
                                        "PlotData image not null" +
                                        "," + 
                                        "primary key(InfoId))";                               // creata information table
                // The operators and tablenames views each project a single column of Information;
                // GetOperatorNames and GetPlotTableNames read from them.
                string strCreateOpeView = "create view operators as select Operator from Information";    // create operator view
                string strCreateTableNameView = "create view tablenames as select TableName from Information";  // create plot tablename view

                // The table command runs before the two view commands because the views select
                // from the table and cannot be created before it exists.
                OleDbCommand myOleDbCommand1 = new OleDbCommand(strCreateTable, myAccessConn);
                OleDbCommand myOleDbCommand2 = new OleDbCommand(strCreateOpeView, myAccessConn);
                OleDbCommand myOleDbCommand3 = new OleDbCommand(strCreateTableNameView, myAccessConn);
            
                // Execute the create operations.
                myAccessConn.Open();
                myOleDbCommand1.ExecuteNonQuery();
                myOleDbCommand2.ExecuteNonQuery();
                myOleDbCommand3.ExecuteNonQuery();
                MessageBox.Show(saveDBName + " created!", "Congratulation ", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception er)
            {
                // Cleanup has its own guard: if closing or deleting fails, that error is shown
                // instead of the original one and the method returns false there.
                try
                {
                    myAccessConn.Close();
                    if (System.IO.File.Exists(saveDBName))
                        System.IO.File.Delete(saveDBName);
                }
                catch (Exception exp)
                {
                    MessageBox.Show("Creating database failed: " + exp.Message, "Error Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                MessageBox.Show("Creating tables failed: " + er.Message, "Error Informaiton", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                // Runs on every path, including after the catch has already closed the connection;
                // closing a closed connection has no effect.
                myAccessConn.Close();
            }
        }

        /// <summary>
        /// From relative information in the table, create a dataset to put into it.
        /// </summary>
        /// <param name="dsInfo">The dataset</param>
        /// <returns>Return false if failed, otherwise true</returns>
        public bool GetRelativeInfo(ref DataSet dsInfo)
        {
            // Perform query
            string strSelectCmd = "select * from Information";
            // The adapter opens and closes the connection itself when it finds it closed, so this
            // method never calls Open.
            OleDbDataAdapter myOleDbDataAdapter = new OleDbDataAdapter(strSelectCmd, myAccessConn);

            try
            {
                // Rows go into a table named Information inside the caller's dataset, and they are
                // added to that table if the dataset already holds one.
                myOleDbDataAdapter.Fill(dsInfo, "Information");
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show("Getting information records failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

        }

        /// <summary>
        /// Update relative information in db.
        /// </summary>
        /// <param name="infoId">Primary key</param>
        /// <param name="relInfoStruct">The relative information structure</param>
        /// <returns></returns>
        public bool UpdateRelativeInfo(int infoId, RelInfoStruct relInfoStruct)
        {
            // Rewrites every text column of the row except SaveTime and PlotData, which keep their
            // stored values.
            try
            {
                // Use OleDbParameter to pass argument 
                string strUpdate = "Update Information set Operator=?,CompanyName=?,Phone=?,Email=?,SubTitle=?," +
                                "CableLink=?,CableType=?,GraphPattern=?,TableName=?,TableDescription=?,SourcePosition=? " +
                                "where InfoId=?;";

                // Create a command object to do the job.
                OleDbCommand myOleDbCommand = new OleDbCommand(strUpdate, myAccessConn);

                // OLE DB binds ? placeholders by position, not by name, so these Add calls must
                // stay in the same order as the placeholders in strUpdate; the names only serve
                // the indexer lookups below.
                myOleDbCommand.Parameters.Add("@Operator", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@CompanyName", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@Phone", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@Email", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@SubTitle", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@CableLink", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@CableType", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@GraphPattern", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@TableName", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@TableDescription", OleDbType.LongVarWChar);
                myOleDbCommand.Parameters.Add("@SourcePosition", OleDbType.LongVarWChar);
                // InfoId is added last because its placeholder is the last one, in the where
                // clause.
                myOleDbCommand.Parameters.Add("@InfoId", OleDbType.Integer);

                // Values to pass
                myOleDbCommand.Parameters["@Operator"].Value = relInfoStruct.Operator;
                myOleDbCommand.Parameters["@CompanyName"].Value = relInfoStruct.CompanyName;
                myOleDbCommand.Parameters["@Phone"].Value = relInfoStruct.Phone;
                myOleDbCommand.Parameters["@Email"].Value = relInfoStruct.Email;
                myOleDbCommand.Parameters["@SubTitle"].Value = relInfoStruct.SubTitle;
                myOleDbCommand.Parameters["@CableLink"].Value = relInfoStruct.CableLink;
                myOleDbCommand.Parameters["@CableType"].Value = relInfoStruct.CableType;
                myOleDbCommand.Parameters["@GraphPattern"].Value = relInfoStruct.GraphPattern;
                myOleDbCommand.Parameters["@TableName"].Value = relInfoStruct.TableName;
                myOleDbCommand.Parameters["@TableDescription"].Value = relInfoStruct.TableDescription;
                myOleDbCommand.Parameters["@SourcePosition"].Value = relInfoStruct.SourcePosition;
                myOleDbCommand.Parameters["@InfoId"].Value = infoId;


                // Execute the update operation.
                myAccessConn.Open();
                // An infoId that matches no row updates nothing and raises no error, so the
                // success message and true still follow.
                myOleDbCommand.ExecuteNonQuery();
                MessageBox.Show("Record updated!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show("Updating record failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                myAccessConn.Close();
            }

        }


        /// <summary>
        /// Add a new record into the database.
        /// </summary>
        /// <param name="relInfoStruct">The relative information structure.</param>
        /// <param name="points">The plot points</param>
        /// <param name="infoStruct">The file information.</param>
        /// <param name="result">The binary plot data.</param>
        /// <returns>The info id of inserting file.</returns>
        public int AddFileRecord(RelInfoStruct relInfoStruct,ref  _DataSource[] points, ref InfoStruct infoStruct,ref byte[] result)
        { 
            // records for rollback
            int insertmaxid = -1;
            // Set once the insert has run, so the catch only tries to delete a row when one may
            // exist.
            bool insertSucc = false;

            try
            {
                // write binary data to a memory stream
                MemoryStream ms = new MemoryStream();
                // The bytes are copied through a memory stream, so ms.ToArray() below yields the
                // same bytes as result.
                ms.Write(result, 0, result.Length);
                // A missing SourcePosition falls back to the file name carried in infoStruct.
                if (relInfoStruct.SourcePosition == null)
                    relInfoStruct.SourcePosition = infoStruct.FileName;
                // Insert the information(structrue) and plot(byte stream) record.
                string strInsert = "insert into Information (Operator,CompanyName,Phone,Email,SubTitle,CableLink,CableType," +
                                   "GraphPattern,TableName,TableDescription,SaveTime,SourcePosition,PlotData) " +
                                   "values(?,?,?,?,?,?,?,?,?,?,?,?,?)";

                OleDbCommand cmd = new OleDbCommand(strInsert, myAccessConn);

                // Thirteen parameters in placeholder order; SaveTime and PlotData, which
                // UpdateRelativeInfo leaves alone, are written here.
                cmd.Parameters.Add("@Operator",OleDbType.LongVarWChar);
                cmd.Parameters.Add("@CompanyName", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@Phone", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@Email", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@SubTitle", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@CableLink", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@CableType", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@GraphPattern", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@TableName", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@TableDescription", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@SaveTime", OleDbType.DBTimeStamp);
                cmd.Parameters.Add("@SourcePosition", OleDbType.LongVarWChar);
                cmd.Parameters.Add("@PlotData", OleDbType.LongVarBinary);

                cmd.Parameters["@Operator"].Value = relInfoStruct.Operator;
                cmd.Parameters["@CompanyName"].Value =  relInfoStruct.CompanyName;
                cmd.Parameters["@Phone"].Value = relInfoStruct.Phone;
                cmd.Parameters["@Email"].Value = relInfoStruct.Email;
                cmd.Parameters["@SubTitle"].Value = relInfoStruct.SubTitle;
                cmd.Parameters["@CableLink"].Value = relInfoStruct.CableLink;
                cmd.Parameters["@CableType"].Value = relInfoStruct.CableType;
                cmd.Parameters["@GraphPattern"].Value = relInfoStruct.GraphPattern;
                cmd.Parameters["@TableName"].Value = relInfoStruct.TableName;
                cmd.Parameters["@TableDescription"].Value = relInfoStruct.TableDescription;
                cmd.Parameters["@SaveTime"].Value = relInfoStruct.SaveTime;
                cmd.Parameters["@SourcePosition"].Value = relInfoStruct.SourcePosition;
                cmd.Parameters["@PlotData"].Value = ms.ToArray();


                myAccessConn.Open();
                cmd.ExecuteNonQuery(); 
                // Marks that a row now exists, so a later failure in the id lookup makes the catch
                // try to remove it.
                insertSucc = true;

                // Execute statement to get InfoId (Primary Key) of the new added record
                cmd.CommandText = "select InfoId from Information where Operator=? and " +
                                " CompanyName=? and Phone=? and Email=? and SubTitle=? and " +
                                "CableLink=? and CableType=? and GraphPattern=? and TableName=? " +
                                "and TableDescription=? and SaveTime=? and SourcePosition=? order by SaveTime desc;";

                // The lookup reuses the same command and its parameter collection, so the stored
                // values bind again by position to the where clause. ExecuteScalar returns the
                // first column of the first row, and the descending SaveTime order makes that the
                // newest of any matching rows.
                insertmaxid = Convert.ToInt32(cmd.ExecuteScalar());

                // insert completed
                MessageBox.Show("Record added!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The returned InfoId is the key that the delete, update and read methods of this
                // class take.
                return insertmaxid;
            }
            catch (Exception er)
            {
                // do rollback
                try
                {
                    // The finally has not run yet, so the connection opened for the insert is
                    // still available to the delete.
                    OleDbCommand rollbackCmd = new OleDbCommand("", myAccessConn);
                    // Deletes by insertmaxid, the key returned by the lookup, only when the insert
                    // had run.
                    if (insertSucc == true)
                    {
                        // remove inserted records
                        rollbackCmd.CommandText = "delete from Information where InfoId=?";
                        rollbackCmd.Parameters.Add("@InfoId", OleDbType.Integer);
                        rollbackCmd.Parameters["@InfoId"].Value = insertmaxid;
                        rollbackCmd.ExecuteNonQuery();
                    }
                }
                catch { }

                // Errors from the rollback are swallowed above so that this message reports the
                // original failure.
                MessageBox.Show("Inserting record failed: " + er.Message, "Error Informaiton", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // -1 means failure; identity keys start at 1, so it never equals a real InfoId.
                return -1;
            }
            finally
            {
                myAccessConn.Close();
            }
        }

        /// <summary>
        /// Delete a record in the database.
        /// </summary>
        /// <param name="infoId">Primary key</param>
        /// <returns>True or false, indicate whether it's successful.</returns>
        public bool DeleteFileRecord(int infoId)
        {
            try
            {
                myAccessConn.Open();
                // Use OleDbParameter to pass argument 
                string strDelete = "delete from Information where InfoId=?";

                // Create a command object 
                OleDbCommand myOleDbCommand = new OleDbCommand(strDelete, myAccessConn);

                myOleDbCommand.Parameters.Add("@InfoId", OleDbType.Integer);
                myOleDbCommand.Parameters["@InfoId"].Value = infoId;

                // transaction
                OleDbTransaction myTransaction = myAccessConn.BeginTransaction();
                // The command has to be enlisted in the transaction begun on its connection,
                // because OLE DB refuses to execute a command without it while a local transaction
                // is pending.
                myOleDbCommand.Transaction = myTransaction;
         
                // Execute the delete operation
                myOleDbCommand.ExecuteNonQuery();
                // If the delete throws, Commit never runs, and closing the connection in finally
                // rolls the pending transaction back, so the row stays.
                myTransaction.Commit();
                // An infoId that matches no row deletes nothing and still returns true; unlike the
                // other writes, no success message is shown.
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show("Deleting record failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                myAccessConn.Close();
            }
        }

        /// <summary>
        /// Update record when limit's change
        /// </summary>
        /// <param name="Id">Primary key</param>
        /// <param name="data">New plot data</param>
        /// <returns></returns>
        public bool UpdateMultLimit(int Id, byte[] data)
        {

            // Replaces only the PlotData blob of the row; the text fields and SaveTime stay as
            // they were.
            try
            {
                // write binary to memory stream
                MemoryStream ms = new MemoryStream();
                ms.Write(data, 0, data.Length);

                // update corresponding record
                string strUpdate = "update Information set PlotData=? where InfoId=?";
                OleDbCommand updateCommand = new OleDbCommand(strUpdate, myAccessConn);

                // PlotData is added before InfoId to match the order of the two placeholders.
                updateCommand.Parameters.Add("@PlotData", OleDbType.LongVarBinary);
                updateCommand.Parameters["@PlotData"].Value = ms.ToArray();
                updateCommand.Parameters.Add("@InfoId", OleDbType.Integer);
                updateCommand.Parameters["@InfoId"].Value = Id;

                myAccessConn.Open();
                updateCommand.ExecuteNonQuery();

                MessageBox.Show("Record updated!", "Congratulation!", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception er)
            {
                MessageBox.Show("Updating record failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                myAccessConn.Close();
            }
        }


        /// <summary>
        /// Get plot data in db.
        /// </summary>
        /// <param name="infoId">Primary key</param>
        /// <param name="data">The buffer to store data.</param>
        /// <returns>True or false, indicate whether it's successful.</returns>
        public bool GetMultLimit(int infoId,ref byte[] data)
        {
            try
            {  
                string strSearch = "select PlotData from Information where InfoId=?;";
               
                OleDbCommand myOleDbCommand = new OleDbCommand(strSearch, myAccessConn);

                myOleDbCommand.Parameters.Add("@InfoId", OleDbType.Integer);
                myOleDbCommand.Parameters["@InfoId"].Value = infoId;

                myAccessConn.Open();
                OleDbDataReader dr = myOleDbCommand.ExecuteReader(); 
                // Read the result.
                if (dr.Read())
                {
                    // The caller sizes data beforehand; GetBytes copies at most data.Length bytes
                    // from the start of the blob, so a shorter blob fills only the leading part
                    // and a longer one is cut off, e.g. a 300-byte blob into a 256-byte buffer
                    // keeps its first 256 bytes.
                    dr.GetBytes(0, 0, data, 0, data.Length);
                }

                // Also returns true when no row has this infoId, leaving data unchanged.
                return true;
            }
            catch (Exception er)
            {                
                MessageBox.Show("Getting records failed: " + er.Message, "Error Information", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            finally
            {
                myAccessConn.Close();
            }
  
        }

        /// <summary>
        /// Get Plot information and n9340 irregular variables
        /// </summary>
        /// <param name="infoId">Primary key</param>
        /// <param name="pbuffer">buffer to store binary</param>
        /// <returns>source postion(file name) if n9340 plots</returns>
        public string GetPlot(int infoId,ref byte[] pbuffer)
        {  
            try
            {  
                string strSearch = "select PlotData, SourcePosition from Information where InfoId=?;";
               
                OleDbCommand myOleDbCommand = new OleDbCommand(strSearch, myAccessConn);

                myOleDbCommand.Parameters.Add("@InfoId", OleDbType.Integer);
                myOleDbCommand.Parameters["@InfoId"].Value = infoId;

                myAccessConn.Open();
                // SequentialAccess streams the row, so columns must be read in select order: the
                // PlotData blob at 0 before SourcePosition at 1.
                OleDbDataReader dr = myOleDbCommand.ExecuteReader(CommandBehavior.SequentialAccess); 
                string szFileName="";
                // Read the result.
                if (dr.Read())
                {
                    // As in GetMultLimit, at most pbuffer.Length bytes are copied from the start
                    // of the blob.
                    dr.GetBytes(0, 0, pbuffer, 0, pbuffer.Length);
                    szFileName = dr.GetString(1);
                }
                dr.Close();
                // An empty string means no row matched, while null is returned when the query
                // failed.
                return szFileName;
            }
            catch (Exception er)
            {                
                MessageBox.Show("Getting records failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            finally
            {
                myAccessConn.Close();
            }
  

        }

        /// <summary>
        /// Query all plot information with SQL
        /// </summary>
        /// <param name="strQuery">SQL statement</param>
        /// <returns>Result table.</returns>
        public DataTable QueryRelativeInfo(string strQuery)
        {
            DataSet dsInfo = new DataSet();
            // The caller's text is run as given, and the result comes back as the QueryResults
            // table of a new DataSet.
            OleDbDataAdapter myOleDbDataAdapter = new OleDbDataAdapter(strQuery, myAccessConn);
            try
            {
                myOleDbDataAdapter.Fill(dsInfo, "QueryResults");
                return dsInfo.Tables["QueryResults"];
            }
            catch (Exception er)
            {
                MessageBox.Show("Getting records failed: " + er.Message, "Error!", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
        }

        /// <summary>
        /// Get all operator names of plot information
        /// </summary>
        /// <returns>Operator name array.</returns>
        public ArrayList GetOperatorNames()
        {
            ArrayList arrOperator = new ArrayList();
            OleDbDataReader dr;
            // Distinct keeps each operator once, although the operators view has one row for every
            // Information record.
            string strSelectCmd = "select distinct Operator from Operators";
            OleDbCommand myOleDbCommand = new OleDbCommand(strSelectCmd, myAccessConn);
      
            try
            {
                myAccessConn.Open(); 
                // With CloseConnection, closing the reader also closes the connection; the finally
                // closes it in any case.
                dr = myOleDbCommand.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    // Operator is declared not null in the table, so every row of the view holds a
                    // string.
                    arrOperator.Add(dr.GetString(0));
                }
                return arrOperator;
            }
            catch (Exception er)
            {
                MessageBox.Show("Getting operators failed: " + er.Message, "Error Informaiton", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            finally
            {
                myAccessConn.Close();
            }
        }

        /// <summary>
        /// Get all plot table name in db.
        /// </summary>
        /// <returns>Table name array</returns>
        public ArrayList GetPlotTableNames()
        {
            ArrayList arrTableNames = new ArrayList();
            OleDbDataReader dr;
            // Distinct keeps each table name once, although the tablenames view has one row for
            // every Information record.
            string strSelectCmd = "select distinct TableName from tablenames";
            OleDbCommand myOleDbCommand = new OleDbCommand(strSelectCmd, myAccessConn);

            try
            {
                myAccessConn.Open();
                dr = myOleDbCommand.ExecuteReader(CommandBehavior.CloseConnection);
                while (dr.Read())
                {
                    // TableName is also declared not null, so every row of the view holds a
                    // string.
                    arrTableNames.Add(dr.GetString(0));
                }
                return arrTableNames;
            }
            catch (Exception er)
            {
                MessageBox.Show("Getting tablenames failed: " + er.Message, "Error Informaiton", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }
            finally
            {
                myAccessConn.Close();
            }
        }

        /// <summary>
        /// Get the newest operator infomatiom, given the operator name
        /// </summary>
        /// <param name="oper">operator name</param>
        /// <returns>operator information</returns>
        public string GetOpeInfo(string oper)
        {
            string str = "";

            try
            {
                // Top 1 with descending SaveTime picks the newest record for this operator.
                string strSelectCmd = "select top 1 CompanyName,Phone,Email from Information where Operator=? order by SaveTime desc";
                OleDbCommand myOleDbCommand = new OleDbCommand(strSelectCmd, myAccessConn);
                myOleDbCommand.Parameters.Add("@Operator", OleDbType.LongVarWChar);
                // A null name is sent as DBNull; an equality test never matches null in SQL, so no
                // row is read and the empty string is returned.
                myOleDbCommand.Parameters["@Operator"].Value = (object)oper ?? DBNull.Value;

                myAccessConn.Open();

                OleDbDataReader dr = myOleDbCommand.ExecuteReader();
                    
                if (dr.Read())
                {
                    // The three fields are joined by tabs, e.g. company C, phone P and email E
                    // give C, tab, P, tab, E; these columns allow null, and a null makes GetString
                    // throw, sending control to the catch.
                    str = dr.GetString(0) + "\t" + dr.GetString(1) + "\t" + dr.GetString(2);
                }

                return str;                

            }
            catch (Exception er)
            {
                MessageBox.Show("Getting operator infomation failed: " + er.Message, "Error Informaiton", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // str is only set after all three reads succeed, so a failure returns the empty
                // string.
                return str;
            }
            finally
            {
                myAccessConn.Close();
            }
   
        }



    }
}
