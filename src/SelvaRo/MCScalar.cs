/*
 * Holds one scalar for the calculator: a real double or a System.Numerics.Complex, an optional
 * symbolic string, a name and two classification fields. valueType decides which numeric field is
 * live, and every operator and built-in function branches on it; any result whose complex value
 * has an imaginary part of exactly 0.0 is turned back into a REAL scalar. Arithmetic always
 * returns a new unnamed INTERMEDIATE scalar and leaves its operands unchanged. Formatting reads
 * precision, culture and complex layout from the global MCOptions element, and str_value, when it
 * is not empty, takes priority over the number. writeToFile and readFromFile exchange the fields
 * as a tagged binary record that ends with FID_END.
 */
#nullable disable

using System;
using System.Linq;
using System.Numerics;
using static SelvaRo.MCExpression;

namespace SelvaRo
{
    /// <summary>
    /// Equality through IEquatable looks at the name alone, so scalars are identified by name and
    /// not by value.
    /// </summary>
    public class MCScalar : System.IEquatable<MCScalar>
    {
        public enum MCScalarError
        {
            NOERROR = 0,
            ERROR_SIMPLIFIED_TYPE
        }

        /// <summary>
        /// isUserDefined counts CONSTANT, VARIABLE and RAW_NUMBER; isFixValue counts RAW_NUMBER
        /// always and the first three only while substituteFlag is set; isDraft tests for DRAFT.
        /// </summary>
        public enum MCScalarType
        {
            CONSTANT = 1,
            VARIABLE = 2,
            INTERMEDIATE = 3,
            DRAFT = 4,
            RAW_NUMBER = 5
        }

        /// <summary>
        /// Chooses the live numeric field: d_value for REAL, z_value for COMPLEX. The constructors
        /// leave the other field at zero.
        /// </summary>
        public enum MCScalarValueType
        {
            REAL = 1,
            COMPLEX = 2,
        }

        /// <summary>
        /// DEFAULT has the same underlying value as CARTESIAN, so it compares equal to it. The
        /// formatting methods test only for CARTESIAN and print any other value in polar form.
        /// </summary>
        public enum MCScalarComplexFormat
        {
            CARTESIAN = 1,
            POLAR = 2,
            DEFAULT = MCScalarComplexFormat.CARTESIAN
        }

        /// <summary>
        /// Each tag is written as an Int32 in front of its field's data. Because the reader
        /// dispatches on the tag, fields can appear in any order, and FID_END closes the record.
        /// </summary>
        public enum MCScalarFid
        {
            FID_NAME = 1,
            FID_D_VALUE = 2,
            FID_Z_VALUE = 3,
            FID_VALUETYPE = 4,
            FID_SCALARTYPE = 5,
            FID_STR_VALUE = 6,
            FID_SUBSTITUTE = 7,

            FID_END = 999
        }

        private const int Const_MaxRecursiveLoopsForEuklidsGGT = 200;
        private const int Const_MaxIterativeLoopsForEuklidsGGT = 200;

        /// <summary>
        /// Equals compares this field and writeToFile stores it. Arithmetic results leave it empty.
        /// </summary>
        public string name;
        /// <summary>
        /// Numeric value while valueType is REAL.
        /// </summary>
        public System.Double d_value;
        /// <summary>
        /// Numeric value while valueType is COMPLEX.
        /// </summary>
        public System.Numerics.Complex z_value;
        /// <summary>
        /// A non-empty value makes the scalar symbolic: isSymbolic reports true and getStringValue
        /// returns this text rather than formatting the number.
        /// </summary>
        public System.String str_value;
        public MCScalarValueType valueType;
        public MCScalarType scalarType;
        /// <summary>
        /// Combines with scalarType in isFixValue; setToUsableVariable clears it.
        /// </summary>
        public bool substituteFlag;


        // --------------------------------------------------------------
        // --->>>  Constructors  <<<---
        // --------------------------------------------------------------

        public MCScalar()
        {
            // Every field is set explicitly, so a default scalar is an unnamed, non-symbolic,
            // INTERMEDIATE real zero.
            this.name = System.String.Empty;
            this.d_value = 0.0;
            this.z_value = System.Numerics.Complex.Zero;
            this.str_value = System.String.Empty;
            this.valueType = MCScalarValueType.REAL;
            this.scalarType = MCScalarType.INTERMEDIATE;
            this.substituteFlag = false;
        }

