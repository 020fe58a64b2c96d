/*
 * Holds one entry's number, tag id, car name and a BtnFind string. Only TagID reads and writes are
 * serialized, through a lock on a private zero-length array; the other properties are plain
 * unsynchronized fields.
 */
namespace QuasaTo {
    #region EntryTag
    public class EntryTag {
        private string entryNo;
        private string tagID;
        private string carName;
        private string btnFind;
        /// <summary>
        /// Used only as a lock target for tagID, and never exposed outside the class.
        /// </summary>
        private byte[] lockobj = new byte[0];

        public string CarName {
            get { return this.carName; }
            set { this.carName = value; }
        }
        public string EntryNo {
            get { return this.entryNo;  }
            set { this.entryNo = value; }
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
        public string BtnFind {
            get { return this.btnFind; }
            set { this.btnFind = value; }
        }

    }
    #endregion
}
