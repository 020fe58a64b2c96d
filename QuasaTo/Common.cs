/*
 * Resolves file names against a start directory that the constructor stores in a static field, so
 * GetFilePath works for every caller once any instance has been made.
 */
using System;
using log4net;
using System.Windows.Forms;

namespace QuasaTo
{
    //よく使うメソッドを定義
    public class Common
    {
        private static string startPath;

        public Common(string startPath)
        {
            Common.startPath = startPath;
        }
  
        /// <summary>
        /// Null or empty yields null. A name starting with a backslash gets startPath prefixed, so
        /// "\log.txt" becomes startPath + "\log.txt"; anything else is returned unchanged.
        /// </summary>
        public static string GetFilePath(string filename)
        {
            if (filename == null || filename.Length == 0)
            {
                return null;
            }
            if (filename.StartsWith(@"\"))
            {
                return startPath + filename; 
            }
            else
            {
                return filename; 
            }
        }
    }
}
