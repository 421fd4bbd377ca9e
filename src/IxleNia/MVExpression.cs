using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;
using System;

namespace IxleNia
{
     public class MVExpression
     {
          /// <summary>  maximale Länge des Variablennamens </summary>
          public const int mvMaxValidNameLength = 16;
          /// <summary> maximale Länge des Kurvennamens </summary>
          public const int mvMaxValidPlotNameLength = 36;

          /// <summary>  
          /// regulärer Ausdruck für die Überprüfung, ob die ersten Zeichen einen gültigen Variablennamen darstellen 
          ///  muss mit einem Buchstaben beginnen, danach gibt es eine beliebige Kombination von Buchstaben, Ziffern und Unterstrichen
          /// </summary> 
          private const string mvValidSymbolMatch = @"[a-zA-Z][a-zA-Z_0-9]*";
          /// <summary>  
          /// regulärer Ausdruck für die Überprüfung, ob die ersten Zeichen eine Zahl repräsentieren (keine negativen) 
          /// </summary>
          private const string mvValidNumberMatch = @"(([0-9]*\.[0-9]+)|([0-9]+))([eE][-+]?[0-9]+)?";
          /// <summary>  
          /// regulärer Ausdruck für die Überprüfung, ob die ersten Zeichen eine Zahl repräsentieren (auch negative) 
          /// </summary>
          private const string mvValidAlsoNegativeNumberMatch = @"-?(([0-9]*\.[0-9]+)|([0-9]+))([eE][-+]?[0-9]+)?";
          /// <summary>  
          /// regulärer Ausdruck für die Überprüfung, ob die ersten Zeichen eine Zahl repräsentieren (auch negative) 
          /// </summary>
          private static readonly Regex rxAlsoNegNumberMatch = new Regex(@"^" + mvValidAlsoNegativeNumberMatch, RegexOptions.Compiled);
          /// <summary>  
          /// regulärer Ausdruck für die Überprüfung, ob die ersten Zeichen einen gültigen Namen darstellen <para>
          ///  muss mit einem Buchstaben beginnen, danach gibt es eine beliebige Kombination von Buchstaben, Ziffern und Unterstrichen
          /// </para> </summary>
          private static readonly Regex rxSymbolMatch = new Regex(@"^" + mvValidSymbolMatch, RegexOptions.Compiled);
          /// <summary>  
          /// regulärer Ausdruck das Suchen von Zeichen, die aus einem String gelöscht werden sollen 
          /// </summary>
          private static readonly Regex rxCharsToDelete = new Regex(@"[ \r\n\t]", RegexOptions.Compiled);
          /// <summary> 
          /// Kultur en-US für das Einlesen und Formatieren von Zahlen
          /// </summary>
          public static readonly IFormatProvider cultureProvider = CultureInfo.CreateSpecificCulture("en-US");

          /// <summary>  
          /// Array mit den systeminternen Namen, die nicht zulässig sind 
          /// </summary>
          private static readonly string[] mvInternalSymbols =
               new string[] {  "pi", "e", "i", "j", "complex", "abs", "acos", "acosec",  "acot", "arcosech",  "arcosh", "arcoth",  
                               "arsech", "arsinh",  "artanh", "asec", "asin", "atan",  "atan2", "ceiling", "conjugate",  "cos",  "cosec", 
                               "cosech", "cosh",  "cot",  "coth",  "exp",  "floor",  "ln", "log", "log10", "max",  "min",  "pow",  
                               "round",  "sec",  "sech",  "sign", "sin",  "sinh",  "sqr", "sqrt",  "tan",  "tanh", "truncate" };

          /// <summary>  
          /// Name eines dummy Ausdrucks zum Initialisieren von z.B. Evaluation Environment
          /// </summary> 
          public const string mvInternalDummyVariableName = "ks2cbwd_g8r";

