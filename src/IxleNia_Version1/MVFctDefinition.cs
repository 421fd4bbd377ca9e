using System;
using System.IO;
using System.Drawing.Drawing2D;
using IxleNia;

namespace IxleNia_Version1
{
    /// <summary>
    /// Function definition. Equality uses the name alone, and the pen and legend are nested
    /// records.
    /// </summary>
    public class MVFctDefinition : IEquatable<MVFctDefinition>
    {
        public String name;
        public String fctStr;
        public String variable;
        public Double xmin;
        public Double xmax;
        public Int32 steps;

        public bool visible;

        public MVPen mvPen;
        public MVLegendData mvLegend;

        /// <summary>
        /// The pen and legend are created here, so copyTo can copy into them without null checks on
        /// the target.
        /// </summary>
        public MVFctDefinition()
        {
            mvPen = new MVPen();
            mvPen.color = "Blue";
            mvPen.width = 1.0f;
            mvPen.dashStyle = DashStyle.Solid;
            mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;

            mvLegend = new MVLegendData();
        }

        public MVFctDefinition getCopy()
        {
            MVFctDefinition tmpMVFctDefinition = new MVFctDefinition();
            copyTo(tmpMVFctDefinition);
            return tmpMVFctDefinition;
        }

        /// <summary>
        /// The pen and legend are copied into the target's own objects, so the copy never shares
        /// them with the source.
        /// </summary>
        public void copyTo(MVFctDefinition cp)
        {
            cp.name = name;
            cp.fctStr = fctStr;
            cp.variable = variable;
            cp.xmin = xmin;
            cp.xmax = xmax;
            cp.steps = steps;
            cp.visible = visible;
            mvPen.copyTo(cp.mvPen);
            mvLegend.copyTo(cp.mvLegend);
        }

		public bool Equals(MVFctDefinition right) {
		    return (string.Compare(name, right.name) == 0);
		}

        public enum mvFctDefFid
		{
		    FID_NAME = 1,
		    FID_FCTSTR = 2,
		    FID_VARIABLE = 3,
		    FID_XMIN = 4,
		    FID_XMAX = 5,
		    FID_STEPS = 6,
		    FID_VISIBLE = 7,
		    FID_LEGEND = 8,
		    FID_PEN = 9,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)mvFctDefFid.FID_NAME);
            binWriter.Write(name);

			binWriter.Write((Int32)mvFctDefFid.FID_FCTSTR);
            binWriter.Write(fctStr);

			binWriter.Write((Int32)mvFctDefFid.FID_VARIABLE);
            binWriter.Write(variable);

			binWriter.Write((Int32)mvFctDefFid.FID_XMIN);
            binWriter.Write(xmin);

			binWriter.Write((Int32)mvFctDefFid.FID_XMAX);
            binWriter.Write(xmax);

			binWriter.Write((Int32)mvFctDefFid.FID_STEPS);
            binWriter.Write(steps);

			binWriter.Write((Int32)mvFctDefFid.FID_VISIBLE);
            binWriter.Write(visible);

			// A nested record follows its tag and ends with its own FID_END. The parent then reads
			// the next tag, so the child's end marker does not end the parent.
			binWriter.Write((Int32)mvFctDefFid.FID_LEGEND);
			mvLegend.writeToFile(binWriter);

			binWriter.Write((Int32)mvFctDefFid.FID_PEN);
			mvPen.writeToFile(binWriter);

			binWriter.Write((Int32)mvFctDefFid.FID_END);
		}

		/// <summary>
		/// A false result from a nested record stops the loop, and that result is returned.
		/// </summary>
		public Boolean readFromFile(BinaryReader binReader) {
	        mvFctDefFid mvFid;
	        bool result = true;

		    for (mvFid = (mvFctDefFid) binReader.ReadInt32();
		         (mvFid != mvFctDefFid.FID_END) && result;
		         mvFid = (mvFctDefFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case mvFctDefFid.FID_END:
					    break;

					case mvFctDefFid.FID_NAME:
					    name = binReader.ReadString();
					    break;

					case mvFctDefFid.FID_FCTSTR:
					    fctStr = binReader.ReadString();
					    break;

					case mvFctDefFid.FID_VARIABLE:
					    variable = binReader.ReadString();
					    break;

					case mvFctDefFid.FID_XMIN:
					    xmin = binReader.ReadDouble();
					    break;

					case mvFctDefFid.FID_XMAX:
					    xmax = binReader.ReadDouble();
					    break;

					case mvFctDefFid.FID_STEPS:
					    steps = binReader.ReadInt32();
					    break;

					case mvFctDefFid.FID_VISIBLE:
					    visible = binReader.ReadBoolean();
					    break;

					case mvFctDefFid.FID_LEGEND:
					    result = mvLegend.readFromFile(binReader);
					    break;

					case mvFctDefFid.FID_PEN:
					    result = mvPen.readFromFile(binReader);
					    break;

					default:
						return false;
				};
		    };

		    return result;
		}
    }
}