        /// <summary>
        /// Creates a named scalar with no value. When p is COMPLEX, z_value starts as 0+0i.
        /// </summary>
        public MCScalar(System.String n, MCScalarType t = MCScalarType.INTERMEDIATE,
                            MCScalarValueType p = MCScalarValueType.REAL)
        {
            this.name = n;
            this.d_value = 0.0;
            this.z_value = System.Numerics.Complex.Zero;
            this.str_value = System.String.Empty;
            this.valueType = p;
            this.scalarType = t;
            this.substituteFlag = false;
        }

        /// <summary>
        /// Unnamed real INTERMEDIATE scalar. The operators build their real results with it.
        /// </summary>
        public MCScalar(System.Double v)
        {
            this.name = System.String.Empty;
            this.d_value = v;
            this.z_value = System.Numerics.Complex.Zero;
            this.str_value = System.String.Empty;
            this.valueType = MCScalarValueType.REAL;
            this.scalarType = MCScalarType.INTERMEDIATE;
            this.substituteFlag = false;
        }

        /// <summary>
        /// The value type is COMPLEX even when z has a zero imaginary part; the operators apply
        /// their own collapse to REAL after using this constructor.
        /// </summary>
        public MCScalar(System.Numerics.Complex z)
        {
            this.name = System.String.Empty;
            this.d_value = 0.0;
            this.z_value = z;
            this.str_value = System.String.Empty;
            this.valueType = MCScalarValueType.COMPLEX;
            this.scalarType = MCScalarType.INTERMEDIATE;
            this.substituteFlag = false;
        }

        /// <summary>
        /// Named real scalar; its type defaults to INTERMEDIATE.
        /// </summary>
        public MCScalar(System.String n, System.Double v, MCScalarType t = MCScalarType.INTERMEDIATE)
        {
            this.name = n;
            this.d_value = v;
            this.z_value = System.Numerics.Complex.Zero;
            this.str_value = System.String.Empty;
            this.valueType = MCScalarValueType.REAL;
            this.scalarType = t;
            this.substituteFlag = false;
        }

        /// <summary>
        /// Named complex scalar; valueType is always COMPLEX, whatever z is.
        /// </summary>
        public MCScalar(System.String n, System.Numerics.Complex z, MCScalarType t = MCScalarType.INTERMEDIATE)
        {
            this.name = n;
            this.d_value = 0.0;
            this.z_value = z;
            this.str_value = System.String.Empty;
            this.valueType = MCScalarValueType.COMPLEX;
            this.scalarType = t;
            this.substituteFlag = false;
        }

        public MCScalar(MCScalar sc)
        {
            // All field setup comes from copyTo. Passing a null sc throws NullReferenceException.
            sc.copyTo(this);
        }

        public MCScalar(System.String n, MCScalar sc)
        {
            // The copy runs first and the rename second; in the other order copyTo would overwrite
            // n with sc's name.
            sc.copyTo(this);
            this.name = n;
        }


        /// <summary>
        /// Symbolic scalar: v goes into str_value while the number stays a REAL zero, so isSymbolic
        /// is true exactly when v is not empty.
        /// </summary>
        public MCScalar(System.String n, System.String v)
        {
            this.name = n;
            this.d_value = 0.0;
            this.z_value = System.Numerics.Complex.Zero;
            this.str_value = v;
            this.valueType = MCScalarValueType.REAL;
            this.scalarType = MCScalarType.INTERMEDIATE;
            this.substituteFlag = false;
        }

        // --------------------------------------------------------------
        // --->>>  Kopieren von Scalars  <<<---
        // --------------------------------------------------------------
        
        public MCScalar getCopy()
        {
            // Builds the copy on a default scalar, then copyTo overwrites all seven fields, so
            // nothing from the defaults survives.
            MCScalar copyScalar = new MCScalar();
            copyTo(copyScalar);
            return copyScalar;
        }

        public void copyTo(MCScalar cp)
        {
            // Copies every field, identity fields included. Strings are immutable, so sharing
            // their references between the two scalars is harmless.
            cp.name = this.name;
            cp.d_value = this.d_value;

            // Complex is a value type, so cp gets its own two parts and later changes to either
            // scalar's z_value do not affect the other.
            cp.z_value = new System.Numerics.Complex(this.z_value.Real, this.z_value.Imaginary);
            cp.str_value = this.str_value;
            cp.valueType = this.valueType;
            cp.scalarType = this.scalarType;
            cp.substituteFlag = this.substituteFlag;
        }

        public void getNumericValueFrom(MCScalar a)
        {
            // Copies only the number and valueType. name, str_value, scalarType and substituteFlag
            // stay as they are, which lets alterGanzzahlWithTolerance change a scalar from COMPLEX
            // to REAL in place.
            d_value = a.d_value;
            z_value = new System.Numerics.Complex(a.z_value.Real, a.z_value.Imaginary);
            valueType = a.valueType;
        }


