/*
 * Holds a card number paired with a sequence value, as a mutable data holder whose properties read
 * and write the fields directly.
 */
using System;

namespace VELVATEC.lib.entity
{
    class CardInfo
    {
        private UInt64 _card_no = 0;
        private int _seq;

        public UInt64 card_no
        {
            get { return _card_no; }
            set { _card_no = value; }
        }
        public int seq
        {
            get { return _seq; }
            set { _seq = value; }
        }

        public CardInfo()
        {
            _card_no = 0;
            // By default seq is -1, not 0, unlike the card number, which starts at 0.
            _seq = -1;

        }
        public CardInfo(UInt64 cardno, int seq)
        {
            _card_no = cardno;
            _seq = seq;
        }


    }
}
