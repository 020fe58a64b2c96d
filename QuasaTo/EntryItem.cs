namespace QuasaTo
{
    /// <summary>
    /// One line of an entry list being loaded: the driver's name, and the tag id or null when no tag
    /// is known yet.
    /// </summary>
    public class EntryItem
    {
        public string name;
        public string tagid;
    }
}
