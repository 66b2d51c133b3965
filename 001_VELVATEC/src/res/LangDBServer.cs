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
            string dbPath = Application.StartupPath + "\\resource.mdb";
            this.ConnString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + dbPath + "; Jet OLEDB:Encrypt Database=true;Jet OLEDB:Database Password=";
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
                // Only changed rows of the first table are sent; with no changes nothing is sent
                // and 0 is returned.
                DataTable changes = ds.Tables[0].GetChanges();
                if (changes == null) return 0;
                int val = da.Update(changes);
                // Marks the sent rows as unchanged, so they are not sent again.
                ds.AcceptChanges();
                return val;
            }
            catch
            {
                // A failed update, e.g. a row changed meanwhile by another user, is told apart
                // from one with nothing to send.
                return -1;
            }
        }
    }
}