        // --------------------------------------------------------------
        // --->>>  Implement functions from Interface IEquatable  <<<---
        // --------------------------------------------------------------

        public bool Equals(MCScalar right)
        {
            // Uses the culture-sensitive String.Compare on names only, so two scalars with
            // different values but the same name are equal, and two unnamed scalars are equal as
            // well. right must not be null.
            return (System.String.Compare(this.name, right.name) == 0);
        }

        #region Berechnungen
        /// <summary>
        /// Values count as equal only when both scalars have the same valueType. Real 2 against
        /// complex 2+0i gives false, and NaN is never equal to itself.
        /// </summary>
        public bool hasSameValueAs(MCScalar b)
        {
            if (isReal() && b.isReal())
                return (d_value == b.d_value);
            else if (isComplex() && b.isComplex())
                return (z_value == b.z_value);
            return false;
        }

        public bool isSymbolic()
        {
            // Symbolic means str_value holds text; the numeric fields are ignored for this test.
            return (str_value.Length > 0);
        }
        
        public bool isDraft()
        {
            return scalarType == MCScalarType.DRAFT;
        }

        public bool isUserDefined()
        {
            // INTERMEDIATE and DRAFT scalars are the only types not counted as user-defined.
            // alterGanzzahlWithTolerance leaves user-defined scalars unchanged.
            return ((scalarType == MCScalarType.CONSTANT) 
                      || (scalarType == MCScalarType.VARIABLE)
                      || (scalarType == MCScalarType.RAW_NUMBER));
        }

        public bool isFixValue()
        {
            // RAW_NUMBER is always fixed. CONSTANT, VARIABLE and INTERMEDIATE are fixed only while
            // substituteFlag is true, and DRAFT never is.
            return ((((scalarType == MCScalarType.CONSTANT) 
                                || (scalarType == MCScalarType.VARIABLE) 
                                || (scalarType == MCScalarType.INTERMEDIATE)) 
                            && substituteFlag == true) 
                       || (scalarType == MCScalarType.RAW_NUMBER));
        }

        public void setToUsableVariable()
        {
            // Turns the scalar into a plain VARIABLE and clears substituteFlag, so isFixValue now
            // returns false for it.
            scalarType = MCScalarType.VARIABLE;
            substituteFlag = false;
        }

        public bool isReal()
        {
            return (valueType == MCScalarValueType.REAL);
        }

        public bool isComplex()
        {
            return (valueType == MCScalarValueType.COMPLEX);
        }

        public static bool isGanzZahl(System.Double x)
        {
            // Round returns an infinity unchanged, so only the IsInfinity test keeps infinities
            // out. NaN fails the equality test. Example: 3.0 gives true and 2.5 gives false.
            return (x == System.Math.Round(x)) && (!System.Double.IsInfinity(x));
        }

        public bool isInfinity()
        {
            if (isSymbolic())
            {
                // The symbolic text is matched against the imported infinity strings, each of them
                // also with a leading minus, and against the current-culture text of
                // double.NegativeInfinity. A match returns true at once.
                if ((System.String.Compare(str_value, mcInf_Str) == 0) ||
                    (System.String.Compare(str_value, "-" + mcInf_Str) == 0) ||
                    (System.String.Compare(str_value, mcInf_SysStr) == 0) ||
                    (System.String.Compare(str_value, "-" + mcInf_SysStr) == 0) ||
                    (System.String.Compare(str_value, System.Double.NegativeInfinity.ToString()) == 0))
                {
                    return true;
                }
            }
            // Symbolic scalars that do not match fall through to the numeric test. A complex value
            // counts as infinite when either part is infinite.
            if (valueType == MCScalarValueType.REAL)
                return System.Double.IsInfinity(d_value);
            else if (valueType == MCScalarValueType.COMPLEX)
                return System.Double.IsInfinity(z_value.Real) || System.Double.IsInfinity(z_value.Imaginary);
            return false;
        }

        public bool isPositiveInfinity()
        {
            if (isSymbolic())
            {
                // Only the unsigned infinity strings count here; the minus forms are handled by
                // isNegativeInfinity.
                if ((System.String.Compare(str_value, mcInf_Str) == 0) ||
                     (System.String.Compare(str_value, mcInf_SysStr) == 0))
                {
                    return true;
                }
            }
            // A complex value counts when either part is +∞. Example: (+∞, −∞) is both positive
            // and negative infinity.
            if (valueType == MCScalarValueType.REAL)
                return System.Double.IsPositiveInfinity(d_value);
            else if (valueType == MCScalarValueType.COMPLEX)
                return System.Double.IsPositiveInfinity(z_value.Real) || System.Double.IsPositiveInfinity(z_value.Imaginary);
            return false;
        }

