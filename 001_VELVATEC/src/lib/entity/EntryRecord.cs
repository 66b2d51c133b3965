/*
 * Holds one card-swipe event for code that works with IRecord. GetRecordType always returns
 * ENTRY_RECORD (2), so the type is fixed for the class, not chosen per instance. The full
 * constructor fills the card number, swipe status, reader mark, reader order and time. link_id,
 * ctrl_id and emp_no are never set by a constructor and must be assigned through their properties.
 * The parameterless constructor leaves every field at its default.
 */
using System;

namespace VELVATEC.lib.entity
{
    /// <summary>
    /// 刷卡记录对象
    /// </summary>
    class EntryRecord : IRecord
    {
        /// <summary>
        /// This value is returned unchanged by GetRecordType for every instance.
        /// </summary>
        private const int ENTRY_RECORD = 2;//刷卡记录
        #region 实体属性
        /// <summary>
        /// 卡号
        /// </summary>
        private UInt64 _card_no;

        public UInt64 card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        /// <summary>
        /// 刷卡状态
        /// </summary>
        private int _entry_status;

        public int entry_status
        {
            get { return _entry_status; }
            set { _entry_status = value; }
        }
        /// <summary>
        /// 读头标志
        /// </summary>
        private int _reader_mark;

        public int reader_mark
        {
            get { return _reader_mark; }
            set { _reader_mark = value; }
        }
        /// <summary>
        /// 读头时序
        /// </summary>
        private int _order_seq;

        public int order_seq
        {
            get { return _order_seq; }
            set { _order_seq = value; }
        }
        /// <summary>
        /// 刷卡时间 
        /// </summary>
        private DateTime _entry_time;

        public DateTime entry_time
        {
            get { return _entry_time; }
            set { _entry_time = value; }
        }
        /// <summary>
        /// 网卡标识
        /// </summary>
        private string _link_id;

        public string link_id
        {
            get { return _link_id; }
            set { _link_id = value; }
        }
        /// <summary>
        /// 控制器ID
        /// </summary>
        private int _ctrl_id;

        public int ctrl_id
        {
            get { return _ctrl_id; }
            set { _ctrl_id = value; }
        }

        /// <summary>
        /// This stays null until assigned, since neither constructor sets it.
        /// </summary>
        private string _emp_no ;

        public string emp_no
        {
            get { return _emp_no; }
            set { _emp_no = value; }
        }
        #endregion //end实体属性

        /// <summary>
        /// 刷卡记录实体
        /// </summary>
        /// <param name="card_no">卡号</param>
        /// <param name="entry_status">刷卡状态</param>
        /// <param name="reader_mark">读头标志</param>
        /// <param name="order_seq">读头时序</param>
        /// <param name="entry_time">刷卡时间</param>
        public EntryRecord(UInt64 card_no, int entry_status, int reader_mark,int order_seq,DateTime entry_time)
        {
            this._card_no = card_no;
            this._entry_status = entry_status;
            this._reader_mark = reader_mark;
            this._order_seq = order_seq;
            this._entry_time = entry_time;
        }
        /// <summary>
        /// Until set, card_no is 0, entry_time is DateTime.MinValue, and the string fields are
        /// null.
        /// </summary>
        public EntryRecord() { }
        /// <summary>
        /// 获取类型
        /// </summary>
        /// <returns></returns>
        public int GetRecordType()
        {
            return ENTRY_RECORD;
        }
    }
}
