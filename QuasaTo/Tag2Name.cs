/*
 * Links a tag ID to a car name and entry details (entry ID, user ID, class, car type code, network
 * flag) and per-car lap sound settings. The three static methods match Comparison<Tag2Name>, so
 * List<Tag2Name>.Sort can order entries by numeric user ID, numeric entry ID or car name.
 */
using System;
using log4net;


namespace QuasaTo
{
    //アライブタグと表示Nameの登録
    public class Tag2Name
    {
        string tagid;
        string carname;
        string entryId;
        int netFlg = 0;
        string userid;
        int carType = 0;
        string entryClass;
        int lapSoundMode;
        double lapSoundTime = 1;

        /// <summary>
        /// Key of class and user ID joined by a colon: class "A" and user "12" give "A:12"; a null
        /// part becomes empty text.
        /// </summary>
        public string GetClassUseridKey()
        {
            return entryClass + ":" + userid;
        }

        public int LapSoundMode
        {
            get { return lapSoundMode; }
            set { lapSoundMode = value; }
        }

        public double LapSoundTime
        {
            get { return lapSoundTime; }
            set { lapSoundTime = value; }
        }

        public int CarType
        {
            get { return carType; }
            set { carType = value; }
        }

        public int NetFlg
        {
            get { return netFlg; }
            set { netFlg = value; }
        }
        public string Userid
        {
            get { return userid; }
            set { userid = value; }
        }
        public string EntryClass
        {
            get { return entryClass; }
            set { entryClass = value; }
        }

        public string EntryId
        {
            get { return entryId; }
            set { entryId = value; }
        }

        public string Tagid
        {
            get { return tagid; }
            set { tagid = value; }
        }
        public string Carname
        {
            get { return carname; }
            set { carname = value; }
        }

        /// <summary>
        /// Compares user IDs as integers, so "10" sorts after "9"; an ID that is null or not a
        /// number counts as 0, so "abc" sorts equal to "0".
        /// </summary>
        public static int CompareUserid(Tag2Name x, Tag2Name y)
        {
            int a = 0;
            try
            {
                a = int.Parse(x.Userid);
            }
            catch (Exception){}
            int b = 0;
            try
            {
                b = int.Parse(y.Userid);
            }
            catch (Exception) { }

            return a.CompareTo(b);
        }

        /// <summary>
        /// Same numeric rule as CompareUserid, applied to entry IDs.
        /// </summary>
        public static int CompareEntryID(Tag2Name x, Tag2Name y)
        {
            int a = 0;
            try
            {
                a = int.Parse(x.EntryId);
            }
            catch (Exception){}
            int b = 0;
            try
            {
                b = int.Parse(y.EntryId);
            }
            catch (Exception) { }

            return a.CompareTo(b);
        }

        /// <summary>
        /// Culture-sensitive string order; a null Carname on x throws, while a null Carname on y
        /// sorts x after it.
        /// </summary>
        public static int CompareName(Tag2Name x, Tag2Name y)
        {
            return x.Carname.CompareTo(y.Carname);
        }
    }
}
