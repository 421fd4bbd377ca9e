/*
 * Holds a named graphic (coordinate system, list of plot names, settings) and single plots (pen,
 * legend, computed points), and saves both to a tagged binary stream. Each field is written as an
 * Int32 tag followed by its value, and reading loops over tags until an end tag. MVSinglePlot is
 * the base for the plot kinds. readMVSinglePlot and writeMVSinglePlot put a type code in front of
 * each plot record, so the reader can create the matching subclass before its virtual readFromFile
 * runs. Calculation helpers evaluate formulas over the model's scalars plus the plot's variable,
 * map complex results into two-column points, and keep the points only if logarithmic axes get
 * positive values. MVVarious holds message-box and grid-header helpers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using SelvaRo;

#pragma warning disable IDE1006
namespace IxleNia
{
    /// <summary>
    /// A graphic known by its name: equality compares names only, and plots are attached by the
    /// strings in mvPlotNamesList rather than by reference.
    /// </summary>
    public class MVGraphics : IEquatable<MVGraphics>
    {
        /// <summary>
        /// Tags written as Int32 before each field. The numbers are part of the stream format, so
        /// changing one breaks reading of streams written with the old value.
        /// </summary>
        private enum MVFileFid
        {
            MVNAME = 1,
            MVCOORDSYS = 2,
            /// <summary>
            /// This tag is repeated once per plot name, so the list is stored as tag/string pairs
            /// with no count in front.
            /// </summary>
            MVPLOTNAMES = 3,  // mvPlotList
            MVSETTINGS = 4,
            MVEND = 999
        }

        public string name;
        public MVCoordSys cs;
        public List<string> mvPlotNamesList;
        public MVSettings mvSettings;

        /// <summary>
        /// Delegates so that every instance starts with an empty name and non-null members.
        /// </summary>
        public MVGraphics() : this(string.Empty) { }

        public MVGraphics(string n) 
        {
            this.name = n;   // init name
            cs = new MVCoordSys();
            mvPlotNamesList = new List<string>();
            mvSettings = new MVSettings(); 
        }

        /// <summary>
        /// Builds a new instance and fills it through copyTo. The plot-name list is a new List, and
        /// cs and mvSettings come from their own getCopy.
        /// </summary>
        public MVGraphics getCopy()
        {
            MVGraphics graphics = new MVGraphics();
            copyTo(graphics);
            return graphics;
        }

        /// <summary>
        /// Overwrites every field of cp. A null cs, list or settings here stays null in the target
        /// instead of being replaced by a default.
        /// </summary>
        public void copyTo(MVGraphics cp)
        {
            cp.name = this.name;
            cp.cs = this.cs?.getCopy();
            if (mvPlotNamesList != null)
            {
                cp.mvPlotNamesList = new List<string>(mvPlotNamesList);
            }
            else cp.mvPlotNamesList = null;
            cp.mvSettings = mvSettings?.getCopy();
        }

        /// <summary>
        /// Only the names are compared, with culture-sensitive string.Compare, so two graphics with
        /// the same name but different plots count as equal.
        /// </summary>
        public bool Equals(MVGraphics right)
        {
            int comp;
            comp = string.Compare(this.name, right.name);
            if (comp == 0) return true;
            return false;
        }

        /// <summary>
        /// Keeps the name and empties the existing list object, so any other holder of that list
        /// sees it emptied too.
        /// </summary>
        public void Clear()
        {
            cs = new MVCoordSys();
            mvPlotNamesList.Clear();
            mvSettings = new MVSettings();
        }


        /// <summary>
        /// Resets all fields first, so tags missing from the stream leave defaults instead of
        /// earlier values. The loop stops at MVEND, at the first nested reader that returns false,
        /// or at an unknown tag.
        /// </summary>
        public bool readFromFile(BinaryReader binReader)
        {
            this.name = string.Empty;
            cs = new MVCoordSys();
            mvPlotNamesList = new List<string>();
            mvSettings = new MVSettings();
            MVFileFid fid;
            bool success = true;
            bool ending = false;
            // Example: the stream 1,"G1",3,"p1",3,"p2",999 gives name G1 and plot names p1 and p2,
            // while cs and settings stay fresh defaults because tags 2 and 4 never appear.
            while (!ending && success)
            {
                fid = (MVFileFid)(binReader.ReadInt32());
                switch (fid)
                {
                    case MVFileFid.MVNAME:
                        this.name = binReader.ReadString();
                        break;
                    case MVFileFid.MVCOORDSYS:
                        success = cs.readFromFile(binReader);
                        break;
                    case MVFileFid.MVPLOTNAMES:
                        string plotName;
                        plotName = binReader.ReadString();
                        mvPlotNamesList.Add(plotName);
                        break;
                    case MVFileFid.MVSETTINGS:
                        success = mvSettings.readFromFile(binReader);
                        break;
                    case MVFileFid.MVEND:
                        ending = true;
                        break;
                    // An unknown tag can't be skipped because its payload length is unknown, so
                    // reading stops with the instance only partly filled.
                    default:
                        return false;
                }
            }
            // Reached either after MVEND with success true or after a nested reader returned
            // false.
            return success;
        }


        /// <summary>
        /// Writes name, coordinate system, each plot name, settings and then the end tag. The
        /// reader accepts the tags in any order. cs, the list and mvSettings must be non-null here,
        /// since every section is written.
        /// </summary>
        public void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVFileFid.MVNAME);
            binWriter.Write(this.name);   // writeTo Fid1

            binWriter.Write((int)MVFileFid.MVCOORDSYS);
            cs.writeToFile(binWriter);

            // An empty list writes no tag and reads back as an empty list.
            foreach (string plotNameStr in mvPlotNamesList)
            {
                binWriter.Write((int)MVFileFid.MVPLOTNAMES);
                binWriter.Write(plotNameStr);
            }

            binWriter.Write((int)MVFileFid.MVSETTINGS);
            mvSettings.writeToFile(binWriter);

            binWriter.Write((int)MVFileFid.MVEND);
        }
    }


    /// <summary>
    /// Base plot holding style and computed points. Subclasses report their kind through
    /// getSinglePlotType and override reading, writing and point preparation.
    /// </summary>
    public class MVSinglePlot : IEquatable<MVSinglePlot>
    {
        public string name;
        public bool visible;
        public MVPen mvPen;
        public MVLegendData mvLegend;
        /// <summary>
        /// One row per point. setPoint fills column 0 with x and column 1 with y, and the
        /// Const_DataPtColumns constants give three columns for several other methods.
        /// </summary>
        public double[,]? dataPt;
        /// <summary>
        /// Set true only when takeData accepts points. readFromFile and the base prepareSinglePlot
        /// reset it to false.
        /// </summary>
        public bool hasDrawableData;
        public List<string>? mvGraphicNamesList;

        /// <summary>
        /// writeMVSinglePlot writes these codes as Int32 in front of each plot record, so their
        /// numbers are part of the stream format.
        /// </summary>
        public enum MVSinglePlotType
        {
            UNDEF = -1,
            BASE = 0,
            FUNCTION = 1,
            DATASET = 2,
            PARAMFCT = 3,
            MAPPING = 4,
            DGL1GEW = 10,
            DGL2GEW = 11,
            DGLNGEW = 12,
            DGLSYSGEW = 13,
            DGLGEW = 14,  // special type to indicate any type of ODE
            DGLADDFCT = 15,  // zusätzliche Funktion, die nichts mit CA zu tun hat
            EOL = 999
        }
        /// <summary>
        /// Tags inside one plot record. They are separate from MVFileFid even though both use 999
        /// as the end tag.
        /// </summary>
        private enum MVSinglePlotFid
        {
            FID_NAME = 1,
            FID_VISIBLE = 2,
            FID_PEN = 3,
            FID_LEGEND = 4,
            FID_END = 999
        }

        /// <summary>
        /// Negative values mark aborts, zero is success, and the unnumbered values count up from 1
        /// in declaration order (NOT_VISIBLE is 1), so reordering them changes their numbers.
        /// </summary>
        public enum MVSinglePlotError
        {
            UNDEF = -3,
            CANCELLED_BY_USER = -2,
            EXCEPTION = -1,
            NO_ERROR = 0,
            NOT_VISIBLE,
            FILE_DOES_NOT_EXIST,
            COLUMNS_IN_FILE_ERROR,
            FILE_DATA_ERROR,
            LOG_SCALE_BUT_NEGATIVE_DATA,
            DATA_NOT_REAL_ERROR,
            TOO_MANY_ROWS_ERROR,
            TOO_MANY_STEPS_ERROR,
            LOG_SCALE_FOR_SOLVING_DGLS,
            UNTREATABLE_METHOD,
            UNKNOWN_METHOD,
            INCOMPLETE_DEFINITION_ERROR,
            DIMENSION_DEFINITION_ERROR,
            DGL_FUNCTION_CALCULATION_ERROR,
            DGL_RESULT_DIMENSION_ERROR,
            SCALARLIST_NOT_INITIALIZED,
            DATA_NULL_ERROR,
            DATA_INCONSISTENCY_ERROR
        }

        /// <summary>
        /// Inputs for prepareSinglePlot. The two-argument constructor shares the model's scalar
        /// list and the graphic's coordinate system by reference and leaves the function list null.
        /// </summary>
        public class MVCalcParams
        {
            public List<MCScalar>? mcScalarList;
            public List<MCFct>? mcFctList;
            public MVCoordSys? cs;

            public MVCalcParams()
            { 
                this.mcScalarList = null;
                this.mcFctList = null;
                this.cs = null;
            }

            public MVCalcParams(MVModel mvModel, MVGraphics mvGraphics)
            {
                this.mcScalarList = mvModel.mcScalarList;
                this.mcFctList = null;
                this.cs = mvGraphics.cs;
            }
        }

        //cunstants:
        public const int Const_MinSteps = 1;
        public const int Const_MaxSteps = 5000;
        public const int Const_DataPtColumns = 2;
        public const int Const_MinDataRows = 2;
        /// <summary>
        /// n steps give n+1 points, so 5000 steps give 5001 rows.
        /// </summary>
        public const int Const_MaxDataRows = Const_MaxSteps + 1;   // 5001;
        public const int Const_StepsUndefined = 0;
        public const int Const_DataPtColumnsSymbolicMethod = 3;
        public const int Const_DataPtColumnsStepByStepMethod = 3;
        public const int Const_DataPtColumnsMultistepMethod = 3;
        public const int Const_DataPtColumnsDirectionField = 3;
        public const int Const_DataPtColumnsParameterFct = 3;

        public MVSinglePlot() : this(string.Empty) { }
        public MVSinglePlot(string n)
        {
            name = n;
            visible = true;
            mvPen = new MVPen();
            mvLegend = new MVLegendData();
            dataPt = null;
            hasDrawableData = false;
            mvGraphicNamesList = new List<string>();
        }

        /// <summary>
        /// Copy constructor that fills every field through copyTo and does not run the string
        /// constructor.
        /// </summary>
        public MVSinglePlot(MVSinglePlot cp)
        {
            cp.copyTo(this);
        }

        /// <summary>
        /// Builds a base MVSinglePlot, so calling this on a subclass that does not override it
        /// gives a base-type copy without the subclass's fields.
        /// </summary>
        public virtual MVSinglePlot getCopy()
        {
            MVSinglePlot plot = new MVSinglePlot();
            copyTo(plot);
            return plot;
        }

        /// <summary>
        /// Not virtual, so it copies base fields only. dataPt is copied element by element into a
        /// new array of the same shape.
        /// </summary>
        public void copyTo(MVSinglePlot cp)
        {
            cp.name = this.name;
            cp.visible = this.visible;
            cp.mvPen = this.mvPen?.getCopy();
            cp.mvLegend = this.mvLegend?.getCopy();
            if (this.dataPt != null)
            {
                // Example: a 5001×2 array becomes a new 5001×2 array with equal values and no
                // shared storage.
                cp.dataPt = new double[dataPt.GetLength(0), dataPt.GetLength(1)];
                for (int i = 0; i < dataPt.GetLength(0); i++)
                {
                    for (int j = 0; j < dataPt.GetLength(1); j++)
                    {
                        cp.dataPt[i, j] = dataPt[i, j];
                    }
                }
            }
            else cp.dataPt = null;
            cp.hasDrawableData = this.hasDrawableData;
            if (this.mvGraphicNamesList != null)
                cp.mvGraphicNamesList = new List<string>(this.mvGraphicNamesList);
            else cp.mvGraphicNamesList = null;
        }

        /// <summary>
        /// Same name-only, culture-sensitive comparison as MVGraphics.Equals.
        /// </summary>
        public bool Equals(MVSinglePlot right)
        {
            int comp;
            comp = string.Compare(this.name, right.name);
            if (comp == 0) return true;
            return false;
        }

        /// <summary>
        /// Reads the type code, creates the matching class and lets it read its own record. Only
        /// BASE, FUNCTION, DATASET and MAPPING are created. Any other code, PARAMFCT and the DGL
        /// kinds included, returns false with mvSP null and the record left unread.
        /// </summary>
        public static bool readMVSinglePlot(BinaryReader binReader, out MVSinglePlot mvSP)
        {
            MVSinglePlotType mvSinglePlotType;
            mvSP = null;
            mvSinglePlotType = (MVSinglePlotType)(binReader.ReadInt32());
            switch (mvSinglePlotType)
            {
                case MVSinglePlotType.BASE:
                    mvSP = new MVSinglePlot();
                    break;
                case MVSinglePlotType.FUNCTION:
                    mvSP = new MVFctDefinition();
                    break;
                case MVSinglePlotType.DATASET:
                    mvSP = new MVDatasetDefinition();
                    break;
                case MVSinglePlotType.MAPPING:
                    mvSP = new MVMapDefinition();
                    break;
                case MVSinglePlotType.UNDEF:
                default:
                    break;
            }
            // For code 1, mvSP is an MVFctDefinition, so virtual dispatch runs that class's own
            // readFromFile.
            if (mvSP != null)
            {
                return mvSP.readFromFile(binReader);
            }
            else return false;
        }

        /// <summary>
        /// Counterpart of readMVSinglePlot: the type code comes from the virtual getSinglePlotType,
        /// so each subclass is written under its own code.
        /// </summary>
        public static void writeMVSinglePlot(BinaryWriter binWriter, MVSinglePlot mvSP)
        {
            binWriter.Write((int)(mvSP.getSinglePlotType()));
            mvSP.writeToFile(binWriter);
            return;
        }

        /// <summary>
        /// Name, visibility, pen and legend keep their previous values when their tag is missing.
        /// Only dataPt and hasDrawableData are reset, because points are never written and must be
        /// recalculated after loading.
        /// </summary>
        public virtual bool readFromFile(BinaryReader binReader)
        {
            bool success = true;
            dataPt = null;
            hasDrawableData = false;
            MVSinglePlotFid fid;
            // The first tag is read before the loop and the next one at the end of each pass, so
            // FID_END ends the loop before the switch runs.
            fid = (MVSinglePlotFid)(binReader.ReadInt32());
            while (fid != MVSinglePlotFid.FID_END && success)
            {
                switch (fid)
                {
                    case MVSinglePlotFid.FID_END:
                        break;
                    case MVSinglePlotFid.FID_NAME:
                        name = binReader.ReadString();
                        break;
                    case MVSinglePlotFid.FID_VISIBLE:
                        visible = binReader.ReadBoolean();
                        break;
                    case MVSinglePlotFid.FID_PEN:
                        mvPen = new MVPen();
                        success = mvPen.readFromFile(binReader);
                        break;
                    case MVSinglePlotFid.FID_LEGEND:
                        mvLegend = new MVLegendData();
                        success = mvLegend.readFromFile(binReader);
                        break;
                    default:
                        return false;
                }
                fid = (MVSinglePlotFid)(binReader.ReadInt32());
            }
            return success;
        }

        /// <summary>
        /// Pen and legend are written only when non-null, and on reading a missing tag leaves the
        /// object the reader already holds. dataPt is not saved.
        /// </summary>
        public virtual void writeToFile(BinaryWriter binWriter)
        {
            binWriter.Write((int)MVSinglePlotFid.FID_NAME);
            binWriter.Write(this.name);

            binWriter.Write((int)MVSinglePlotFid.FID_VISIBLE);
            binWriter.Write(this.visible);

            if (this.mvPen != null)
            {
                binWriter.Write((int)MVSinglePlotFid.FID_PEN);
                this.mvPen.writeToFile(binWriter);
            }

            if (this.mvLegend != null)
            {
                binWriter.Write((int)MVSinglePlotFid.FID_LEGEND);
                this.mvLegend.writeToFile(binWriter);
            }

            binWriter.Write((int)MVSinglePlotFid.FID_END);
            return;
        }

        public bool isUndef()
        {
            return (getSinglePlotType() == MVSinglePlotType.UNDEF);
        }

        public bool isBase()
        {
            return (getSinglePlotType() == MVSinglePlotType.BASE);
        }
        public bool isFunction()
        {
            return (getSinglePlotType() == MVSinglePlotType.FUNCTION);
        }
        public bool isDataset()
        {
            return (getSinglePlotType() == MVSinglePlotType.DATASET);
        }
        public bool isParameterFct()
        {
            return (getSinglePlotType() == MVSinglePlotType.PARAMFCT);
        }
        public bool isMapping()
        {
            return (getSinglePlotType() == MVSinglePlotType.MAPPING);
        }
        /// <summary>
        /// True for DGL1GEW, DGL2GEW, DGLNGEW, DGLSYSGEW and DGLGEW. DGLADDFCT is left out.
        /// </summary>
        public bool isDglGew()
        {
            MVSinglePlotType mvSPT;
            mvSPT = getSinglePlotType();
            if (mvSPT == MVSinglePlotType.DGL1GEW ||
                mvSPT == MVSinglePlotType.DGL2GEW ||
                mvSPT == MVSinglePlotType.DGLNGEW ||
                mvSPT == MVSinglePlotType.DGLSYSGEW ||
                mvSPT == MVSinglePlotType.DGLGEW)
            {
                return true;
            }
            return false;
        }
        public bool isDgl1Gew()
        {
            return (getSinglePlotType() == MVSinglePlotType.DGL1GEW);
        }
        public bool isDgl2Gew()
        {
            return (getSinglePlotType() == MVSinglePlotType.DGL2GEW);
        }
        public bool isDglNGew()
        {
            return (getSinglePlotType() == MVSinglePlotType.DGLNGEW);
        }
        public bool isDglSysGew()
        {
            return (getSinglePlotType() == MVSinglePlotType.DGLSYSGEW);
        }
        public bool isDglAddFct()
        {
            return (getSinglePlotType() == MVSinglePlotType.DGLADDFCT);
        }

        /// <summary>
        /// Returns a German display label for the kind from getSinglePlotType, and "undefiniert"
        /// for UNDEF or any code not listed.
        /// </summary>
        public string getPlotTypeInfoString()
        {
            switch (getSinglePlotType())
            {
                case MVSinglePlotType.BASE:
                    return "base";
                case MVSinglePlotType.FUNCTION:
                    return "Funktion";
                case MVSinglePlotType.DATASET:
                    return "Datenreihe";
                case MVSinglePlotType.MAPPING:
                    return "konforme Abbildung";
                case MVSinglePlotType.DGL1GEW:
                    return "Dgl. 1.Ordnung";
                case MVSinglePlotType.DGL2GEW:
                    return "Dgl. 2.Ordnung";
                case MVSinglePlotType.DGLNGEW:
                    return "Dgl. n-ter Ordnung";
                case MVSinglePlotType.DGLSYSGEW:
                    return "Dgl.-System ";
                case MVSinglePlotType.DGLGEW:
                    return "gew. Dgl.";
                case MVSinglePlotType.PARAMFCT:
                    return "Parameter-Funktion";
                case MVSinglePlotType.DGLADDFCT:   // Zusatz-Funktion, die nicht mit DGL-Lösen zu tun hat
                    return "Zusatz-Funktion";
                case MVSinglePlotType.UNDEF:
                default:
                    return "undefiniert";
            }
        }

        public virtual string getPlotYNameString()
        {
            return string.Empty;
        }

        /// <summary>
        /// The base returns BASE. This value drives the type code in writeMVSinglePlot and every
        /// isX test, so a subclass that doesn't override it is written and read back as a base
        /// plot.
        /// </summary>
        public virtual MVSinglePlotType getSinglePlotType()
        {
            return MVSinglePlotType.BASE;
        }


        /// <summary>
        /// The base plot uses no symbols, so these symbol queries return false.
        /// </summary>
        public virtual bool isVariableInPlot(string k)
        {
            return false;
        }

        public virtual bool isAsConstantInUse(string k)
        {
            return false;
        }

        /// <summary>
        /// The base version changes nothing and returns 0.
        /// </summary>
        public virtual int exchangeSymbolFromTo(string oldSymbol, string newSymbol)
        {
            return 0;
        }

        // removes functions whose names are already used by scalars; the remaining ones are replaced by copies
        public MVSinglePlotError prepareMatAndFctListsForPlotting(List<MCScalar> mcScalarList, List<MCFct> mcFctList)
        {
            // A null function list is allowed and returns NO_ERROR. A null scalar list is the only
            // error.
            if (mcScalarList == null) return MVSinglePlotError.SCALARLIST_NOT_INITIALIZED;
            if (mcFctList != null)
            {
                // The caller's list is emptied and refilled in place. A snapshot is iterated
                // because changing a List while enumerating it throws. Example: scalars {a, b} and
                // functions {a, f} leave the list as {copy of f}.
                List<MCFct> fctListCopy = new List<MCFct>(mcFctList);
                mcFctList.Clear();
                foreach (MCFct mcFct in fctListCopy)
                {
                    if (mcScalarList.Find(x => string.Compare(x.name, mcFct.name) == 0) == null)
                    {
                        mcFctList.Add(mcFct.getCopy());
                    }
                }
            }
            return MVSinglePlotError.NO_ERROR;
        }

        // helpers of the plots' calculations:
        protected static bool isSymbolInFormula(string formula, string symbol)
        {
            // A null formula is treated as empty and gives false. Each whole regex match must
            // equal the symbol exactly, so a match longer than the symbol doesn't count.
            foreach (System.Text.RegularExpressions.Match m in MCExpression.rxSymbolOrNumber.Matches(formula ?? string.Empty))
            {
                if (string.Compare(m.Value, symbol) == 0) return true;
            }
            return false;
        }

        // the evaluator knows the model's scalars and the plot's variable, which hides a scalar of the same name
        protected static MCExpressionEval createEvaluator(List<MCScalar> mcScalarList, MCScalar variable)
        {
            // Copying keeps the model's list unchanged. RemoveAll before Add leaves exactly one
            // scalar with the variable's name. Example: scalars {a=1, x=5} with variable x=0.3
            // give an evaluator over {a=1, x=0.3}.
            List<MCScalar> scalars = new List<MCScalar>(mcScalarList);
            scalars.RemoveAll(x => string.Compare(x.name, variable.name) == 0);
            scalars.Add(variable);
            return new MCExpressionEval(scalars);
        }

        protected static System.Numerics.Complex evaluate(MCExpressionEval eval, string formula)
        {
            MCSymTab sym = eval.eval(formula, 0);
            // A non-scalar result throws. The caller's try block turns that into an error code
            // through errorOf.
            if (!sym.isScalar() || sym.mcScalar == null) throw new Exception("Das Ergebnis der Funktion ist kein Skalar!");
            // A real scalar becomes a complex number with imaginary part 0, so setPoint handles
            // both the same way.
            return sym.mcScalar.isComplex() ? sym.mcScalar.z_value : new System.Numerics.Complex(sym.mcScalar.d_value, 0.0);
        }

        // ABSOLUTE_VALUE: (x, |value|), ARGUMENT: (x, arg value), else (Re value, Im value)
        protected static void setPoint(double[,] pts, int i, MVCoordSys.mvCSType csType, double x, System.Numerics.Complex value)
        {
            // Example: value 3+4i at x=2 gives (2, 5) for ABSOLUTE_VALUE, (2, about 0.927 radians)
            // for ARGUMENT, and (3, 4) otherwise.
            switch (csType)
            {
                case MVCoordSys.mvCSType.ABSOLUTE_VALUE:
                    pts[i, 0] = x; pts[i, 1] = value.Magnitude;
                    break;
                case MVCoordSys.mvCSType.ARGUMENT:
                    pts[i, 0] = x; pts[i, 1] = value.Phase;
                    break;
                default:
                    pts[i, 0] = value.Real; pts[i, 1] = value.Imaginary;
                    break;
            }
        }

        // takes the computed points, unless a logarithmic axis meets data <= 0
        protected MVSinglePlotError takeData(double[,] pts, MVCoordSys cs, out string rc_str)
        {
            rc_str = string.Empty;
            // The whole array is rejected at the first bad point, leaving dataPt and
            // hasDrawableData unchanged. The reported point is 1-based, so a failure in row 0
            // reports point 1.
            for (int i = 0; i < pts.GetLength(0); i++)
            {
                if ((cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM && pts[i, 0] <= 0.0)
                    || (cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM && pts[i, 1] <= 0.0))
                {
                    rc_str = "Logarithmische Achse, aber Wert <= 0 im Punkt " + (i + 1) + "!";
                    return MVSinglePlotError.LOG_SCALE_BUT_NEGATIVE_DATA;
                }
            }
            // Stores the array itself, not a copy, so later writes to pts change the plot's data.
            dataPt = pts;
            hasDrawableData = true;
            return MVSinglePlotError.NO_ERROR;
        }

        protected static MVSinglePlotError errorOf(Exception exc, out string rc_str)
        {
            rc_str = string.Empty;
            // Cancellation gives CANCELLED_BY_USER with an empty message. Any other exception
            // gives EXCEPTION with its message.
            if (MCTask.isOperationCanceledException(exc)) return MVSinglePlotError.CANCELLED_BY_USER;
            rc_str = exc.Message;
            return MVSinglePlotError.EXCEPTION;
        }

        public virtual MVSinglePlotError prepareSinglePlot(MVCalcParams mvCalcParams, out string rc_str)
        {
            // The base computes no points: it clears hasDrawableData and reports NO_ERROR.
            rc_str = string.Empty;
            hasDrawableData = false;
            return MVSinglePlotError.NO_ERROR;
        }
    }

    // Variuous helpers:
    public static class MVVarious
    {
        /// <summary>
        /// msgFirst and msgPast must be non-null because their Length is read. Without msgFirst the
        /// text starts with the generic notice; with it, msgFirst comes first. msgPast is appended
        /// after a line break.
        /// </summary>
        public static void showStdExceptionMessage(Exception exc, string msgFirst = "", string msgPast = "")
        {
            string outMsg = string.Empty;
            if (msgFirst.Length == 0)
            {
                outMsg = "Unerwarteter Fehler aufgetreten!\r\n\n" + exc.Message + "\r\n";
            }
            else
            {
                outMsg = msgFirst + "\r\n\nUnerwarteter Fehler aufgetreten!\r\n" + exc.Message + "\r\n";
            }
            if (msgPast.Length > 0)
            {
                outMsg = outMsg + "\r\n" + msgPast;
            }
            MessageBox.Show(outMsg, "Exception!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void setDataGridsHeaderStyles(DataGridView dataGridView)
        {
            // The header colors set below show only once visual header styles are off.
            dataGridView.EnableHeadersVisualStyles = false; // styles will not work otherwise!!!

            dataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // Both header styles start as clones of the row template's cell style, so headers look
            // like cells. The clone keeps the selection colors set next from changing the
            // template's own style object.
            dataGridView.RowHeadersDefaultCellStyle = (DataGridViewCellStyle)dataGridView.RowTemplate.DefaultCellStyle.Clone();
            dataGridView.RowHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridView.RowHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

            dataGridView.ColumnHeadersDefaultCellStyle = (DataGridViewCellStyle)dataGridView.RowTemplate.DefaultCellStyle.Clone();
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            dataGridView.ColumnHeadersDefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

            dataGridView.ColumnHeadersDefaultCellStyle.Padding = new Padding(3);
            return;
        }
    }


}
