/*
 * Keeps a per-instance symbol table of user scalars next to a static table of built-in constants
 * and functions, and supplies the string helpers that split and inspect linear formula text.
 * symLook answers lookups in a set order: a leading number literal first, then the instance list
 * and the static start array, with the order of those two depending on the list size. The parsing
 * helpers work on plain strings: determineNextPartialExpression cuts off one operand together with
 * its round and square bracket groups, and the brace tests, the fraction test and the argument
 * splitters build on it and on the bracket matchers. Name checks combine the user-symbol pattern,
 * a length limit, the built-in table and the reserved internal substitute pattern. Number parsing
 * and formatting go through an en-US provider, so '.' is the decimal separator whatever the
 * current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;

namespace SelvaRo {
    /// <summary>
    /// MCExpression contains the list with used symbos and all functions to operate with it. Thus it
    /// contains the handling of linear formulas which is represented by linear strings like:
    ///
    /// "2+3*exp(x)"
    /// 
    /// <remarks>
    /// @note Simple symbol names considered reserved, because array indices sind equal to loop counters
    /// idxk_0...idxk_n, because refering of index and sum goes along the index number.
    /// If newly calculated constants in the future would be necessary, a newsymtab default would needed.
    /// in a function calling addPermanentSymbol...(Name).
    /// </remarks>
    /// 
    /// </summary>
    public class MCExpression
    {
        /// <summary>
        /// Returns the static array itself, not a copy, so any change a caller makes to an entry is
        /// seen by every MCExpression instance.
        /// </summary>
        static public MCSymTab[] getSymTabStartArray() { return mcSymTabStartArray; }

        #region Protected Fields

        /// <summary>
        /// Defines the internal symbol list for use in the class
        /// </summary>
        protected List<MCSymTab> mcSymTabList;

        /// <summary>
        /// Default cut length that limitedOnEPSL applies to names and formula parts quoted in
        /// exception messages.
        /// </summary>
        protected const int ErrorPartStringLength = 64;
        #endregion

        #region Constants and Functions

        static public double mcSqr(double x) { return (x * x); }
        static public Complex mcSqr(Complex x) { return (Complex.Multiply(x, x)); }

        static public double mcSign(double x) { return Math.Sign(x); }
        /// <summary>
        /// Uses the C# % operator, so the result takes the sign of x, e.g. mcFmod(-7, 3) gives -1
        /// and mcFmod(7, -3) gives 1.
        /// </summary>
        static public double mcFmod(double x, double y) { return x % y; }

        /// <summary>
        /// Reciprocal forms follow IEEE division, so at a zero of the denominator the result is
        /// infinite, e.g. mcCosec(0) is 1/0.0, which is positive infinity.
        /// </summary>
        static public double mcSec(double x) { return 1 / Math.Cos(x); }
        static public double mcCosec(double x) { return 1 / Math.Sin(x); }

        static public double mcCot(double x) { return 1 / Math.Tan(x); }
        static public Complex mcCot(Complex z) { return 1 / Complex.Tan(z); }

        static public double mcSech(double x) { return 1 / Math.Cosh(x); }
        static public double mcCosech(double x) { return 1 / Math.Sinh(x); }

        static public double mcCoth(double x) { return 1 / Math.Tanh(x); }
        static public Complex mcCoth(Complex z) { return 1 / Complex.Tanh(z); }

        /// <summary>
        /// Inverse hyperbolic functions built from logarithms; outside their real domain the log or
        /// sqrt gives NaN, e.g. mcArcosh(0.5) takes the sqrt of -0.75 and gives NaN.
        /// </summary>
        static public double mcArsinh(double x) { return Math.Log(x + Math.Sqrt(x * x + 1)); }
        static public double mcArcosh(double x) { return Math.Log(x + Math.Sqrt(x * x - 1)); }
        /// <summary>
        /// Defined for -1 &lt; x &lt; 1, e.g. mcArtanh(0.5) = ln(1.5/0.5)/2 = ln(3)/2 ≈ 0.549; at x
        /// = 1 the quotient is infinite, and beyond it the log gets a negative argument and returns
        /// NaN.
        /// </summary>
        static public double mcArtanh(double x) { return (Math.Log((1 + x) / (1 - x))) / 2; }
        static public double mcArcoth(double x) { return (Math.Log((x + 1) / (x - 1))) / 2; }
        /// <summary>
        /// Uses the identity arsech(x) = arcosh(1/x), so a real result needs 0 &lt; x &lt;= 1, e.g.
        /// x = 0.5 gives arcosh(2) ≈ 1.317.
        /// </summary>
        static public double mcArsech(double x) { return mcArcosh(1.0 / x); }
        static public double mcArcosech(double x) { return mcArsinh(1.0 / x); }

        /// <summary>
        /// The reciprocal has to lie in [-1, 1], so real inputs with |x| &lt; 1 give NaN from Acos
        /// or Asin.
        /// </summary>
        static public double mcASec(double x) { return Math.Acos(1 / x); }
        static public double mcACosec(double x) { return Math.Asin(1 / x); }

        /// <summary>
        /// Atan(1/x) lies in (-π/2, π/2); adding π to negative results maps the value into (0, π),
        /// e.g. x = -1 gives -π/4 + π = 3π/4, and x = 0 gives Atan(+∞) = π/2.
        /// </summary>
        static public double mcAcot(double x) { double rc = Math.Atan(1 / x); if (rc < 0.0) rc += Math.PI; return (rc); }
        /// <summary>
        /// Complex counterpart using the logarithmic form of arccot; adding Math.PI shifts only the
        /// real part, applying the same shift as the real overload whenever that real part is
        /// negative.
        /// </summary>
        static public Complex mcAcot(Complex z) { Complex rc = Complex.Log((Complex.ImaginaryOne * z + 1) / (Complex.ImaginaryOne * z - 1)) / (-2 * Complex.ImaginaryOne); if (rc.Real < 0.0) rc += Math.PI; return (rc); }

        /// <summary>
        /// The complex versions use the same formulas as the real ones but stay defined where those
        /// return NaN, because Complex.Sqrt and Complex.Log take the principal branch of negative
        /// arguments.
        /// </summary>
        static public Complex mcArsinh(Complex z) { return Complex.Log(z + Complex.Sqrt(z * z + 1)); }
        static public Complex mcArcosh(Complex z) { return Complex.Log(z + Complex.Sqrt(z * z - 1)); }
        static public Complex mcArtanh(Complex z) { return (Complex.Log((1 + z) / (1 - z))) / 2; }
        static public Complex mcArcoth(Complex z) { return Complex.Log((z + 1.0) / (z - 1.0)) / 2; }
        static public Complex mcArsech(Complex z) { return mcArcosh(1.0 / z); }
        static public Complex mcArcosech(Complex z) { return mcArsinh(1.0 / z); }

        /// <summary>
        /// Complex reciprocal trig and hyperbolic functions, used for the complex delegate slots of
        /// sec, cosec, asec, acosec, sech and cosech in the start array.
        /// </summary>
        static public Complex mcSec(Complex z) { return 1.0 / (Complex.Cos(z)); }
        static public Complex mcCosec(Complex z) { return 1.0 / (Complex.Sin(z)); }

        static public Complex mcASec(Complex z) { return Complex.Acos(1.0 / z); }
        static public Complex mcACosec(Complex z) { return Complex.Asin(1.0 / z); }

        static public Complex mcSech(Complex z) { return 1.0 / (Complex.Cosh(z)); }
        static public Complex mcCosech(Complex z) { return 1.0 / (Complex.Sinh(z)); }

        /// <summary>
        /// Shortens text for error messages: null becomes "&lt;null&gt;", text longer than len is
        /// cut to len chars plus "...", e.g. a 100-char string with len 64 comes back as 67 chars,
        /// and shorter text is returned unchanged.
        /// </summary>
        static public string limitedOnEPSL(string str, int len = ErrorPartStringLength)
        {
            if (str == null) return ("<null>");
            if (str.Length > len) return (str.Substring(0, len) + "...");
            else return (str);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with an empty list, so after addPermanentSymbolsToList the list holds only the
        /// permanent index symbol "_k".
        /// </summary>
        public MCExpression() {
            mcSymTabList = new();
            addPermanentSymbolsToList();
        }
        /// <summary>
        /// Shares the source's list object rather than copying it, so symbols added or removed
        /// through either instance show up in both; no permanent symbols are added here.
        /// </summary>
        public MCExpression(MCExpression mcExpr) {
            mcSymTabList = mcExpr.mcSymTabList;
        }
        /// <summary>
        /// Uses the caller's list object directly; appending the permanent symbols therefore
        /// changes that caller-owned list too.
        /// </summary>
        public MCExpression(List<MCSymTab> list) {
            mcSymTabList = list;
            addPermanentSymbolsToList();
        }
        /// <summary>
        /// Delegates to fillSymbolList, which creates a new list, so the passed scalar list is only
        /// read.
        /// </summary>
        public MCExpression(List<MCScalar> pOSL) {
            fillSymbolList(pOSL);
        }

        #endregion

        #region List Handling

        /// <summary>
        /// Copies the list but not its entries: later inserts or removals on one instance do not
        /// touch the other, while changes to the fields of a shared MCSymTab entry are seen by
        /// both.
        /// </summary>
        public void copyLightTo(MCExpression mcExpr)
        {
            // First make a full light copy of the list to both..
            mcExpr.mcSymTabList = new List<MCSymTab>(mcSymTabList);
        }

        /// <summary>
        /// Replaces the current list with a fresh one; a null pOSL leaves only the permanent
        /// symbols.
        /// </summary>
        public void fillSymbolList(List<MCScalar> pOSL)
        {
            mcSymTabList = new();
            if (pOSL != null) {
                foreach (MCScalar oScal in pOSL) {
                    // Appends rather than inserts at the front, so the scalars keep their input
                    // order; duplicate names are not checked and the first one found wins in later
                    // lookups.
                    addToSymbolList(oScal, false);
                }
            }
            addPermanentSymbolsToList();
        }

        public void addPermanentSymbolsToList()
        {
            // Adds each permanent name only when it is missing, so calling this several times on
            // the same list never creates duplicates.
            for (int i = 0; i < Permanent_ks_ForIndexUse.Length; i++) {
                if (mcSymTabList.Find(x => string.Compare(x.name, Permanent_ks_ForIndexUse[i]) == 0) == null) {
                    // Permanent index symbols are appended as real INTERMEDIATE scalars, after any
                    // user scalars already present.
                    addToSymbolList(new MCScalar(Permanent_ks_ForIndexUse[i], MCScalar.MCScalarType.INTERMEDIATE, MCScalar.MCScalarValueType.REAL), false);
                }
            }
        }

        /// <summary>
        /// Wraps a scalar into a symbol table entry whose name is taken from the scalar; there is
        /// no duplicate check.
        /// </summary>
        public void addToSymbolList(MCScalar sc, bool insertAtStart = true)
        {
            MCSymTab oSym = new(sc.name);
            oSym.mcScalar = sc;
            oSym.id = MCSymTab.MCExprId.MCScalar;

            // List.Find returns the first match, so an entry inserted at the front shadows older
            // entries of the same name in symLook and the other name searches.
            if (insertAtStart) {
                mcSymTabList.Insert(0, oSym);
            } else {
                mcSymTabList.Add(oSym);
            }
        }

        /// <summary>
        /// Produces the next unused internal name by incrementing counter before each try and
        /// formatting it as "s" plus four zero-padded digits, e.g. counter 6 tries "s0007" first;
        /// counter is passed by ref so the caller resumes after the last returned number. The name
        /// is not added to the list, so a caller that restarts from the same counter value can get
        /// it again.
        /// </summary>
        public string getFreeInternalSymbolName(ref int counter)
        {
            string kbrName;
            bool LimitReached = false;

            do {
                counter++;
                kbrName = Const_mcPrefix_kbr + counter.ToString("D4");

                // The limit check runs before the name is looked up, so the highest name that can
                // be returned is "s5000"; with four digits every returned name is exactly five
                // characters, the length isInternalSubstituteSymbol requires.
                if (counter > Const_Max_kbr_Functions) {
                    LimitReached = true;
                    break;
                }

            } while (mcSymTabList.Find(x => string.Compare(x.name, kbrName) == 0) != null);

            if (LimitReached) {
                // The exception reports that the maximum number of entries for internal names was
                // exceeded; counter stays incremented past the limit.
                throw new Exception("Fehler in interner Symbolvergabe!:\r\n\n" +
                    "Sicherheitshinweis: Es wurde die maximal zulässige Anzahl der Einträge einer internen Funktions-Liste überschritten!\r\n");
            }
            return (kbrName);
        }

        public int removeAllInternalSubstituteSymbols()
        {
            // Removes every entry whose name has the internal substitute form, however it was
            // added, and returns how many were removed.
            return (mcSymTabList.RemoveAll(x => (isInternalSubstituteSymbol(x.name))));
        }
        public static bool isInternalSubstituteSymbol(string str)
        {
            // The regex is anchored only at the start, so the length test is what makes the match
            // cover the whole name, e.g. "s0012" is accepted while "s00123" is rejected by length
            // and "S0012" by the pattern.
            if (str.Length != 5) {
                return false;
            } else {
                return (rxInternalSubstituteSymbol.IsMatch(str));
            }
        }

        public static MCSymTab isApplicationSymbol(string str)
        {
            // Linear search through the static start array with a case-sensitive comparison, so
            // "Re" is found but "re" is not; the first entry with that name is returned.
            for (int k = 0; k < mcSymTabStartArray.Length; k++) {
                if (string.Compare(mcSymTabStartArray[k].name, str) == 0) {
                    return mcSymTabStartArray[k];
                }
            }
            return (null);
        }

        public static MCSymTab isApplicationSymbol(MCSymTab.MCTrigFct mcTrigFct)
        {
            // Returns the first entry carrying the given enum value; since every constant carries
            // MCNoFct, asking for MCNoFct returns the "pi" entry.
            for (int k = 0; k < mcSymTabStartArray.Length; k++) {
                if (mcSymTabStartArray[k].mcTrigFunction == mcTrigFct) {
                    return mcSymTabStartArray[k];
                }
            }
            return (null);
        }

        public static bool isValidSymbolMatch(string n)
        {
            // rxSymbolAtStart is anchored, and requiring the match to cover the whole string turns
            // it into a full-string test, e.g. "x1" and "_a" pass, while "1x" fails and "x+1"
            // fails because only "x" matches.
            Match match = rxSymbolAtStart.Match(n);

            if (match.Success) {
                if (match.Length == n.Length) {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Only the ASCII space is turned into '_', e.g. "  my var " becomes "my_var"; tabs inside
        /// the name stay as they are.
        /// </summary>
        public static string getPreparedNameString(string n) { return (n.Trim().Replace(' ', '_')); }

        public static bool isValidUserSymbolMatch(string n)
        {
            // rxUserSymbol is not anchored, but a match as long as the whole string can only start
            // at index 0, so this is a full-string test; a leading '_' is not allowed, which means
            // "_k" is never a valid user name.
            Match match = rxUserSymbol.Match(n);

            if (match.Success) {
                if (match.Length == n.Length) {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns at the first failure: empty, longer than
        /// maxLen (16 by default), not matching the user pattern, equal to a built-in symbol, or of
        /// the internal "s"+4-digit form. rc_str receives a German message only on failure and is
        /// left unchanged on success. Examples: "sin" yields ERROR_ALREADY_IS_SYMBOL, "s0001"
        /// passes the pattern and then yields ERROR_DUE_TO_INTERNAL_USE.
        /// </summary>
        public static MCExprNameError isValidName(string n, ref string rc_str, string field = null, int maxLen = maxValidNameLength)
        {
            MCExprNameError errorCode = MCExprNameError.NOERROR;

            if (n.Length == 0) {
                errorCode = MCExprNameError.ERROR_NO_NAME_GIVEN;
                // For a null field the lifted comparison null > 0 is false, so the message without
                // a field name is chosen; field is used only for this empty-name case.
                if (field?.Length > 0)
                    rc_str = "- Es muss ein Bezeichner im Feld [" + field + "] verwendet werden!\r\n";
                else
                    rc_str = "- Es muss ein Bezeichner verwendet werden!\r\n";
                return (errorCode);
            }

            if (n.Length > maxLen) {
                errorCode = MCExprNameError.ERROR_LONG_NAME;
                // The over-long name is quoted shortened to 64 characters plus "..." so the
                // message stays readable.
                rc_str = "- Der Bezeichner [" + limitedOnEPSL(n, ErrorPartStringLength)
                    + "] ist zu lang! Das Maximum sind [" + maxLen.ToString() + "] Zeichen!\r\n";
                return (errorCode);
            }

            if (!isValidUserSymbolMatch(n)) {
                errorCode = MCExprNameError.ERROR_NOT_VALID_SYMBOL;
                rc_str = "- Der Bezeichner [" + n + "] ist kein gültiger Name!\r\n";
                return (errorCode);
            }

            if (isApplicationSymbol(n) != null) {
                errorCode = MCExprNameError.ERROR_ALREADY_IS_SYMBOL;
                rc_str = "- Der Bezeichner [" + n + "] ist ein bereits vergebenes internes Symbol!\r\n";
                return (errorCode);
            }

            if (isInternalSubstituteSymbol(n)) {
                errorCode = MCExprNameError.ERROR_DUE_TO_INTERNAL_USE;
                rc_str = "- Der Bezeichner [" + n + "] ist für interne Zwecke reserviert!\r\n";
                return (errorCode);
            }

            return (errorCode);
        }

        #endregion

        #region Parsing and Transforming

        public static string prepareForProcessing(string str)
        {
            // Removes spaces, tabs, CR and LF anywhere in the text, e.g. "2 + 3 *\tx" becomes
            // "2+3*x"; the splitting helpers do not skip whitespace themselves, e.g.
            // isSingleFraction needs the '/' directly after the first part.
            return (rxCharsToDelete.Replace(str, string.Empty));
        }

        public static string getValueString(double d_value, string format = null)
        {
            if (format == null) {
                // Formatting with the en-US provider keeps '.' as the decimal separator, e.g. 0.5
                // gives "0.5" even under a culture that writes "0,5"; with format "F2", 3.14159
                // gives "3.14".
                return (d_value.ToString(culture_En_US_provider));
            }
            return (d_value.ToString(format, culture_En_US_provider));
        }

        public static bool getDoubleFromString(string str, out double d_value)
        {
            // Unlike isSingleNumber, d_value receives the leading number even when text follows
            // it, while the result tells whether the whole trimmed string was that number:
            // "12.5abc" gives 12.5 and false, " -3e2 " gives -300 and true, "+5" gives 0 and false
            // because a leading '+' is not matched.
            string str1 = str.Trim();

            Match match = rxNumberAlsoNegativeAtStart.Match(str1);

            if (match.Success) {
                d_value = double.Parse(match.Value, culture_En_US_provider);
                return (match.Length == str1.Length);
            }
            else {
                d_value = 0.0;
                return (false);
            }
        }

        public static IFormatProvider getCultureProvider()
        {
            // Exposes the same en-US provider used by the parsing and formatting helpers here.
            return culture_En_US_provider;
        }

        /// <summary>
        /// Replaces only whole symbol or number tokens equal to oldSymbol and returns the count,
        /// e.g. "x+xy*x" with "x" to "t" gives "t+xy*t" and 2, since "xy" is a different token.
        /// </summary>
        public static int exchangeSymbols(ref string str, string oldSymbol, string newSymbol)
        {
            int rc = 0;
            MatchCollection oMC = rxSymbolOrNumber.Matches(str);

            // Working from the last match to the first keeps the stored indices of earlier matches
            // valid while replacements change the string length.
            for (int k = oMC.Count - 1; k >= 0; k--) {
                if (string.Compare(oMC[k].Value, oldSymbol) == 0) {
                    str = str.Substring(0, oMC[k].Index) + newSymbol + str.Substring(oMC[k].Index + oMC[k].Length);
                    rc++;
                }
            }
            return (rc);
        }

        /// <summary>
        /// Reformats every token that is a plain number with the given format and leaves symbols
        /// alone, e.g. "3.14159*x" with "F2" becomes "3.14*x"; tokens never include a sign, so
        /// minus signs in front of numbers stay where they are.
        /// </summary>
        public static string cutDecimalsPrecision(string str, string newCuttedDigitFormat)
        {
            double d_value;
            MatchCollection oMC = rxSymbolOrNumber.Matches(str);

            // Goes backwards for the same reason as exchangeSymbols: the reformatted text can
            // change length without moving earlier match positions.
            for (int k = oMC.Count - 1; k >= 0; k--) {
                if (isSingleNumber(oMC[k].Value, out d_value)) {
                    str = str.Substring(0, oMC[k].Index) + getValueString(d_value, newCuttedDigitFormat)
                        + str.Substring(oMC[k].Index + oMC[k].Length);
                }
            }
            return (str);
        }

        /// <summary>
        /// Kept as a second name for isNegative; both return the same result.
        /// </summary>
        public static bool startsNegative(string str, out string absResultStr)
        {
            // Determines the number of leading - and + signs and calculates the number of negative signs.
            // ...the resulting string is a non-negative string now
            return (isNegative(str, out absResultStr));
        }

        /// <summary>
        /// Strips every leading '+' and '-' and flips the sign for each '-', e.g. "--+-a" has three
        /// minus signs and gives true with "a", and "+x" gives false with "x"; an empty string
        /// gives false and "".
        /// </summary>
        public static bool isNegative(string str, out string absResultStr)
        {
            int k = 0;
            bool rc_neg = false;

            // Determines the number of leading - and + signs and calculates the number of negative signs.
            // converts the string in a non-negative string
            for (; k < str.Length && (str[k] == '-' || str[k] == '+'); k++) {
                // Each '-' toggles the sign, so an even number of minus signs cancels out.
                if (str[k] == '-') rc_neg = !rc_neg;
            }

            absResultStr = str.Substring(k);
            return (rc_neg);
        }

        /// <summary>
        /// Folds any run of leading signs into at most one '-': the result is true only when the
        /// value is negative and the rest needs no brackets as a factor. "-a*b" gives true with
        /// "a*b", "---a+b" gives false with "-a+b", because a top-level + or - follows, and "--a"
        /// gives false with "a".
        /// </summary>
        public static bool isNegative_extended(string str, out string absResultStr)
        {
            bool isNeg = isNegative(str, out absResultStr);

            if (isNeg && !isToBraceableMulOperand(absResultStr)) {
                return (true);
            }
            else if (isNeg) {
                //If braceable, the minus sign is returned with the string
                absResultStr = '-' + absResultStr;
            }
            return (false);
        }


        public static bool isBasicOperator(char op) { return (op == '*' || op == '/' || op == '+' || op == '-'); }

        public static bool isPrecedingOperator(char op) { return (op == '+' || op == '-'); }


        /// <summary>
        /// If a string is to brace for multiplicant means e.g. "(a+b)*c" outgoing from
        /// "a+b*c" if the first operator outside brackets is a plus or minus.
        /// </summary>
        /// <param name="str">e.g. a+b</param>
        /// <returns>true</returns>
        public static bool isToBraceableMulOperand(string str)
        {
            string partStr;
            // Walks the string one operand at a time with determineNextPartialExpression, so each
            // part after the first begins with the operator that joins it, and bracket groups are
            // skipped as a whole. "a+b" gives true, "(a+b)*c" and "-a*b" give false, because the
            // leading sign belongs to the first part. A string ending in an operator, such as
            // "a+", yields a null part and throws.
            for (int k = 0; k < str.Length;) {
                partStr = determineNextPartialExpression(str.Substring(k));
                if (partStr == null) {
                    throw new Exception("Unerwarteter Teilausdruck in isToBraceableMulOperand - str1!:\r\n" + limitedOnEPSL(str, ErrorPartStringLength));
                }
                // The first part is skipped because any sign at its start is a prefix and does not
                // split the operand.
                if (k > 0) {
                    if (partStr[0] == '+' || partStr[0] == '-') {
                        return (true);
                    }
                }
                k += partStr.Length;
            }
            return (false);
        }

        public static bool isToBraceableDivOperand(string str)
        {
            string partStr;
            // Same walk as isToBraceableMulOperand, but any top-level operator after the first
            // part counts, because a divisor made of a product must be bracketed too, e.g. "a*b"
            // gives true while "sin(x)" and "(a*b)" give false.
            for (int k = 0; k < str.Length;) {
                partStr = determineNextPartialExpression(str.Substring(k));
                if (partStr == null) {
                    throw new Exception("Unerwarteter Teilausdruck in isToBraceableDivOperand - str1!:\r\n" + limitedOnEPSL(str, ErrorPartStringLength));
                }
                if (k > 0) {
                    if (partStr[0] == '+' ||
                        partStr[0] == '-' ||
                        partStr[0] == '*' ||
                        partStr[0] == '/') {
                        return (true);
                    }
                }
                k += partStr.Length;
            }
            return (false);
        }
        public static bool isToGenerallyBraceableOperand(string str)
        {
            // The general test uses the divisor rule, the strictest of the two.
            return (isToBraceableDivOperand(str));
        }


        public static bool isNumberZero(string str)
        {
            // Plain text comparisons: "0.0", "00" or "+1" do not count as zero or one.
            return (string.Compare(str, "0") == 0);
        }

        public static bool isNumberOne(string str)
        {
            return (string.Compare(str, "1") == 0);
        }

        public static bool isNumberNegOne(string str)
        {
            return (string.Compare(str, "-1") == 0);
        }

        /// <summary>
        /// Holds the text that double.PositiveInfinity.ToString() gives under the culture current
        /// when the type is initialized; it is declared above mcValidOtherSingleSymbols and
        /// mcSymTabStartArray because static fields are initialized in text order, so moving it
        /// below them would leave them reading null.
        /// </summary>
        public static readonly string mcInf_SysStr = double.PositiveInfinity.ToString();
        public static bool isInfinityStr(string str)
        {
            // Accepts both infinity spellings: the fixed "inf" and the system text above.
            return (string.Compare(str, mcInf_Str) == 0 || string.Compare(str, mcInf_SysStr) == 0);
        }

        public static bool isImaginaryChar(string str)
        {
            return (string.Compare(str, "i") == 0 || string.Compare(str, "j") == 0);
        }

        /// <summary>
        /// Two names mean the same symbol when they match exactly, are both infinity spellings, or
        /// are both imaginary units, e.g. ("i", "j") and ("inf", mcInf_SysStr) are the same.
        /// </summary>
        public static bool areSameSymbols(string str1, string str2)
        {
            if (string.Compare(str1, str2) == 0) return (true);

            // not a real but expensive handling in general, but some due to synonyms to infinity
            // and dependness on system settings in conversion strings (normal doubles are "Infinity")
            if (isInfinityStr(str1) && isInfinityStr(str2)) return (true);

            // e.g. "i" and "j"
            if (isImaginaryChar(str1) && isImaginaryChar(str2)) return (true);

            return (false);
        }

        public static bool isSingleNumber(string str, out double d_value)
        {
            // Sets d_value only for a complete number and leaves 0 otherwise, e.g. "-2.5" gives
            // true with -2.5 and ".5" gives true with 0.5, while "2.5x" gives false and "5." gives
            // false because only "5" matches.
            string str1 = str.Trim();

            Match match = rxNumberAlsoNegativeAtStart.Match(str1);

            if (match.Success) {
                if (match.Length == str1.Length) {
                    d_value = double.Parse(match.Value, culture_En_US_provider);
                    return (true);
                }
            }
            d_value = 0.0;
            return (false);
        }

        public static bool isSingleFraction(string str, ref string num, ref string den)
        {
            // following cases should not produce invalid indices:
            // "12a/b", "a/b12", ",  12a / b"
            string partStr;
            int len = 0;
            int k;

            // Reads at most two parts: the first has to be followed directly by '/', and the
            // second has to reach the end of the string. "a/b" and "(a+b)/c" succeed, "a*b" fails
            // on the '*', and "a/b/c" fails because after den = "b" the length 3 does not reach 5.
            // num may already be set when false is returned.
            for (k = 0; k < 2 && len < str.Length; k++) {
                partStr = determineNextPartialExpression(str.Substring(len));
                if (partStr == null) {
                    throw new Exception("Unerwarteter Teilausdruck in isSingleFraction!:\r\n" + limitedOnEPSL(str, ErrorPartStringLength));
                }
                len += partStr.Length;
                if (k == 0 && len < str.Length) {
                    // len++ steps over the '/' so the second part is read from the denominator's
                    // first character.
                    if (str[len++] != '/') {
                        return (false);
                    }
                    num = partStr;
                }
                else if (k == 1) den = partStr;
                else return (false);
            }

            if (k == 2 && len == str.Length) {
                return (true);
            }
            return (false);
        }

        /// <summary>
        /// mod-2 check - is a square root integer a part in a fraction ?
        /// </summary>
        public static bool isSquareRooted(double n)
        {
            // Tests whether the fractional part is exactly 0.5 by exact floating-point comparison,
            // e.g. 2.5 and -1.5 (-1.5 - (-2) = 0.5) give true, 2.4999 gives false.
            return ((n - Math.Floor(n)) == 0.5);
        }

        /// <summary>
        /// Returns the index of the single top-level comma, skipping commas inside round or square
        /// brackets, e.g. "a,b" gives 1 and "f(a,b),c" gives 6. It returns 0 when there is no
        /// comma, more than one, an empty or unclosed bracket group, or a comma at position 0, so
        /// callers read 0 as no usable split.
        /// </summary>
        public static int determineSplittingCommaIndex(string str)
        {
            int rc = 0, k, rc_count = 0;
            string partStr;

            for (k = 0; k < str.Length; k++) {
                if (str[k] == ',') {
                    // A second top-level comma makes the split ambiguous, so 0 is returned, e.g.
                    // "a,b,c".
                    if (rc_count > 0) {
                        // exact one comma found till now
                        return (0);
                    }
                    rc = k;
                    rc_count++;
                }
                else {
                    if (str[k] == '(') {
                        partStr = determineInnerRoundBrackets(str.Substring(k));
                        if (partStr == null) {
                            return (0);
                        }
                        // Moves k onto the closing bracket and the loop's k++ steps past it, e.g.
                        // "(ab),c": k = 0 + 2 + 1 = 3 is ')', and the next step reaches the comma
                        // at 4.
                        k += partStr.Length + 1;
                    }
                    else if (str[k] == '[') {
                        partStr = determineInnerMatrixBrackets(str.Substring(k));
                        if (partStr == null) {
                            return (0);
                        }
                        k += partStr.Length + 1;
                    }
                }
            }
            return (rc);
        }

        /// <summary>
        /// Returns the first top-level comma instead of insisting on exactly one, e.g. "a,b,c"
        /// gives 1; getFirstToThirdFctArg calls it again on the rest. As above, 0 means none found
        /// or a bracket failure.
        /// </summary>
        public static int determineNextSplittingCommaIndex(string str)
        {
            string partStr;
            for (int k = 0; k < str.Length; k++) {
                if (str[k] == ',') {
                    return (k);
                }
                else {
                    if (str[k] == '(') {
                        partStr = determineInnerRoundBrackets(str.Substring(k));
                        if (partStr == null) {
                            return (0);
                        }
                        k += partStr.Length + 1;
                    }
                    else if (str[k] == '[') {
                        partStr = determineInnerMatrixBrackets(str.Substring(k));
                        if (partStr == null) {
                            return (0);
                        }
                        k += partStr.Length + 1;
                    }
                }
            }
            return (0);
        }

        /// <summary>
        /// Returns the leading operand of str together with any signs or operators in front of it.
        /// The first symbol or number is found anywhere in str; the scan then runs from the start
        /// to one character past that token, and the first '(' or '[' met closes the part at its
        /// matching bracket, otherwise the part ends with the token. Examples: "+sin(x)*2" gives
        /// "+sin(x)", "-3*a" gives "-3", "(a+b)*c" gives "(a+b)". It returns null when no symbol or
        /// number exists, and throws on unclosed brackets.
        /// </summary>
        public static string determineNextPartialExpression(string str)
        {
            int k;
            string str1 = null, str2 = null;

            Match match = rxSymbolOrNumber.Match(str);
            if (!match.Success)
                return (null);

            // The +1 lets the scan see the character right after the token, so the '(' of a
            // function call like "sin(" becomes part of the operand.
            for (k = 0; k < match.Index + match.Length + 1 && k < str.Length; k++) {
                if (str[k] == '(') {
                    str1 = determineInnerRoundBrackets(str.Substring(k));

                    if (str1 == null) {
                        throw new Exception("Fehler im Auffinden der geschlossenen runden Klammer in:\r\n[" + limitedOnEPSL(str, ErrorPartStringLength) + "]");
                    }

                    // k + str1.Length + 2 is the position just after the closing ')', so a
                    // directly following index keeps the group, e.g. "f(x)[1]*y" gives "f(x)[1]".
                    if (str.Length > k + str1.Length + 2 && str[k + str1.Length + 2] == '[') {
                        str2 = determineInnerMatrixBrackets(str.Substring(k + str1.Length + 2));
                        if (str2 == null) {
                            throw new Exception("Fehler im Auffinden der geschlossenen eckigen Klammer in:\r\n[" + limitedOnEPSL(str, ErrorPartStringLength) + "]");
                        }
                        return (str.Substring(0, k + 1) + str1 + ')' + '[' + str2 + ']');
                    }
                    else {
                        return (str.Substring(0, k + 1) + str1 + ')');
                    }
                }
                else if (str[k] == '[') {
                    str2 = determineInnerMatrixBrackets(str.Substring(k));

                    if (str2 == null) {
                        throw new Exception("Fehler im Auffinden der geschlossenen eckigen Klammer in:\r\n[" + limitedOnEPSL(str, ErrorPartStringLength) + "]");
                    }

                    return (str.Substring(0, k + 1) + str2 + ']');
                }
            }
            return (str.Substring(0, match.Index + match.Length));
        }

        public static string deBraceExpression(string partStr)
        {
            // Strips the outer round brackets only when they enclose the whole string: "((a+b))"
            // gives "a+b" and "(a+(b))" gives "a+(b)", while "(a)+(b)" stays as it is because the
            // first group closes after "a". Strings of two or fewer characters are returned
            // unchanged.
            if (partStr.Length > 2 && partStr[0] == '(' && partStr[partStr.Length - 1] == ')') {
                string substr = determineInnerRoundBracketsAndCount(partStr, out int nrOfBrackets);
                // The inner text plus the stripped brackets on both sides must add up to the full
                // length; otherwise the brackets closed before the end and nothing is removed.
                if (substr.Length + 2 * nrOfBrackets == partStr.Length) {
                    return (substr);
                }
            }
            return (partStr);
        }

        public static string determineInnerRoundBracketsAndCount(string str, out int nrOfBrackets)
        {
            // Hodschemodsche-Klammerung-überprüfung ...
            // Hier müssen mehrere Möglichkeiten beachtet werden:
            // (1+x),  ( 1+(1+2) ),  ( (1+2)+1 ),  ((1+2)+(1+2)) und  x+(1+(1+2)+1)

            // Es ist noch weiter zu beachten, dass folgende Syntatik ebenfalls gültig sein soll:
            //      (1+x),   ((a/(b*cc))) und  sum(ab,cdef)

            // Size of leading opening braces are checked and assigned to the return parameter nrOfBrackets.
            nrOfBrackets = 1;
            // The run of leading '(' is the candidate bracket depth to strip; anything not
            // starting with '(' or of length two or less throws.
            if (str != null && str.Length > 2 && str[0] == '(') {
                while (str.Length > nrOfBrackets && str[nrOfBrackets] == '(') {
                    nrOfBrackets++;
                }
            }
            else {
                throw new Exception("Fehler, schon zu Beginn, beim Bestimmen des geklammerten Ausdrucks [" + limitedOnEPSL(str, ErrorPartStringLength) + "]");
            }

            int i;
            int openBrackets = nrOfBrackets;
            // Counts open brackets and treats a run of ')' as one step. It returns at the first
            // point where the open count falls to zero, so the caller must compare lengths to
            // learn whether that point was the end. Example "((a)+(b))": the ')' after "a" leaves
            // one bracket open, nrOfBrackets drops from 2 to 1, and the final "))" returns
            // "(a)+(b)".
            for (i = nrOfBrackets; i < str.Length; i++) {
                if (str[i] == '(') {
                    openBrackets++;
                }
                if (str[i] == ')') {
                    int closingBrackets = 1;
                    // Consumes the whole run of closing brackets at once so the run length can be
                    // compared with the number of leading brackets.
                    while (str.Length > i + closingBrackets && str[i + closingBrackets] == ')') {
                        closingBrackets++;
                    }
                    openBrackets -= closingBrackets;
                    i += closingBrackets;

                    // Ausdruck ist drin, die ersten und letzten runden Klammern können geschnitten werden...
                    if (openBrackets == 0 && closingBrackets >= nrOfBrackets) {
                        // i is one past the last ')' of the run, so this takes the text between
                        // nrOfBrackets brackets on each side, e.g. "((a+b))" gives i = 7 and
                        // Substring(2, 3) = "a+b".
                        return str.Substring(nrOfBrackets, i - 2 * nrOfBrackets);
                    }
                    else if (openBrackets <= 0) {
                        throw new Exception("In [" + limitedOnEPSL(str, ErrorPartStringLength) + "] sind [" + (closingBrackets - nrOfBrackets).ToString() + "] bzw. ["
                            + (-openBrackets).ToString() + "] unerwartet geschlossene Klammern aufgetreten!\r\n" + "Position ["
                            + i.ToString() + "] bis [" + (i + closingBrackets).ToString() + "]");
                    }
                    // Moves back one because i already points past the run and the loop increment
                    // would otherwise skip the next character.
                    i--;    // inkrementiert wieder im Schleifendurchlauf!
                    // If the depth dropped below the leading count, only the remaining leading
                    // brackets can enclose the rest, so fewer brackets are stripped.
                    if (openBrackets < nrOfBrackets)
                        nrOfBrackets = openBrackets;
                }
            }
            throw new Exception("Fehler beim Bestimmen des geklammerten Ausdrucks [" + limitedOnEPSL(str, ErrorPartStringLength) + "]. Es blieben ["
                + openBrackets.ToString() + "] Klammern ungeschlossen!");
        }

        public static string determineInnerRoundBrackets(string str)
        {
            // Returns the text inside the round bracket group that starts at str[0] and ignores
            // whatever follows, e.g. "(a+(b))*c" gives "a+(b)". It returns null for null, for
            // length two or less, when str does not start with '(', for empty brackets "()" and
            // for a group that never closes.
            if (str == null || str.Length <= 2) return (null);
            if (str[0] != '(') return (null);

            int k, bracketCount = 1;

            for (k = 1; k < str.Length; k++) {
                if (str[k] == '(') {
                    bracketCount++;
                }
                else if (str[k] == ')') {
                    bracketCount--;
                }
                if (bracketCount == 0) {
                    // Empty brackets give null, so callers that step over the group with Length +
                    // 2 only get non-empty contents.
                    if (k > 1)
                        return (str.Substring(1, k - 1));
                    else
                        return (null);
                }
            }
            return (null);
        }

        public static string determineInnerMatrixBrackets(string str)
        {
            // Square bracket counterpart of determineInnerRoundBrackets, e.g. "[1,2]x" gives "1,2"
            // and "[]" gives null; it has no null or length guard, so callers check length first.
            if (str[0] != '[') return (null);

            int k, bracketCount = 1;

            for (k = 1; k < str.Length; k++) {
                if (str[k] == '[') {
                    bracketCount++;
                }
                else if (str[k] == ']') {
                    bracketCount--;
                }
                if (bracketCount == 0) {
                    if (k > 1)
                        return (str.Substring(1, k - 1));
                    else
                        return (null);
                }
            }
            return (null);
        }

        public static string getInnerMatrixBracketsArgs(MCExprBracketTypeOfUse typeOfUse, string name, string arg, out string firstStr,
            out int index, out string secondStr)
        {
            // Minimum lengths fit the smallest legal forms: "[i]" for a matrix index and "[a,b]"
            // for function borders; UNDEF only rejects null here.
            if (arg == null || typeOfUse == MCExprBracketTypeOfUse.MATRIX_INDEX && arg.Length < 3 || typeOfUse == MCExprBracketTypeOfUse.FUNCTION_BORDERS && arg.Length < 5) {
                string strErr;
                if (typeOfUse == MCExprBracketTypeOfUse.MATRIX_INDEX) {
                    strErr = "Eckige Matrixklammern von [" + limitedOnEPSL(name, ErrorPartStringLength) + "] unvollständig gesetzt!";
                }
                else if (typeOfUse == MCExprBracketTypeOfUse.FUNCTION_BORDERS) {
                    strErr = "Eckige Grenzklammern von [" + limitedOnEPSL(name, ErrorPartStringLength) + "] unvollständig gesetzt!";
                }
                else {
                    strErr = "Eckige Matrix- oder Grenzklammern von [" + limitedOnEPSL(name, ErrorPartStringLength) + "] unvollständig gesetzt!";
                }
                // The argument, shortened, is appended on a new line, or "[null]" when there is
                // none.
                strErr += arg == null ? "\r\nArgument=[null]" : "\r\n" + limitedOnEPSL(arg, ErrorPartStringLength);
                throw new Exception(strErr);
            }

            // "[" without "]" can not adjacent on the "[" of subsequent neighbor symbols.
            // So simple searching for brackets is sufficient to distinguish them.
            string str = determineInnerMatrixBrackets(arg);

            if (str == null) {
                string strErr;
                if (typeOfUse == MCExprBracketTypeOfUse.MATRIX_INDEX) {
                    strErr = "Keine geschlossenen eckigen Matrixelement-Klammern von [" + limitedOnEPSL(name, ErrorPartStringLength)
                        + "] aufgetreten!:\r\n" + limitedOnEPSL(arg, ErrorPartStringLength);
                }
                else if (typeOfUse == MCExprBracketTypeOfUse.FUNCTION_BORDERS) {
                    strErr = "Keine geschlossenen eckigen Klammern bei den Grenzen von [" + limitedOnEPSL(name, ErrorPartStringLength)
                        + "] aufgetreten!:\r\n" + limitedOnEPSL(arg, ErrorPartStringLength);
                }
                else {
                    strErr = "Keine geschlossenen eckigen Klammern bei [" + limitedOnEPSL(name, ErrorPartStringLength)
                        + "] aufgetreten!!:\r\n" + limitedOnEPSL(arg, ErrorPartStringLength);
                }
                throw new Exception(strErr);
            }

            // Hodschemodsche-Klammerung-überprüfung ...
            string str1 = deBraceExpression(str);
            // Redundant round brackets are stripped before the single top-level comma is looked
            // for, e.g. "[1,n]" gives index 1, "[(a,b)]" becomes "a,b" and also splits at 1.
            index = determineSplittingCommaIndex(str1);

            // No usable comma: borders need two values and throw, while an index keeps the whole
            // inner text as firstStr with an empty secondStr, e.g. "[k]" gives "k" and "".
            if (index == 0) {
                if (typeOfUse == MCExprBracketTypeOfUse.FUNCTION_BORDERS) {
                    string strErr = "Fehlerhafte Angabe der Grenzen für die Funktion [" + limitedOnEPSL(name, ErrorPartStringLength)
                        + "]! Der Klammerausdruck für die obere und untere Grenze ist unvollständig!\r\n" + limitedOnEPSL(arg, ErrorPartStringLength);
                    throw new Exception(strErr);
                }
                firstStr = str1;
                secondStr = string.Empty;
                // The returned string is the raw inner text before de-bracing, so the caller can
                // see the original form.
                return (str);
            }

            #region Aufruf aus sumup() und produp() entfernt die Klammern jetzt in arg2in

            // Each side is de-braced separately, so "[(1),(n)]" gives "1" and "n".
            firstStr = deBraceExpression(str1.Substring(0, index));
            secondStr = deBraceExpression(str1.Substring(index + 1));
            #endregion

            return (str);
        }

        public static string getFirstFctArg(MCSymTab fct, string arg, out string firstStr)
        {
            // Accepts only one-argument function entries; any other id is reported as an internal
            // error.
            if (fct.id != MCSymTab.MCExprId.MCFct1) {
                throw new Exception("Interner Fehler: Das Argument [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] soll von einem Typ ["
                    + fct.id.ToString() + "] mit Namen [" + fct.name + "] ermittelt werden, anstatt von einer 1-Parameter-Funktion!");
            }

            // "(x)" is the shortest legal argument, hence three characters.
            if (arg == null || arg.Length < 3) {
                throw new Exception("Funktionsklammern von [" + fct.name + "()] unvollständig gesetzt!\r\nDie Funktion benötigt einen Parameter!");
            }

            // Only the first bracket group counts, so text after the closing ')' is ignored, e.g.
            // "((x+1))+2" returns "(x+1)" and firstStr "x+1".
            string str = determineInnerRoundBrackets(arg);

            if (str == null) {
                throw new Exception("Funktionsklammern von [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] unvollständig gesetzt in Funktion " + fct.name
                    + "() der Formel!");
            }

            // Hodschemodsche-Klammerung-überprüfung ...
            string str1 = deBraceExpression(str);

            firstStr = str1;
            return (str);
        }

        public static string getFirstAndSecondFctArg(MCSymTab fct, string arg, out string firstStr, out string secondStr)
        {
            if (fct.id != MCSymTab.MCExprId.MCFct2) {
                throw new Exception("Interner Fehler: Das Argument [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] soll von einem Typ ["
                    + fct.id.ToString() + "] mit Namen [" + fct.name + "] ermittelt werden, anstatt von einer 2-Parameter-Funktion!");
            }

            // "(a,b)" is the shortest legal two-argument text.
            if (arg == null || arg.Length < 5) {
                throw new Exception("Funktionsklammern von [" + fct.name + "(,)] unvollständig gesetzt!\r\nDie Funktion benötigt 2 Parameter!");
            }

            string str = determineInnerRoundBrackets(arg);

            if (str == null) {
                throw new Exception("Funktionsklammern von [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] unvollständig gesetzt in Funktion "
                    + fct.name + "(,) der Formel!");
            }

            // Hodschemodsche-Klammerung-überprüfung ...
            string str1 = deBraceExpression(str);
            // Exactly one top-level comma is required, e.g. "(x,y)" gives "x" and "y", while
            // "(a,b,c)" gives index 0 and throws.
            int index = determineSplittingCommaIndex(str1);

            if (index == 0) {
                throw new Exception("Parameterfehler in Funktion " + fct.name + "(,)!\r\n[" + limitedOnEPSL(arg, ErrorPartStringLength) + "]");
            }

            firstStr = deBraceExpression(str1.Substring(0, index));
            secondStr = deBraceExpression(str1.Substring(index + 1));

            return (str);
        }

        public static string getFirstToThirdFctArg(MCSymTab fct, string arg, out string firstStr, out string secondStr, out string thirdStr)
        {
            if (fct.id != MCSymTab.MCExprId.MCFct3) {
                throw new Exception("Interner Fehler: Das Argument [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] soll von einem Typ ["
                    + fct.id.ToString() + "] mit Namen [" + fct.name + "] ermittelt werden, anstatt von einer 3-Parameter-Funktion!");
            }

            // "(a,b,c)" is the shortest legal three-argument text.
            if (arg == null || arg.Length < 7) {
                throw new Exception("Funktionsklammern von [" + fct.name + "(,,)] unvollständig gesetzt!\r\nDie Funktion benötigt 3 Parameter!");
            }

            string str = determineInnerRoundBrackets(arg);

            if (str == null) {
                throw new Exception("Funktionsklammern von [" + limitedOnEPSL(arg, ErrorPartStringLength) + "] unvollständig gesetzt in Funktion "
                    + fct.name + "(,,) der Formel!");
            }

            // Hodschemodsche-Klammerung-überprüfung ...
            string str1 = deBraceExpression(str);
            int index = determineNextSplittingCommaIndex(str1);
            // index2 is relative to the text after the first comma, so the second argument starts
            // at index + 1 with length index2, and the third starts at index + index2 + 2, after
            // both commas. Example "a,bc,d": index 1, index2 2 in "bc,d", giving "a", "bc" and
            // "d".
            int index2 = index == 0 ? 0 : determineNextSplittingCommaIndex(str1.Substring(index + 1));
            // Throws when the second comma is missing or a further top-level comma follows; an
            // empty middle argument such as "a,,c" also gives index2 = 0 and is reported the same
            // way.
            if (index2 == 0 || determineNextSplittingCommaIndex(str1.Substring(index + index2 + 2)) != 0) {
                throw new Exception("Parameterfehler in Funktion " + fct.name + "(,,) mit dem Argument [" + limitedOnEPSL(arg, ErrorPartStringLength) + "]!");
            }
            firstStr = deBraceExpression(str1.Substring(0, index));
            secondStr = deBraceExpression(str1.Substring(index + 1, index2));
            thirdStr = deBraceExpression(str1.Substring(index + index2 + 2));
            return (str);
        }

        #endregion

        #region Internal Lookup fncts

        public static bool containsSymbol(string symbol, string fctStr)
        {
            // Matches whole tokens only, e.g. "x" is found in "2*x" but not in "xy+2" or "ax".
            MatchCollection oMC = rxSymbolOrNumber.Matches(fctStr);

            for (int k = 0; k < oMC.Count; k++) {
                if (string.Compare(oMC[k].Value, symbol) == 0) {
                    return (true);
                }
            }
            return (false);
        }

        /// <summary>
        /// Null or empty input gives null. A leading digit gives a new, unlisted number entry;
        /// otherwise the instance list and the start array are both searched. With more than
        /// userSymListSearchThreshold entries and a name longer than two characters, the start
        /// array is searched first, so built-ins win; otherwise the instance list is searched first
        /// and a user entry of the same name shadows the built-in.
        /// </summary>
        public MCSymTab symLook(string str)
        {
            MCSymTab rc = null;
            bool needUserTableToo = false;

            if (str == null || str.Length == 0) {
                return (null);
            }

            // if a number is the first char
            if (char.IsDigit(str[0])) {
                // Only the leading number is used and the rest is ignored, e.g. "2.5x" gives 2.5;
                // a new MCSymTab is made on each call and never added to the list.
                Match match = rxNumberAtStart.Match(str);
                if (match.Success) {
                    rc = new MCSymTab();
                    rc.id = MCSymTab.MCExprId.MCScalar;
                    rc.mcScalar = new MCScalar(match.Value, double.Parse(match.Value, culture_En_US_provider), MCScalar.MCScalarType.RAW_NUMBER);
                    return (rc);
                }
                else {
                    return (null);
                }
            }

            // with a large user list the application symbols are searched first
            if (str.Length > 2 && mcSymTabList.Count > userSymListSearchThreshold) {
                rc = isApplicationSymbol(str);
                if (rc != null) {
                    return (rc);
                }
                else {
                    needUserTableToo = true;
                }
            }

            // Find returns the first entry with that name, which is the most recent one when
            // entries are inserted at the front.
            rc = mcSymTabList.Find(x => string.Compare(x.name, str) == 0);

            if (rc != null) {
                return (rc);
            }
            // When the start array was already searched above, it is not searched again and null
            // is returned.
            if (!needUserTableToo) {
                rc = isApplicationSymbol(str);
                return (rc);
            }
            return (rc);
        }

        #endregion

        #region Interface and Access functions

        public void exchangeScalars(MCScalar scOrgInList, MCScalar scNewInList)
        {
            // Every entry with the old name is removed before the new scalar goes to the front; if
            // the old name is absent this just adds the new one.
            mcSymTabList.RemoveAll(x => string.Compare(x.name, scOrgInList.name) == 0);
            addToSymbolList(scNewInList, true);
        }

        public int removeSymbolFromSymTabList(string symbolNameInList)
        {
            // Returns the number of entries removed, 0 when the name is absent; the permanent "_k"
            // can be removed too, and addPermanentSymbolsToList puts it back.
            return (mcSymTabList.RemoveAll(x => string.Compare(x.name, symbolNameInList) == 0));
        }

        #endregion

        #region Constants

        // Some constant symbol names
        private static readonly string mcValidOtherSingleSymbols = mcInf_SysStr; // to give it permitted as arguments for functions like cos(pi), ln(inf)

        /// <summary>
        /// User names start with a Latin letter or a Greek letter from the listed ranges plus ϑ and
        /// ϕ, and continue with those letters, digits or '_'; the length limit is checked
        /// separately in isValidName.
        /// </summary>
        protected static readonly string mcValidUserSymbolMatch = "[a-zA-Zα-ρσ-ωΑ-ΡΣ-Ωϑϕ]"
            + "[a-zA-Z_0-9α-ρσ-ωΑ-ΡΣ-Ωϑϕ]*";

        /// <summary>
        /// The parser's symbol pattern also allows '_' as the first character and adds the
        /// characters of the system infinity text to the first-character set, so tokens such as
        /// "_k" and that infinity text are recognized in formulas.
        /// </summary>
        protected static readonly string mcValidSymbolMatch = "[a-zA-Z_α-ρσ-ωΑ-ΡΣ-Ωϑϕ" + mcValidOtherSingleSymbols + "]"
            + "[a-zA-Z_0-9α-ρσ-ωΑ-ΡΣ-Ωϑϕ]*";
        /// <summary>
        /// An unsigned number: digits, optionally with a fractional part or starting with '.', plus
        /// an optional exponent, e.g. "12", ".5", "1.5e-3"; in "5." only "5" matches.
        /// </summary>
        protected const string mcValidNumberMatch = "(([0-9]*\\.[0-9]+)|([0-9]+))([eE][-+]?[0-9]+)?";
        /// <summary>
        /// Same as the unsigned pattern with an optional leading '-'; a leading '+' is not
        /// accepted.
        /// </summary>
        protected const string mcValidAlsoNegativeNumberMatch = "-?(([0-9]*\\.[0-9]+)|([0-9]+))([eE][-+]?[0-9]+)?";

        // specications for valid names
        public const int maxValidNameLength = 16;
        public const string mcPi_greek = "π";
        public const string mcInf_Str = "inf";
        public const string mcCeulerConst = "Ceu";

        /// <summary>
        /// euler-Mascheroni-Constant equal 0.577215664901532860606512090082..
        /// </summary>
        public const double Const_EulerConst = 0.57721566490153286060651209008240243104215933593992;

        /// <summary>
        /// Prefix of internal substitute names; together with four digits it forms the names handed
        /// out by getFreeInternalSymbolName and reserved by isValidName.
        /// </summary>
        protected const string Const_mcPrefix_kbr = "s";
        /// <summary>
        /// Highest counter value getFreeInternalSymbolName may use before it throws.
        /// </summary>
        protected const int Const_Max_kbr_Functions = 5000;
        /// <summary>
        /// Initial value of userSymListSearchThreshold, the list size above which symLook searches
        /// the start array first.
        /// </summary>
        protected const int Const_UserSymListSearchThreshold = 60;
        protected const double Const_ExponentGanzzahlToleranceForAlter = 0.0001;

        /// <summary>
        /// Index symbols kept in every list by addPermanentSymbolsToList; the leading '_' puts them
        /// outside the user-name pattern, so no validated user name can collide with them.
        /// </summary>
        public static readonly string[] Permanent_ks_ForIndexUse = new string[] { "_k" };

        /// <summary>
        /// Pairs a Greek letter with a readable name and its case, and offers the string form used
        /// for entries and the way back to the letter.
        /// </summary>
        public class MCGreekSymbolLetter
        {
            public enum MCGreekLetterType
            {
                UNDEFINED, SMALL, CAPITAL
            }

            public MCGreekSymbolLetter(string s, string n, MCGreekLetterType c)
            {
                symbol = s;
                unicodename = n;
                mcGreekLetterType = c;
            }

            public string symbol;
            public string unicodename;
            public MCGreekLetterType mcGreekLetterType;

            public string getEntryString()
            {
                // e.g.  "Σ   ( Sigma )"
                return (symbol + "   ( " + unicodename + " )");
            }

            /// <summary>
            /// Every symbol in mcGreekSymbolArray is a single character, so the first character of
            /// an entry string is the letter again.
            /// </summary>
            public static string getSymbolFromEntryString(string str)
            {
                return (str.Substring(0, 1));
            }
        }

        private const string mcValidGreekSymbols = "α-ρσ-ωΑ-ΡΣ-Ωϑϕ";
        /// <summary>
        /// Lower-case letters come first, then capitals; the two theta and two phi variants are
        /// separate entries.
        /// </summary>
        public static readonly MCGreekSymbolLetter[] mcGreekSymbolArray = new MCGreekSymbolLetter[]
        {
            new MCGreekSymbolLetter("α", "alpha", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("β", "beta", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("γ", "gamma",MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("δ", "delta", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ε", "epsilon", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ζ", "zeta", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("η", "eta", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("θ", "theta_1", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ϑ", "theta_2", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ι", "iota", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("κ", "kappa", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("λ", "lambda", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("μ", "my", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ν", "ny", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ξ", "xi", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ο", "omicron", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("π", "pi", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ρ", "rho", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("σ", "sigma", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("τ", "tau", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("υ", "ypsilon", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("φ", "phi_1",MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ϕ", "phi_2", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("χ", "chi", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ψ", "psi", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("ω", "omega", MCGreekSymbolLetter.MCGreekLetterType.SMALL),
            new MCGreekSymbolLetter("Α", "Alpha",MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Β", "Beta", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Γ", "Gamma", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Δ", "Delta", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ε", "Epsilon", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ζ", "Zeta", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Η", "Eta", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Θ", "Theta", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ι", "Iota", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Κ", "Kappa", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Λ", "Lambda", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Μ", "My", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ν", "Ny", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ξ", "Xi", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ο", "Omicron", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Π", "Pi", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ρ", "Rho", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Σ", "Sigma",MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Τ", "Tau", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Υ", "Ypsilon", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Φ", "Phi", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Χ", "Chi", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ψ", "Psi", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL),
            new MCGreekSymbolLetter("Ω", "Omega", MCGreekSymbolLetter.MCGreekLetterType.CAPITAL)
        };

        public static readonly Regex rxUserSymbol = new Regex(mcValidUserSymbolMatch, RegexOptions.Compiled);
        public static readonly Regex rxSymbol = new Regex(mcValidSymbolMatch, RegexOptions.Compiled);
        /// <summary>
        /// At each position the symbol alternative is tried before the number, and neither takes a
        /// sign or operator, so tokens are bare names or unsigned numbers; most of the token-based
        /// helpers here use this regex.
        /// </summary>
        public static readonly Regex rxSymbolOrNumber = new Regex("(" + mcValidSymbolMatch + ")|(" + mcValidNumberMatch + ")", RegexOptions.Compiled);
        protected static readonly Regex rxSymbolOrNumberAtStart = new Regex("^(" + mcValidSymbolMatch + ")|(" + mcValidNumberMatch + ")", RegexOptions.Compiled);
        protected static readonly Regex rxSymbolAtStart = new Regex("^" + mcValidSymbolMatch, RegexOptions.Compiled);
        protected static readonly Regex rxNumberAtStart = new Regex("^" + mcValidNumberMatch, RegexOptions.Compiled);
        protected static readonly Regex rxNumberAlsoNegativeAtStart = new Regex("^" + mcValidAlsoNegativeNumberMatch, RegexOptions.Compiled);
        /// <summary>
        /// Anchored only at the start, so isInternalSubstituteSymbol adds the exact length check.
        /// </summary>
        protected static readonly Regex rxInternalSubstituteSymbol = new Regex("^" + Const_mcPrefix_kbr + "[0-9]{4}", RegexOptions.Compiled);
        protected static readonly Regex rxCharsToDelete = new Regex("[ \r\n\t]", RegexOptions.Compiled);

        /// <summary>
        /// A specific en-US culture fixes '.' as decimal separator for every Parse and ToString
        /// here, independent of the machine settings.
        /// </summary>
        protected static readonly IFormatProvider culture_En_US_provider = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");

        /// <summary>
        /// Static and mutable, so a change affects the lookup order of every instance.
        /// </summary>
        protected static int userSymListSearchThreshold = Const_UserSymListSearchThreshold;

        private static readonly string[] mcExclusiveFunctions = new string[] { "Int" };

        /// <summary>
        /// Shared table of built-in constants and functions; each function fills the real
        /// one-argument, real two-argument, complex one-argument and complex two-argument delegate
        /// slots it supports and leaves the others null. abs, arg, Re and Im carry no delegate and
        /// are told apart only by mcTrigFunction. Both "ln" and "log" use the natural logarithm,
        /// and "round" uses Math.Round(double), which rounds halves to even, e.g. 2.5 gives 2. A
        /// name search returns the first matching entry.
        /// </summary>
        protected static readonly MCSymTab[] mcSymTabStartArray = new MCSymTab[]
        {
            new MCSymTab("pi",null,null,null,null,new MCScalar("pi", Math.PI, MCScalar.MCScalarType.CONSTANT),MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab("i",null,null,null,null,new MCScalar("i", Complex.ImaginaryOne, MCScalar.MCScalarType.CONSTANT),MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab("j",null,null,null,null,new MCScalar("j", Complex.ImaginaryOne, MCScalar.MCScalarType.CONSTANT),MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab("sin",Math.Sin,null,Complex.Sin,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCSin),
            new MCSymTab("cos",Math.Cos,null,Complex.Cos,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCCos),
            new MCSymTab("pow",null,Math.Pow,null,Complex.Pow,null,MCSymTab.MCExprId.MCFct2,MCSymTab.MCTrigFct.MCpow),
            new MCSymTab("sqr",mcSqr,null,mcSqr,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCsqr),
            new MCSymTab("sqrt",Math.Sqrt,null,Complex.Sqrt,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCsqrt),
            new MCSymTab("ln",Math.Log,null,Complex.Log,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCln),
            new MCSymTab("log",Math.Log,null,Complex.Log,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MClog),
            new MCSymTab("exp",Math.Exp,null,Complex.Exp,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCexp),
            new MCSymTab("tan",Math.Tan,null,Complex.Tan,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCTan),
            new MCSymTab("cot",mcCot,null,mcCot,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCCot),
            new MCSymTab(mcInf_SysStr,null,null,null,null,new MCScalar(mcInf_SysStr, double.PositiveInfinity, MCScalar.MCScalarType.CONSTANT), MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab(mcInf_Str,null,null,null,null,new MCScalar(mcInf_Str, double.PositiveInfinity, MCScalar.MCScalarType.CONSTANT), MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab(mcPi_greek,null,null,null,null,new MCScalar(mcPi_greek, Math.PI, MCScalar.MCScalarType.CONSTANT), MCSymTab.MCExprId.MCScalar, MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab("e",null,null,null,null,new MCScalar("e", Math.E, MCScalar.MCScalarType.CONSTANT),MCSymTab.MCExprId.MCScalar,MCSymTab.MCTrigFct.MCNoFct),
            new MCSymTab("abs",null,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCabs),
            new MCSymTab("arg",null,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCarg),
            new MCSymTab("Re",null,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCRe),
            new MCSymTab("Im",null,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCIm),
            new MCSymTab("acos",Math.Acos,null,Complex.Acos,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCACos),
            new MCSymTab("asin",Math.Asin,null,Complex.Asin,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCASin),
            new MCSymTab("atan",Math.Atan,null,Complex.Atan,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCATan),
            new MCSymTab("atan2",null,Math.Atan2,null,null,null,MCSymTab.MCExprId.MCFct2, MCSymTab.MCTrigFct.MCATan2),
            new MCSymTab("ceiling",Math.Ceiling,null,null,null,null,MCSymTab.MCExprId.MCFct1, MCSymTab.MCTrigFct.MCceiling),
            new MCSymTab("conj",null,null,Complex.Conjugate,null,null,MCSymTab.MCExprId.MCFct1, MCSymTab.MCTrigFct.MCconj),
            new MCSymTab("cosh",Math.Cosh,null,Complex.Cosh,null,null,MCSymTab.MCExprId.MCFct1, MCSymTab.MCTrigFct.MCCosh),
            new MCSymTab("floor",Math.Floor,null,null,null,null,MCSymTab.MCExprId.MCFct1, MCSymTab.MCTrigFct.MCfloor),
            new MCSymTab("fmod",null,mcFmod,null,null,null,MCSymTab.MCExprId.MCFct2,MCSymTab.MCTrigFct.MCfmod),
            new MCSymTab("log10",Math.Log10,null,Complex.Log10,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MClog10),
            new MCSymTab("max",null,Math.Max,null,null,null,MCSymTab.MCExprId.MCFct2, MCSymTab.MCTrigFct.MCmax),
            new MCSymTab("min",null,Math.Min,null,null,null,MCSymTab.MCExprId.MCFct2, MCSymTab.MCTrigFct.MCmin),
            new MCSymTab("round",Math.Round,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCround),
            new MCSymTab("sign",mcSign,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCsign),
            new MCSymTab("sinh",Math.Sinh,null,Complex.Sinh,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCSinh),
            new MCSymTab("truncate",Math.Truncate,null,null,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCtruncate),
            new MCSymTab("tanh",Math.Tanh,null,Complex.Tanh,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCTanh),
            new MCSymTab("sec",mcSec,null,mcSec,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCSec),
            new MCSymTab("cosec",mcCosec,null,mcCosec,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCCosec),
            new MCSymTab("sech",mcSech,null,mcSech,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCSech),
            new MCSymTab("cosech",mcCosech,null,mcCosech,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCCosech),
            new MCSymTab("coth",mcCoth,null,mcCoth,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCCoth),
            new MCSymTab("asec",mcASec,null,mcASec,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCASec),
            new MCSymTab("acosec",mcACosec,null,mcACosec,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCACosec),
            new MCSymTab("acot",mcAcot,null,mcAcot,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCACot),
            new MCSymTab("arsinh",mcArsinh,null,mcArsinh,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArSinh),
            new MCSymTab("arcosh",mcArcosh,null,mcArcosh,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArCosh),
            new MCSymTab("artanh",mcArtanh,null,mcArtanh,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArTanh),
            new MCSymTab("arcoth",mcArcoth,null,mcArcoth,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArCoth),
            new MCSymTab("arsech",mcArsech,null,mcArsech,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArSech),
            new MCSymTab("arcosech",mcArcosech,null,mcArcosech,null,null,MCSymTab.MCExprId.MCFct1,MCSymTab.MCTrigFct.MCArCosech),
        };


        public enum MCExprOpError
        {
            NOERROR,
            MCOP_ERROR_UNKNOWN_OPERATION
        }


        /// <summary>
        /// Result codes of isValidName, one for each of its checks in the order they run.
        /// </summary>
        public enum MCExprNameError
        {
            NOERROR,
            ERROR_NO_NAME_GIVEN,
            ERROR_NOT_VALID_SYMBOL,
            ERROR_ALREADY_IS_SYMBOL,
            ERROR_LONG_NAME,
            ERROR_DUE_TO_INTERNAL_USE
        }

        /// <summary>
        /// Chooses the minimum length and the error wording in getInnerMatrixBracketsArgs;
        /// FUNCTION_BORDERS also requires a comma, and UNDEF uses the generic messages.
        /// </summary>
        public enum MCExprBracketTypeOfUse
        {
            UNDEF, MATRIX_INDEX, FUNCTION_BORDERS
        }

        public enum MCExprSymbolicOp
        {
            NO_OP,
            MCOP_MUL,
            MCOP_DIV,
            MCOP_PLUS,
            MCOP_MINUS,
            MCOP_PRECEDING_MINUS,
            MCOP_SQUARED
        }
        #endregion
    }
}
