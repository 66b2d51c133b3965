/*
 * A record of one event whose code and time are fixed when it is built, while link and controller
 * ids may be assigned afterwards. Through IRecord, GetRecordType always returns the constant 1.
 */
using System;

namespace VELVATEC.lib.entity
{
    class VELVATECEvent : IRecord
    {
        const int VELVATEC_EVENT = 1;

        private int _event_code;
        private DateTime _occ_time;
        private string _link_id;
        private int _ctrl_id;

        public int event_code
        {
            get { return _event_code; }
        }

        public DateTime occ_time
        {
            get { return _occ_time; }
        }

        public string link_id
        {
            get { return _link_id; }
            set { _link_id = value; }
        }
        public int ctrl_id
        {
            get { return _ctrl_id; }
            set { _ctrl_id = value; }
        }

        public int GetRecordType()
        {
            return VELVATEC_EVENT;
        }

        /// <summary>
        /// link_id stays null and ctrl_id 0 until their setters are called.
        /// </summary>
        public VELVATECEvent(int event_code, DateTime occ_time)
        {
            _event_code = event_code;
            _occ_time = occ_time;
        }
    }
}
