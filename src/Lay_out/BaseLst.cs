/*
 * Pairs a display text with an opaque identifier object, optionally adding a send-key string and
 * virtual key that are fixed at construction; ToString yields the text.
 */
using System;

using MyConstanted.Constanted;

namespace Lay_out
{
    internal class BaseLst
    {
        private string _Txt;
        private Object _Id;
        private string _TxtSendkey;
        private VirtualKeys _VirtKey;
        /// <summary>
        /// Leaves TxtSendkey null and VirtKey at the enum's default value.
        /// </summary>
        public BaseLst(string Txt, Object Id)
        {
            _Txt = Txt;
            _Id = Id;
        }
        public BaseLst(string Txt, Object Id, string TxtSendkey, VirtualKeys VirtKey)
        {
            _Txt = Txt;
            _Id = Id;
            _TxtSendkey = TxtSendkey;
            _VirtKey = VirtKey;
        }
        public string Txt
        {
            get { return _Txt; }
            set { _Txt = value; }
        }
        public string TxtSendkey
        {
            get { return _TxtSendkey; }
        }
        public VirtualKeys VirtKey
        {
            get { return _VirtKey; }
        }
        public Object Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        /// <summary>
        /// Returns Txt itself, so this is null if the object was constructed with null text.
        /// </summary>
        public override string ToString()
        {
            return Txt;
        }
    }
}
