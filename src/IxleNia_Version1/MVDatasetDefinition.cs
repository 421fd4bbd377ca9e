/*
 * Describes one data file plotted as a curve: its name, path, separator setting, the columns
 * chosen for x, y and omega, its visibility, and a pen and legend. Copies go through copyTo, and
 * getCopy builds on it. Equality compares names only. writeToFile and readFromFile store the
 * definition as tagged fields, an Int32 tag from mvDatasetFid followed by its value, ending with
 * FID_END. The pen and legend write their own nested blocks right after their tags.
 */
using System;
using System.IO;
using System.Linq;
using IxleNia;

namespace IxleNia_Version1 {
    /// <summary>
    /// Because IEquatable compares names only, list calls such as Contains and Remove treat two
    /// definitions with the same name as the same entry. MVModel relies on this to replace a loaded
    /// definition that has the same name.
    /// </summary>
    public class MVDatasetDefinition : IEquatable<MVDatasetDefinition> {


        // filed identifiers used for reading from disc
        public enum mvDatasetFid {
            FID_NAME = 1,
            FID_PATH = 2,
            FID_SEPARATOR = 3,
            FID_TOTAL_COLUMNS = 4,
            FID_X_COLUMN = 5,
            FID_Y_COLUMN = 6,
            FID_VISIBLE = 7,
            FID_OMEGA_COLUMN = 8,
            FID_LEGEND = 9,
            FID_PEN = 10,
            FID_END = 999
        };

        /*
         * definition variables
         */
        
        public string name;
        public string path;
        public string separator;
        public int total_columns;  // total columns of value pairs in a data file
        public int omega_column;   // selected column for the omega/angle value
        public int x_column;   // selected column for x value
        public int y_column;   // selected column for y value
        public bool visible;
        public MVPen mvPen;
        public MVLegendData mvLegend;


        /// <summary>
        /// default constructor
        /// </summary>
        public MVDatasetDefinition() {

            mvPen = new MVPen();
            mvPen.color = "OrangeRed";
            mvPen.width = 1.0f;
            mvPen.dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;

            // This default survives a read when the stored data has no FID_SEPARATOR field.
            separator = "Tab/ /;";  // allow TAB, SPACE, ';' as csv separators
            mvLegend = new MVLegendData();
        } // default constructor

        /// <summary>
        /// returns a copy of this object
        /// </summary>
        /// <returns></returns>
        public MVDatasetDefinition getCopy() {
            // cp starts from the defaults, and copyTo then overwrites every field.
            MVDatasetDefinition cp = new MVDatasetDefinition();
            this.copyTo(cp);
            return cp;
        } // getCopy

        /// <summary>
        /// makes a copy if this object 
        /// </summary>
        /// <param name="cp"> target object to be set as copy of this</param>
        public void copyTo(MVDatasetDefinition cp) {
            cp.name = this.name;
            cp.path = this.path;
            cp.separator = this.separator;
            cp.omega_column = this.omega_column;
            cp.x_column = this.x_column;
            cp.y_column = this.y_column;
            cp.total_columns = this.total_columns;
            cp.visible = this.visible;
            // The pen and legend values are copied into cp's own instances rather than assigning
            // references, so the copy does not share these objects with the original.
            this.mvPen.copyTo(cp.mvPen);
            this.mvLegend.copyTo(cp.mvLegend);
        } // copyTo

        /// <summary>
        /// compare  name only
        /// </summary>
        /// <param name="right"></param>
        /// <returns></returns>
        public bool Equals(MVDatasetDefinition right) {
            // Uses string.Compare, which compares by culture and case. Two null names count as
            // equal, and right must not be null.
            return (0 == string.Compare(this.name, right.name));
        } // Equals