          /// <summary>  
          /// bewertet den übergebenen String auf eine Fließkommazahl und übergibt diese 
          /// an den Call-by-reference Parameter (out)
          /// </summary>
          /// <param name="str"> Ausgangs-Zeichenfolge, wird in ihren ungeformatierten Formen geprüft </param>
          /// <param name="d_value">(out)-Parameter für die Rückgabe einer wertvollen Zahl</param>
          /// <returns>true bei Erfolg, false im anderen Falle </returns>
          public static bool getDoubleFromString(string str, out double d_value)
          {
               // The pattern is anchored at the start but not at the end. Success below also
               // requires that the match covers the whole trimmed string.
               string lCnvStr = str.Trim();
               Match match = rxAlsoNegNumberMatch.Match(lCnvStr);
               if (match.Success)
               {
                    // Parsed with en-US, so the decimal mark is '.'. For example "-.5e2" gives
                    // -50, and "1,5" fails.
                    d_value = double.Parse(match.Value, MVExpression.cultureProvider);
                    // A partial match still sets d_value: "12abc" yields 12 but returns false.
                    return (match.Length == lCnvStr.Length);
               }
               d_value = 0.0;
               return false;
          }
          /// <summary>  
          /// übergibt die gültig gewandelte Fließkommazahl an den Aufrufer
          /// </summary>
          /// <param name="str_value"> Ausgangs-Zeichenfolge, wird in ihren ungeformatierten Formen geprüft </param>
          /// <returns>der evaluierte Fließkommazahlwert </returns>
          public static double getDoubleFromString(string str_value)
          {
               // Unlike the overload above, this uses the current culture and throws on text it
               // cannot parse.
               return double.Parse(str_value.Trim());
          }
          /// <summary>  
          /// ein formatierter Fließkommazahl erstellen
          /// </summary>
          /// <param name="d_value"> der zu wandelnde Wert </param>
          /// <param name="format"> optionaler Parameter um eine Formatierung anzuwenden, 
          /// der Standard: ist die Anzeige mit 15 Stellen </param>
          /// <returns>ein string der Zahl </returns>
          public static string getValueString(double d_value, string format = null)
          {
               // With no format string, the default ("G") formatting is used in en-US style, for
               // example 0.25 gives "0.25".
               if (format == null)
                    return d_value.ToString(MVExpression.cultureProvider);
               else
                    return d_value.ToString(format, MVExpression.cultureProvider);
          }
          /// <summary>  
          /// formatiert eine komplexe Zahl mit Real- und Imaginärteil zu einem String
          /// </summary>
          /// <param name="z_value"> die zu wandelnde Zahl </param>
          /// <param name="format"> optionaler Parameter um eine Formatierung anzuwenden, der Standard: ist die Anzeige mit 15 Stellen </param>
          /// <returns>ein string der Real- und Imaginärteil formatiert</returns>
          public static string getValueString(System.Numerics.Complex z_value, string format = null)
          {
               // Layout is "( re , im )". For example, (1.5, -2) gives "( 1.5 , -2 )".
               if (format == null)
                    return "( " + z_value.Real.ToString(MVExpression.cultureProvider) + " , " + z_value.Imaginary.ToString(MVExpression.cultureProvider) + " )";
               else
                    return "( " + z_value.Real.ToString(format, MVExpression.cultureProvider) + " , " + z_value.Imaginary.ToString(format, MVExpression.cultureProvider) + " )";
          }
          /// <summary>  
          /// formatiert einen Namensstring in der Form, wie sie im System verwendet wird - hier z.Z. einfach Leerzeichen raus ...
          /// </summary>
          /// <param name="name"> Name der Variable </param>
          /// <returns>formatierter Name</returns>
          public static string getPreparedNameString(string name)
          {
               // Inner spaces become underscores, so " a b " gives "a_b". Tabs and line breaks
               // inside the name are kept.
               return name.Trim().Replace(' ', '_');
          }
          /// <summary>  
          /// ein paar Zeichen müssen in der Kurven bzw. Datenreiheliste (Namen) erlaubt sein
          /// </summary>
          /// <param name="name"> Name der Kurve oder Datenreihe </param>
          /// <returns>reduziert um führende und abschließende Leerzeichen </returns>
          public static string getPreparedPlotNameString(string name)
          {
               // Plot names may contain inner spaces, so only the ends are trimmed.
               return name.Trim();
          }
          /// <summary>  
          /// bereitet einen String für die Prüfung vor - reduziert diesen um die zuvor definierten Zechen
          /// </summary>
          /// <param name="str"> zu bearbeitende Zeichenkette </param>
          /// <returns>String ohne unterdrückte Zeichen </returns>
          public static string prepareForProcessing(string str)
          {
               // Removes spaces, CR, LF and tabs anywhere in the string: "a b\t1" gives "ab1".
               return rxCharsToDelete.Replace(str, string.Empty);
          }
          /// <summary>  
          /// prüft, ob eine Zeichenfolge ein gültiger Symbolname ist ... 
          /// </summary>
          /// <param name="n"> zu prüfende Zeichenkette </param>
          /// <returns>true bei Erfolg, false im anderen Falle</returns>
          public static bool isValidSymbolMatch(string n)
          {
               Match match = rxSymbolMatch.Match(n);
               // The whole string must match the pattern: "x1_" passes, while "1x" and "ab-c"
               // fail. An empty string fails because a letter is required first.
               return (match.Success && (match.Length == n.Length));
          }
          /// <summary>  
          /// prüft, ob eine Zeichenfolge einem bereits intern verwendetem Namen entspricht <para> 
          /// (systeminterner Symbolname) </para>
          /// </summary>
          /// <param name="str"> zu prüfende Zeichenkette </param>
          /// <returns>true bei Erfolg, false im anderen Falle</returns>
          public static bool isApplicationSymbol(string str)
          {
               // The comparison ignores case and surrounding spaces, so " Sin" counts as the
               // reserved "sin".
               var cnvStr = str.Trim().ToLower();
               foreach(string mvs in MVExpression.mvInternalSymbols)
               {
                    if (string.Compare(cnvStr, mvs) == 0) return true;
               }
               return false;
          }
          /// <summary>  
          /// prüft, ob eine Zeichenfolge einen gültigen Namen für eine Kurve oder Datenreihe darstellt
          /// </summary>
          /// <param name="n"> der zu prüfende (potemtielle) Name </param>
          /// <param name="rc_str"> Output-Parameter für die Fehlermeldungen Ausgabe eines 
          /// string nach aussen (call-by-reference) </param>
          /// <returns>true bei Erfolg, false im anderen Falle </returns>
          public static bool isValidPlotName(string n, ref string rc_str)
          {
               // The only rule for plot names is a length of 1 to mvMaxValidPlotNameLength (36);
               // any characters are accepted. The first failing rule returns at once.
               if (n.Length == 0)
               {
                    rc_str += "\t- Der Name hat die ungültige Länge 0!" + "\r\n";
                    return false;
               }
               if (n.Length > MVExpression.mvMaxValidPlotNameLength)
               {
                    rc_str += "\t- Name zu lang (max: " + MVExpression.mvMaxValidPlotNameLength.ToString() + ")!" + "\r\n";
                    return false;
               }
               return true;
          }
          /// <summary>  
          /// prüft, ob eine Zeichenfolge einen gültigen Variablennamen darstellt
          /// </summary>
          /// <param name="n"> der zu prüfende (potemtielle) Name </param>
          /// <param name="rc_str"> Output-Parameter für die Fehlermeldungen Ausgabe eines string 
          /// nach aussen (call-by-reference) </param>
          /// <returns>true bei Erfolg, false im anderen Falle </returns>
          public static bool isValidName(string n, ref string rc_str)
          {
               // Messages are appended to rc_str, so one string can collect the results of several
               // checks.
               if (n.Length == 0)
               {
                    rc_str += "\t- Fehlender Variablenname!" + "\r\n";
                    return false;
               }
               if (n.Length > MVExpression.mvMaxValidNameLength)
               {
                    rc_str += "\t- Variablenname zu lang (max: " + MVExpression.mvMaxValidNameLength.ToString() + ")!" + "\r\n";
                    return false;
               }
               // Character rule: a letter first, then letters, digits or underscores (see
               // mvValidSymbolMatch).
               if (!MVExpression.isValidSymbolMatch(n))
               {
                    rc_str += "\t- Variablenname [" + n + "] ist kein gültiger Name!" + "\r\n";
                    return false;
               }
               // Reserved names such as "pi", "e" or "sin" are rejected whatever their case.
               if (MVExpression.isApplicationSymbol(n))
               {
                    rc_str += "\t- Variablenname [" + n + "] wird bereits intern verwendet!" + "\r\n";
                    return false;
               }
               return true;
          }

