/*
 * Holds one passing or lap record. ArcTagThred fills Id, Name, Time, Revtime, TagType and Hit and
 * hands the object to CommonData.SendICTagData. The entry, delete, add, race-entry and lap-time
 * fields have no logic here beyond storage, copying and the text form.
 */
namespace QuasaTo
{
    //ICタグ情報
    public class ICTagData
    {
        string id;
        string userid;
        string name;
        long time;
        double lapTime;
        int hit;
        long revtime;
        bool revflg;
        bool delflg;
        string entryId;
        int tagType;
        bool entrydel;
        bool entryadd;
        bool raceEntry;

        /// <summary>
        /// Copies every field from data except Userid, which keeps its current value.
        /// </summary>
        public void Copy(ICTagData data)
        {
            this.Entrydel = data.Entrydel;
            this.Entryadd = data.Entryadd;
            this.RaceEntry = data.RaceEntry;
            this.Delflg = data.Delflg;
            this.EntryId = data.EntryId;
            this.Hit = data.Hit;
            this.Id = data.Id;
            this.LapTime = data.LapTime;
            this.Name = data.Name;
            this.Revflg = data.Revflg;
            this.Revtime = data.Revtime;
            this.TagType = data.TagType;
            this.Time = data.Time;
        }

        public int TagType
        {
            get { return tagType; }
            set { tagType = value; }
        }
        public string EntryId
        {
            get { return entryId; }
            set { entryId = value; }
        }
        public string Userid
        {
            get { return userid; }
            set { userid = value; }
        }

        public bool Delflg
        {
            get { return delflg; }
            set { delflg = value; }
        }
        public bool Entrydel
        {
            get { return entrydel; }
            set { entrydel = value; }
        }
        public bool Entryadd
        {
            get { return entryadd; }
            set { entryadd = value; }
        }

        public bool RaceEntry
        {
            get { return raceEntry; }
            set { raceEntry = value; }
        }

        public bool Revflg
        {
            get { return revflg; }
            set { revflg = value; }
        }

        /// <summary>
        /// ArcTagThred stores Stopwatch.GetTimestamp here, so the value is in Stopwatch ticks;
        /// divide by Stopwatch.Frequency for seconds.
        /// </summary>
        public long Revtime
        {
            get { return revtime; }
            set { revtime = value; }
        }

        public int Hit
        {
            get { return hit; }
            set { hit = value; }
        }
        public double LapTime
        {
            get { return lapTime; }
            set { lapTime = value; }
        }
        /// <summary>
        /// Hundredths of a second, as ArcTagThred fills it.
        /// </summary>
        public long Time
        {
            get { return time; }
            set { time = value; }
        }
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// A lap time of zero or less is left out. With Id and Name "ARC1-03", hit 7 and lap 12.5
        /// the text is "ARC1-03:ARC1-03:12.50 Hit 7"; with lap 0 it is "ARC1-03:ARC1-03 Hit 7".
        /// </summary>
        public override string ToString()
        {
            if (lapTime <= 0)
            {
                return id + ":" + name + " Hit " + hit.ToString();
            }
            return id + ":" + name + ":" + LapTime.ToString("0.00") + " Hit " + hit.ToString();
        }
    }
}
