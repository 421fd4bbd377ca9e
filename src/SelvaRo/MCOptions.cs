/*
 * Holds the numeric display and precision settings and turns them into .NET standard numeric
 * format strings such as "G12" by joining a format letter with a digit count. One instance can be
 * shared process-wide through a lazily created static, while getCopy, the copy constructor and
 * copyTo give separate instances with matching fields. writeToFile and readFromFile persist eight
 * of the settings as a tagged binary record ended by FID_END, and cultureProvider is not
 * persisted. readFromFile only overwrites fields whose tags it meets, so values that are missing
 * from the stream keep their current values. isDifferentFrom compares the same eight settings.
 */
using System;


namespace SelvaRo
{
    public class MCOptions
    {
        /// <summary>
        /// Integer tags that prefix each value in the binary record. readFromFile accepts only the
        /// eight tags written by writeToFile plus FID_END, and any other value read from the stream
        /// makes it stop and return false.
        /// </summary>
        public enum MCOptionsFid { FID_END=999, FID_PREC_DISP_FORMAT=1, FID_PREC_DISP_NR=2, FID_COMPLEX_FORMAT=3, 
            FID_TOLERANCE_INV=4, FID_TOLERANCE_SOLVER=5, 
            FID_ALG_INV=6, FID_ALG_SOLVER=7, FID_PREC_DISP_NR_COMPLEX=8, FID_REPLACE_ELEMENT_AT_LOAD=9,
            FID_ITERATIVE_STEPS = 10, FID_ITERATIVE_DELTA_PERC = 11, FID_ITERATIVE_OMEGA = 12,
            FID_TOLERANCE_DET=13, 
            FID_QR_STEPS = 14, FID_QR_DELTA_PERC = 15, FID_TOLERANCE_QR = 16, FID_TOLERANCE_EIGENVECTOR_GJP = 17,
            FID_TOLERANCE_SYMBOLIC=18, FID_TOLERANCE_EIGENVECTOR_PSEUDOINV = 19,   FID_PREC_HIGHINTERNAL_NR = 20, FID_PREC_HIGHINTERNAL_NR_COMPLEX = 21,
            FID_GGT_ISACTIVE = 22, FID_GGT_MAXSHIFTOFDIGITS = 23, FID_EQUATION_MINPRECISION_FOR_REDUCING = 24, FID_TOLERANCE_EIGENVECTOR_ISNULLVECTOR = 25, FID_TOLERANCE_EIGENVECTOR_LINEARINDEPENDENCE = 26,
            FID_EIGENVALUES_GANZZAHL_TOLERANCE = 27, FID_EIGENVALUES_DIFFERENCE_PERCENTAGE = 28, FID_TOLERANCE_FOR_DIFFERENT_EIGENVALUES = 29, FID_STIRLING_START = 30, FID_TOLERANCE_RANK = 31,
            FID_DERIVATIVE_NUM_H = 100, FID_DERIVATIVE_NUM_K = 101, FID_DERIVATIVE_NUM_APPLY_IN_EVAL = 102,
            FID_INTEGRATION_NUM_METHOD = 200, FID_INTEGRATION_NUM_INTERVALS = 201, FID_INTEGRATION_NUM_APPLY_IN_EVAL = 202, 
            FID_INTEGRATION_NUM_PRECISION = 203, FID_INTEGRATION_NUM_ADAPTIVE_MAX_DEPTH = 204,
            FID_SUM_NUM_PRECISION = 300, FID_SUM_NUM_MAX_EVALSTEPS_IF_INFINITY = 301, FID_SUM_NUM_MAX_EVALSTEPS_IF_LIMITED = 302,
            FID_SUM_NR_OF_STEPS_TO_EXPAND_IF_INFINITY = 303, FID_SUM_EXPAND_IF_INFINITY = 304, FID_SUM_NR_OF_STEPS_TO_EXPAND_THRESHOLD= 305,
            FID_SUM_EXPAND_LIMITED= 306,
            FID_PRODUCT_NUM_PRECISION = 400, FID_PRODUCT_NUM_MAX_EVALSTEPS_IF_INFINITY = 401, FID_PRODUCT_NUM_MAX_EVALSTEPS_IF_LIMITED = 402,
            FID_PRODUCT_NR_OF_STEPS_TO_EXPAND_IF_INFINITY = 403, FID_PRODUCT_EXPAND_IF_INFINITY = 404, FID_PRODUCT_NR_OF_STEPS_TO_EXPAND_THRESHOLD = 405,
            FID_PRODUCT_EXPAND_LIMITED = 406,
            FID_POLYNOM_EVS_TOLERANCE = 500, FID_POLYNOM_EVS_STEPS=501, FID_POLYNOM_EVS_COMPLEX_ZERO_PRECISION=502, FID_POLYNOM_EVS_RANDOMRANGE_DPDQ=503,
            FID_POLYNOM_EVS_TRIEDCALCULATIONS = 504,
            FID_POLYNOM_NULLSTELLEN_TOLERANCE = 510, FID_POLYNOM_NULLSTELLEN_STEPS = 511, FID_POLYNOM_NULLSTELLEN_COMPLEX_ZERO_PRECISION = 512, 
            FID_POLYNOM_NULLSTELLEN_RANDOMRANGE_DPDQ = 513, FID_POLYNOM_NULLSTELLEN_TRIEDCALCULATIONS = 514,
            FID_POLYNOM_COEFFICIENT_GANZZAHL_TOLERANCE = 520, FID_POLYNOM_POWER_GANZZAHL_TOLERANCE = 521,
            FID_ZERODETECTION_NUM_METHOD = 530, FID_ZERODETECTION_NUM_DELTAPERCENTAGE = 531, FID_ZERODETECTION_NUM_MAXSTEPS = 532, FID_ZERODETECTION_NUM_TOLERANCE = 533
        }