          private const RegexOptions mvFormerOptions = RegexOptions.IgnoreCase | RegexOptions.Compiled;
          /// <summary> Complex(a,b), New Complex(a,b) and Complex.FromPolarCoordinates(r,phi) of version 1 </summary>
          private static readonly Regex rxFormerComplexCall = new Regex(@"(?<![A-Za-z0-9_.])(new)?complex(\.frompolarcoordinates)?\(", mvFormerOptions);
          /// <summary> constants and members of the .NET types Complex and Math, e.g. Complex.ImaginaryOne or Math.Sqrt </summary>
          private static readonly Regex rxFormerComplexMember = new Regex(@"(?<![A-Za-z0-9_.])(complex|math)\.([A-Za-z0-9]+)", mvFormerOptions);
          private static readonly Regex rxFormerConjugate = new Regex(@"(?<![A-Za-z0-9_.])conjugate\(", mvFormerOptions);
          /// <summary> properties of a complex value, e.g. z.Real </summary>
          private static readonly Regex rxFormerComplexProperty = new Regex(@"\.(real|imaginary|magnitude|phase)(?![A-Za-z0-9_])", mvFormerOptions);
          private static readonly Dictionary<string, string> mvFormerComplexNames = new Dictionary<string, string>
          {
               { "imaginaryone", "j" }, { "zero", "0" }, { "one", "1" }, { "conjugate", "conj" },
               { "real", "Re" }, { "imaginary", "Im" }, { "magnitude", "abs" }, { "phase", "arg" }
          };

