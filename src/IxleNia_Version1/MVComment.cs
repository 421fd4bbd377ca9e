/*
 * Holds a plot's comment text and a flag for opening the comment dialog at load, and stores both
 * in a binary stream as tagged fields: an Int32 tag from MVCommentFid, then the value, closed by
 * FID_END. readFromFile reads the fields back until FID_END, and extendBy merges another comment's
 * text into this one.
 */
using System;
using System.Linq;
using System.IO;

namespace IxleNia_Version1 {
    public class MVComment {

        public bool openCommentDialogAtLoad;
        public string commentsText;

        /// <summary>
        /// Only extendBy enforces this cap; readFromFile accepts a stored text of any length.
        /// </summary>
        public const int Const_MaxCommentTextLength = 32767;

        /// <summary>
        /// These numbers are written as Int32 tags, so changing them stops existing files from
        /// being read.
        /// </summary>
        private enum MVCommentFid {
            FID_OPEN_AT_LOAD = 1,
            FID_TEXT_STRING = 2,
            FID_END = 999
        };
        
        public MVComment() {
            openCommentDialogAtLoad = false;
            commentsText = String.Empty;
        }

        public void Clear() {
            openCommentDialogAtLoad = false;
            commentsText = string.Empty;
        }

        public void writeToFile(BinaryWriter binWriter) {
            //write to binary file, file structure:  WRITEID, bool value
            binWriter.Write((int)MVCommentFid.FID_OPEN_AT_LOAD);
            binWriter.Write(this.openCommentDialogAtLoad);

            binWriter.Write((int)MVCommentFid.FID_TEXT_STRING);
            // BinaryWriter writes the string with a length prefix, which is what ReadString
            // expects on the way back.
            binWriter.Write(this.commentsText);

            binWriter.Write((int)MVCommentFid.FID_END);
        }

        /// <summary>
        /// Fields may come in any order, and a missing field keeps its current value. An unknown
        /// tag returns false at once, leaving the stream just after that tag.
        /// </summary>
        public bool readFromFile(BinaryReader binReader) {
            MVCommentFid newId;

            newId = (MVCommentFid)binReader.ReadInt32();
            while (newId != MVCommentFid.FID_END) {
                switch (newId) {
                    case MVCommentFid.FID_END: {
                            break;
                        }
                    case MVCommentFid.FID_OPEN_AT_LOAD: {
                            openCommentDialogAtLoad = binReader.ReadBoolean();
                            break;
                        }
                    case MVCommentFid.FID_TEXT_STRING: {
                            commentsText = binReader.ReadString();
                            break;
                        }
                    default:
                        return false;
                } // switch
                newId = (MVCommentFid)binReader.ReadInt32();
            }  // while loop
            return true;
        } // read from file
        
        /// <summary>
        /// extend comment text of loaded file with comment already defined
        /// ensure that comment does not get longer hen Const_MaxCommentTextLength
        /// </summary>
        /// <param name="loadedComment">readonly comment from loaded file</param>
        public void extendBy(MVComment loadedComment) {
            // Example: "abc" extended by "de" gives "abc\r\nde". An empty loaded text changes
            // nothing and adds no separator.
            if (loadedComment.commentsText.Length > 0) {
                if (commentsText.Length > 0) {
                    commentsText += "\r\n";
                }
                commentsText += loadedComment.commentsText;
                // Keeps only the first 32767 characters, so the end of the appended text is cut
                // off.
                if (commentsText.Length > Const_MaxCommentTextLength) {
                    commentsText = commentsText.Substring(0, Const_MaxCommentTextLength);
                }
            } // loadedComment.commentsText.Length > 0
        }


    } // class MVComment
} // namespace
