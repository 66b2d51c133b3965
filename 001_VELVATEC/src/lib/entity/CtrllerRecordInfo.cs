/*
 * Holds four counts for one controller: the maximum number of events and doors and the current
 * number of each, all set together by the constructor and changeable through properties.
 */
namespace VELVATEC.lib.entity
{
    class CtrllerRecordInfo
    {
            private int _MaxEventCnt;   //用於存放一台控制器中能容許的最大事件讀取數

        public int MaxEventCnt
        {
            get { return _MaxEventCnt; }
            set { _MaxEventCnt = value; }
        }

        private int _MaxDoorCnt;
        
        public int MaxDoorCnt
        {
            get { return _MaxDoorCnt; }
            set { _MaxDoorCnt = value; }
        }

        private int _EventCnt;
        
        public int EventCnt
        {
            get { return _EventCnt; }
            set { _EventCnt = value; }
        }

        private int _DoorCnt;
   
        public int DoorCnt
        {
            get { return _DoorCnt; }
            set { _DoorCnt = value; }
        }

        /// <summary>
        /// Stores the values exactly as given, with no range checks; nothing keeps a current count
        /// at or below its maximum.
        /// </summary>
        public CtrllerRecordInfo(int MaxEventCnt,int MaxDoorCnt,int EventCnt,int DoorCnt)
        {
            _MaxEventCnt = MaxEventCnt;
            _MaxDoorCnt = MaxDoorCnt;
            _EventCnt = EventCnt;
            _DoorCnt = DoorCnt;
        }

    }
}
