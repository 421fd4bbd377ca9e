using System;
using System.IO;
using System.Drawing.Drawing2D;
using IxleNia;

namespace IxleNia_Version1
{
    /// <summary>
    /// Mapping definition with one sampling range each for re and im, and two pens, one for the
    /// lines of constant u and one for the lines of constant v. Equality uses the name alone.
    /// </summary>
    public class MVMapDefinition : IEquatable<MVMapDefinition>
    {
        public String name;
        public String mapStr;
        public String variable;
        public mvMapNotation notation;
        public MVMapVariablePart re;
        public MVMapVariablePart im;
        public bool visible;

        public MVPen mvPenUConst;
        public MVPen mvPenVConst;

        public MVLegendData mvLegend;

        /// <summary>
        /// Creates every nested object, so that copyTo and readFromFile can write into them
        /// directly.
        /// </summary>
        public MVMapDefinition()
        {
            mvPenUConst = new MVPen();
            mvPenUConst.color = "Blue";
            mvPenUConst.width = 1.0f;
            mvPenUConst.dashStyle = DashStyle.Solid;
            mvPenUConst.curveStyle = MVPen.MVCurveStyle.MVLINEAR;

            mvPenVConst = new MVPen();
            mvPenVConst.color = "LightBlue";
            mvPenVConst.width = 1.0f;
            mvPenVConst.dashStyle = DashStyle.Solid;
            mvPenVConst.curveStyle = MVPen.MVCurveStyle.MVLINEAR;

            re = new MVMapVariablePart();
            im = new MVMapVariablePart();

            mvLegend = new MVLegendData();
        }

        public MVMapDefinition getCopy()
        {
            MVMapDefinition tmpMVMapDefinition = new MVMapDefinition();
            copyTo(tmpMVMapDefinition);
            return tmpMVMapDefinition;
        }

        /// <summary>
        /// The nested objects are copied into the target's own instances, so they are not shared.
        /// </summary>
        public void copyTo(MVMapDefinition cp)
        {
            cp.name = name;
            cp.mapStr = mapStr;
            cp.variable = variable;
            cp.notation = notation;
            re.copyTo(cp.re);
            im.copyTo(cp.im);
            cp.visible = visible;
            mvPenUConst.copyTo(cp.mvPenUConst);
            mvPenVConst.copyTo(cp.mvPenVConst);
            mvLegend.copyTo(cp.mvLegend);
        }

		public bool Equals(MVMapDefinition right) {
		    return (string.Compare(name, right.name) == 0);
		}

        public enum mvMapNotation
        {
            CARTESIAN = 0,
            POLAR = 1,
        }

        public enum mvMapDefFid
		{
		    FID_NAME = 1,
		    FID_MAPSTR = 2,
		    FID_VARIABLE = 3,
		    FID_NOTATION = 4,
		    FID_RE_MAPVAR = 5,
		    FID_IM_MAPVAR = 6,
		    FID_VISIBLE = 7,
		    FID_U_PEN = 8,
		    FID_V_PEN = 9,
		    FID_LEGEND = 10,
		    FID_END = 999
		}

		public void writeToFile(BinaryWriter binWriter) {
			binWriter.Write((Int32)mvMapDefFid.FID_NAME);
            binWriter.Write(name);

			binWriter.Write((Int32)mvMapDefFid.FID_MAPSTR);
            binWriter.Write(mapStr);

			binWriter.Write((Int32)mvMapDefFid.FID_VARIABLE);
            binWriter.Write(variable);

			// The write order does not follow the tag numbers. Reading is keyed by tag, so this
			// order does not matter.
			binWriter.Write((Int32)mvMapDefFid.FID_VISIBLE);
            binWriter.Write(visible);

			binWriter.Write((Int32)mvMapDefFid.FID_NOTATION);
            binWriter.Write((Int32)notation);

			binWriter.Write((Int32)mvMapDefFid.FID_RE_MAPVAR);
			re.writeToFile(binWriter);

			binWriter.Write((Int32)mvMapDefFid.FID_IM_MAPVAR);
			im.writeToFile(binWriter);

			binWriter.Write((Int32)mvMapDefFid.FID_U_PEN);
			mvPenUConst.writeToFile(binWriter);

			binWriter.Write((Int32)mvMapDefFid.FID_V_PEN);
			mvPenVConst.writeToFile(binWriter);

			binWriter.Write((Int32)mvMapDefFid.FID_LEGEND);
			mvLegend.writeToFile(binWriter);

			binWriter.Write((Int32)mvMapDefFid.FID_END);
		}

		public Boolean readFromFile(BinaryReader binReader) {
	        mvMapDefFid mvFid;
	        bool result = true;

		    // Only the legend's result is passed on to result; the other nested reads do not
		    // change it.
		    for (mvFid = (mvMapDefFid) binReader.ReadInt32();
		         (mvFid != mvMapDefFid.FID_END) && result;
		         mvFid = (mvMapDefFid) binReader.ReadInt32())
		    {
		        switch (mvFid)
				{
					case mvMapDefFid.FID_END:
					    break;

					case mvMapDefFid.FID_NAME:
					    name = binReader.ReadString();
					    break;

					case mvMapDefFid.FID_MAPSTR:
					    mapStr = binReader.ReadString();
					    break;

					case mvMapDefFid.FID_VARIABLE:
					    variable = binReader.ReadString();
					    break;

					case mvMapDefFid.FID_VISIBLE:
					    visible = binReader.ReadBoolean();
					    break;

					case mvMapDefFid.FID_NOTATION:
					    notation = (mvMapNotation) binReader.ReadInt32();
					    break;

					case mvMapDefFid.FID_RE_MAPVAR:
					    re.readFromFile(binReader);
					    break;

					case mvMapDefFid.FID_IM_MAPVAR:
					    im.readFromFile(binReader);
					    break;

					case mvMapDefFid.FID_U_PEN:
					    mvPenUConst.readFromFile(binReader);
					    break;

					case mvMapDefFid.FID_V_PEN:
					    mvPenVConst.readFromFile(binReader);
					    break;

					case mvMapDefFid.FID_LEGEND:
					    result = mvLegend.readFromFile(binReader);
					    break;

					default:
						return false;
				};
		    };

		    return result;
		}
    }
}
