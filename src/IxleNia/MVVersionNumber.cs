using System;
using System.IO;

namespace IxleNia
{
    /// <summary>
    /// Version number of a file format or of the code, marked with the name of the application that
    /// wrote it. Written as tagged records like the other classes.
    /// </summary>
    public class MVVersionNumber
    {
        public const string Const_ApplicationName = "IxleNia";

        private enum MVVersionFid
        {
            FID_APPLICATION = 1,
            FID_MAIN = 2,
            FID_MINOR = 3,
            FID_REVISION = 4,
            FID_END = 999
        }

        private string application;
        private int main;
        private int minor;
        private int revision;

        public MVVersionNumber() : this(0, 0, 0) { }

        public MVVersionNumber(int mainNr, int minorNr, int revisionNr)
        {
            application = Const_ApplicationName;
            main = mainNr;
            minor = minorNr;
            revision = revisionNr;
        }

        public bool isThisApplication()
        {
            return string.Compare(application, Const_ApplicationName) == 0;
        }

        public int getMainVersionNr()
        {
            return main;
        }

        public string getVersionString()
        {
            return "V" + main + "." + minor + "." + revision;
        }

        /// <summary>
        /// Returns 1 if a is newer than b, -1 if it is older and 0 if both are equal.
        /// </summary>
        public static int VersionCompare(MVVersionNumber a, MVVersionNumber b)
        {
            int rc = a.main.CompareTo(b.main);
            if (rc == 0) rc = a.minor.CompareTo(b.minor);
            if (rc == 0) rc = a.revision.CompareTo(b.revision);
            return Math.Sign(rc);
        }

        public void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVVersionFid.FID_APPLICATION);
            binWriter.Write(application);

            binWriter.Write((int)MVVersionFid.FID_MAIN);
            binWriter.Write(main);

            binWriter.Write((int)MVVersionFid.FID_MINOR);
            binWriter.Write(minor);

            binWriter.Write((int)MVVersionFid.FID_REVISION);
            binWriter.Write(revision);

            binWriter.Write((int)MVVersionFid.FID_END);
        }

        public bool readFromFile(BinaryReader binReader)
        {
            application = string.Empty;
            for (MVVersionFid fid = (MVVersionFid)binReader.ReadInt32(); fid != MVVersionFid.FID_END; fid = (MVVersionFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MVVersionFid.FID_APPLICATION:
                        application = binReader.ReadString();
                        break;
                    case MVVersionFid.FID_MAIN:
                        main = binReader.ReadInt32();
                        break;
                    case MVVersionFid.FID_MINOR:
                        minor = binReader.ReadInt32();
                        break;
                    case MVVersionFid.FID_REVISION:
                        revision = binReader.ReadInt32();
                        break;
                    default:
                        return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The versions this code writes. A file format with main number 1 is a version-1 file.
    /// </summary>
    public static class MVUpwardPortables
    {
        public static readonly MVVersionNumber mvVersionNumber_currentFileFormat = new MVVersionNumber(2, 0, 0);
        public static readonly MVVersionNumber mvVersionNumber_currentCode = new MVVersionNumber(2, 0, 0);
    }
}