        public bool isNegativeInfinity()
        {
            if (isSymbolic())
            {
                // Mirrors isPositiveInfinity with the minus-prefixed strings and the
                // current-culture text of double.NegativeInfinity.
                if ((System.String.Compare(str_value, "-" + mcInf_Str) == 0) ||
                     (System.String.Compare(str_value, "-" + mcInf_SysStr) == 0) ||
                     (System.String.Compare(str_value, System.Double.NegativeInfinity.ToString()) == 0))
                {
                    return true;
                }
            }
            if (valueType == MCScalarValueType.REAL)
                return System.Double.IsNegativeInfinity(d_value);
            else if (valueType == MCScalarValueType.COMPLEX)
                return System.Double.IsNegativeInfinity(z_value.Real) || System.Double.IsNegativeInfinity(z_value.Imaginary);
            return false;
        }

        public bool isNaN()
        {
            if (isSymbolic())
            {
                // The text is compared with double.NaN.ToString(), which depends on the current
                // culture.
                if (System.String.Compare(str_value, System.Double.NaN.ToString()) == 0)
                {
                    return true;
                }
            }
            // A complex value is NaN when either part is NaN.
            if (valueType == MCScalarValueType.REAL)
                return System.Double.IsNaN(d_value);
            else if (valueType == MCScalarValueType.COMPLEX)
                return System.Double.IsNaN(z_value.Real) || System.Double.IsNaN(z_value.Imaginary);
            return false;
        }

        

        #endregion Berechnungen


        // --------------------------------------------------------------
        // --->>>  Zugriffe auf das intern gespeicherte MCScalar  <<<---
        // --------------------------------------------------------------

        /// <summary>
        /// getStringValue
        /// gibt abhängig von der Struktur des Scalars (symbolisch oder numerisch)
        ///   entweder den string_value oder den formatierten numerischen Wert zurück 
        /// </summary>
        /// <param name="prec"> default: MCPrecision.HIGH </param>
        /// <returns></returns>
        public string getStringValue(MCOptions.MCPrecision prec = MCOptions.MCPrecision.HIGH)
        {
            // Any non-empty symbolic text wins over the numeric value, even when a number is
            // present.
            if (this.str_value.Length > 0)
                return (this.str_value);

            return getValueAsReadableString(prec);
        }

        /// <summary>
        /// getValueAsReadableString - liefert einen Value-String
        ///   im Norm-Format zurück, der für Weiterverarbeitung / Parserbearbeitung geeignet ist
        /// </summary>
        /// <param name="symbolicFormat"> liefert ggf. auch das symbolische Format zurück </param>
        public string getValueAsReadableString(MCOptions.MCPrecision prec = MCOptions.MCPrecision.HIGH,
                                               bool symbolicFormat = false)
        {
            // Returns an empty string when valueType is neither REAL nor COMPLEX.
            string valueString = System.String.Empty;

            if (symbolicFormat)
            {
                // With symbolicFormat set, symbolic and DRAFT scalars return str_value unchanged;
                // a DRAFT scalar with no text therefore yields an empty string.
                if (this.isSymbolic() || this.isDraft())
                    return (this.str_value);
            }

            // The precision format string, the culture and the complex layout all come from the
            // global options, so the same scalar can print differently after the options change.
            MCOptions mainOptions = MCOptions.getMainOptionElement();

            if (valueType == MCScalarValueType.REAL)
            {
                string formatStr = mainOptions.getPrecisionDisplayFormat(prec);
                System.IFormatProvider formatProvider = mainOptions.cultureProvider;

                valueString = d_value.ToString(formatStr, formatProvider);
            }
            else if (valueType == MCScalarValueType.COMPLEX)
            {
                string formatStr = mainOptions.getPrecisionDisplayFormatForComplex(prec);
                System.IFormatProvider formatProvider = mainOptions.cultureProvider;

                if (mainOptions.mcComplexFormat == MCScalarComplexFormat.CARTESIAN)
                {
                    // The sign is moved in front so that a negative imaginary part does not print
                    // as "+-". Example: 1−2i becomes "1-2*i" (the digits depend on the format
                    // string).
                    if (z_value.Imaginary < 0.0)
                    {
                        valueString = z_value.Real.ToString(formatStr, formatProvider) + "-" +
                                             System.Math.Abs(z_value.Imaginary).ToString(formatStr, formatProvider) + "*i";
                    }
                    else
                    {
                        valueString = z_value.Real.ToString(formatStr, formatProvider) + "+"
                                            + z_value.Imaginary.ToString(formatStr, formatProvider) + "*i";
                    }
                }
                else
                {
                    // The polar form gives the phase as a multiple of π with no spaces, so the
                    // text can be parsed again. Example: i has magnitude 1 and phase π/2, giving
                    // "1*exp(0.5*pi*i)", and −i gives "1*exp(-0.5*pi*i)".
                    if (z_value.Phase < 0.0)
                    {
                        valueString = z_value.Magnitude.ToString(formatStr, formatProvider) + "*exp(-"
                                                + System.Math.Abs((z_value.Phase / System.Math.PI)).ToString(formatStr, formatProvider) + "*pi*i)";
                    }
                    else
                    {
                        valueString = z_value.Magnitude.ToString(formatStr, formatProvider) + "*exp("
                                                + (z_value.Phase / System.Math.PI).ToString(formatStr, formatProvider) + "*pi*i)";
                    }
                }
            }
            return (valueString);
        }