        /// <summary>
        /// HIGH and STRING_EXPECTED share the value 2, so passing STRING_EXPECTED to the format
        /// getters selects the high-precision digit count.
        /// </summary>
        public enum MCPrecision { DISPLAY = 1, HIGH = 2, STRING_EXPECTED = 2 };
        public enum MCNumericDecision { UNDEFINED = -1, ALLWAYS_SYMBOLIC = 0, NUMERIC_IN_EVAL = 1, NOT_NUMERIC_IN_EVAL = 2 }

        /// <summary>
        /// Format specifier letter shared by every format string the getters build; the digit
        /// counts are kept as strings so they can be appended directly, e.g. "G" + "16" gives
        /// "G16".
        /// </summary>
        public string precisionDisplayFormat;
        public string precisionDisplayNr; 
        public string precisionDisplayNrComplex; 
        public string precisionHighInternalCalcNr;
        public string precisionHighInternalCalcNrComplex;
        public MCScalar.MCScalarComplexFormat mcComplexFormat;
        public double toleranceForSymbolic;
        public bool replaceElementsAtLoad;
        /// <summary>
        /// Taken from MCExpression.getCultureProvider at construction; copyTo passes it on, but it
        /// is neither written to the binary record nor checked by isDifferentFrom.
        /// </summary>
        public System.IFormatProvider cultureProvider;

        public const double Const_zero_tolerance = 1.0e-15, Const_rank_tolerance = 1.0e-12;
        public const int Const_maxPrecision = 24, Const_minPrecision = 2;
        public const string ConstPrecisionFormat = "G", ConstPrecisionNr = "12", ConstPrecisionNrComplex = "6", ConstHighInternalPrecisionNr = "16", ConstHighInternalPrecisionNrComplex = "12";
        public const double Const_Absolute_Zero = 0.0;
        public const bool Const_replaceElementsAtLoad = true;

