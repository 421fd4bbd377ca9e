/*
 * Holds a comment text and a flag for opening the comment dialog on load, and stores both in a
 * tagged binary stream. writeToFile puts an int field id before each value and ends with the end
 * id. readFromFile reads ids in a loop until the end id. extendBy merges a loaded comment into
 * this one.
 */
using System.IO;

namespace IxleNia
{
    public class MVComment
    {
        public bool   openCommentDialogAtLoad;
        public string commentsText;
        /// <summary>
        /// Only extendBy cuts the text to this length; text read from a file or assigned directly
        /// is kept whole.
        /// </summary>
        public const int Const_MaxCommentTextLength = 32767;

        private enum MVCommentFid
        {
            FID_OPEN_AT_LOAD = 1,
            FID_TEXT_STRING  = 2,
            FID_END          = 999
        };

        public MVComment()
        {
            openCommentDialogAtLoad = false;
            commentsText            = string.Empty;
        }

        public void Clear()
        {
            openCommentDialogAtLoad = false;
            commentsText            = string.Empty;
        }
        public void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVCommentFid.FID_OPEN_AT_LOAD);
            binWriter.Write(openCommentDialogAtLoad);

            binWriter.Write((int)MVCommentFid.FID_TEXT_STRING);
            binWriter.Write(commentsText);
            
            binWriter.Write((int)MVCommentFid.FID_END);
        }

        public bool readFromFile(BinaryReader binReader)
        {
            // Ids may come in any order, and any of them may be missing; a missing field keeps its
            // current value. If the stream ends before the end id, ReadInt32 throws instead of
            // returning false.
            for (MVCommentFid curFID = (MVCommentFid)binReader.ReadInt32(); curFID != MVCommentFid.FID_END;
                                                                            curFID = (MVCommentFid)binReader.ReadInt32())
            {
                switch (curFID)
                {
                    case MVCommentFid.FID_OPEN_AT_LOAD:
                        openCommentDialogAtLoad = binReader.ReadBoolean();
                        break;

                    case MVCommentFid.FID_TEXT_STRING:
                        commentsText = binReader.ReadString();
                        break;

                    default:
                        // An unknown id stops reading at once, because the size of its payload is
                        // not known; fields read before it keep their new values.
                        return false;
                }
            }

            return true;
        }
        
        public void extendBy(MVComment loadedComment)
        {
            // Non-empty texts are joined with CR LF, so "a" extended by "b" gives "a\r\nb"; an
            // empty loaded text changes nothing.
            if (loadedComment.commentsText.Length > 0)
            {
                if (commentsText.Length > 0)
                {
                    commentsText += "\r\n";
                }
                commentsText += loadedComment.commentsText;

                if (commentsText.Length > Const_MaxCommentTextLength)
                {
                    commentsText = commentsText.Substring(0, Const_MaxCommentTextLength);
                }
            }
        }
    }


}