        /// <summary>
        /// getValueAsStringToShow
        ///   dient nur der Anzeige von numerischen Werten (symbols = false)!
        /// </summary>
        /// <param name="prec"></param>
        /// <param name="symbolicFormat"></param>
        /// <returns></returns>
        public string getValueAsStringToShow(MCOptions.MCPrecision prec = MCOptions.MCPrecision.DISPLAY,
                                               bool symbolicFormat = false)
        {
            // Builds the same text as getValueAsReadableString, but with spaces around the
            // operators, the π character in place of "*pi" and DISPLAY as the default precision,
            // so the result is for showing to users.
            string valueString = System.String.Empty;

            if (symbolicFormat)
            {
                if (isSymbolic() || isDraft())
                    return (str_value);
            }

            MCOptions mainOptions = MCOptions.getMainOptionElement();

            if (valueType == MCScalarValueType.REAL)
            {
                string formatStr = mainOptions.getPrecisionDisplayFormat(prec);
                System.IFormatProvider formatProvider = mainOptions.cultureProvider;

                valueString = d_value.ToString(formatStr, formatProvider);
            }
            else if (valueType == MCScalarValueType.COMPLEX)
            {
                string formatStr = mainOptions.getPrecisionDisplayFormatForComplex(prec);
                System.IFormatProvider formatProvider = mainOptions.cultureProvider;

                if (mainOptions.mcComplexFormat == MCScalarComplexFormat.CARTESIAN)
                {
                    // Example: 3−4i shows as "3 - 4*i" and 3+4i as "3 + 4*i", with digits set by
                    // the format.
                    if (z_value.Imaginary < 0.0)
                    {
                        valueString = z_value.Real.ToString(formatStr, formatProvider) + " - " +
                                             System.Math.Abs(z_value.Imaginary).ToString(formatStr, formatProvider) + "*i";
                    }
                    else
                    {
                        valueString = z_value.Real.ToString(formatStr, formatProvider) + " + "
                                            + z_value.Imaginary.ToString(formatStr, formatProvider) + "*i";
                    }
                }
                else
                {
                    // Example: −i shows as "1 * exp( - 0.5 π i )".
                    if (z_value.Phase < 0.0)
                    {
                        valueString = z_value.Magnitude.ToString(formatStr, formatProvider) + " * exp( - "
                                                + System.Math.Abs(z_value.Phase / System.Math.PI).ToString(formatStr, formatProvider) + " \u03c0 i )";
                    }
                    else
                    {
                        valueString = z_value.Magnitude.ToString(formatStr, formatProvider) + " * exp( "
                                                + (z_value.Phase / System.Math.PI).ToString(formatStr, formatProvider) + " \u03c0 i )";
                    }
                }
            }
            return (valueString);
        }

