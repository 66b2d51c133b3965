/*
 * Stores and reads the access-control data (communication links, controllers, door groups, card
 * holders, controller time zones, operators, entry records and events) in either an Access
 * database over OLE DB or a SQL Server database. The value held in DBType, 0 for Access and 1 for
 * SQL Server, picks both the connection string and which of AccessHelper or SqlHelper runs each
 * statement. Callers build the object, call Open, run any of the table methods, then call Close.
 * Every table method builds its SQL as text, with string values passed through SqlStr. Single-row
 * writes count as success only when exactly one row is affected, and bulk writes succeed on any
 * non-negative count. The database type also lives in Global.DBType, which Setup writes and Open
 * and the record-insert methods read back.
 */
using System;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data;
using System.Diagnostics;
using VELVATEC.lib.entity;

namespace VELVATEC.lib.db
{
	class DBService
	{
        /// <summary>
        /// Only one of these two connections is opened, chosen by DBType in Open. Close closes
        /// whichever is non-null, so both can be handled there without checking the type.
        /// </summary>
        private OleDbConnection AccessConn = null;
        private SqlConnection SqlConn = null;

        /// <summary>
        /// 0 selects the Access/OLE DB path and 1 the SQL Server path in every switch below. Any
        /// other value makes the switches do nothing: ExecuteNonQuery returns 0 and ExecuteDataset
        /// returns null.
        /// </summary>
        int _DBType;
        public int DBType { get { return _DBType; } set { _DBType = value; } }

        /// <summary>
        /// Used as the Access file path when DBType is 0 and as the Initial Catalog when DBType is
        /// 1. Open refuses to connect while it is the empty string.
        /// </summary>
        string Database;

        /// <summary>
        /// Stays null if the type given to Setup or held in Global.DBType is neither 0 nor 1,
        /// because no case assigns it.
        /// </summary>
        string ConnString;
        public DBService(int DBType, string SrvName, string Database, string Uid, string Pwd)
        {
            // All configuration goes through Setup, so this constructor also overwrites
            // Global.DBType for every later instance.
            Setup(DBType, SrvName, Database, Uid, Pwd);

        }

        public void Setup(int DBType, string SrvName, string Database, string Uid, string Pwd)
        {
            this._DBType = DBType;
            // Published globally so that the parameterless constructor, Open and the Trans* insert
            // methods all see the type set by the most recent Setup call.
            Global.DBType = this._DBType;
            this.Database = Database;

            switch (DBType)
            {
                case 0://Access2003

                    // Access connection for an encrypted Jet database. Pwd is the database
                    // password, and Uid and SrvName are ignored in this branch.
                    ConnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Encrypt Database=true;Jet OLEDB:Database Password={1}",
                        Database, Pwd);
                    break;
                case 1://MSSqlServer2000
                    // SQL Server connection with SQL authentication. The parts are joined in the
                    // order password, user, catalog, server, with no escaping of the values.
                    ConnString = "Password="+ Pwd +";Persist Security Info=True;User ID="+ Uid +";Initial Catalog="+ Database +";Data Source=" + SrvName;
                    break;
            }
        }