        /// <summary>
        /// store this dataset definition to disc file
        /// </summary>
        /// <param name="binWriter"></param>
        public void writeToFile(BinaryWriter binWriter) {
            // name, path and separator must be non-null before writing, because
            // BinaryWriter.Write(string) throws on null. The default constructor leaves name and
            // path null.
            binWriter.Write((int)mvDatasetFid.FID_NAME);
            binWriter.Write(this.name);

            binWriter.Write((int)mvDatasetFid.FID_PATH);
            binWriter.Write(this.path);

            binWriter.Write((int)mvDatasetFid.FID_SEPARATOR);
            binWriter.Write(this.separator);

            binWriter.Write((int)mvDatasetFid.FID_TOTAL_COLUMNS);
            binWriter.Write(this.total_columns);

            binWriter.Write((int)mvDatasetFid.FID_OMEGA_COLUMN);
            binWriter.Write(this.omega_column);

            binWriter.Write((int)mvDatasetFid.FID_X_COLUMN);
            binWriter.Write(this.x_column);

            binWriter.Write((int)mvDatasetFid.FID_Y_COLUMN);
            binWriter.Write(this.y_column);

            binWriter.Write((int)mvDatasetFid.FID_VISIBLE);
            binWriter.Write(this.visible);

            // The reader switches on this tag and then lets the legend read its own block. The
            // nested format must therefore end by itself before the next tag.
            binWriter.Write((int)mvDatasetFid.FID_LEGEND);
            this.mvLegend.writeToFile(binWriter);

            binWriter.Write((int)mvDatasetFid.FID_PEN);
            this.mvPen.writeToFile(binWriter);

            // readFromFile stops at this tag. Without it, the reader would treat the next model
            // section's tag as a field.
            binWriter.Write((int)mvDatasetFid.FID_END);
        } // writeToFile

        /// <summary>
        /// read this dataset definition from disc file
        /// </summary>
        /// <param name="binReader"></param>
        /// <returns></returns>
        public bool readFromFile(BinaryReader binReader) {
            // result turns false only when a nested pen or legend read fails, and the loop then
            // stops without reading any further tags.
            mvDatasetFid newId;
            bool result = true;

            // Fields may arrive in any order, and a field that is absent keeps its constructor
            // default. An unknown tag returns false right away.
            newId = (mvDatasetFid)binReader.ReadInt32();
            while (!newId.Equals(mvDatasetFid.FID_END) && result) {
                switch (newId) {
                    case mvDatasetFid.FID_END: {
                            break;
                        }
                    case mvDatasetFid.FID_NAME: {
                            name = binReader.ReadString();
                            break;
                        }
                    case mvDatasetFid.FID_PATH: {
                            path = binReader.ReadString();
                            break;
                        }
                    case mvDatasetFid.FID_SEPARATOR: {
                            separator = binReader.ReadString();
                            break;
                        }
                    case mvDatasetFid.FID_TOTAL_COLUMNS: {
                            total_columns = binReader.ReadInt32();
                            break;
                        }
                    case mvDatasetFid.FID_OMEGA_COLUMN: {
                            omega_column = binReader.ReadInt32();
                            break;
                        }
                    case mvDatasetFid.FID_X_COLUMN: {
                            x_column = binReader.ReadInt32();
                            break;
                        }
                    case mvDatasetFid.FID_Y_COLUMN: {
                            y_column = binReader.ReadInt32();
                            break;
                        }
                    case mvDatasetFid.FID_VISIBLE: {
                            visible = binReader.ReadBoolean();
                            break;
                        }
                    case mvDatasetFid.FID_LEGEND: {
                            // If this fails, the loop exits and false is returned. The stream is
                            // then left inside the legend block rather than at FID_END.
                            result = mvLegend.readFromFile(binReader);
                            break;
                        }
                    case mvDatasetFid.FID_PEN: {
                            result = mvPen.readFromFile(binReader);
                            break;
                        }

                    default:
                        return false;
                } // switch
                newId = (mvDatasetFid)binReader.ReadInt32();
            } // while
            return result;
        } // readFromFile

    } // class MVDatasetDefinition
} // namespace
