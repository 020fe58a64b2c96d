/*
 * Holds the board's display colors and font sizes: the main background and foreground colors as
 * HTML color strings, plus a separate list color set and header and row font sizes for each of the
 * free-run list and the race list. Every value is a private field with an inline default, behind a
 * plain get/set property with no checks.
 */
using System.Drawing;

namespace QuasaTo
{
    public class BBSColorConfig
    {
        /// <summary>
        /// ColorTranslator.ToHtml runs as each instance is built, so the main colors are kept as
        /// strings rather than Color values.
        /// </summary>
        string mainBC = ColorTranslator.ToHtml(SystemColors.Control);
        string mainFC = ColorTranslator.ToHtml(SystemColors.WindowText);

        /// <summary>
        /// The free and race lists each get their own instance, so changing one list's colors never
        /// changes the other; a setter replaces the whole object.
        /// </summary>
        BBSListColorConfig freeListColotConfig = new BBSListColorConfig();
        BBSListColorConfig raceListColotConfig = new BBSListColorConfig();

        int raceHeaderFontSize = 8;
        int raceRowFontSize = 9;
        int freeHeaderFontSize = 12;
        int freeRowFontSize = 14;


        public int RaceHeaderFontSize
        {
            get { return raceHeaderFontSize; }
            set { raceHeaderFontSize = value; }
        }
        public int RaceRowFontSize
        {
            get { return raceRowFontSize; }
            set { raceRowFontSize = value; }
        }
        public int FreeHeaderFontSize
        {
            get { return freeHeaderFontSize; }
            set { freeHeaderFontSize = value; }
        }
        public int FreeRowFontSize
        {
            get { return freeRowFontSize; }
            set { freeRowFontSize = value; }
        }

        public string MainBC
        {
            get { return mainBC; }
            set { mainBC = value; }
        }

        public string MainFC
        {
            get { return mainFC; }
            set { mainFC = value; }
        }
        public BBSListColorConfig FreeListColotConfig
        {
            get { return freeListColotConfig; }
            set { freeListColotConfig = value; }
        }
        public BBSListColorConfig RaceListColotConfig
        {
            get { return raceListColotConfig; }
            set { raceListColotConfig = value; }
        }
    }
}