        /// <summary>
        /// Builds the same two connection-string forms as Setup, but from the values held in
        /// Global. It does not write back to Global, so this constructor only works after Global
        /// has been filled.
        /// </summary>
        public DBService()
        {
            this.DBType = Global.DBType;
            this.Database = Global.Database;

            switch (DBType)
            {
                case 0://Access2003
                    ConnString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Encrypt Database=true;Jet OLEDB:Database Password={1}",
                        Global.Database, Global.Pwd);
                    break;
                case 1://MSSqlServer2000
                    ConnString = "Password=" + Global.Pwd + ";Persist Security Info=True;User ID=" + Global.Uid + ";Initial Catalog=" + Global.Database + ";Data Source=" + Global.ServerName;
                    break;
            }
        }

        /// <summary>
        /// Doubles every single quote so that a value stays inside the quoted SQL literal it is
        /// placed in. For example, O'Neil becomes O''Neil, and null becomes the empty string.
        /// </summary>
        private static string SqlStr(object value)
        {
            return value == null ? "" : value.ToString().Replace("'", "''");
        }

        public bool Open()
        {
            // Re-reads the shared type at open time, so an instance built with one type follows
            // any later Setup call made through another instance.
            this.DBType = Global.DBType;
            try
            {
                // Returns false without touching either connection when no database was
                // configured.
                if (Database == "")
                    return false;
                switch (DBType)
                {
                    case 0://Access2003
                        // The opened connection is kept in a field, and every Execute* call then
                        // reuses it until Close.
                        AccessConn = AccessHelper.GetConnection(ConnString);
                        break;
                    case 1://MSSqlServer2000
                        SqlConn = SqlHelper.GetConnection(ConnString);
                        break;
                }
            }
            catch (Exception e)
            {
                // Any failure while opening is only written to the debug output, and the caller
                // sees nothing more than false.
                Debug.WriteLine(e);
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

            if (SqlConn != null)
            {
                SqlConn.Close();
            }
        }

        /// <summary>
        /// Return codes the callers rely on: -1 when the helper throws, the affected-row count
        /// otherwise, and 0 when DBType matches no case.
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            int result = 0;
            try
            {
                switch (DBType)
                {
                    case 0://Access2003
                        result = AccessHelper.ExecuteNonQuery(AccessConn, CommandType.Text, sql);
						break;
                    case 1://MSSqlServer2000
                        result = SqlHelper.ExecuteNonQuery(SqlConn, CommandType.Text, sql);
						break;
                }
            }
            catch
            {
                // Swallows every exception. That is why callers treat any negative value as
                // failure and a count of exactly 1 as a successful single-row write.
                return -1;
            }

            return result;
        }

        /// <summary>
        /// Unlike ExecuteNonQuery, this has no catch, so errors from the helpers reach the caller.
        /// It returns null when DBType is neither 0 nor 1.
        /// </summary>
        public DataSet ExecuteDataset(string sql)
        {
            DataSet result = null;
            switch (DBType)
            {
                case 0://Access2003
                    result = AccessHelper.ExecuteDataset(AccessConn, CommandType.Text, sql);
                    break;
                case 1://MSSqlServer2000
                    result = SqlHelper.ExecuteDataset(SqlConn, CommandType.Text, sql);
                    break;
            }

            return result;
        }

        #region (一).通讯服务器操作函数
        public bool AddLink(CommLink link)
        {
            // com_port is a number and is written without quotes, while link_id and link_desc are
            // quoted text.
            string sql = "Insert into tblLink(link_id,link_desc,com_port) values('" + SqlStr(link.link_id) + "','" + SqlStr(link.link_desc) + "'," + link.com_port + ")";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool IsLinkExist(CommLink link)
        {
            DataSet ds = null;
            string sql;
            sql = "Select link_id from tblLink where link_id = '" + SqlStr(link.link_id) + "'";
            ds = ExecuteDataset(sql);
            // True when at least one row has this link_id. Only the id is compared, and the
            // description and port are ignored.
            return ds.Tables[0].Rows.Count < 1 ? false : true;
        }

        /// <summary>
        /// Answers whether a port is taken by some other link. A port held by the link being edited
        /// counts as free, so an update can keep its own port.
        /// </summary>
        public bool IsPortUsed(string link_id, int port)
        {
            DataSet ds = null;
            string sql;
            sql = "Select link_id from tblLink where com_port = " + port;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count == 0) return false;
            // Only the first matching row is checked. If several links share the port and the
            // first one is link_id itself, the result is false.
            if (ds.Tables[0].Rows[0]["link_id"].ToString() == link_id) return false;
            return true;
        }

        public bool UpdateLink(CommLink link)
        {
            string sql;
            sql = "Update tblLink set link_desc='" + SqlStr(link.link_desc) + "' ,com_port=" + link.com_port+" where link_id='" + SqlStr(link.link_id) + "'";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool DeleteLink(string link_id)
        {
            string sql;
            sql = "Delete from tblLink where link_id='" + SqlStr(link_id) + "'";
            // The door-group detail rows of the link are removed only when exactly one link row
            // was deleted. Otherwise nothing more is done and false is returned.
            if (ExecuteNonQuery(sql) == 1)
            {
                return DeleteDoor(link_id);
            }
            else return false;
        }

        public CommLink GetLink(string link_id)
        {
            DataSet ds = null;
            string sql = "Select * from tblLink where link_id = '" + SqlStr(link_id) + "'";
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // port_ok and sel are read through Convert.ToBoolean, so each column must hold a
                // bit/boolean or a numeric 0/1.
                return new CommLink(ds.Tables[0].Rows[0]["link_id"].ToString(), ds.Tables[0].Rows[0]["link_desc"].ToString(),
                        Convert.ToInt32(ds.Tables[0].Rows[0]["com_port"]), Convert.ToBoolean(ds.Tables[0].Rows[0]["port_ok"]), Convert.ToBoolean(ds.Tables[0].Rows[0]["sel"]));
            }
            else return null;
        }

        public DataSet GetLinks(string filter)
        {
            string sql;
            // Substring match on link_id. An empty filter gives '%%', which returns every link.
            sql = "Select link_id,link_desc,com_port from tblLink where link_id like '%" + SqlStr(filter) + "%'";
            return ExecuteDataset(sql);
        }
        #endregion

        #region (二).设备状态模块
        public bool AddCtrller(Controller ctrller)
        {
            bool bOk = true;
            string sql;
            // ctrl_id is numeric and link_id is text. The pair of the two identifies a controller
            // in every query below.
            sql = "Insert into tblCtrller(link_id,ctrl_id) values('" + SqlStr(ctrller.link_id) + "'," + ctrller.ctrl_id + ")";
            if (ExecuteNonQuery(sql) == 1)
            {
                int i, j;
                // Seeds six default time-zone rows, tz_type 0 to 2 times tz_index 1 and 2. Each
                // one runs from 0000 to 2359, which covers the whole day, and UpdateCtrlTimeZone
                // later edits them.
                for (i = 0; i < 3; i++)
                {
                    for (j = 0; j < 2; j++)
                    {
                        bOk = AddCtrlTimeZone(new entity.TimeZone(ctrller.link_id, ctrller.ctrl_id, i, j + 1, "0000", "2359"));
                        // Stops at the first insert that fails. The controller row and any zones
                        // already inserted are left as they are.
                        if (bOk == false) return false;
                    }
                }
                return true ;
            }
            else
                return false;
        }

        public Controller GetCtrller(string link_id, int ctrl_id)
        {
            DataSet ds = null;
            string sql;
            sql = "Select * from tblCtrller where link_id = '" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                string ctrl_desc = ds.Tables[0].Rows[0]["ctrl_desc"].ToString();
                // Each numeric column is converted from its string form, so every one of them must
                // hold a number that fits the target type. globa_pwd and sys_pwd are read as uint.
                int entry_mode = Convert.ToInt32(ds.Tables[0].Rows[0]["entry_mode"].ToString());
                uint globa_pwd = Convert.ToUInt32(ds.Tables[0].Rows[0]["globa_pwd"].ToString());
				int opl_alarm = Convert.ToInt32(ds.Tables[0].Rows[0]["opl_alarm"].ToString());
				int ab_alarm = Convert.ToInt32(ds.Tables[0].Rows[0]["ab_alarm"].ToString());

                int over_time = Convert.ToInt32(ds.Tables[0].Rows[0]["over_time"].ToString());
                int tz_pwd = Convert.ToInt32(ds.Tables[0].Rows[0]["tz_pwd"].ToString());
                int tz_lock = Convert.ToInt32(ds.Tables[0].Rows[0]["tz_lock"].ToString());
                int tz_alarm = Convert.ToInt32(ds.Tables[0].Rows[0]["tz_alarm"].ToString());
                int open_time = Convert.ToInt32(ds.Tables[0].Rows[0]["open_time"].ToString());
                uint sys_pwd = Convert.ToUInt32(ds.Tables[0].Rows[0]["sys_pwd"].ToString());
                return new Controller(link_id, ctrl_id, ctrl_desc, entry_mode, globa_pwd, ab_alarm, opl_alarm, over_time, tz_pwd, tz_lock, tz_alarm, open_time, sys_pwd);
            }
            else
                return null;
        }

        /// <summary>
        /// Writes only the basic settings. Description, system password, time-zone enable flags,
        /// selection and status each have their own update method.
        /// </summary>
        public bool UpdateCtrlBasicParam(Controller ctrl)
        {
            string sql;
            sql = "Update tblCtrller set entry_mode=" + ctrl.entry_mode
                + ",globa_pwd=" + ctrl.globa_pwd
                + ",opl_alarm=" + ctrl.opl_alarm
                + ",ab_alarm=" + ctrl.ab_alarm
                + ",over_time=" + ctrl.over_time
                + ",open_time=" + ctrl.open_time
                + " where link_id='" + SqlStr(ctrl.link_id) + "' and ctrl_id=" + ctrl.ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool UpdateCtrlSyspass(string link_id, int ctrl_id, uint sys_pwd)
        {
            string sql;
            sql = "Update tblCtrller set sys_pwd=" + sys_pwd + " where link_id='" + SqlStr(link_id) + "' and ctrl_id="+ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool UpdateCtrlLockOpenTime(string link_id, int ctrl_id, int open_time)
        {
            string sql;
            sql = "Update tblCtrller set open_time=" + open_time + " where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool UpdateCtrlDesc(Controller ctrl)
        {
            string sql;
            sql = "Update tblCtrller set ctrl_desc='" + SqlStr(ctrl.ctrl_desc) + "' where link_id='" + SqlStr(ctrl.link_id) + "' and ctrl_id=" + ctrl.ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public DataSet GetCtrllersEx(string filter)
        {
            string sql;
            sql = "Select link_id,ctrl_id,ctrl_desc from tblCtrller where link_id like '%" + SqlStr(filter) + "%'";
            return ExecuteDataset(sql);
        }
       
        public DataSet GetCtrllers(string link_id)
        {
            string sql;
            sql = "Select * from tblCtrller where link_id = '" + SqlStr(link_id) + "'";
            return ExecuteDataset(sql);
        }

        public DataSet GetAllCtrllers()
        {
            string sql;
            sql = "Select * from tblCtrller";
            return ExecuteDataset(sql);
        }

        public bool DeleteCtrller(string link_id, int ctrl_id)
        {
            string sql;
            sql = "Delete from tblCtrller where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            if (ExecuteNonQuery(sql) == 1)
            {
                return DeleteDoor(link_id, ctrl_id);
            }
            else return false;
        }

        /// <summary>
        /// ctrl_ok is stored as 1 or 0.
        /// </summary>
        public bool UpDateCtrllerStatus(bool bOK, string link_id, int ctrl_id)
        {
            string sql;
            sql = "Update tblCtrller set ctrl_ok=" + (bOK ? 1 : 0) + " where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool IsCtrllerExist(Controller ctrl)
        {
            DataSet ds = null;
            string sql;
            sql = "Select link_id from tblCtrller where link_id = '" + SqlStr(ctrl.link_id) + "' and ctrl_id="+ctrl.ctrl_id;
            ds = ExecuteDataset(sql);
            return ds.Tables[0].Rows.Count < 1 ? false : true;
        }
        
        /// <summary>
        /// The sel flag marks controllers for AddDoorgroup and UpdateDoorgroup, which copy every
        /// controller with sel = 1 into a group.
        /// </summary>
        public bool SelectCtrller(bool sel, string link_id, int ctrl_id)
        {
            string sql;
            sql = "Update tblCtrller set sel=" + (sel ? 1 : 0) + " where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool ClearAllCtrllerSelected()
        {
            // Succeeds on any non-negative count, including an empty table.
            string sql = "Update tblCtrller set sel=0";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        /// <summary>
        /// type selects the flag column: 0 is tz_pwd, 1 is tz_lock and 2 is tz_alarm. Any other
        /// type leaves the statement as the empty string.
        /// </summary>
        public bool SetCtrllerTzEnable(string link_id, int ctrl_id, int type, bool enable)
        {
            string sql = "";
            switch (type)
            {
                case 0:
                    sql = "Update tblCtrller set tz_pwd=" + (enable ? 1 : 0) + " where link_id='" + SqlStr(link_id) + "' and ctrl_id =" + ctrl_id;
                    break;
                case 1:
                    sql = "Update tblCtrller set tz_lock=" + (enable ? 1 : 0) + " where link_id='" + SqlStr(link_id) + "' and ctrl_id =" + ctrl_id;
                    break;
                case 2:
                    sql = "Update tblCtrller set tz_alarm=" + (enable ? 1 : 0) + " where link_id='" + SqlStr(link_id) + "' and ctrl_id =" + ctrl_id;
                    break;
            }
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool GetCtrllerTzEnable(string link_id, int ctrl_id, int type)
        {
            string sql;
            DataSet ds;
            sql = "Select * from tblCtrller where link_id='" + SqlStr(link_id) + "' and ctrl_id =" + ctrl_id;
            ds = ExecuteDataset(sql);
            // Gives false when the controller is missing or type is not 0, 1 or 2. Otherwise a
            // flag counts as enabled only when its stored value is exactly 1.
            if (ds.Tables[0].Rows.Count > 0)
            {
                switch (type)
                {
                    case 0:
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["tz_pwd"].ToString()) == 1 ? true : false;
                     case 1:
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["tz_lock"].ToString()) == 1 ? true : false;
                     case 2:
                        return Convert.ToInt32(ds.Tables[0].Rows[0]["tz_alarm"].ToString()) == 1 ? true : false;
               } 
            }
            return false;
        }
        #endregion

        #region (三).门组管理
        public bool AddDoorgroup(string door_cod, string desc)
        {

            string sql;
            // Existing detail rows for this code are cleared first. A result of 0 still counts as
            // success, since a new group has none.
            sql = "Delete from tblDoorGroupDtl where door_cod='" + SqlStr(door_cod) + "'";
            if (ExecuteNonQuery(sql) >= 0)
            {
                sql = "Insert into tblDoorGroup(door_cod,group_desc) values('" + SqlStr(door_cod) + "','" + SqlStr(desc) + "')";
                // A duplicate or failed header insert ends the method with false, and no detail
                // rows are added.
                if (ExecuteNonQuery(sql) == 1)
                {
                    DataSet ds;
                    // Group membership comes from the current controller selection. Controllers
                    // must be marked with SelectCtrller, or with SetDoorgroupSelStatus after
                    // ClearAllCtrllerSelected, before this call.
                    sql = "Select * from tblCtrller where sel = 1";
                    ds = ExecuteDataset(sql);
                    int count = ds.Tables[0].Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        sql = "Insert into tblDoorGroupDtl(door_cod,link_id,ctrl_id) values('" + SqlStr(door_cod) + "','" + SqlStr(ds.Tables[0].Rows[i]["link_id"].ToString()) + "'," + Convert.ToInt32(ds.Tables[0].Rows[i]["ctrl_id"].ToString()) + ")";
                        // Returns on the first failed detail insert. The header and the details
                        // already inserted stay in place.
                        if (ExecuteNonQuery(sql) != 1)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same sequence as AddDoorgroup, but the header must already exist: exactly one row has to
        /// be updated before the selected controllers are copied in again.
        /// </summary>
        public bool UpdateDoorgroup(string door_cod, string desc)
        {
            string sql;
            sql = "Delete from tblDoorGroupDtl where door_cod='" + SqlStr(door_cod) + "'";
            if (ExecuteNonQuery(sql) >= 0)
            {
                sql = "Update tblDoorGroup set group_desc='" + SqlStr(desc) + "' where door_cod='" + SqlStr(door_cod) + "'";
                if (ExecuteNonQuery(sql) == 1)
                {
                    DataSet ds;
                    sql = "Select * from tblCtrller where sel = 1";
                    ds = ExecuteDataset(sql);
                    int count = ds.Tables[0].Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        sql = "Insert into tblDoorGroupDtl(door_cod,link_id,ctrl_id) values('" + SqlStr(door_cod) + "','" + SqlStr(ds.Tables[0].Rows[i]["link_id"].ToString()) + "'," + Convert.ToInt32(ds.Tables[0].Rows[i]["ctrl_id"].ToString()) + ")";
                        if (ExecuteNonQuery(sql) != 1)
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        public bool SetDoorgroupSelStatus(string door_cod)
        {
            string sql;
            // The correlated subquery matches on both ctrl_id and link_id, so only controllers in
            // the group get sel = 1. Rows already selected stay selected, so clear all selections
            // first to get exactly the group.
            sql = "Update tblCtrller set tblCtrller.sel=1 where ctrl_id in(select ctrl_id from tblDoorGroupDtl where door_cod='" + SqlStr(door_cod) + "' and link_id=tblCtrller.link_id)";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public DataSet GetDoorgroups(string filter)
        {
            string sql;
            sql = "Select * from tblDoorGroup where door_cod like '%" + SqlStr(filter) + "%'";
            return ExecuteDataset(sql);
        }

        public DoorGroup GetDoorgroup(string door_cod)
        {
            DataSet ds = null;
            string sql;
            sql = "Select * from tblDoorGroup where door_cod = '" + SqlStr(door_cod) + "'";
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Uses direct string casts, so both door_cod and group_desc must hold text in the
                // returned row.
                return new DoorGroup((string)ds.Tables[0].Rows[0]["door_cod"], (string)ds.Tables[0].Rows[0]["group_desc"]);
            }
            else return null;
        }

        public DataSet GetDoorList(string door_cod)
        {
            string sql = "Select * from tblDoorGroupDtl where door_cod = '" + SqlStr(door_cod) + "'";
            return ExecuteDataset(sql);
        }

        public bool DeleteDoorgroup(string door_cod)
        {
            string sql;
            sql = "Delete from tblDoorGroup where door_cod='" + SqlStr(door_cod) + "'";
            // Removes only the header row. Detail rows in tblDoorGroupDtl for this code are left
            // alone.
            return ExecuteNonQuery(sql) < 1 ? false : true;
        }
        #endregion

        #region (四).卡（用户/管理/入侵密码）设置模块

        public bool ClearAllDoorSelected()
        {
            string sql = "Update tblDoorGroupDtl set sel=0";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public bool SetDoorSelStatus(string card_no, string door_cod)
        {
            string sql;
            // Marks the detail rows of one door group whose controller, matched on link_id and
            // ctrl_id, has a card-holder row for this card number.
            sql = "Update tblDoorGroupDtl set tblDoorGroupDtl.sel=1 where door_cod='" + SqlStr(door_cod) + "' and ctrl_id in(select ctrl_id from tblCardHolder where card_no='" + SqlStr(card_no) + "' and link_id=tblDoorGroupDtl.link_id)";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public bool DeleteDoor(string link_id, int ctrl_id)
        {
            string sql;
            sql = "Delete from tblDoorGroupDtl where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id;
            // Succeeds even when the controller had no group membership, because any non-negative
            // count is accepted.
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public bool DeleteDoor(string link_id)
        {
            string sql;
            sql = "Delete from tblDoorGroupDtl where link_id='" + SqlStr(link_id) + "'";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public bool AddCardHolder(CardHolder holder)
        {
            string sql = "";
            // When door_cod is empty, the column is left out of the insert, so it gets the table's
            // default instead of an empty string.
            if (holder.door_cod != "")
            {
                sql = "Insert into tblCardHolder(link_id,ctrl_id,card_no,emp_no,card_status,door_cod,card_type,seq) values('" + SqlStr(holder.link_id) + "'," + holder.ctrl_id + ",'" + SqlStr(holder.card_no) + "','" + SqlStr(holder.emp_no) + "'," + holder.card_status + ",'" + SqlStr(holder.door_cod) + "'," + holder.card_type + "," + holder.seq + ")";
            }
            else
            {
                sql = "Insert into tblCardHolder(link_id,ctrl_id,card_no,emp_no,card_status,card_type,seq) values('" + SqlStr(holder.link_id) + "'," + holder.ctrl_id + ",'" + SqlStr(holder.card_no) + "','" + SqlStr(holder.emp_no) + "'," + holder.card_status + "," + holder.card_type + "," + holder.seq + ")";
            }
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public DataSet GetCardHolders(string filter)
        {
            // distinct collapses the per-controller rows of a card into one row per card number,
            // status and type.
            string sql = "Select distinct card_no,emp_no,card_status,card_type from tblCardHolder where card_no like '%" + SqlStr(filter) + "%' order by card_no asc";
            return ExecuteDataset(sql);
        }

        public int GetCardHoldersCount(string link_id, int ctrl_id, int card_status)
        {
            string sql;
            DataSet ds;
            sql = "Select count(*) as all_count from tblCardHolder where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " and card_status=" + card_status;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["all_count"].ToString());
            }
            else return 0;
        }

        public int GetCardHoldersChangedCount()
        {
            string sql;
            DataSet ds;
            // Counts rows whose card_status is 0 or -1, the two values that the delete methods
            // below handle specially.
            sql = "Select count(*) as all_count from tblCardHolder where card_status=0 or card_status=-1";
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["all_count"].ToString());
            }
            else return 0;
        }

        public DataSet GetCardHolders(string link_id, int ctrl_id, int card_status)
        {
            string sql;
            sql = "Select * from tblCardHolder where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " and card_status=" + card_status + " order by card_type asc,card_no asc";
            return ExecuteDataset(sql);
        }

        public DataSet GetCardHoldersValid(string link_id, int ctrl_id)
        {
            string sql;
            sql = "Select * from tblCardHolder where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " order by card_type asc,card_no asc";
            return ExecuteDataset(sql);
        }

        public bool IsCardHolderExist(CardHolder holder)
        {
            string sql;
            DataSet ds;
            // A card is identified per controller and per type, so the same card_no can exist on
            // other controllers or with another card_type.
            sql = "Select * from tblCardHolder where card_no='" + SqlStr(holder.card_no) + "' and link_id='" + SqlStr(holder.link_id) + "' and ctrl_id=" + holder.ctrl_id + " and card_type=" + holder.card_type;
            ds = ExecuteDataset(sql);
            return ds.Tables[0].Rows.Count < 1 ? false : true;
        }

        public bool DeleteOneCard(CardHolder holder)
        {
            string sql;
            int ret;
            // Only a row whose card_status is 0 is deleted outright.
            sql = "Delete from tblCardHolder where card_no='" + SqlStr(holder.card_no) + "' and link_id='" + SqlStr(holder.link_id) + "' and ctrl_id=" + holder.ctrl_id + " and card_status=0 and card_type=" + holder.card_type;
            ret = ExecuteNonQuery(sql);
            if (ret == 0)
            {
                // When no status-0 row matched, the row is kept and its status is set to
                // holder.card_status instead. A failure reported as -1 is not rerouted this way.
                return UpdateCardStatus(holder);
            }
            else if (ret == 1)
            {
                return true;
            }
            else return false;
        }

        public bool DeleteOneCardNonCheck(CardHolder holder)
        {
            string sql;
            sql = "Delete from tblCardHolder where card_no='" + SqlStr(holder.card_no) + "' and link_id='" + SqlStr(holder.link_id) + "' and ctrl_id=" + holder.ctrl_id + " and card_type=" + holder.card_type;
            // Deletes the row whatever its status. Success means only that no error occurred, even
            // if zero rows matched.
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        private bool UpdateBatchCardStatus(string card_no, int status)
        {
            string sql;
            // Changes the status of every row with this card number, across all controllers and
            // card types.
            sql = "Update tblCardHolder set card_status=" + status + " where card_no='" + SqlStr(card_no) + "'";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public bool UpdateCardStatus(CardHolder holder)
        {
            string sql;
            sql = "Update tblCardHolder set card_status=" + holder.card_status + " where card_no='" + SqlStr(holder.card_no) + "' and link_id='" + SqlStr(holder.link_id) + "' and ctrl_id=" + holder.ctrl_id + " and card_type=" + holder.card_type;
            // Success does not mean a row changed, because any non-negative count passes.
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public int GetCardStatus(CardHolder holder)
        {
            if (holder.card_no == "")
            {
                // An empty card number is replaced with "-1" on the caller's object, so the change
                // is still visible after the call returns.
                holder.card_no = "-1";
            }
            string sql;
            DataSet ds;
            sql = "Select card_status from tblCardHolder where card_no='" + SqlStr(holder.card_no) + "' and link_id='" + SqlStr(holder.link_id) + "' and ctrl_id=" + holder.ctrl_id + " and card_type=" + holder.card_type;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0]["card_status"].ToString());
            }
            else return -2;
        }

        public DataSet GetCardHolderEx(string card_no)
        {
            string sql = "Select * from tblCardHolder where card_no='" + SqlStr(card_no) + "' order by card_no asc";
            return ExecuteDataset(sql);
        }

        public bool DeleteCardHolder(string card_no,int card_type)
        {
            string sql;
            // Status-0 rows of this type are deleted first. Every remaining row for the card
            // number, of any type, is then set to -1.
            sql = "Delete from tblCardHolder where card_no='" + SqlStr(card_no) + "' and card_status=0 and card_type=" + card_type ;
            if (ExecuteNonQuery(sql) >= 0)
            {
                return UpdateBatchCardStatus(card_no, -1);
            }
            else return false;
        }

        public bool DeleteCardHolderNonCheck(string link_id, int ctrl_id)
        {
            string sql;
            // Purges the rows of one controller that DeleteCardHolder or UpdateCardStatus had set
            // to -1.
            sql = "Delete from tblCardHolder where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " and card_status=-1";
            return ExecuteNonQuery(sql) < 0 ? false : true;
        }

        public CardHolder GetCardHolder(string card_no,int card_type)
        {
            DataSet ds = null;
            string sql;
            // If the card appears with different door_cod or emp_no values across controllers,
            // distinct still yields several rows, and only the first is used.
            sql = "Select distinct card_no,emp_no,door_cod,card_type from tblCardHolder where card_no = '" + SqlStr(card_no) + "' and card_type="+card_type;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return new CardHolder(ds.Tables[0].Rows[0]["card_no"].ToString(), ds.Tables[0].Rows[0]["emp_no"].ToString(), ds.Tables[0].Rows[0]["door_cod"].ToString(), Convert.ToInt32(ds.Tables[0].Rows[0]["card_type"].ToString()));
            }
            else return null;
        }

        public CardHolder GetCardHolder(string link_id,int ctrl_id,string card_no )
        {
            DataSet ds = null;
            string sql;
            // Matches on controller and card number only, with no card_type, so when several types
            // share the number the first row returned is used.
            sql = "Select  card_no,emp_no,door_cod,card_type,card_status from tblCardHolder where link_id='" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " and card_no = '" + SqlStr(card_no) + "'";
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
				return new CardHolder(ds.Tables[0].Rows[0]["card_no"].ToString(), ds.Tables[0].Rows[0]["emp_no"].ToString(), ds.Tables[0].Rows[0]["door_cod"].ToString(), Convert.ToInt32(ds.Tables[0].Rows[0]["card_type"].ToString()),Convert.ToInt32(ds.Tables[0].Rows[0]["card_status"].ToString()));
            }
            else return null;
        }

        //取得下一个卡的序列号
        private int GetNextUserCardSeq(DataSet ds)
        {
            // Rows arrive sorted by seq descending from GetNextSeq, so row 0 holds the highest
            // user-card number in use on the controller.
            int count = ds.Tables[0].Rows.Count;
            if (count > 0)
            {
                int seq = Convert.ToInt32(ds.Tables[0].Rows[0]["seq"].ToString());
                // The simple case is to append after the highest number. For example, with highest
                // seq 57 the result is 58, and with an empty table it is 1.
                if (seq < 2000)
                {
                    return seq + 1;
                }
                else if (count == 2000)
                {
                    return -1;
                }
                else
                {
                    bool bFind = false;
                    int prevSeq = seq;
                    for (int i = 0; i < count; i++)
                    {
                        seq = Convert.ToInt32(ds.Tables[0].Rows[i]["seq"].ToString());
                        // Walks downward looking for a gap. For seqs 2000, 1999, 1997, the step
                        // from 1999 to 1997 is 2, so 1998 is returned.
                        if (prevSeq - seq > 1)
                        {
                            bFind = true;
                            return seq + 1;
                        }
                        else
                        {
                            prevSeq = seq;
                        }
                    }

                    if (!bFind)
                    {
                        // If there is no gap, the block is contiguous from 2000 down to prevSeq,
                        // the lowest number, and the number just below it is used. For example,
                        // 2000 to 5 gives 4, and a block that already reaches 1 gives -1.
                        if (prevSeq < 2000 && prevSeq > 0)
                        {
                            return prevSeq - 1;
                        }
                        else return -1;
                    }
                }
            }
            return 1;
        }

        //管理卡
        private int GetNextMasterCardSeq(DataSet ds)
        {
            // Allows up to five master cards per controller. Each of them gets seq 0, and a sixth
            // request gets -1.
            int count = ds.Tables[0].Rows.Count;
            if (count < 5)
            {
                return 0;
            }
            return -1;
        }

        //卡和密码(入侵)
        private int GetNextEntrypwdSeq(DataSet ds)
        {
            // Same search as GetNextUserCardSeq, moved to the range above 2000. The first number
            // is 2001, and the top of the range is 2200.
            int count = ds.Tables[0].Rows.Count;
            if (count > 0)
            {
                int seq = Convert.ToInt32(ds.Tables[0].Rows[0]["seq"].ToString());
                // For example, with highest seq 2043 the result is 2044.
                if (seq < 2200)
                {
                    return seq + 1;
                }
                else if (count == 200)
                {
                    return -1;
                }
                else
                {
                    bool bFind = false;
                    int prevSeq = seq;
                    for (int i = 0; i < count; i++)
                    {
                        seq = Convert.ToInt32(ds.Tables[0].Rows[i]["seq"].ToString());
                        if (prevSeq - seq > 1)
                        {
                            bFind = true;
                            return seq + 1;
                        }
                        else
                        {
                            prevSeq = seq;
                        }
                    }

                    if (!bFind)
                    {
                        // After a gap-free scan, a slot below the lowest number is used only while
                        // it stays above 2000. For example, 2200 down to 2010 gives 2009.
                        if (prevSeq < 2200 && prevSeq > 2000)
                        {
                            return prevSeq - 1;
                        }
                        else return -1;
                    }
                }
            }
            // Starting number for an empty list.
            return 2001;
        }

        //0 用户卡 2001+ 卡和密码(入侵)
        public int GetNextSeq(int type, string link_id, int ctrl_id)
        {
            DataSet ds = null;
            string sql;
            // Descending seq order is required by all three helpers, because each one reads row 0
            // as the highest number in use.
            sql = "Select * from tblCardHolder where link_id = '" + SqlStr(link_id) + "' and ctrl_id=" + ctrl_id + " and card_type=" + type + " order by seq desc";
            ds = ExecuteDataset(sql);
            // card_type chooses the numbering scheme: 0 for user cards, 1 for master cards and 2
            // for entry passwords. Any other type gives -1, the same value used for no free
            // number.
            switch (type)
            {
                case 0:
                    return GetNextUserCardSeq(ds);
                case 1:
                    return GetNextMasterCardSeq(ds);
                case 2:
                    return GetNextEntrypwdSeq(ds);
                default:
                    return -1;
            }
        }

        public bool AddCtrlTimeZone(entity.TimeZone tz)
        {
            string sql;
            // tz_type and tz_index are numeric. The start and end times are stored as HHmm text,
            // as in the 0000 and 2359 defaults written by AddCtrller.
            sql = "Insert into tblCtrlTimeZone(link_id,ctrl_id,tz_type,tz_index,start_tz,end_tz) values('" + SqlStr(tz.link_id) + "'," + tz.ctrl_id + "," + tz.tzType + "," + tz.tzIndex + ",'" + SqlStr(tz.start_tz) + "','" + SqlStr(tz.end_tz) + "')";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public entity.TimeZone GetCtrlTimeZone(string link_id, int ctrl_id, int tz_type, int tz_index)
        {
            string sql;
            DataSet ds;
            sql = "Select * from tblCtrlTimeZone where link_id='" + SqlStr(link_id) + "' and ctrl_id =" + ctrl_id + " and tz_type=" + tz_type + " and tz_index=" + tz_index;
            ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                return new entity.TimeZone(link_id, ctrl_id, tz_type, tz_index, ds.Tables[0].Rows[0]["start_tz"].ToString(), ds.Tables[0].Rows[0]["end_tz"].ToString());
            }
            else return null;
        }

        public bool UpdateCtrlTimeZone(entity.TimeZone tz)
        {
            // Left-pads the times to four digits, so 800 becomes 0800 and matches the HHmm form of
            // the seeded rows. A value longer than four characters is left unchanged.
            string start_tz = tz.start_tz.PadLeft(4, '0');
            string end_tz=tz.end_tz.PadLeft(4, '0');
            string sql;
            sql = "Update tblCtrlTimeZone set start_tz='" + SqlStr(start_tz) + "',end_tz='" + SqlStr(end_tz) + "' where link_id='" + SqlStr(tz.link_id) + "' and ctrl_id=" + tz.ctrl_id + " and tz_type=" + tz.tzType + " and tz_index=" + tz.tzIndex;
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        #endregion

        #region (五).登录管理
        /// <summary>
        /// 增加一个操作员,密码加密存放
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="pwd"></param>
        /// <returns></returns>
        public bool AddUser(string user_id, string pwd)
        {
            string sql;
            // The password is stored only in encrypted form. GetUser and UpDateUser use the same
            // key literal, so all three must change together, or stored passwords can no longer be
            // decrypted.
            sql = "Insert into tblUser(user_id,pwd) values('" + SqlStr(user_id) + "','" + SqlStr(lib.security.Security.EncryptDES(pwd, "DES_KEY_PLACEHOLDER")) + "')";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public SysUser GetUser(string user_id, string pwd)
        {
            string sql = "Select * from tblUser where user_id='" + SqlStr(user_id) + "'";
            DataSet ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Decrypts the stored value and compares it with the given password using ordinal,
                // case-sensitive string equality. On a mismatch or an unknown user the result is
                // null.
                string fpwd = lib.security.Security.DecryptDES(ds.Tables[0].Rows[0]["pwd"].ToString(), "DES_KEY_PLACEHOLDER");
                if (pwd == fpwd)
                {
                    return new SysUser(user_id, pwd);
                }
            }
            return null;
        }

        public SysUser GetUser(string user_id)
        {
            string sql = "Select * from tblUser where user_id='" + SqlStr(user_id) + "'";
            DataSet ds = ExecuteDataset(sql);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Returns the decrypted password without any check, for callers that already hold
                // the user id.
                string pwd = lib.security.Security.DecryptDES(ds.Tables[0].Rows[0]["pwd"].ToString(), "DES_KEY_PLACEHOLDER");
                return new SysUser(user_id, pwd);
            }
            else return null;
        }

        public DataSet GetUsers(string filter)
        {
            string sql;
            // The pwd column comes back still encrypted, exactly as stored.
            sql = "Select user_id,pwd from tblUser where user_id like '%" + SqlStr(filter) + "%'";
            return ExecuteDataset(sql);
        }

        public bool UpDateUser(SysUser user)
        {
            string sql;
            sql = "Update tblUser set pwd = '" + SqlStr(lib.security.Security.EncryptDES(user.pwd, "DES_KEY_PLACEHOLDER")) + "' where user_id='" + SqlStr(user.user_id) + "'";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        public bool DeleteUser(string user_id)
        {
            string sql = "Delete from tblUser where user_id='" + SqlStr(user_id) + "'";
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        #endregion

        #region (六).出入记录处理
        public DataSet GetEntryRec(string SortOrder, string SortField, string QueryCdt, string DataRange)
        {
            // QueryCdt, DataRange, SortField and SortOrder are SQL fragments inserted exactly as
            // given. Only the empty string is treated as absent for the two conditions.
            string sql = "select * from tblEntryRec";

            bool hascdt = false;
            if (QueryCdt != "")
            {
                hascdt = true;
                sql = sql + " Where " + QueryCdt;
            }

            if (DataRange != "")
            {
                if (hascdt)
                {
                    sql = sql + " and " + DataRange;
                }
                else
                {
                    sql = sql + " Where " + DataRange;
                }

                // DataRange is written with Access # date delimiters. For SQL Server, every # in
                // the whole statement becomes a single quote, including any # in QueryCdt.
                if (DBType != 0)
                {
                    sql = sql.Replace("#", "'");
                }
            }

            // An order-by clause is always appended, so SortField must name a column.
            sql = sql + " order by " + SortField + " " + SortOrder;
            return ExecuteDataset(sql);
        }

        public bool TransEntryRecordToDB(EntryRecord record)
        {
            string sql = "";
            // Reads the shared Global.DBType rather than this instance's field to choose the date
            // literal syntax.
            switch (Global.DBType)
            {
                case 0:
                    // Access needs the timestamp wrapped in #, while SQL Server gets a quoted
                    // string. Both use the yyyy-MM-dd HH:mm:ss layout.
                    sql = "Insert into tblEntryRec(link_id,ctrl_id,card_no,emp_no,entry_dt,reader,io_status) values('" + SqlStr(record.link_id) + "'," + record.ctrl_id + ",'"
                            + SqlStr(record.card_no) + "','"
                            + SqlStr(record.emp_no) + "'" + ",#" + record.entry_time.ToString("yyyy-MM-dd HH:mm:ss") + "#" + "," + record.reader_mark + "," + record.entry_status + ")";
                    break;
                case 1:
                    sql = "Insert into tblEntryRec(link_id,ctrl_id,card_no,emp_no,entry_dt,reader,io_status) values('" + SqlStr(record.link_id) + "'," + record.ctrl_id + ",'"
                            + SqlStr(record.card_no) + "','"
                            + SqlStr(record.emp_no) + "'" + ",'" + record.entry_time.ToString("yyyy-MM-dd HH:mm:ss") + "'," + record.reader_mark + "," + record.entry_status + ")";
                    break;
            }
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }

        #endregion

        #region (七).系统事件
        /// <summary>
        /// 读取系统事件
        /// </summary>
        /// <param name="where"></param>
        /// <param name="sortOrder"></param>
        /// <returns></returns>
        public DataSet GetEvent(string where, string sortOrder)
        {
            // where is a bare condition and gets its keyword here. sortOrder is appended as is, so
            // it must carry its own order by keywords.
            if (where != "") where = " where " + where;
            // The left join keeps events whose controller no longer exists, and for those rows
            // Ctrl_desc is null.
            string sql = "select tblEvent.*,tblCtrller.Ctrl_desc from tblEvent left join tblCtrller on tblEvent.link_id=tblCtrller.link_id and tblEvent.Ctrl_id=tblCtrller.Ctrl_id" +
                where + " " + sortOrder;
            return ExecuteDataset(sql);
        }

        public DataSet GetEvent(string SortOrder, string SortField, string QueryCdt, string DataRange)
        {
            string sql = "select * from tblEvent";

            bool hascdt = false;
            if (QueryCdt != "")
            {
                hascdt = true;
                sql = sql + " Where " + QueryCdt;
            }

            if (DataRange != "")
            {
                if (hascdt)
                {
                    sql = sql + " and " + DataRange;
                }
                else
                {
                    sql = sql + " Where " + DataRange;
                }

                // The same # to quote rewrite as GetEntryRec, applied only when a date range is
                // present.
                if (DBType != 0)
                {
                    sql = sql.Replace("#", "'");
                }
            }

            sql = sql + " order by " + SortField + " " + SortOrder;
            return ExecuteDataset(sql);
        }

        /// <summary>
        /// 插入事件记录
        /// </summary>
        /// <param name="evt"></param>
        /// <returns></returns>
        public bool TransEventToDB(VELVATECEvent evt)
        {
            string sql = "";
            // occ_time is already a string and is inserted unchanged inside # for Access or quotes
            // for SQL Server, so it must be in a date form the chosen database accepts.
            switch (Global.DBType)
            {
                case 0:
                    sql = "Insert into tblEvent(link_id,ctrl_id,event_code,occur_time) values('" + SqlStr(evt.link_id) + "'," + evt.ctrl_id + ","
                            + evt.event_code + ",#" + SqlStr(evt.occ_time) +  "#)";
                    break;
                case 1:
                    sql = "Insert into tblEvent(link_id,ctrl_id,event_code,occur_time) values('" + SqlStr(evt.link_id) + "'," + evt.ctrl_id + ","
                            + evt.event_code + ",'" + SqlStr(evt.occ_time) + "')";
                    break;
            }
            return ExecuteNonQuery(sql) == 1 ? true : false;
        }
        #endregion
    }
}