          /// <summary>
          /// Version 1 evaluated formulas as VB code over System.Numerics.Complex. This rewrites what
          /// such formulas wrote for complex numbers into what SelvaRo parses, for example
          /// "Complex(1,2)*z.Real" into "((1)+j*(2))*Re(z)" or "Complex.Exp(z)" into "exp(z)". The
          /// string is expected without white space (see prepareForProcessing); text in the current
          /// syntax passes unchanged.
          /// </summary>
          public static string correctFormerComplexSyntax(string str)
          {
               Match m;
               while ((m = rxFormerComplexCall.Match(str)).Success)
               {
                    int argStart = m.Index + m.Length;
                    int end = findClosingBracket(str, argStart - 1);
                    List<string> args = end < 0 ? null : splitTopLevelArguments(str.Substring(argStart, end - argStart));
                    if (args == null || args.Count != 2) break;    // left to the parser to report
                    string repl = m.Groups[2].Success ? "((" + args[0] + ")*exp(j*(" + args[1] + ")))"
                                                      : "((" + args[0] + ")+j*(" + args[1] + "))";
                    str = str.Substring(0, m.Index) + repl + str.Substring(end + 1);
               }
               str = rxFormerComplexMember.Replace(str, mm =>
               {
                    string name = mm.Groups[2].Value.ToLower();
                    return mvFormerComplexNames.ContainsKey(name) ? mvFormerComplexNames[name] : name;
               });
               str = rxFormerConjugate.Replace(str, "conj(");
               while ((m = rxFormerComplexProperty.Match(str)).Success)
               {
                    int start = m.Index - 1;
                    if (start >= 0 && str[start] == ')')
                    {
                         for (int depth = 0; start >= 0; start--)
                         {
                              if (str[start] == ')') depth++;
                              else if (str[start] == '(' && --depth == 0) break;
                         }
                         start--;
                    }
                    while (start >= 0 && (char.IsLetterOrDigit(str[start]) || str[start] == '_')) start--;
                    start++;
                    str = str.Substring(0, start) + mvFormerComplexNames[m.Groups[1].Value.ToLower()] + "("
                          + str.Substring(start, m.Index - start) + ")" + str.Substring(m.Index + m.Length);
               }
               return str;
          }

          private static int findClosingBracket(string str, int openIndex)
          {
               int depth = 0;
               for (int i = openIndex; i < str.Length; i++)
               {
                    if (str[i] == '(') depth++;
                    else if (str[i] == ')' && --depth == 0) return i;
               }
               return -1;
          }

          private static List<string> splitTopLevelArguments(string str)
          {
               List<string> args = new List<string>();
               int depth = 0, start = 0;
               for (int i = 0; i < str.Length; i++)
               {
                    if (str[i] == '(') depth++;
                    else if (str[i] == ')') depth--;
                    else if (str[i] == ',' && depth == 0)
                    {
                         args.Add(str.Substring(start, i - start));
                         start = i + 1;
                    }
               }
               args.Add(str.Substring(start));
               return args;
          }
     }
}
