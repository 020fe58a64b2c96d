/*
 * Holds connection settings for an external board: a host address string, a port, an on/off flag
 * that starts off, and two integer selectors for time view and type that start at 0. Values are
 * stored as given, with no check that the address parses or the port is in range.
 */
using System.Xml.Serialization;

namespace QuasaTo
{
    public class ExtBBSConfig
    {
        string extBbsIPAdress = "192.168.1.100";
        int extBbsPort = 24848;
        bool extBbsOn = false;

        int extBbsTimeView = 0;
        int extBbsType = 0;

        public string ExtBbsIPAdress
        {
            get { return extBbsIPAdress; }
            set { extBbsIPAdress = value; }
        }

        public int ExtBbsType
        {
            get { return extBbsType; }
            set { extBbsType = value; }
        }

        public int ExtBbsPort
        {
            get { return extBbsPort; }
            set { extBbsPort = value; }
        }

        public bool ExtBbsOn
        {
            get { return extBbsOn; }
            set { extBbsOn = value; }
        }

        public int ExtBbsTimeView
        {
            get { return extBbsTimeView; }
            set { extBbsTimeView = value; }
        }

    }
}
