/*
 * Plain storage linking an ID to an IC tag ID and a car name, with no logic.
 */
namespace QuasaTo
{
    //ICタグ情報
    public class ICTagInfo
    {
        string id;
        string tagid;
        string carName;

        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Tagid
        {
            get { return tagid; }
            set { tagid = value; }
        }
        public string CarName
        {
            get { return carName; }
            set { carName = value; }
        }
    }
}