        /// <summary>
        /// alterGanzzahlWithTolerance
        /// änderte Ganzzahlen zu float-geschädigte Quasi-Ganzzahlen 
        ///        überschreibt zugehörige float-Werte mit einer echten Ganzzahl
        ///    - bestimme if (abs(xy - round(xy))) < tolerance
        ///      then xy = (double)round(xy)
        /// </summary>
        public MCScalar alterGanzzahlWithTolerance(double tolerance)
        {
            // User-defined scalars (CONSTANT, VARIABLE, RAW_NUMBER) are returned unchanged. Every
            // other scalar is changed in place and also returned for chaining.
            if (isUserDefined())
                return this;

            if (isReal())
            {
                // Example: 2.9999999999 with a tolerance of 1e-9 differs from 3 by 1e-10, so it
                // becomes exactly 3.0; 2.9 keeps its value.
                if (System.Math.Abs(d_value - System.Math.Round(d_value)) < tolerance)
                    d_value = System.Math.Round(d_value);
            }
            else if (isComplex())
            {
                double realPart = z_value.Real;
                double imagPart = z_value.Imaginary;
                bool changedFlag = false;

                // Each part of a complex value is snapped on its own, and changedFlag records
                // whether either one moved.
                if (System.Math.Abs(realPart - System.Math.Round(realPart)) < tolerance)
                {
                    realPart = System.Math.Round(realPart);
                    changedFlag = true;
                }

                if (System.Math.Abs(imagPart - System.Math.Round(imagPart)) < tolerance)
                {
                    imagPart = System.Math.Round(imagPart);
                    changedFlag = true;
                }
                // An imaginary part that is zero, whether it was zero before or was snapped to
                // zero, turns the scalar REAL through getNumericValueFrom and keeps its name and
                // type. Example: 3.0000000001+1e-12i becomes real 3.
                if (imagPart == 0.0)    // --> möglicher Wechsel von COMPLEX zu REAL schadet nicht...
                    getNumericValueFrom(new MCScalar(realPart));
                else if (changedFlag) // ...ist aber auch nicht zwingend notwendig! ...
                    z_value = realPart + (imagPart * System.Numerics.Complex.ImaginaryOne);
            }

            return (this);
        }


        // --------------------------------------------------------------
        // --->>>  String-Varablen-Substitution  <<<---
        // --------------------------------------------------------------
        public int exchangeSymbolFromTo(System.String oldSymbol, System.String newSymbol)
        {
            // Only symbolic scalars take part. exchangeSymbols, brought in from MCExpression by
            // the static import, rewrites str_value through ref and returns the number of
            // substitutions, so numeric scalars return 0.
            int countSubstitute = 0;
            if (str_value.Length > 0)
            {
                countSubstitute += exchangeSymbols(ref str_value, oldSymbol, newSymbol);
            }
            return countSubstitute;
        }


        // --------------------------------------------------------------
        // --->>>  Funktionen fürs Lesen- / Schreiben von Dateien  <<<---
        // --------------------------------------------------------------

        public void writeToFile(System.IO.BinaryWriter binWriter)
        {
            // Each field follows its Int32 tag; strings are written with BinaryWriter's length
            // prefix.
            binWriter.Write((int)MCScalarFid.FID_NAME); binWriter.Write(this.name);
            binWriter.Write((int)MCScalarFid.FID_D_VALUE); binWriter.Write(this.d_value);

            // The complex value takes two doubles, real part first, and readFromFile reads them in
            // the same order.
            binWriter.Write((int)MCScalarFid.FID_Z_VALUE);
            binWriter.Write(this.z_value.Real); binWriter.Write(this.z_value.Imaginary);

            binWriter.Write((int)MCScalarFid.FID_STR_VALUE); binWriter.Write(this.str_value);
            binWriter.Write((int)MCScalarFid.FID_VALUETYPE); binWriter.Write((int)this.valueType);
            binWriter.Write((int)MCScalarFid.FID_SCALARTYPE); binWriter.Write((int)this.scalarType);
            binWriter.Write((int)MCScalarFid.FID_SUBSTITUTE); binWriter.Write(this.substituteFlag);

            // The end tag is what stops readFromFile's loop; without it the reader would read
            // whatever bytes follow as further tags.
            binWriter.Write((int)MCScalarFid.FID_END);
        }


        public bool readFromFile(System.IO.BinaryReader binReader)
        {
            // Reads tags until FID_END. Fields whose tags are missing keep their current values,
            // so a fresh default scalar gets defaults for them. A stream that ends early throws
            // EndOfStreamException.
            for (MCScalarFid sfidValue = (MCScalarFid)binReader.ReadInt32();
                sfidValue != MCScalarFid.FID_END;
                sfidValue = (MCScalarFid)binReader.ReadInt32())
            {
                switch (sfidValue)
                {
                    case MCScalarFid.FID_END:
                        break;

                    case MCScalarFid.FID_NAME:
                        this.name = binReader.ReadString();
                        break;

                    case MCScalarFid.FID_D_VALUE:
                        this.d_value = binReader.ReadDouble();
                        break;

                    case MCScalarFid.FID_Z_VALUE:
                        // C# evaluates arguments left to right, so the first double read becomes
                        // the real part, matching the writer.
                        this.z_value = new System.Numerics.Complex(binReader.ReadDouble(), binReader.ReadDouble());
                        break;

                    case MCScalarFid.FID_STR_VALUE:
                        this.str_value = binReader.ReadString();
                        break;

                    case MCScalarFid.FID_VALUETYPE:
                        this.valueType = (MCScalarValueType)binReader.ReadInt32();
                        break;

                    case MCScalarFid.FID_SCALARTYPE:
                        this.scalarType = (MCScalarType)binReader.ReadInt32();
                        break;

                    case MCScalarFid.FID_SUBSTITUTE:
                        this.substituteFlag = binReader.ReadBoolean();
                        break;

                    default:
                        // An unknown tag ends the read with false. Fields read before it have
                        // already been assigned, and the stream is left just past the bad tag.
                        System.Diagnostics.Debug.WriteLine("readFromFile: unknown FID detected " + this.name);
                        return false;
                }
            }
            return true;
        }


