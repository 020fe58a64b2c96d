/*
 * Holds remote and upload settings: an enable flag, a network name, a client flag, and the upload
 * target, credentials, course identifiers and interval. The backing fields are declared after the
 * properties, which changes nothing in C#; their initializers still run as each instance is built.
 */
using System;
using System.Xml.Serialization;

namespace QuasaTo
{
    public class RemoteConfig
    {
        bool enable;
        bool uploadBestLap;

        public bool RemoteClient
        {
            get { return remoteClient; }
            set { remoteClient = value; }
        }

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }
        public String NetworkName
        {
            get { return networkName; }
            set { networkName = value; }
        }
        public bool UploadBestLap
        {
            get { return uploadBestLap; }
            set { uploadBestLap = value; }
        }
        public String UploadURL
        {
            get { return uploadURL; }
            set { uploadURL = value; }
        }
        public String UploadId
        {
            get { return uploadId; }
            set { uploadId = value; }
        }
        public String UploadAuthcode
        {
            get { return uploadAuthcode; }
            set { uploadAuthcode = value; }
        }
        public String UploadCourseid
        {
            get { return uploadCourseid; }
            set { uploadCourseid = value; }
        }
        public String UploadCourse
        {
            get { return uploadCourse; }
            set { uploadCourse = value; }
        }
        public int UploadInterval
        {
            get { return uploadInterval; }
            set { uploadInterval = value; }
        }

        string networkName  = "ICTagLapCounter";
        bool remoteClient = true;
        string uploadURL = "http://lapservice.example/lapmoni";
        /// <summary>
        /// Upload id and auth code start empty; enable and uploadBestLap start false, while
        /// remoteClient starts true.
        /// </summary>
        string uploadId = "";
        string uploadAuthcode = "";
        /// <summary>
        /// Both course fields default to the local date at construction, as eight digits for year,
        /// month and day, and keep that value unless set.
        /// </summary>
        string uploadCourseid = DateTime.Now.ToString("yyyyMMdd");
        string uploadCourse = DateTime.Now.ToString("yyyyMMdd");
        int uploadInterval = 30;
    }
}
