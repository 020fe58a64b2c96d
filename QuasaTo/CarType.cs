/*
 * Fixed set of car categories. Each is a shared static instance pairing a numeric code from 0 to 7
 * with a display name, and ToString returns the name so an instance shows as text in lists. The
 * static fields and the Type and Name setters are not read-only, so changing one instance changes
 * it for every user.
 */
using System;

namespace QuasaTo
{
    public class CarType
    {
        public static CarType NON = new CarType(0, "設定なし");
        public static CarType MR015 = new CarType(1, "MR015");
        public static CarType MR02 = new CarType(2, "MR02");
        public static CarType MR03N = new CarType(3, "MR03Narrow");
        public static CarType MR03W = new CarType(4, "MR03Wide");
        public static CarType F1 = new CarType(5, "F1");
        public static CarType AWD = new CarType(6, "AWD");
        public static CarType dNano = new CarType(7, "dNano");
        
        int type = 0;
        string name = null;

        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public CarType(int type,string name)
        {
            this.type = type;
            this.name = name;
        }


        public override string ToString()
        {
            return name;
        }
    }
}
