/*
 * Named race entry list with a title and ID; ToString shows the name, and entrys starts null.
 */
using log4net;
using System.Collections.Generic;

namespace QuasaTo
{
    public class RaceEntryData
    {
        public string name = null;
        public string title = null;
        public string id = null;
        public List<Tag2Name> entrys;

        public override string ToString()
        {
            return name;
        }
    }
}
