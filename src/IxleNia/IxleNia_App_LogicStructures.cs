/*
 * Defines the data classes for a plot's view settings, legend entries, coordinate systems, pens
 * and map variable ranges, each with getCopy, copyTo, writeToFile and readFromFile. getCopy builds
 * a default instance and lets copyTo overwrite it, so copyTo must list every field for copies to
 * be complete. Each writer emits a tagged record: an Int32 field id, then that field's value,
 * repeated, closed by id 999. Each reader loops over ids until 999 and assigns matching fields, so
 * field order in the stream is free and absent fields keep the value the object had before the
 * call.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Numerics;
using System.Drawing.Drawing2D;
using System.IO;

namespace IxleNia
{
    /// <summary>
    /// Holds two legend flags; the constructor and the initializers set the same defaults (hidden
    /// legend, frame drawn).
    /// </summary>
    public class MVSettings
    {
        public bool legendVisible = false;
        public bool legendFrameDraw = true;

        public MVSettings()
        {
            legendVisible = false;
            legendFrameDraw = true;
        }

        public MVSettings getCopy()
        {
            MVSettings tmpMVSettings = new MVSettings();
            copyTo(tmpMVSettings);
            return tmpMVSettings;
        }

        public void copyTo(MVSettings cp)
        {
            cp.legendVisible = legendVisible;

            cp.legendFrameDraw = legendFrameDraw;
        }

        /// <summary>
        /// These numbers are written into the stream as Int32 tags, so changing one makes existing
        /// streams load into a different field or fail.
        /// </summary>
        public enum mvSettingsFid
		{
		    FID_LEGEND_VISIBLE = 1,
		    FID_LEGEND_FRAME = 2,
		    FID_END = 999
		}

		/// <summary>
		/// The trailing FID_END tag is what lets readFromFile stop without knowing how many fields
		/// follow.
		/// </summary>
		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)mvSettingsFid.FID_LEGEND_VISIBLE);
            binWriter.Write(legendVisible);

			binWriter.Write((Int32)mvSettingsFid.FID_LEGEND_FRAME);
            binWriter.Write(legendFrameDraw);

			binWriter.Write((Int32)mvSettingsFid.FID_END);
		}
		
		/// <summary>
		/// Returns false at the first unknown tag without reading its value, so the stream is left
		/// just past that tag and any fields read before it stay changed; a stream that ends before
		/// FID_END makes BinaryReader throw EndOfStreamException.
		/// </summary>
		public Boolean readFromFile(BinaryReader binReader) {
	        mvSettingsFid mvFid;

		    // The loop condition tests each tag before the switch, so an FID_END tag ends the loop
		    // and is never dispatched.
		    for (mvFid = (mvSettingsFid) binReader.ReadInt32();
		         mvFid != mvSettingsFid.FID_END;
		         mvFid = (mvSettingsFid) binReader.ReadInt32())
		    {
				switch (mvFid)
				{
					case mvSettingsFid.FID_END:
					    break;

					case mvSettingsFid.FID_LEGEND_VISIBLE:
					    legendVisible = binReader.ReadBoolean();
					    break;

					case mvSettingsFid.FID_LEGEND_FRAME:
					    legendFrameDraw = binReader.ReadBoolean();
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }

    /// <summary>
    /// One legend entry: an on/off flag, its text and an integer position, stored as given with no
    /// range check.
    /// </summary>
    public class MVLegendData
    {
        public bool active = false;
        public String text = String.Empty;
        public Int32 position = 0;

        public MVLegendData()
        {
            active = false;
            text = string.Empty;
            position = 0;
        }

        public MVLegendData getCopy()
        {
            MVLegendData tmpMVLegendData = new MVLegendData();
            copyTo(tmpMVLegendData);
            return tmpMVLegendData;
        }

        /// <summary>
        /// Strings are immutable, so sharing the text reference keeps the copy independent.
        /// </summary>
        public void copyTo(MVLegendData cp)
        {
            cp.active = active;
            cp.text = text;
            cp.position = position;
        }

        /// <summary>
        /// Replaces every "$y" in the legend text by the name of the plotted quantity.
        /// </summary>
        public void SubstituteYInText(string yName)
        {
            // The replacement is ordinal and case-sensitive and hits every occurrence, e.g. "gain
            // of $y" with "V1" becomes "gain of V1"; after the first call no marker is left, so a
            // second call with another name changes nothing.
            text = text.Replace("$y", yName);
        }

        public enum mvLegendFid
		{
		    FID_ACTIVE = 1,
		    FID_TEXT = 2,
		    FID_POSITION = 3,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)mvLegendFid.FID_ACTIVE);
            binWriter.Write(active);

			binWriter.Write((Int32)mvLegendFid.FID_TEXT);
            // BinaryWriter writes the string with a length prefix, which ReadString uses to read
            // it back; a null text would make this call throw ArgumentNullException.
            binWriter.Write(text);

			binWriter.Write((Int32)mvLegendFid.FID_POSITION);
            binWriter.Write(position);

			binWriter.Write((Int32)mvLegendFid.FID_END);
		}

		public Boolean readFromFile(BinaryReader binReader) {
	        mvLegendFid mvFid;

		    for (mvFid = (mvLegendFid) binReader.ReadInt32();
		         mvFid != mvLegendFid.FID_END;
		         mvFid = (mvLegendFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case mvLegendFid.FID_END:
					    break;

					case mvLegendFid.FID_ACTIVE:
					    active = binReader.ReadBoolean();
					    break;

					case mvLegendFid.FID_TEXT:
					    text = binReader.ReadString();
					    break;

					case mvLegendFid.FID_POSITION:
					    position = binReader.ReadInt32();
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }

    /// <summary>
    /// Describes one plot axis frame: type, axis ranges, a two-value point x0, grid start and
    /// spacing, linear or logarithmic axis styles, a dB flag for y and axis labels.
    /// </summary>
    public class MVCoordSys
    {
        public enum mvCSType
        {
            UNDEF = 0,
            ABSOLUTE_VALUE = 1,
            ARGUMENT = 2,
            PLOT = 3,
            MAPPING = 4
        }

        public enum mvCSStyle
        {
            LINEAR = 1,
            LOGARITHM = 2
        }

        public mvCSType csType;

        public double xmin, ymin, xmax, ymax;

        /// <summary>
        /// Kept as a fixed two-element array; in every preset x0[0] lies inside the x range and
        /// x0[1] inside the y range.
        /// </summary>
        public double[] x0;

        public double grid_xstart, grid_ystart, grid_xdelta, grid_ydelta;

        public bool grid_LinesVisible;

        public mvCSStyle xStyle, yStyle;
        public bool yStyle_dB;

        public string labelx, labely;

        /// <summary>
        /// Sets only csType and allocates x0, leaving numbers at 0, labels null and both styles at
        /// 0, which is not a defined mvCSStyle member; getCopy relies on this constructor and then
        /// overwrites every field.
        /// </summary>
        public MVCoordSys()
        {
            csType = mvCSType.ABSOLUTE_VALUE;
            x0 = new double[2];
        }

        /// <summary>
        /// Fills all fields from a preset for the given type; UNDEF has no case, so such an object
        /// keeps x0 null and every other field at its default.
        /// </summary>
        public MVCoordSys(mvCSType mvCST)
        {
            csType = mvCST;
            switch (csType)
            {
                case mvCSType.ABSOLUTE_VALUE:
                    xmin = 0.1;
                    ymin = 0.001;
                    xmax = 100000;
                    ymax = 3.2;
                    x0 = new double[2];
                    x0[0] = 0.1;
                    x0[1] = 0.001;
                    grid_xstart = 0.1;
                    grid_ystart = 0.001;
                    grid_xdelta = 1;
                    grid_ydelta = 1;
                    grid_LinesVisible = true;
                    xStyle = mvCSStyle.LOGARITHM;
                    yStyle = mvCSStyle.LOGARITHM;
                    yStyle_dB = true;
                    labelx = "omega [1/s]";
                    labely = "|V| [dB]";
                    break;

                case mvCSType.ARGUMENT:
                    xmin = 0.1;
                    ymin = -3.1416;
                    xmax = 100000;
                    ymax = 3.142;
                    x0 = new double[2];
                    x0[0] = 0.1;
                    x0[1] = 0.0;
                    grid_xstart = 0.1;
                    grid_ystart = -3.1416;
                    grid_xdelta = 1;
                    grid_ydelta = 0.7854;
                    grid_LinesVisible = true;
                    xStyle = mvCSStyle.LOGARITHM;
                    yStyle = mvCSStyle.LINEAR;
                    yStyle_dB = false;
                    labelx = "omega [1/s]";
                    labely = "phi";
                    break;
                
                // The PLOT and MAPPING presets below set identical values field for field; only
                // csType tells them apart.
                case mvCSType.PLOT:
                    xmin = -3.0;
                    ymin = -1.5;
                    xmax = 3.0;
                    ymax = 1.5;
                    x0 = new double[2];
                    x0[0] = 0.0;
                    x0[1] = 0.0;
                    grid_xstart = -3.0;
                    grid_ystart = -1.5;
                    grid_xdelta = 0.5;
                    grid_ydelta = 0.5;
                    grid_LinesVisible = true;
                    xStyle = mvCSStyle.LINEAR;
                    yStyle = mvCSStyle.LINEAR;
                    yStyle_dB = false;
                    labelx = "Re{}";
                    labely = "Im{}";
                    break;

                case mvCSType.MAPPING:
                    xmin = -3.0;
                    ymin = -1.5;
                    xmax = 3.0;
                    ymax = 1.5;
                    x0 = new double[2];
                    x0[0] = 0.0;
                    x0[1] = 0.0;
                    grid_xstart = -3.0;
                    grid_ystart = -1.5;
                    grid_xdelta = 0.5;
                    grid_ydelta = 0.5;
                    grid_LinesVisible = true;
                    xStyle = mvCSStyle.LINEAR;
                    yStyle = mvCSStyle.LINEAR;
                    yStyle_dB = false;
                    labelx = "Re{}";
                    labely = "Im{}";
                    break;
            }
        }

        public MVCoordSys getCopy()
        {
            MVCoordSys tmpMVCoordSys = new MVCoordSys();
            copyTo(tmpMVCoordSys);
            return tmpMVCoordSys;
        }

        /// <summary>
        /// x0 is copied element by element into the target's own array, so cp.x0 must already be a
        /// two-element array, as both constructors allocate except for UNDEF.
        /// </summary>
        public void copyTo(MVCoordSys cp)
        {
            cp.csType = csType;

            cp.xmin = xmin;
            cp.ymin = ymin;
            cp.xmax = xmax;
            cp.ymax = ymax;

            cp.x0[0] = x0[0];
            cp.x0[1] = x0[1];

            cp.grid_xstart = grid_xstart;
            cp.grid_ystart = grid_ystart;
            cp.grid_xdelta = grid_xdelta;
            cp.grid_ydelta = grid_ydelta;

            cp.grid_LinesVisible = grid_LinesVisible;

            cp.xStyle = xStyle;
            cp.yStyle = yStyle;
            cp.yStyle_dB = yStyle_dB;

            cp.labelx = labelx;
            cp.labely = labely;
        }

        /// <summary>
        /// Returns the grid line count along x as a double, not rounded, or -1 when grid_xdelta is
        /// not positive or a logarithmic axis has a non-positive xmax or grid_xstart.
        /// </summary>
        public double getNrOfGrid_xLines()
        {
            if (grid_xdelta > 0)
            {
                if (xStyle == mvCSStyle.LOGARITHM)
                {
                    if (xmax <= 0 || grid_xstart <= 0)
                    {
                        return -1;
                    };
                    // On a log axis the count is ten per decade and grid_xdelta's value is not
                    // used: the ABSOLUTE_VALUE preset gives 10*log10(100000/0.1) = 10*6 = 60.
                    return 10*(Math.Log10(xmax/grid_xstart));
                }
                else
                {
                    // With the PLOT preset this is (3.0 - (-3.0)) / 0.5 = 12.
                    return (xmax - grid_xstart)/grid_xdelta;
                };
            }
            else
            {
                return -1.0;
            };
        }

        /// <summary>
        /// Same rules as getNrOfGrid_xLines applied to the y fields; the ARGUMENT preset gives
        /// (3.142 + 3.1416) / 0.7854, about 8.0006, so callers get a fractional count.
        /// </summary>
        public double getNrOfGrid_yLines()
        {
            if (grid_ydelta > 0)
            {
                if (yStyle == mvCSStyle.LOGARITHM)
                {
                    if (ymax <= 0 || grid_ystart <= 0)
                    {
                        return -1;
                    };
                    return 10*(Math.Log10(ymax/grid_ystart));
                }
                else
                {
                    return (ymax - grid_ystart)/grid_ydelta;
                };
            }
            else
            {
                return -1.0;
            };
        }

        /// <summary>
        /// Returns true at the first field that differs and false only if all match; doubles are
        /// compared exactly, so a NaN field always counts as differing, while String.Compare is
        /// culture-sensitive and treats two null labels as equal.
        /// </summary>
        public bool differsFrom(MVCoordSys cp)
        {
            if (cp.csType != csType)   { return true; };

            if (cp.xmin != xmin)   { return true; };
            if (cp.ymin != ymin)   { return true; };
            if (cp.xmax != xmax)   { return true; };
            if (cp.ymax != ymax)   { return true; };

            if (cp.x0[0] != x0[0])   { return true; };
            if (cp.x0[1] != x0[1])   { return true; };

            if (cp.grid_xstart != grid_xstart)   { return true; };
            if (cp.grid_ystart != grid_ystart)   { return true; };
            if (cp.grid_xdelta != grid_xdelta)   { return true; };
            if (cp.grid_ydelta != grid_ydelta)   { return true; };

            if (cp.grid_LinesVisible != grid_LinesVisible)   { return true; };

            if (cp.xStyle != xStyle)   { return true; };
            if (cp.yStyle != yStyle)   { return true; };
            if (cp.yStyle_dB != yStyle_dB) { return true; };

            if (String.Compare(cp.labelx, labelx) != 0) { return true; };
            if (String.Compare(cp.labely, labely) != 0) { return true; };

            return false;
        }

        /// <summary>
        /// Ids are matched by value, not position, so the writer can put FID_TYPE first even though
        /// its number is 16.
        /// </summary>
        public enum mvCSFid
		{
		    FID_XMIN = 1,
		    FID_YMIN = 2,
		    FID_XMAX = 3,
		    FID_YMAX = 4,
		    FID_X0_0 = 5,
		    FID_X0_1 = 6,
		    FID_GRID_XSTART = 7,
		    FID_GRID_YSTART = 8,
		    FID_GRID_XDELTA = 9,
		    FID_GRID_YDELTA = 10,
		    FID_GRID_LINESVISIBLE = 11,
		    FID_XSTYLE = 12,
		    FID_YSTYLE = 13,
		    FID_LABELX = 14,
		    FID_LABELY = 15,
		    FID_TYPE = 16,
		    FID_YSTYLE_DB = 17,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
		    binWriter.Write((Int32)mvCSFid.FID_TYPE);
            binWriter.Write((Int32)csType);

			binWriter.Write((Int32)mvCSFid.FID_XMIN);
            binWriter.Write(xmin);

			binWriter.Write((Int32)mvCSFid.FID_YMIN);
            binWriter.Write(ymin);

			binWriter.Write((Int32)mvCSFid.FID_XMAX);
            binWriter.Write(xmax);

			binWriter.Write((Int32)mvCSFid.FID_YMAX);
            binWriter.Write(ymax);

			binWriter.Write((Int32)mvCSFid.FID_X0_0);
            binWriter.Write(x0[0]);

			binWriter.Write((Int32)mvCSFid.FID_X0_1);
            binWriter.Write(x0[1]);

			binWriter.Write((Int32)mvCSFid.FID_GRID_XSTART);
            binWriter.Write(grid_xstart);

			binWriter.Write((Int32)mvCSFid.FID_GRID_YSTART);
            binWriter.Write(grid_ystart);

			binWriter.Write((Int32)mvCSFid.FID_GRID_XDELTA);
            binWriter.Write(grid_xdelta);

			binWriter.Write((Int32)mvCSFid.FID_GRID_YDELTA);
            binWriter.Write(grid_ydelta);

			binWriter.Write((Int32)mvCSFid.FID_GRID_LINESVISIBLE);
            binWriter.Write(grid_LinesVisible);

			binWriter.Write((Int32)mvCSFid.FID_XSTYLE);
            binWriter.Write((Int32)xStyle);

			binWriter.Write((Int32)mvCSFid.FID_YSTYLE);
            binWriter.Write((Int32)yStyle);

			binWriter.Write((Int32)mvCSFid.FID_YSTYLE_DB);
            binWriter.Write(yStyle_dB);

			binWriter.Write((Int32)mvCSFid.FID_LABELX);
            binWriter.Write(labelx);

			binWriter.Write((Int32)mvCSFid.FID_LABELY);
            binWriter.Write(labely);

			binWriter.Write((Int32)mvCSFid.FID_END);
		}

		/// <summary>
		/// Enum values are cast from raw Int32s without checking, so undefined numbers are kept as
		/// they are; the x0 cases write into the existing array, which must be allocated.
		/// </summary>
		public Boolean readFromFile(BinaryReader binReader) {
	        mvCSFid mvFid;

		    for (mvFid = (mvCSFid) binReader.ReadInt32();
		         mvFid != mvCSFid.FID_END;
		         mvFid = (mvCSFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case mvCSFid.FID_END:
					    break;

					case mvCSFid.FID_TYPE:
                        csType = (mvCSType) binReader.ReadInt32();
					    break;

					case mvCSFid.FID_XMIN:
                        xmin = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_YMIN:
                        ymin = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_XMAX:
                        xmax = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_YMAX:
                        ymax = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_X0_0:
                        x0[0] = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_X0_1:
                        x0[1] = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_GRID_XSTART:
                        grid_xstart = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_GRID_YSTART:
                        grid_ystart = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_GRID_XDELTA:
                        grid_xdelta = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_GRID_YDELTA:
                        grid_ydelta = binReader.ReadDouble();
					    break;

					case mvCSFid.FID_GRID_LINESVISIBLE:
                        grid_LinesVisible = binReader.ReadBoolean();
					    break;

					case mvCSFid.FID_XSTYLE:
                        xStyle = (mvCSStyle) binReader.ReadInt32();
					    break;

					case mvCSFid.FID_YSTYLE:
                        yStyle = (mvCSStyle) binReader.ReadInt32();
					    break;

					case mvCSFid.FID_YSTYLE_DB:
                        yStyle_dB = binReader.ReadBoolean();
					    break;

					case mvCSFid.FID_LABELX:
                        labelx = binReader.ReadString();
					    break;

					case mvCSFid.FID_LABELY:
                        labely = binReader.ReadString();
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }

    /// <summary>
    /// Drawing attributes for one curve: color as a string, line width, a GDI+ DashStyle and a
    /// curve style.
    /// </summary>
    public class MVPen
    {
        public enum MVCurveStyle
        {
            MVLINEAR = 0,
            MVSTAIRS = 1,
            MVCROSSES = 2,
            MVCIRCLES = 3,
            MVBARS_VERTICAL = 4
        };

        public string color;
        public float width;
        public DashStyle dashStyle;
        public MVCurveStyle curveStyle;

        /// <summary>
        /// Leaves color null and width 0; color must be set before writeToFile, because
        /// BinaryWriter.Write(string) throws on null.
        /// </summary>
        public MVPen()
        {
        }

        public MVPen getCopy()
        {
            MVPen tmpMVPen = new MVPen();
            copyTo(tmpMVPen);
            return tmpMVPen;
        }

        public void copyTo(MVPen cp)
        {
            cp.color = color;
            cp.width = width;
            cp.dashStyle = dashStyle;
            cp.curveStyle = curveStyle;
        }

        public enum MVCurveFid
		{
		    FID_COLOR = 1,
		    FID_WIDTH = 2,
		    FID_DASHSTYLE = 3,
		    FID_CURVESTYLE = 4,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)MVCurveFid.FID_COLOR);
            binWriter.Write(color);

			binWriter.Write((Int32)MVCurveFid.FID_WIDTH);
            // Written as a 4-byte float, matching ReadSingle in readFromFile.
            binWriter.Write(width);

			binWriter.Write((Int32)MVCurveFid.FID_DASHSTYLE);
            binWriter.Write((Int32)dashStyle);

			binWriter.Write((Int32)MVCurveFid.FID_CURVESTYLE);
            binWriter.Write((Int32)curveStyle);

			binWriter.Write((Int32)MVCurveFid.FID_END);
		}

		public Boolean readFromFile(BinaryReader binReader) {
	        MVCurveFid mvFid;

		    for (mvFid = (MVCurveFid) binReader.ReadInt32();
		         mvFid != MVCurveFid.FID_END;
		         mvFid = (MVCurveFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case MVCurveFid.FID_END:
					    break;

					case MVCurveFid.FID_COLOR:
					    color = binReader.ReadString();
					    break;

					case MVCurveFid.FID_WIDTH:
					    width = binReader.ReadSingle();
					    break;

					case MVCurveFid.FID_DASHSTYLE:
					    // DashStyle is stored as its Int32 value, so the file holds the GDI+ enum
					    // numbers.
					    dashStyle = (DashStyle) binReader.ReadInt32();
					    break;

					case MVCurveFid.FID_CURVESTYLE:
					    curveStyle = (MVCurveStyle) binReader.ReadInt32();
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }

    /// <summary>
    /// Range of one mapped variable: min and max, a step count and a grid step count, copied and
    /// stored with no validation.
    /// </summary>
    public class MVMapVariablePart
    {
        public double min;
        public double max;
        public int steps;
        public int gridSteps;

        public MVMapVariablePart()
        {
        }

        public MVMapVariablePart getCopy()
        {
            MVMapVariablePart tmpMVMapVariablePart = new MVMapVariablePart();
            copyTo(tmpMVMapVariablePart);
            return tmpMVMapVariablePart;
        }

        public void copyTo(MVMapVariablePart cp)
        {
            cp.min = min;
            cp.max = max;
            cp.steps = steps;
            cp.gridSteps = gridSteps;
        }

        public enum MVMapVarFid
		{
		    FID_MIN = 1,
		    FID_MAX = 2,
		    FID_STEPS = 3,
		    FID_GRIDSTEPS = 4,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)MVMapVarFid.FID_MIN);
            binWriter.Write(min);

			binWriter.Write((Int32)MVMapVarFid.FID_MAX);
            binWriter.Write(max);

			binWriter.Write((Int32)MVMapVarFid.FID_STEPS);
            binWriter.Write(steps);

			binWriter.Write((Int32)MVMapVarFid.FID_GRIDSTEPS);
            binWriter.Write(gridSteps);

			binWriter.Write((Int32)MVMapVarFid.FID_END);
		}

		/// <summary>
		/// Unlike the other readers the switch has no FID_END case, which changes nothing since the
		/// loop condition stops on that tag first.
		/// </summary>
		public Boolean readFromFile(BinaryReader binReader) {
	        MVMapVarFid mvFid;

		    for (mvFid = (MVMapVarFid) binReader.ReadInt32();
		         mvFid != MVMapVarFid.FID_END;
		         mvFid = (MVMapVarFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case MVMapVarFid.FID_MIN:
					    min = binReader.ReadDouble();
					    break;

					case MVMapVarFid.FID_MAX:
					    max = binReader.ReadDouble();
					    break;

					case MVMapVarFid.FID_STEPS:
					    steps = binReader.ReadInt32();
					    break;

					case MVMapVarFid.FID_GRIDSTEPS:
					    gridSteps = binReader.ReadInt32();
					    break;

					default:
						return false;
				};
		    };

		    return true;
		}
    }

}
