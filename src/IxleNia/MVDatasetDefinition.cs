using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Drawing.Drawing2D;
using SelvaRo;

namespace IxleNia
{
    /// <summary>
    /// A data set read from a text file with total_columns values per row. omega_column holds the
    /// frequency or angle, x_column the real and y_column the imaginary part; columns count from 1.
    /// separator lists the separators divided by '/', where "Tab" stands for the tabulator.
    /// </summary>
    public class MVDatasetDefinition : MVSinglePlot
    {
        private enum MVDatasetDefFid
        {
            FID_BASE = 1,
            FID_PATH = 2,
            FID_SEPARATOR = 3,
            FID_TOTAL_COLUMNS = 4,
            FID_OMEGA_COLUMN = 5,
            FID_X_COLUMN = 6,
            FID_Y_COLUMN = 7,
            FID_END = 999
        }

        public string path;
        public string separator;
        public int total_columns;
        public int omega_column;
        public int x_column;
        public int y_column;

        public MVDatasetDefinition() : this(string.Empty) { }

        public MVDatasetDefinition(string n) : base(n)
        {
            path = string.Empty;
            separator = "Tab/ /;";
            mvPen.color = "OrangeRed";
            mvPen.width = 1.0f;
            mvPen.dashStyle = DashStyle.Solid;
            mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;
        }

        public override MVSinglePlot getCopy()
        {
            MVDatasetDefinition plot = new MVDatasetDefinition();
            copyTo(plot);
            return plot;
        }

        public void copyTo(MVDatasetDefinition cp)
        {
            base.copyTo(cp);
            cp.path = path;
            cp.separator = separator;
            cp.total_columns = total_columns;
            cp.omega_column = omega_column;
            cp.x_column = x_column;
            cp.y_column = y_column;
        }

        public override MVSinglePlotType getSinglePlotType()
        {
            return MVSinglePlotType.DATASET;
        }

        public override string getPlotYNameString()
        {
            return name;
        }

        public override bool readFromFile(BinaryReader binReader)
        {
            bool success = true;
            MVDatasetDefFid fid;
            for (fid = (MVDatasetDefFid)binReader.ReadInt32(); fid != MVDatasetDefFid.FID_END && success; fid = (MVDatasetDefFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MVDatasetDefFid.FID_BASE:
                        success = base.readFromFile(binReader);
                        break;
                    case MVDatasetDefFid.FID_PATH:
                        path = binReader.ReadString();
                        break;
                    case MVDatasetDefFid.FID_SEPARATOR:
                        separator = binReader.ReadString();
                        break;
                    case MVDatasetDefFid.FID_TOTAL_COLUMNS:
                        total_columns = binReader.ReadInt32();
                        break;
                    case MVDatasetDefFid.FID_OMEGA_COLUMN:
                        omega_column = binReader.ReadInt32();
                        break;
                    case MVDatasetDefFid.FID_X_COLUMN:
                        x_column = binReader.ReadInt32();
                        break;
                    case MVDatasetDefFid.FID_Y_COLUMN:
                        y_column = binReader.ReadInt32();
                        break;
                    default:
                        return false;
                }
            }
            return success;
        }

        public override void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVDatasetDefFid.FID_BASE);
            base.writeToFile(binWriter);

            binWriter.Write((int)MVDatasetDefFid.FID_PATH);
            binWriter.Write(path);

            binWriter.Write((int)MVDatasetDefFid.FID_SEPARATOR);
            binWriter.Write(separator);

            binWriter.Write((int)MVDatasetDefFid.FID_TOTAL_COLUMNS);
            binWriter.Write(total_columns);

            binWriter.Write((int)MVDatasetDefFid.FID_OMEGA_COLUMN);
            binWriter.Write(omega_column);

            binWriter.Write((int)MVDatasetDefFid.FID_X_COLUMN);
            binWriter.Write(x_column);

            binWriter.Write((int)MVDatasetDefFid.FID_Y_COLUMN);
            binWriter.Write(y_column);

            binWriter.Write((int)MVDatasetDefFid.FID_END);
        }

        private char[] getSeparatorChars()
        {
            return separator.Split('/').SelectMany(x => string.Compare(x, "Tab", true) == 0 ? "\t" : x).ToArray();
        }

        /// <summary>
        /// ABSOLUTE_VALUE gives (omega, |Re + j Im|), ARGUMENT (omega, arg) and PLOT (Re, Im). Empty
        /// lines are skipped.
        /// </summary>
        public override MVSinglePlotError prepareSinglePlot(MVCalcParams mvCalcParams, out string rc_str)
        {
            rc_str = string.Empty;
            hasDrawableData = false;
            dataPt = null;
            try
            {
                if (!File.Exists(path))
                {
                    rc_str = "Die Datei [" + path + "] existiert nicht!";
                    return MVSinglePlotError.FILE_DOES_NOT_EXIST;
                }
                if (total_columns < 1 || new[] { omega_column, x_column, y_column }.Any(c => c < 1 || c > total_columns))
                {
                    rc_str = "Die Spaltenangaben passen nicht zur Gesamtzahl [" + total_columns + "]!";
                    return MVSinglePlotError.COLUMNS_IN_FILE_ERROR;
                }
                char[] separators = getSeparatorChars();
                List<string[]> rows = File.ReadAllLines(path)
                                          .Select(line => line.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                                          .Where(cols => cols.Length > 0).ToList();
                if (rows.Count > Const_MaxDataRows)
                {
                    rc_str = "Die Datei hat mehr als " + Const_MaxDataRows + " Zeilen!";
                    return MVSinglePlotError.TOO_MANY_ROWS_ERROR;
                }
                if (rows.Count < Const_MinDataRows)
                {
                    rc_str = "Die Datei hat weniger als " + Const_MinDataRows + " Zeilen!";
                    return MVSinglePlotError.FILE_DATA_ERROR;
                }
                double[,] pts = new double[rows.Count, Const_DataPtColumns];
                for (int i = 0; i < rows.Count; i++)
                {
                    MCTask.throwIfCancellationRequested();
                    if (rows[i].Length != total_columns)
                    {
                        rc_str = "Zeile " + (i + 1) + " hat " + rows[i].Length + " statt " + total_columns + " Spalten!";
                        return MVSinglePlotError.COLUMNS_IN_FILE_ERROR;
                    }
                    double omega, re, im;
                    if (!MVExpression.getDoubleFromString(rows[i][omega_column - 1], out omega)
                        || !MVExpression.getDoubleFromString(rows[i][x_column - 1], out re)
                        || !MVExpression.getDoubleFromString(rows[i][y_column - 1], out im))
                    {
                        rc_str = "Zeile " + (i + 1) + " enthält keine gültige Zahl!";
                        return MVSinglePlotError.FILE_DATA_ERROR;
                    }
                    setPoint(pts, i, mvCalcParams.cs.csType, omega, new Complex(re, im));
                }
                return takeData(pts, mvCalcParams.cs, out rc_str);
            }
            catch (Exception exc)
            {
                return errorOf(exc, out rc_str);
            }
        }
    }
}
