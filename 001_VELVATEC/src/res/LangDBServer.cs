using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace VELVATEC.res
{
    public class LangDBServer
    {
        private OleDbConnection AccessConn;  //定义数据连接
        private string ConnString ;
        private string slq ="";
        private OleDbDataAdapter da = null;
        

        public  LangDBServer()
        {           
            // The language database is expected beside the executable, in the application startup
            // folder.
            string ddb = Application.StartupPath + "\\resource.mdb";
            this.ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ddb + "; Jet OLEDB:Encrypt Database=true;Jet OLEDB:Database Password=";
            }
  
        /// <summary>
        /// 打开数据库连接
        /// </summary>
        public bool Open()
        {
            // Any failure to connect is reported as false rather than thrown.
            try
            {
                AccessConn = AccessHelper.GetConnection(this.ConnString);
            }
            catch (System.Exception)
            {
                return false;
            }
            return true;
        }		
 
        public void Close()
        {
            if (AccessConn != null)
            {
                AccessConn.Close();
            }
        }	
 
        public DataSet ExecuteDataset(string sql)
        {
            DataSet dataset = new DataSet();

            // The adapter is kept because UpdateDataSet builds its commands from it. Call
            // ExecuteDataset first; the update then targets the table of the last query.
            da = new OleDbDataAdapter(sql, this.AccessConn);
            da.Fill(dataset);
            return dataset;
        }

        public int UpdateDataSet(DataSet ds)
        {
            OleDbCommandBuilder AccessComBuilder = new OleDbCommandBuilder(da);
            try
            {
                // Only changed rows of the first table are sent. With no changes, GetChanges
                // returns null, Update throws, and 0 is returned.
                int val = da.Update(ds.Tables[0].GetChanges());
                // Marks the sent rows as unchanged, so they are not sent again.
                ds.AcceptChanges();
                return val;
            }
            catch
            {
                return 0;
            }
        }
    }
}
