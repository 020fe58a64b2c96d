/*
 * Holds a device name with a display name; turning the object into text gives only the display
 * name.
 */
namespace QuasaTo
{
    class MonitorInf
    {
        public string deviceName = "";
        public string name = "";

        public MonitorInf(string deviceName, string name)
        {
            this.deviceName = deviceName;
            this.name = name;
        }
        public override string ToString()
        {
            return this.name;
        }

    }
}
