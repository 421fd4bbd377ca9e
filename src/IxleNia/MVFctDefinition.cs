using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Drawing.Drawing2D;
using SelvaRo;

namespace IxleNia
{
    /// <summary>
    /// A function f(variable), evaluated by SelvaRo at steps + 1 points from xmin to xmax.
    /// </summary>
    public class MVFctDefinition : MVSinglePlot
    {
        private enum MVFctDefFid
        {
            FID_BASE = 1,
            FID_FCTSTR = 2,
            FID_VARIABLE = 3,
            FID_XMIN = 4,
            FID_XMAX = 5,
            FID_STEPS = 6,
            FID_END = 999
        }

        public MCFct mcFct;
        public string variable;
        public double xmin;
        public double xmax;
        public int steps;

        public MVFctDefinition() : this(string.Empty) { }

        public MVFctDefinition(string n) : base(n)
        {
            mcFct = new MCFct(n, string.Empty);
            variable = string.Empty;
            mvPen.color = "Blue";
            mvPen.width = 1.0f;
            mvPen.dashStyle = DashStyle.Solid;
            mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;
        }

        public override MVSinglePlot getCopy()
        {
            MVFctDefinition plot = new MVFctDefinition();
            copyTo(plot);
            return plot;
        }

        public void copyTo(MVFctDefinition cp)
        {
            base.copyTo(cp);
            cp.mcFct = mcFct.getCopy();
            cp.variable = variable;
            cp.xmin = xmin;
            cp.xmax = xmax;
            cp.steps = steps;
        }

        public override MVSinglePlotType getSinglePlotType()
        {
            return MVSinglePlotType.FUNCTION;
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
            return !isVariableInPlot(k) && isSymbolInFormula(mcFct.fctStr, k);
        }

        public override bool readFromFile(BinaryReader binReader)
        {
            bool success = true;
            MVFctDefFid fid;
            for (fid = (MVFctDefFid)binReader.ReadInt32(); fid != MVFctDefFid.FID_END && success; fid = (MVFctDefFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MVFctDefFid.FID_BASE:
                        success = base.readFromFile(binReader);
                        break;
                    case MVFctDefFid.FID_FCTSTR:
                        mcFct.fctStr = binReader.ReadString();
                        break;
                    case MVFctDefFid.FID_VARIABLE:
                        variable = binReader.ReadString();
                        break;
                    case MVFctDefFid.FID_XMIN:
                        xmin = binReader.ReadDouble();
                        break;
                    case MVFctDefFid.FID_XMAX:
                        xmax = binReader.ReadDouble();
                        break;
                    case MVFctDefFid.FID_STEPS:
                        steps = binReader.ReadInt32();
                        break;
                    default:
                        return false;
                }
            }
            mcFct.name = name;
            return success;
        }

        public override void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVFctDefFid.FID_BASE);
            base.writeToFile(binWriter);

            binWriter.Write((int)MVFctDefFid.FID_FCTSTR);
            binWriter.Write(mcFct.fctStr);

            binWriter.Write((int)MVFctDefFid.FID_VARIABLE);
            binWriter.Write(variable);

            binWriter.Write((int)MVFctDefFid.FID_XMIN);
            binWriter.Write(xmin);

            binWriter.Write((int)MVFctDefFid.FID_XMAX);
            binWriter.Write(xmax);

            binWriter.Write((int)MVFctDefFid.FID_STEPS);
            binWriter.Write(steps);

            binWriter.Write((int)MVFctDefFid.FID_END);
        }

        /// <summary>
        /// ABSOLUTE_VALUE gives (x, |f|), ARGUMENT (x, arg f) and PLOT (Re f, Im f). On a logarithmic
        /// x axis the points are spread evenly over the decades.
        /// </summary>
        public override MVSinglePlotError prepareSinglePlot(MVCalcParams mvCalcParams, out string rc_str)
        {
            rc_str = string.Empty;
            hasDrawableData = false;
            dataPt = null;
            if (mvCalcParams.mcScalarList == null) return MVSinglePlotError.SCALARLIST_NOT_INITIALIZED;
            if (steps < Const_MinSteps || steps > Const_MaxSteps)
            {
                rc_str = "Schritte [" + steps + "] nicht im Bereich [" + Const_MinSteps + ", " + Const_MaxSteps + "]!";
                return MVSinglePlotError.TOO_MANY_STEPS_ERROR;
            }
            MVCoordSys cs = mvCalcParams.cs;
            bool xLog = (cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) && (cs.csType != MVCoordSys.mvCSType.PLOT);
            if (xLog && (xmin <= 0.0 || xmax <= 0.0))
            {
                rc_str = "Logarithmische x-Achse, aber xmin oder xmax <= 0!";
                return MVSinglePlotError.LOG_SCALE_BUT_NEGATIVE_DATA;
            }
            try
            {
                MCScalar x = new MCScalar(variable, xmin);
                MCExpressionEval eval = createEvaluator(mvCalcParams.mcScalarList, x);
                double[,] pts = new double[steps + 1, Const_DataPtColumns];
                for (int i = 0; i <= steps; i++)
                {
                    MCTask.throwIfCancellationRequested();
                    x.d_value = xLog ? xmin * Math.Pow(xmax / xmin, (double)i / steps) : xmin + (xmax - xmin) * i / steps;
                    Complex f = evaluate(eval, mcFct.fctStr);
                    setPoint(pts, i, cs.csType, x.d_value, f);
                }
                return takeData(pts, cs, out rc_str);
            }
            catch (Exception exc)
            {
                return errorOf(exc, out rc_str);
            }
        }
    }
}
