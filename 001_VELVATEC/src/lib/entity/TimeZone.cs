using System;

namespace VELVATEC.lib.entity
{
    /// <summary>
    /// One time zone of a controller (tblCtrlTimeZone), as "HHmm" start and end texts; every value
    /// is fixed once the object is built.
    /// </summary>
    internal class TimeZone
    {
        private String _link_id;
        public String link_id { get { return this._link_id; } }

        private int _ctrl_id;
        public int ctrl_id { get { return this._ctrl_id; } }

        private int _tzType;
        /// <summary>
        /// 时区类型
        /// </summary>
        public int tzType { get { return this._tzType; } }

        private int _tzIndex;
        /// <summary>
        /// 时区序号
        /// </summary>
        public int tzIndex { get { return this._tzIndex; } }

        private String _start_tz;
        public String start_tz { get { return this._start_tz; } }

        private String _end_tz;
        public String end_tz { get { return this._end_tz; } }

        public TimeZone(String link_id, int ctrl_id, int tzType, int tzIndex, String start_tz, String end_tz)
        {
            this._link_id = link_id;
            this._ctrl_id = ctrl_id;
            this._tzType = tzType;
            this._tzIndex = tzIndex;
            this._start_tz = start_tz;
            this._end_tz = end_tz;
        }
    }
}
