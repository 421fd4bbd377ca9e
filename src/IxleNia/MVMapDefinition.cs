using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Drawing.Drawing2D;
using SelvaRo;

namespace IxleNia
{
    /// <summary>
    /// A conformal mapping w = f(variable). The grid of the variable is z = u + j v (CARTESIAN) or
    /// z = r e^(j phi) (POLAR), with u or r in the range re and v or phi in the range im. Each
    /// range has gridSteps + 1 grid lines and steps + 1 points along the lines of the other one.
    /// mapDataUPt holds the images of the lines u = konst. (r = konst.), mapDataVPt those of
    /// v = konst. (phi = konst.), as [line, point, Re/Im].
    /// </summary>
    public class MVMapDefinition : MVSinglePlot
    {
        public enum mvMapNotation
        {
            CARTESIAN = 0,
            POLAR = 1,
        }

        private enum MVMapDefFid
        {
            FID_BASE = 1,
            FID_MAPSTR = 2,
            FID_VARIABLE = 3,
            FID_NOTATION = 4,
            FID_RE_MAPVAR = 5,
            FID_IM_MAPVAR = 6,
            FID_U_PEN = 7,
            FID_V_PEN = 8,
            FID_END = 999
        }

        public string mapStr;
        public string variable;
        public mvMapNotation notation;
        public MVMapVariablePart re;
        public MVMapVariablePart im;
        public MVPen mvPenUConst;
        public MVPen mvPenVConst;
        public double[,,]? mapDataUPt;
        public double[,,]? mapDataVPt;

        public MVMapDefinition() : this(string.Empty) { }

        public MVMapDefinition(string n) : base(n)
        {
            mapStr = string.Empty;
            variable = string.Empty;
            notation = mvMapNotation.CARTESIAN;
            re = new MVMapVariablePart();
            im = new MVMapVariablePart();
            mvPenUConst = new MVPen { color = "Blue", width = 1.0f, dashStyle = DashStyle.Solid, curveStyle = MVPen.MVCurveStyle.MVLINEAR };
            mvPenVConst = new MVPen { color = "LightBlue", width = 1.0f, dashStyle = DashStyle.Solid, curveStyle = MVPen.MVCurveStyle.MVLINEAR };
            mvPenUConst.copyTo(mvPen);
        }

        public override MVSinglePlot getCopy()
        {
            MVMapDefinition plot = new MVMapDefinition();
            copyTo(plot);
            return plot;
        }

        public void copyTo(MVMapDefinition cp)
        {
            base.copyTo(cp);
            cp.mapStr = mapStr;
            cp.variable = variable;
            cp.notation = notation;
            cp.re = re.getCopy();
            cp.im = im.getCopy();
            cp.mvPenUConst = mvPenUConst.getCopy();
            cp.mvPenVConst = mvPenVConst.getCopy();
            cp.mapDataUPt = (double[,,]?)mapDataUPt?.Clone();
            cp.mapDataVPt = (double[,,]?)mapDataVPt?.Clone();
        }

        public override MVSinglePlotType getSinglePlotType()
        {
            return MVSinglePlotType.MAPPING;
        }

        public override string getPlotYNameString()
        {
            return name + "(" + variable + ")";
        }

        public override bool isVariableInPlot(string k)
        {
            return string.Compare(variable, k) == 0;
        }

        public override bool isAsConstantInUse(string k)
        {
            return !isVariableInPlot(k) && isSymbolInFormula(mapStr, k);
        }

        public override bool readFromFile(BinaryReader binReader)
        {
            bool success = true;
            MVMapDefFid fid;
            for (fid = (MVMapDefFid)binReader.ReadInt32(); fid != MVMapDefFid.FID_END && success; fid = (MVMapDefFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MVMapDefFid.FID_BASE:
                        success = base.readFromFile(binReader);
                        break;
                    case MVMapDefFid.FID_MAPSTR:
                        mapStr = binReader.ReadString();
                        break;
                    case MVMapDefFid.FID_VARIABLE:
                        variable = binReader.ReadString();
                        break;
                    case MVMapDefFid.FID_NOTATION:
                        notation = (mvMapNotation)binReader.ReadInt32();
                        break;
                    case MVMapDefFid.FID_RE_MAPVAR:
                        success = re.readFromFile(binReader);
                        break;
                    case MVMapDefFid.FID_IM_MAPVAR:
                        success = im.readFromFile(binReader);
                        break;
                    case MVMapDefFid.FID_U_PEN:
                        success = mvPenUConst.readFromFile(binReader);
                        break;
                    case MVMapDefFid.FID_V_PEN:
                        success = mvPenVConst.readFromFile(binReader);
                        break;
                    default:
                        return false;
                }
            }
            mapDataUPt = null;
            mapDataVPt = null;
            return success;
        }

