/*
 * Plain record of one car's result holding Carname, Laps, Basttime, Avetime and Tagid, each a
 * read/write property over a private field with no validation or derived values.
 */
namespace QuasaTo {
    public class RaceData {
        private string carname;
        private int laps;
        private double basttime;
        private double avetime;
        private string tagid;

        public string Carname {
            get { return carname; }
            set { carname = value; }
        }
        public int Laps {
            get { return laps; }
            set { laps = value; }
        }
        public double Basttime {
            get { return basttime; }
            set { basttime = value; }
        }
        public double Avetime {
            get { return avetime; }
            set { avetime = value; }
        }
        public string Tagid {
            get { return tagid; }
            set { tagid = value; }
        }
    }
}