        #region operators
        /// <summary>
        /// Returns a new unnamed INTERMEDIATE scalar. Mixed operands have their real value widened
        /// to Complex.
        /// </summary>
        public static MCScalar pow(MCScalar a, MCScalar b)
        {
            MCScalar z = null;
            if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.REAL))
            {
                // Math.Pow returns NaN for a negative base with a non-integer exponent, so that
                // case uses Complex.Pow. Example: (−8)^(1/3) gives about 1+1.732i, while (−8)^2
                // stays on Math.Pow and gives 64.
                if ((a.d_value < 0.0) && (!isGanzZahl(b.d_value)))
                    z = new MCScalar(System.Numerics.Complex.Pow(a.d_value, b.d_value));
                else
                    z = new MCScalar(System.Math.Pow(a.d_value, b.d_value));
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.REAL))
            {
                 z = new MCScalar(System.Numerics.Complex.Pow(a.z_value, b.d_value));
            }
            else if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(System.Numerics.Complex.Pow(a.d_value, b.z_value));
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(System.Numerics.Complex.Pow(a.z_value, b.z_value));
            }
            else
                throw new System.Exception ("Internal Error! - Unexpected impossible case in powerFct. of Scalar!\r\n"
                                            + "a-valueType: [" + a.valueType.ToString() + "]\r\n"
                                            + "b-valueType: [" + b.valueType.ToString() + "]");

            // Only an imaginary part of exactly 0.0 collapses to REAL; a rounding remainder such
            // as 1e-16 keeps the result COMPLEX.
            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;           
        }

        /// <summary>
        /// Works the same way as the other binary operators: branch on the two value types, build a
        /// new INTERMEDIATE scalar, then collapse an imaginary part of zero. Neither operand is
        /// modified.
        /// </summary>
        public static MCScalar operator *(MCScalar a, MCScalar b)
        {
            MCScalar z = null;
            if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.d_value * b.d_value); 
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.z_value * b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(a.d_value * b.z_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                // Example: i·i gives −1+0i, which the collapse below turns into real −1.
                z = new MCScalar(a.z_value * b.z_value);
            }
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in multiplication of Scalars!\r\n" 
                                          +"a-valueType: [" + a.valueType.ToString() + "]\r\n"
                                          +"b-valueType: [" + b.valueType.ToString() + "]");

            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;
        }

        /// <summary>
        /// Division by zero follows double and Complex arithmetic and yields infinity or NaN
        /// instead of throwing.
        /// </summary>
        public static MCScalar operator /(MCScalar a, MCScalar b)
        {
            MCScalar z = null;
            if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.d_value / b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.z_value / b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(a.d_value / b.z_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                // Example: (2+2i)/(1+i) gives 2+0i and returns as real 2.
                z = new MCScalar(a.z_value / b.z_value);
            }
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in division of Scalars!\r\n"
                                         + "a-valueType: [" + a.valueType.ToString() + "]\r\n"
                                         + "b-valueType: [" + b.valueType.ToString() + "]");

            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;
        }

        /// <summary>
        /// A real operand is widened to Complex when it meets a complex operand.
        /// </summary>
        public static MCScalar operator +(MCScalar a, MCScalar b)
        {
            MCScalar z = null;
            if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.d_value + b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.z_value + b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(a.d_value + b.z_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                // Example: (1+2i)+(3−2i) gives 4+0i, which becomes real 4.
                z = new MCScalar(a.z_value + b.z_value);
            }
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in addition of Scalars!\r\n"
                                         + "a-valueType: [" + a.valueType.ToString() + "]\r\n"
                                         + "b-valueType: [" + b.valueType.ToString() + "]");

            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;
        }

        /// <summary>
        /// Uses the same type dispatch as addition.
        /// </summary>
        public static MCScalar operator -(MCScalar a, MCScalar b)
        {
            MCScalar z = null;
            if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.d_value - b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.REAL))
            {
                z = new MCScalar(a.z_value - b.d_value);
            }
            else if ((a.valueType == MCScalarValueType.REAL) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                z = new MCScalar(a.d_value - b.z_value);
            }
            else if ((a.valueType == MCScalarValueType.COMPLEX) && (b.valueType == MCScalarValueType.COMPLEX))
            {
                // Example: (2+3i)−(0+3i) gives 2+0i, which becomes real 2.
                z = new MCScalar(a.z_value - b.z_value);
            }
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in subtraction of Scalars!\r\n"
                                        + "a-valueType: [" + a.valueType.ToString() + "]\r\n"
                                        + "b-valueType: [" + b.valueType.ToString() + "]");

            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;
        }

        /// <summary>
        /// Negation returns a new scalar and leaves a unchanged.
        /// </summary>
        public static MCScalar operator -(MCScalar a)
        {
            MCScalar b = null;
            if (a.valueType == MCScalarValueType.REAL)
            {
                b = new MCScalar(- a.d_value);
            }
            else if (a.valueType == MCScalarValueType.COMPLEX)
            {
                b = new MCScalar(- a.z_value);
            }
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in negation of Scalar!\r\n"
                                        + "a-valueType: [" + a.valueType.ToString() + "]");

            // Negating a zero imaginary part gives −0.0, which equals 0.0, so such a result still
            // collapses to REAL.
            if ((b.valueType == MCScalarValueType.COMPLEX) && (b.z_value.Imaginary == 0.0))
                b = new MCScalar(b.z_value.Real);

            return b;
        }

        ///////////////////////////////////////////////////////////////////////////////
        //  #### Berechnungen für built_in-functions


        public static System.Double abs(MCScalar a)
        {
            // Returns a double rather than a scalar. For a complex value it is the magnitude, so
            // 3+4i gives 5.
            if (a.valueType == MCScalarValueType.REAL)
                return System.Math.Abs(a.d_value);
            else if (a.valueType == MCScalarValueType.COMPLEX)
                return System.Numerics.Complex.Abs(a.z_value);

            throw new System.Exception("Internal Error! - Unexpected impossible case in abs() of Scalar!\r\n"
                                    + "a-valueType: [" + a.valueType.ToString() + "]");
        }

        public static System.Double arg(MCScalar a)
        {
            if (a.valueType == MCScalarValueType.REAL)
            {
                // A real value maps to 0 or π. NaN fails the ≥ test and therefore yields π.
                if (a.d_value >= 0.0)
                    return (0.0);
                else
                    return (System.Math.PI);
            }
            else if (a.valueType == MCScalarValueType.COMPLEX)
                return a.z_value.Phase;

            throw new System.Exception("Internal Error! - Unexpected impossible case in arg() of Scalar!\r\n"
                                    + "a-valueType: [" + a.valueType.ToString() + "]");
        }

        public static System.Double Re(MCScalar a)
        {
            if (a.valueType == MCScalarValueType.REAL)
                return (a.d_value);
            else if (a.valueType == MCScalarValueType.COMPLEX)
                return (a.z_value.Real);

            throw new System.Exception("Internal Error! - Unexpected impossible case in Re() of Scalar!\r\n"
                                    + "a-valueType: [" + a.valueType.ToString() + "]");
        }

        public static System.Double Im(MCScalar a)
        {
            // A real scalar has imaginary part 0.
            if (a.valueType == MCScalarValueType.REAL)
                return (0.0);
            else if (a.valueType == MCScalarValueType.COMPLEX)
                return (a.z_value.Imaginary);

            throw new System.Exception("Internal Error! - Unexpected impossible case in Im() of Scalar!\r\n"
                                    + "a-valueType: [" + a.valueType.ToString() + "]");
        }

        public static MCScalar conjugate(MCScalar a)
        {
            // For a real value the result is a new unnamed INTERMEDIATE copy; the original name is
            // not carried over.
            MCScalar z = null;
            if (a.valueType == MCScalarValueType.REAL)
                z = new MCScalar(a.d_value);
            else if (a.valueType == MCScalarValueType.COMPLEX)
                z = new MCScalar (System.Numerics.Complex.Conjugate(a.z_value));
            else
                throw new System.Exception("Internal Error! - Unexpected impossible case in conjugate() of Scalar!\r\n"
                                        + "a-valueType: [" + a.valueType.ToString() + "]");

            // Conjugating a complex value with a zero imaginary part yields a REAL scalar.
            if ((z.valueType == MCScalarValueType.COMPLEX) && (z.z_value.Imaginary == 0.0))
                z = new MCScalar(z.z_value.Real);

            return z;
        }

        #endregion operators
    }
}
