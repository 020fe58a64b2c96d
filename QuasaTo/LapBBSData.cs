/*
 * Display row for one car: a numeric ID, the tag ID, car name, lap count and three lap values
 * named best, second and third. It is plain storage, so nothing here keeps those three in order or
 * checks the lap count against them.
 */
namespace QuasaTo
{
    //LapData表示用
    public class LapBBSData
    {
        int id;
        string tagId;
        string carName;
        int lap;
        double bestLap;
        double secondLap;
        double thirdLap;

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string TagID
        {
            get { return tagId; }
            set { tagId = value; }
        }
        public string CarName
        {
            get { return carName; }
            set { carName = value; }
        }
        public int Lap
        {
            get { return lap; }
            set { lap = value; }
        }
        public double BestLap
        {
            get { return bestLap; }
            set { bestLap = value; }
        }
        public double SecondLap
        {
            get { return secondLap; }
            set { secondLap = value; }
        }
        public double ThirdLap
        {
            get { return thirdLap; }
            set { thirdLap = value; }
        }

    }
}
