/*
 * Holds a tag id together with a user name, car name and band string. TagID access is serialized
 * on a byte-array lock object, and unlike in EntryTag that object is public through Lockobj.
 */
namespace QuasaTo {
    public class EntryTagBand {
        private string tagID;
        private string userName;
        private string carName;
        private string band;
        private byte[] lockobj = new byte[0];

        public string CarName {
            get { return carName; }
            set { carName = value; }
        }
        public string UserName {
            get { return userName; }
            set { userName = value; }
        }
        public string Band {
            get { return band; }
            set { band = value; }
        }
        /// <summary>
        /// Because the lock object is exposed, outside code can lock on the same object as TagID.
        /// Assigning a new array changes which object later TagID calls lock on.
        /// </summary>
        public byte[] Lockobj {
            get { return lockobj; }
            set { lockobj = value; }
        }
        public string TagID {
            get { 
                string txt = "";
                lock (lockobj) {
                   txt = this.tagID;
                }
                return txt;
            }
            set {
                lock (lockobj) {
                    this.tagID = value;
                }
            }
        }
    }
}