        /// <summary>
        /// Defaults give "G12" for real display, "G6" for complex display, "G16" and "G12" for high
        /// internal precision, cartesian complex format and zero symbolic tolerance.
        /// </summary>
        public MCOptions()
        {
            precisionDisplayFormat = ConstPrecisionFormat;
            precisionDisplayNr = ConstPrecisionNr;
            precisionDisplayNrComplex = ConstPrecisionNrComplex;
            precisionHighInternalCalcNr = ConstHighInternalPrecisionNr;
            precisionHighInternalCalcNrComplex = ConstHighInternalPrecisionNrComplex;
            mcComplexFormat = MCScalar.MCScalarComplexFormat.CARTESIAN;
            toleranceForSymbolic = 0.0;
            replaceElementsAtLoad = Const_replaceElementsAtLoad;
            cultureProvider = MCExpression.getCultureProvider();
        }
        /// <summary>
        /// Shared instance handed out by getMainOptionElement; stays null until it is set or first
        /// requested.
        /// </summary>
        static MCOptions mcMainOptions;
        /// <summary>
        /// Sets all four digit counts to Const_maxPrecision, so every getter then returns "G24";
        /// complex format, replaceElementsAtLoad and cultureProvider are left unchanged.
        /// </summary>
        public void setToNativeFullPrecision()
        {
            precisionDisplayFormat = ConstPrecisionFormat;
            precisionDisplayNr = Const_maxPrecision.ToString();
            precisionDisplayNrComplex = Const_maxPrecision.ToString();
            precisionHighInternalCalcNr = Const_maxPrecision.ToString();
            precisionHighInternalCalcNrComplex = Const_maxPrecision.ToString();
            toleranceForSymbolic = 0.0;
        }
        public static void setMainOptionElement(MCOptions mcOpt)
        {
            mcMainOptions = mcOpt;
        }
        /// <summary>
        /// Creates and registers a default instance on the first call when none was set, so callers
        /// always receive a non-null object, and later calls return that same instance until
        /// setMainOptionElement replaces it.
        /// </summary>
        public static MCOptions getMainOptionElement()
        {
            if ( mcMainOptions == null)
            {
                setMainOptionElement(new MCOptions());
            }
            return mcMainOptions;
        }
        /// <summary>
        /// Every field is filled by calling copyTo on mcOpt, so mcOpt must not be null.
        /// </summary>
        public MCOptions(MCOptions mcOpt)
        {
            mcOpt.copyTo(this);
        }
        /// <summary>
        /// Builds a default instance first, which calls MCExpression.getCultureProvider, then
        /// overwrites every field, so the result matches this instance in all nine fields.
        /// </summary>
        public MCOptions getCopy()
        {
            MCOptions mcOptNew = new MCOptions();
            this.copyTo(mcOptNew);
            return mcOptNew;
        }
        /// <summary>
        /// Assigns all nine fields of cp. cultureProvider is a reference assignment, so both
        /// instances then share the same provider object.
        /// </summary>
        public void copyTo(MCOptions cp)
        {
            cp.precisionDisplayFormat = this.precisionDisplayFormat;
            cp.precisionDisplayNr = this.precisionDisplayNr;
            cp.precisionDisplayNrComplex = this.precisionDisplayNrComplex;
            cp.precisionHighInternalCalcNr = this.precisionHighInternalCalcNr;
            cp.precisionHighInternalCalcNrComplex = this.precisionHighInternalCalcNrComplex;
            cp.mcComplexFormat = this.mcComplexFormat;
            cp.toleranceForSymbolic = this.toleranceForSymbolic;
            cp.replaceElementsAtLoad = this.replaceElementsAtLoad;
            cp.cultureProvider = this.cultureProvider;
        }
        /// <summary>
        /// Returns true at the first differing setting among the eight persisted ones, checking
        /// strings with String.Compare and the rest with !=. cultureProvider is not part of the
        /// comparison, so two instances that differ only there count as equal.
        /// </summary>
        public bool isDifferentFrom(MCOptions cp)
        {
            if (String.Compare(cp.precisionDisplayFormat, precisionDisplayFormat) != 0)
            {
                return true;
            }
            if (String.Compare(cp.precisionDisplayNr, precisionDisplayNr) != 0)
            {
                return true;
            }
            if ( String.Compare(cp.precisionDisplayNrComplex, precisionDisplayNrComplex) != 0)
            {
                return true;
            }
            if (String.Compare(cp.precisionHighInternalCalcNr, precisionHighInternalCalcNr) != 0)
            {
                return true;
            }
            if (String.Compare(cp.precisionHighInternalCalcNrComplex, precisionHighInternalCalcNrComplex) != 0)
            {
                return true;
            }
            if (cp.mcComplexFormat != this.mcComplexFormat)
            {
                return true;
            }
            if (cp.toleranceForSymbolic != this.toleranceForSymbolic)
            {
                return true;
            }
            if (cp.replaceElementsAtLoad != this.replaceElementsAtLoad)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// With the defaults, DISPLAY yields "G12" and HIGH yields "G16"; any other MCPrecision
        /// value falls through to the display count.
        /// </summary>
        public string getPrecisionDisplayFormat(MCPrecision prec = MCPrecision.DISPLAY)
        {
            if (prec == MCPrecision.HIGH)
            {
                return precisionDisplayFormat + precisionHighInternalCalcNr;
            }
            return precisionDisplayFormat + precisionDisplayNr;
        }
        /// <summary>
        /// Same scheme as getPrecisionDisplayFormat but with the complex counts, e.g. "G6" for
        /// DISPLAY and "G12" for HIGH under the defaults.
        /// </summary>
        public string getPrecisionDisplayFormatForComplex(MCPrecision prec = MCPrecision.DISPLAY)
        {
            if (prec == MCPrecision.HIGH)
            {
                return precisionDisplayFormat + precisionHighInternalCalcNrComplex;
            }
            return precisionDisplayFormat + precisionDisplayNrComplex;

        }


        /// <summary>
        /// Writes each setting as an Int32 tag followed by its value: strings length-prefixed by
        /// BinaryWriter, the complex format as its Int32 value, the flag as a bool and the
        /// tolerance as a double. The closing FID_END tag is what ends the loop in readFromFile.
        /// </summary>
        public void writeToFile(System.IO.BinaryWriter binWriter)
        {
            binWriter.Write((int)MCOptionsFid.FID_PREC_DISP_FORMAT);
            binWriter.Write(precisionDisplayFormat);
            binWriter.Write((int)MCOptionsFid.FID_PREC_DISP_NR);
            binWriter.Write(precisionDisplayNr);
            binWriter.Write((int)MCOptionsFid.FID_PREC_DISP_NR_COMPLEX);
            binWriter.Write(precisionDisplayNrComplex);
            binWriter.Write((int)MCOptionsFid.FID_PREC_HIGHINTERNAL_NR);
            binWriter.Write(precisionHighInternalCalcNr);
            binWriter.Write((int)MCOptionsFid.FID_PREC_HIGHINTERNAL_NR_COMPLEX);
            binWriter.Write(precisionHighInternalCalcNrComplex);
            binWriter.Write((int)MCOptionsFid.FID_COMPLEX_FORMAT);
            binWriter.Write((int)mcComplexFormat);
            binWriter.Write((int)MCOptionsFid.FID_REPLACE_ELEMENT_AT_LOAD);
            binWriter.Write(replaceElementsAtLoad);
            binWriter.Write((int)MCOptionsFid.FID_TOLERANCE_SYMBOLIC);
            binWriter.Write(toleranceForSymbolic);
            binWriter.Write((int)MCOptionsFid.FID_END);
        }
        /// <summary>
        /// Reads tag/value pairs in any order until FID_END, and a setting whose tag never appears
        /// keeps its current value. On an unknown tag it returns false at once; the fields read
        /// before it stay applied, and the reader is left just after that tag.
        /// </summary>
        public bool readFromFile(System.IO.BinaryReader binReader)
        {
            MCOptionsFid fid;
            // Each pass reads the next tag, and FID_END stops the loop before the switch is
            // reached. A stream that ends before FID_END makes ReadInt32 throw
            // EndOfStreamException.
            for (fid = (MCOptionsFid)binReader.ReadInt32(); fid != MCOptionsFid.FID_END; fid = (MCOptionsFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MCOptionsFid.FID_END:        /* f=end */
                        break;
                    case MCOptionsFid.FID_PREC_DISP_FORMAT:
                        this.precisionDisplayFormat = binReader.ReadString();
                        break;
                    case MCOptionsFid.FID_PREC_DISP_NR:
                        this.precisionDisplayNr = binReader.ReadString();
                        break;
                    case MCOptionsFid.FID_PREC_DISP_NR_COMPLEX:
                        this.precisionDisplayNrComplex = binReader.ReadString();
                        break;
                    case MCOptionsFid.FID_PREC_HIGHINTERNAL_NR:
                        this.precisionHighInternalCalcNr = binReader.ReadString();
                        break;
                    case MCOptionsFid.FID_PREC_HIGHINTERNAL_NR_COMPLEX:
                        this.precisionHighInternalCalcNrComplex = binReader.ReadString();
                        break;
                    case MCOptionsFid.FID_COMPLEX_FORMAT:
                        // The Int32 written by writeToFile is cast back to the enum, and C# keeps
                        // the numeric value as it is even if no member has that value.
                        this.mcComplexFormat = (MCScalar.MCScalarComplexFormat)binReader.ReadInt32();
                        break;
                    case MCOptionsFid.FID_REPLACE_ELEMENT_AT_LOAD:
                        this.replaceElementsAtLoad = binReader.ReadBoolean();
                        break;
                    case MCOptionsFid.FID_TOLERANCE_SYMBOLIC:
                        this.toleranceForSymbolic = binReader.ReadDouble();
                        break;
                    // Any tag other than the eight handled ones, including every other
                    // MCOptionsFid value, ends reading with false, because the type and size of
                    // its value are not known here.
                    default:
                        {
                            return false;
                        }
                }
            }
            return true;
        }

    }
}
