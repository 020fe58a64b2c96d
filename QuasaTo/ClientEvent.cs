/*
 * Carries one dialog input event: whether a key was pressed and which key, plus flags for OK and
 * cancel. It is only storage; nothing here sets or checks the flags.
 */
using System.Windows.Forms;

namespace QuasaTo
{
    //Dialog用操作情報
    public class ClientEvent
    {
        bool onKey;
        Keys keyid;
        bool onOk;
        bool oncalcel;

        public bool OnKey
        {
            get { return onKey; }
            set { onKey = value; }
        }

        public Keys Keyid
        {
            get { return keyid; }
            set { keyid = value; }
        }

        public bool OnOk
        {
            get { return onOk; }
            set { onOk = value; }
        }

        public bool Oncalcel
        {
            get { return oncalcel; }
            set { oncalcel = value; }
        }
    }
}