        public override void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVMapDefFid.FID_BASE);
            base.writeToFile(binWriter);

            binWriter.Write((int)MVMapDefFid.FID_MAPSTR);
            binWriter.Write(mapStr);

            binWriter.Write((int)MVMapDefFid.FID_VARIABLE);
            binWriter.Write(variable);

            binWriter.Write((int)MVMapDefFid.FID_NOTATION);
            binWriter.Write((int)notation);

            binWriter.Write((int)MVMapDefFid.FID_RE_MAPVAR);
            re.writeToFile(binWriter);

            binWriter.Write((int)MVMapDefFid.FID_IM_MAPVAR);
            im.writeToFile(binWriter);

            binWriter.Write((int)MVMapDefFid.FID_U_PEN);
            mvPenUConst.writeToFile(binWriter);

            binWriter.Write((int)MVMapDefFid.FID_V_PEN);
            mvPenVConst.writeToFile(binWriter);

            binWriter.Write((int)MVMapDefFid.FID_END);
        }

        private Complex getZ(double u, double v)
        {
            return (notation == mvMapNotation.POLAR) ? Complex.FromPolarCoordinates(u, v) : new Complex(u, v);
        }

        private static double getValue(MVMapVariablePart part, int k, int count)
        {
            return part.min + (part.max - part.min) * k / count;
        }

        // images of the lines where the value of constPart is constant and runs along varPart
        private double[,,] calcGridLines(MCExpressionEval eval, MCScalar z, MVMapVariablePart constPart, MVMapVariablePart varPart, bool uIsConst)
        {
            double[,,] pts = new double[constPart.gridSteps + 1, varPart.steps + 1, 2];
            for (int k = 0; k <= constPart.gridSteps; k++)
            {
                double c = getValue(constPart, k, constPart.gridSteps);
                for (int i = 0; i <= varPart.steps; i++)
                {
                    MCTask.throwIfCancellationRequested();
                    double t = getValue(varPart, i, varPart.steps);
                    z.z_value = uIsConst ? getZ(c, t) : getZ(t, c);
                    Complex w = evaluate(eval, mapStr);
                    pts[k, i, 0] = w.Real;
                    pts[k, i, 1] = w.Imaginary;
                }
            }
            return pts;
        }

        public override MVSinglePlotError prepareSinglePlot(MVCalcParams mvCalcParams, out string rc_str)
        {
            rc_str = string.Empty;
            hasDrawableData = false;
            dataPt = null;
            mapDataUPt = null;
            mapDataVPt = null;
            if (mvCalcParams.mcScalarList == null) return MVSinglePlotError.SCALARLIST_NOT_INITIALIZED;
            foreach (MVMapVariablePart part in new[] { re, im })
            {
                if (part.steps < Const_MinSteps || part.steps > Const_MaxSteps || part.gridSteps < Const_MinSteps || part.gridSteps > Const_MaxSteps)
                {
                    rc_str = "Schritte oder Gitterlinien nicht im Bereich [" + Const_MinSteps + ", " + Const_MaxSteps + "]!";
                    return MVSinglePlotError.TOO_MANY_STEPS_ERROR;
                }
            }
            try
            {
                MCScalar z = new MCScalar(variable, Complex.Zero);
                MCExpressionEval eval = createEvaluator(mvCalcParams.mcScalarList, z);
                mapDataUPt = calcGridLines(eval, z, re, im, true);
                mapDataVPt = calcGridLines(eval, z, im, re, false);
                hasDrawableData = true;
                return MVSinglePlotError.NO_ERROR;
            }
            catch (Exception exc)
            {
                mapDataUPt = null;
                mapDataVPt = null;
                return errorOf(exc, out rc_str);
            }
        }
    }
}
