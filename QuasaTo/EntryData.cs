/*
 * Keeps an in-memory registry of Tag2Name entries, keyed by entry class and tag id, and persists
 * it as an XML-serialized list in the user's local application data folder. Construction loads the
 * saved file if one exists. Callers then query, add, replace or remove entries and call
 * SaveEntryList to write the file back. Every method that touches the dictionary locks on it, so
 * one instance can be shared across threads.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace QuasaTo {
    #region EntryData
    public class EntryData {
        /// <summary>
        /// Keyed by EntryClass + ":" + Tagid; for example, class "A" with tag id "7" gives "A:7".
        /// The dictionary also serves as the lock object for all access.
        /// </summary>
        private Dictionary<string,Tag2Name> entryList = new Dictionary<string,Tag2Name>();

        /// <summary>
        /// A missing file leaves the registry empty, and a load failure is logged and not thrown.
        /// </summary>
        public EntryData () {
            this.LoadEntryList ();
        }
        /// <summary>
        /// Builds the primary key for entryList. Other methods build the same format inline, so all
        /// of them must stay in step.
        /// </summary>
        public static string GetTagidKey (Tag2Name tag2Name) {
            return tag2Name.EntryClass + ":" + tag2Name.Tagid;
        }
        public static string GetUseridKey (Tag2Name tag2Name) {
            return tag2Name.EntryClass + ":" + tag2Name.Userid;
        }

        /// <summary>
        /// Re-indexes the current entries by class and user id. Dictionary.Add throws if two
        /// entries share the same class and user id.
        /// </summary>
        public Dictionary<string,Tag2Name> GetClassUseridMap () {
            lock (entryList) {
                Dictionary<string,Tag2Name> classUseridMap = new Dictionary<string,Tag2Name> ();
                foreach (Tag2Name tag2Name in entryList.Values) {
                    classUseridMap.Add (GetUseridKey (tag2Name), tag2Name);
                }
                return classUseridMap;
            }
        }
        /// <summary>
        /// Returns null when no entry matches the given entry's class and tag id.
        /// </summary>
        public Tag2Name GetEntryTag2Name (Tag2Name tag2Name) {
            lock (entryList) {
                string key = GetTagidKey (tag2Name);
                if (entryList.ContainsKey (key)) {
                    return entryList[key];
                } else {
                    return null;
                }
            }
        }
        public Tag2Name GetEntryTag2Name (string entryClass, string tagid) {
            lock (entryList) {
                string key = entryClass + ":" + tagid;
                if (entryList.ContainsKey (key)) {
                    return entryList[key];
                } else {
                    return null;
                }
            }
        }
        /// <summary>
        /// Copies the values into a new list under the lock, so callers can iterate it without
        /// holding the lock.
        /// </summary>
        public List<Tag2Name> GetEntryList () {
            List<Tag2Name> tag2Names = new List<Tag2Name> ();
            lock (entryList) {
                foreach (Tag2Name tag2Name in entryList.Values) {
                    tag2Names.Add (tag2Name);
                }
            }
            return tag2Names;
        }
        /// <summary>
        /// Dictionary.Add throws if the class:tagid key is already present. UpdateEntryList
        /// replaces an existing entry instead.
        /// </summary>
        public void AddEntryList (Tag2Name tag2Name) {
            lock (entryList) {
                string key = GetTagidKey (tag2Name);
                entryList.Add (key, tag2Name);
            }
        }
        public void UpdateEntryList (Tag2Name tag2Name) {
            lock (entryList) {
                string key = tag2Name.EntryClass + ":" + tag2Name.Tagid;
                if (entryList.ContainsKey (key)) {
                    entryList.Remove (key);
                }
                entryList.Add (key, tag2Name);
            }
        }
        /// <summary>
        /// The lock is held across the whole batch so other threads never see it half-applied. The
        /// nested lock in the single-entry overload succeeds because Monitor is reentrant on the
        /// same thread.
        /// </summary>
        public void UpdateEntryList (List<Tag2Name> tag2Names) {
            lock (entryList) {
                foreach (Tag2Name tag2Name in tag2Names) {
                    this.UpdateEntryList (tag2Name);
                }
            }
        }
        /// <summary>
        /// Dictionary.Remove does nothing when the key is absent, so removing an unknown entry is
        /// not an error.
        /// </summary>
        public void RemoveEntryList (Tag2Name tag2Name) {
            lock (entryList) {
                string key = GetTagidKey (tag2Name);
                entryList.Remove (key);
            }
        }
        public void RemoveEntryList (string entryClass, string tagid) {
            lock (entryList) {
                string key = entryClass + ":" + tagid;
                entryList.Remove (key);
            }
        }
        public void ClearEntryList () {
            lock (entryList) {
                entryList.Clear ();
            }
        }
        /// <summary>
        /// Any failure here is logged and swallowed, unlike the filename overload, which rethrows.
        /// </summary>
        public void LoadEntryList () {
            try {
                FileInfo entryListFile = new FileInfo (Application.LocalUserAppDataPath + @"\EntryList.dat");
                if (entryListFile.Exists) {
                    this.LoadEntryList (entryListFile.FullName);
                }
            } catch (Exception e) {
                log4net.LogManager.GetLogger (this.GetType ()).Error (e.Message, e);
            }
        }
        /// <summary>
        /// The file is fully deserialized before Clear is called, so a file that cannot be read or
        /// parsed leaves the current entries untouched. Duplicate class:tagid pairs in the file
        /// make Add throw after Clear has already run.
        /// </summary>
        public void LoadEntryList (string filename) {
            lock (entryList) {
                FileStream fs = null;
                try {
                    XmlSerializer szr = new XmlSerializer (typeof (System.Collections.Generic.List<Tag2Name>));
                    FileInfo logFileInfo = new FileInfo (filename);
                    fs = logFileInfo.OpenRead ();
                    List<Tag2Name> tagNames = (List<Tag2Name>)szr.Deserialize (fs);
                    entryList.Clear ();
                    foreach (Tag2Name tag2Name in tagNames) {
                        string key = tag2Name.EntryClass + ":" + tag2Name.Tagid;
                        entryList.Add (key, tag2Name);
                    }
                } catch (Exception e) {
                    log4net.LogManager.GetLogger (this.GetType ()).Error (e.Message, e);
                    throw e;
                } finally {
                    if (fs != null) {
                        fs.Close ();
                    }
                }
            }
        }
        /// <summary>
        /// Failures are written to Trace and not rethrown.
        /// </summary>
        public void SaveEntryList () {
            try {
                this.SaveEntryList (Application.LocalUserAppDataPath + @"\EntryList.dat");
            } catch (Exception e) {
                System.Diagnostics.Trace.Write(e);
            }
        }
        /// <summary>
        /// The values are snapshotted and the file is written while the lock is held, so no update
        /// can interleave with the save.
        /// </summary>
        public void SaveEntryList (string filename) {
            lock (entryList) {
                StreamWriter writer = null;
                try {
                    System.Collections.Generic.List<Tag2Name> tag2Names = new System.Collections.Generic.List<Tag2Name> ();
                    foreach (Tag2Name tag2Name in entryList.Values) {
                        tag2Names.Add (tag2Name);
                    }
                    FileInfo entryListFile = new FileInfo (filename);
                    // Any existing file is deleted first, and the StreamWriter is opened with
                    // append set to false.
                    if (entryListFile.Exists) {
                        entryListFile.Delete ();
                    }
                    XmlSerializer szr = new XmlSerializer (typeof (System.Collections.Generic.List<Tag2Name>));
                    writer = new StreamWriter (filename, false);
                    szr.Serialize (writer, tag2Names);
                } catch (Exception e) {
                    log4net.LogManager.GetLogger (this.GetType ()).Error (e.Message, e);
                    throw e;
                } finally {
                    if (writer != null) {
                        writer.Close ();
                    }
                }
            }
        }
        /// <summary>
        /// Returns the distinct non-empty entry classes in dictionary enumeration order. The classs
        /// dictionary serves only as a set for spotting repeats.
        /// </summary>
        public List<string> GetEntryClass () {
            List<string> entryClasss = new List<string> ();
            Dictionary<string,string> classs = new Dictionary<string,string> ();
            lock (entryList) {
                foreach (Tag2Name tag2Name in entryList.Values) {
                    if (string.IsNullOrEmpty (tag2Name.EntryClass) == false && classs.ContainsKey (tag2Name.EntryClass) == false) {
                        classs.Add (tag2Name.EntryClass, tag2Name.EntryClass);
                        entryClasss.Add (tag2Name.EntryClass);
                    }
                }
            }
            return entryClasss;
        }
    }
    #endregion
}
