/*
 * Evaluates a formula string into an MCSymTab scalar result, looking symbols up in the symbol
 * table that the base-class constructors supply. The leading operand is resolved first: a symbol
 * found by symLook (a scalar, or a one- or two-argument function whose arguments are evaluated
 * recursively), a signed operand, or a bracketed subexpression. The result's name records how much
 * of the string was consumed, and if it covers the whole string the result is returned at once.
 * Otherwise the rest is split into operator-prefixed pieces, each evaluated recursively, and then
 * folded: multiplication and division first, addition and subtraction second, each from left to
 * right. Each recursive call passes level + 1, the depth is capped, and every error surfaces as a
 * System.Exception carrying a shortened excerpt of the text.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using System.Text.RegularExpressions;


namespace SelvaRo
{
    public class MCExpressionEval : MCExpression
    {
        /// <summary>
        /// eval throws as soon as level reaches this value, so levels 0 to 49 are allowed. Every
        /// bracket, function argument, sign and operand after the first adds one level, so fifty
        /// nested brackets are enough to abort.
        /// </summary>
        private const int Const_MaxRecursiveCallsOfEval = 50;

        /// <summary>
        /// Pairs an evaluated operand with the operator character that stood before it in the
        /// formula. The first operand gets the placeholder 'q', which is never read, because both
        /// folding loops start at index 1.
        /// </summary>
        private class MCExprOperand
        {
            public MCSymTab result = null;
            public char op;

            public MCExprOperand() // Standard-Constructor
            {
            }
        }



        /// <summary>
        /// MCExpressionEval() :  new MCExpression-Instanz ist im Startzustand, wie nach Default-Constructor
        /// MCExpressionEval(MCExpression mcExpr) : new MCExpression-Instanz wird mit den Zeichenketten von MCExpression mcExpr initialisiert
        /// MCExpressionEval(System.Collections.Generic.List<MCSymTab> list) : wird vom Zielsymaboltable der aufrufenden Instanz des MCModel gerufen, so dass die new Instanz die Symboldefinitionen schon enthält
        ///                                                                    list enthält MCSymtabs
        /// MCExpressionEval(System.Collections.Generic.List<MCScalar> pOSL) : wird vom Indefinites-Referenz-Array der aufrufenden Instanz des MCModel gerufen, so dass die new Instanz die Symboldefinitionen schon enthält
        ///                                                                    pOSL enthält MCScalars
        /// </summary>
        public MCExpressionEval() : base()
        {
        }
        public MCExpressionEval(MCExpression mcExpr) : base(mcExpr)
        {
        }
        public MCExpressionEval(System.Collections.Generic.List<MCSymTab> list) : base(list)
        { 
        }
        public MCExpressionEval(System.Collections.Generic.List<MCScalar> pOSL) : base(pOSL)
        {
        }



        /// <summary>
        /// eval(str) : verwendet nach eigener Initialisierung mittels list die list, um den Ausdruck str auszuwerten/ zu berechnen
        ///             eval sollte nicht mehrfach direkt hintereinander von ein und derselben MCExpressionEval-Instanz aus aufgerufen werden. Bei Bedarf
        ///             das Array list mittels MCExpressionEval-Constructor oder selbständig und KONSISTENT metzhodenaufruf-übergreifend aktualisieren und von außen übergeben
        /// </summary>
        public MCSymTab eval(string str, int level = 0)
        {
            // Checked on every call, so a long recursive evaluation can be cancelled between
            // operands.
            MCTask.throwIfCancellationRequested();

            if (level >= Const_MaxRecursiveCallsOfEval)
            {
                throw new System.Exception("Maximale Rekursionstiefe wurde erreicht! - Abbruch der Berechnung!");
            }

            // This guard also applies to the recursive calls, so an operand that yields empty text
            // stops the evaluation here.
            if ( (str == null) || (str.Length==0) )
            {
                throw new System.Exception("Berechnung soll auf leeren oder null-String str=[" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength) + "] angewendet werden!");
            }

            MCSymTab curResult = new MCSymTab();
            // Only a match starting at index 0 counts. A symbol found further into the string does
            // not, and then the sign/bracket branch below is tried instead.
            Match m = rxSymbolOrNumberAtStart.Match( str );
            
            if (m.Success && (m.Index==0))   // Ziffer/ Zahl oder Symbol am Anfang von str gefunden
            {
                // An unresolved name ends in the "Unbekanntes Symbol" exception of the else branch
                // below, so every operand must exist in the table this instance was built with.
                MCSymTab symEntry = symLook(m.Value);
                if (symEntry != null)                                // Symbol m.Value wurde unter SymbolTable[hinterlegt : eigenes Symbol
                {
                    switch(symEntry.id)
                    {
                        #region Case-Scalar
                        case MCSymTab.MCExprId.MCScalar:
                        {
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = symEntry.mcScalar.getCopy();        // wichtig: mcExpr[i] muss als identisch mit diesem mcAddResult ausgewiesen werden, damit wird evtl. noch bei einer evaluierung auftretendes Copy-Symbol verhindert
                            // The name holds exactly the matched text, so its length is the number
                            // of characters consumed. For "x*2" the name is "x", and the operator
                            // loop below starts at index 1.
                            curResult.name = m.Value;

                            break;
                        }
                        #endregion

                        #region Case-Function-1-arg
                        case MCSymTab.MCExprId.MCFct1:
                        {
                            // 1.) erkennen, wo das Argument, das durch Matchen aus step 1 begonnen wurde, endet
                            // 2.) eval(EPSL[min_index:max_index]) : eval(Argument)
                            // 3.) vom Resultat Funktion trigFunctionValue anwenden
                            // 4.) in curResult eintragen
                            string strArg;
                            string compStr;
                            // strArg is the argument text as written, used only to rebuild the
                            // consumed name "f(arg)". compStr is the text that is actually
                            // evaluated.
                            strArg = MCExpression.getFirstFctArg( symEntry, str.Substring(m.Index+m.Length), out compStr );

                            // For the MCValue function the argument's result is returned as is.
                            // Only its name is widened to the whole call, so that the consumed
                            // length includes the function name and brackets.
                            if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCValue)
                            {
                                curResult = eval(compStr, level + 1);
                                curResult.name = m.Value + "(" + strArg + ")";
                                break;
                            }
                            else
                            {
                                MCSymTab argStructure = eval(compStr, level + 1);
                                curResult.name = m.Value + "(" + strArg + ")";
                                // If the argument does not evaluate to a scalar, none of these
                                // branches runs. curResult.id then stays MCUndef and the check
                                // after the switch throws.
                                if (argStructure.isScalar())
                                {
                                    // abs, arg, Im and Re go through MCScalar helpers before any
                                    // real/complex split, so they accept both kinds of argument.
                                    if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCabs)        // nur synthetische Funktion, die nicht von Complex.xyz unterstützt wird
                                    {
                                        curResult.id = MCSymTab.MCExprId.MCScalar;
                                        curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", MCScalar.abs(argStructure.mcScalar), MCScalar.MCScalarType.INTERMEDIATE);
                                        break;
                                    }
                                    else
                                    if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCarg)        // nur synthetische Funktion, die nicht von Complex.xyz unterstützt wird
                                    {
                                        curResult.id = MCSymTab.MCExprId.MCScalar;
                                        curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", MCScalar.arg(argStructure.mcScalar), MCScalar.MCScalarType.INTERMEDIATE);
                                        break;
                                    }
                                    else
                                    if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCIm)        // nur synthetische Funktion, die nicht von Complex.xyz unterstützt wird
                                    {
                                        curResult.id = MCSymTab.MCExprId.MCScalar;
                                        curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", MCScalar.Im(argStructure.mcScalar), MCScalar.MCScalarType.INTERMEDIATE);
                                        break;
                                    }
                                    else
                                    if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCRe)        // nur synthetische Funktion, die nicht von Complex.xyz unterstützt wird
                                    {
                                        curResult.id = MCSymTab.MCExprId.MCScalar;
                                        curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", MCScalar.Re(argStructure.mcScalar), MCScalar.MCScalarType.INTERMEDIATE);
                                        break;
                                    }
                                    else
                                    if (argStructure.mcScalar.valueType == MCScalar.MCScalarValueType.REAL)
                                    {
                                        // The conjugate of a real number is the number itself, so
                                        // its d_value is passed through without calling any
                                        // function pointer.
                                        if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCconj)   // Achtung Sonderfall, wenn Argument reell
                                        {
                                            curResult.id = MCSymTab.MCExprId.MCScalar;
                                            curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", argStructure.mcScalar.d_value, MCScalar.MCScalarType.INTERMEDIATE);
                                            break;
                                        }
                                        else
                                        if ((symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCsqrt) && (argStructure.mcScalar.d_value < 0))
                                        {
                                            curResult.id = MCSymTab.MCExprId.MCScalar;
                                            curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", symEntry.funcC1_ptr(argStructure.mcScalar.d_value), MCScalar.MCScalarType.INTERMEDIATE);
                                            break;
                                        }
                                        else
                                        if (symEntry.isLogFunction() && (argStructure.mcScalar.d_value < 0))  // Sonderfall für reelle Argumente mit x<0 (Komplex berechnen)
                                        {
                                            curResult.id = MCSymTab.MCExprId.MCScalar;
                                            curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", symEntry.funcC1_ptr(argStructure.mcScalar.d_value), MCScalar.MCScalarType.INTERMEDIATE);
                                            break;
                                        }
                                        else
                                        if (symEntry.func1_ptr != null)
                                        {
                                            curResult.id = MCSymTab.MCExprId.MCScalar;
                                            curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", symEntry.func1_ptr(argStructure.mcScalar.d_value), MCScalar.MCScalarType.INTERMEDIATE);
                                            break;
                                        }
                                        else
                                        {
                                            throw new System.Exception("Fehler bei Auswertung der Skalarfunktion " + m.Value + "() mit reellem Parameter:\r\n" + MCExpression.limitedOnEPSL(curResult.name, ErrorPartStringLength) + "\nrc = [ ERROR_UNKNOWN_METHOD ]");
                                        }

                                    }
                                    else // Argument ist komplex
                                    {
                                        // A complex argument always needs the complex function
                                        // pointer, even when the function also has a real form.
                                        if (symEntry.funcC1_ptr != null)
                                        {
                                            curResult.id = MCSymTab.MCExprId.MCScalar;
                                            curResult.mcScalar = new MCScalar(m.Value + "(" + strArg + ")", symEntry.funcC1_ptr(argStructure.mcScalar.z_value), MCScalar.MCScalarType.INTERMEDIATE);
                                            break;
                                        }
                                        else
                                        {
                                            throw new System.Exception("Fehler bei Auswertung der Skalarfunktion " + m.Value + "() mit komplexem Parameter:\r\n" + MCExpression.limitedOnEPSL(curResult.name, ErrorPartStringLength) + "\nrc = [ ERROR_UNKNOWN_METHOD ]");
                                        }
                                    }
                                }
                            }
                            break;
                        }
                        #endregion

                        #region Case-Function-2-arg
                        case MCSymTab.MCExprId.MCFct2:              // TRUE :  Funktions: mit 2 Argumenten
                        {
                            // 1.) erkennen, wo das erste und das zweite Argument, beginnend mit Match beim "="-Character jdes Arg. endet
                            // 2.) vom Resultat Funktion (2-Arg) anwenden und das Ergbebnis in curResult eintragen

                            string strArgs;
                            string compStr_1, compStr_2;
                            // strArgs is the text of both arguments, used for the consumed name.
                            // compStr_1 and compStr_2 are evaluated separately, first argument
                            // first.
                            strArgs = MCExpression.getFirstAndSecondFctArg(symEntry, str.Substring(m.Index + m.Length), out compStr_1, out compStr_2);

                            MCSymTab argStructure_1 = eval(compStr_1, level + 1);
                            MCSymTab argStructure_2 = eval(compStr_2, level + 1);

                            curResult.name = m.Value + "(" + strArgs + ")";
                            if (argStructure_1.isScalar() && argStructure_2.isScalar())
                            {
                                curResult.id = MCSymTab.MCExprId.MCScalar;

                                // pow is delegated to MCScalar.pow for every real/complex
                                // combination, so it never reaches the function pointers.
                                if (symEntry.mcTrigFunction == MCSymTab.MCTrigFct.MCpow)
                                {
                                    curResult.mcScalar = MCScalar.pow(argStructure_1.mcScalar, argStructure_2.mcScalar);
                                    break;
                                }
                                else
                                if ((argStructure_1.mcScalar.valueType == MCScalar.MCScalarValueType.REAL) && (argStructure_2.mcScalar.valueType == MCScalar.MCScalarValueType.REAL))
                                {
                                    curResult.mcScalar = new MCScalar(symEntry.func2_ptr(  argStructure_1.mcScalar.d_value, argStructure_2.mcScalar.d_value ));
                                    break;
                                }
                                else
                                if (symEntry.funcC2_ptr == null)
                                {
                                    throw new System.Exception("Die Berechnung der Funktion [" + symEntry.name + "(,)] ist mit komplexen Argumenten nicht möglich:\r\n[" + MCExpression.limitedOnEPSL(curResult.name, ErrorPartStringLength) + "] !\r\n");
                                }
                                else
                                if ((argStructure_1.mcScalar.valueType == MCScalar.MCScalarValueType.COMPLEX) && (argStructure_2.mcScalar.valueType == MCScalar.MCScalarValueType.REAL))
                                {
                                    curResult.mcScalar = new MCScalar(symEntry.funcC2_ptr(argStructure_1.mcScalar.z_value, argStructure_2.mcScalar.d_value));
                                    break;
                                }
                                else
                                if ((argStructure_1.mcScalar.valueType == MCScalar.MCScalarValueType.REAL) && (argStructure_2.mcScalar.valueType == MCScalar.MCScalarValueType.COMPLEX))
                                {
                                    curResult.mcScalar = new MCScalar(symEntry.funcC2_ptr(argStructure_1.mcScalar.d_value, argStructure_2.mcScalar.z_value));
                                    break;
                                }
                                else
                                {
                                    curResult.mcScalar = new MCScalar(symEntry.funcC2_ptr(argStructure_1.mcScalar.z_value, argStructure_2.mcScalar.z_value));
                                    break;
                                }
                            }

                            // Reached only when at least one argument is not a scalar, because
                            // every scalar branch above either breaks or throws.
                            throw new System.Exception("Funktionsparameter in " + m.Value + "(,) vom falschen Typ!\r\n" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength));
                        }
                        #endregion

                        #region Case-Default
                        default:
                        {
                            throw new System.Exception("unbekannter Fall aufgetreten (id=[" + symEntry.id.ToString() + "])!\r\n[" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength) + "]");
                        }
                        #endregion

                        #region szenario of unused cases: MCScalarMatrixElement + MCMatrix
                        // no need for case MCSymTab.MCExprId.MCScalarMatrixElement
                        // no need for case MCSymTab.MCExprId.MCMatrix:
                        #endregion
                    }
                }
                else    // symEntry != null = Wenn Symbol m.Value (reguläre Teilausdrucksergänzung!) im hinterlegten eigenen Symboltable nicht gefunden wird:
                {
                    throw new System.Exception("Unbekanntes Symbol!:   " + m.Value);
                }
            }
            else
            if ((str[0] == '+') || (str[0] == '-') || (str[0] == '('))
            {
                string expr = MCExpression.determineNextPartialExpression(str);
                if (expr == null)
                {
                    throw new System.Exception("nicht vollendeter Ausdruck in Formel! --> [" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength) + "]");
                }
                
                // The whole partial expression counts as consumed, even though only part of it may
                // be evaluated below.
                curResult.name = expr;
                
                if ((str[0] == '+') || (str[0] == '-'))
                {
                    string absStr;
                    // isNegative removes the sign and hands back the operand text in absStr. The
                    // operand is evaluated once, and the negative branch applies MCScalar's unary
                    // minus to it.
                    if (!MCExpression.isNegative(expr, out absStr))
                    {
                        MCSymTab operandResult = eval(absStr, level + 1);

                        // A non-scalar operand leaves id as MCUndef, which makes the check after
                        // this block throw.
                        if (operandResult.isScalar())
                        {
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = operandResult.mcScalar;
                        }

                    }
                    else
                    {
                        MCSymTab operandResult = eval(absStr, level + 1);

                        if (operandResult.isScalar())
                        {
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = - operandResult.mcScalar;
                        }
                    }
                }
                else
                if (str[0] == '(')
                {
                    int nrOfBrackets;
                    // Returns the text inside the brackets and the number of bracket pairs. The
                    // consumed name adds two characters per pair: an inner text of 3 characters
                    // inside 2 pairs makes the name the first 7 characters of expr.
                    string resSE = MCExpression.determineInnerRoundBracketsAndCount(expr, out nrOfBrackets);

                    if (resSE != null)
                    {
                        MCSymTab bracketResult = eval(resSE, level + 1);
                        // copyTo replaces id and value with the inner result. The name is then
                        // overwritten so that it covers the brackets too.
                        bracketResult.copyTo(curResult);
                        curResult.name = expr.Substring(0, resSE.Length + 2*nrOfBrackets);
                    }

                }

            }


            // Catches every path above that produced no value: an unknown start character, a
            // non-scalar operand or a null bracket content.
            if (curResult.id == MCSymTab.MCExprId.MCUndef)
            {
                throw new System.Exception("Unerwarteter Start in Formel!:\r\n" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength));
            }

            if (curResult.name.Length >= str.Length)    // dieser String hier kann durch mehr-Operand-Funktion entstanden sein, wie min(x,y,z)
            {
                return curResult;
            }


            // innermost expression is delivered. Continue with the rest from index==curResult.Length on
            // restructure expr_incl_brackets
            // determine Extra-operation mit der rechten Seite

            List<MCExprOperand> opList1 = new List<MCExprOperand>();
            List<MCExprOperand> opList2 = new List<MCExprOperand>();

            MCExprOperand op1 = new MCExprOperand();
            op1.result = curResult;
            op1.op = 'q';
            opList1.Add(op1);

            // eqPos indexes the operator character that follows the text consumed so far.
            int eqPos = curResult.name.Length;

            while (eqPos < str.Length)
            {
                // Each piece returned here starts with its operator character and ends before the
                // next operator of the same level. A null result means the rest of the formula
                // cannot be split.
                string otherPartialResult = MCExpression.determineNextPartialExpression(str.Substring(eqPos));
                if (otherPartialResult == null)
                {
                    throw new System.Exception("Unerwarteter Teilausdruck in Formel!:\r\n" + MCExpression.limitedOnEPSL(str, ErrorPartStringLength));
                }

                op1 = new MCExprOperand();
                op1.result = eval(otherPartialResult.Substring(1), level + 1);    // substring1, to avoid operator detected before opening bracket '('
                // The operator is taken from the original string, and eqPos then moves past the
                // whole piece including that character, so the pieces tile the string with no
                // gaps.
                op1.op = str[eqPos];
                opList1.Add(op1);

                eqPos += otherPartialResult.Length;
            }

            // Pass 1 folds '*' and '/' into the current term. For "a+b*c-d", opList1 is [a q, b +,
            // c *, d -]: '+' pushes a and starts the term b, '*' turns that term into b*c, and '-'
            // pushes it and starts d.
            MCExprOperand next = opList1[0];

            for (int i = 1; i < opList1.Count; i++)
            {
                op1 = opList1[i];

                MCSymTab left = next.result;
                MCSymTab right = op1.result;
                char op = op1.op;

                switch (op)
                {
                    // The product replaces next.result but keeps next.op, so a product that
                    // followed a '+' or '-' is still added or subtracted in pass 2.
                    case '*':
                        if (left.isScalar() && right.isScalar())
                        {
                            // Names are concatenated without brackets, so the result name for
                            // "(a+b)*c" is the evaluated names joined by the operator, not the
                            // source text.
                            curResult = new MCSymTab(left.name + op1.op + right.name);
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = left.mcScalar * right.mcScalar;
                        }
                        else
                        {
                            throw new System.Exception("Fehler bei Multiplikation!\nUnbekannte Operanden!:\r\n[" + left.name + "] * [" + right.name+ "]");
                        }
                        next.result = curResult;
                        break;

                    // Division follows the same rule as multiplication. What happens for a zero
                    // divisor is decided by MCScalar's division operator.
                    case '/':
                        if (left.isScalar() && right.isScalar())
                        {
                            curResult = new MCSymTab(left.name + op1.op + right.name);
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = left.mcScalar / right.mcScalar;
                        }
                        else
                        {
                            throw new System.Exception("Fehler bei Division!\nDivision dieser Operanden nicht möglich!:\r\n[" + left.name + "] / [" + right.name +"]");
                        }
                        next.result = curResult;
                        break;

                    default:
                        // A '+' or '-' closes the current term. Its operand begins the next term
                        // and carries that sign for pass 2.
                        if ((op == '+') || (op == '-'))
                        {
                            opList2.Add(next);
                            next = op1;
                        }
                        else
                        {
                            // Any other operator character, for example '^', is rejected here,
                            // because only these four operators are known.
                            throw new System.Exception("Unerwartetes Zeichen '" + op.ToString() + "' in Formel!\r\n[" + left.name + "] " + op.ToString() + " [" + right.name + "]");
                        }
                        break;
                }
            }

            // The last open term is never pushed inside the loop, so it is added here. Pass 2 then
            // folds from left to right: for the example above, a + b*c is computed first and d is
            // subtracted from that.
            opList2.Add(next);
            next = opList2[0];

            for (int i = 1; i < opList2.Count; i++)
            {
                op1 = opList2[i];

                MCSymTab left = next.result;
                MCSymTab right = op1.result;
                char op = op1.op;

                switch (op)
                {
                    case '+':
                        if (left.isScalar() && right.isScalar())
                        {
                            curResult = new MCSymTab(left.name + op + right.name);
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = left.mcScalar + right.mcScalar;
                        }
                        else
                        {
                            throw new System.Exception("Fehler bei Addition!\nAddition dieser Operanden nicht möglich!:\r\n[" + left.name + "] + [" + right.name + "]");
                        }
                        next.result = curResult;
                        break;
                    case '-':
                        if (left.isScalar() && right.isScalar())
                        {
                            curResult = new MCSymTab(left.name + op1.op + right.name);
                            curResult.id = MCSymTab.MCExprId.MCScalar;
                            curResult.mcScalar = left.mcScalar - right.mcScalar;
                        }
                        else
                        {
                            throw new System.Exception("Fehler bei Subtraktion!\nSubtraktion dieser Operanden nicht möglich!:\r\n[" + left.name + "] - [" + right.name + "]");
                        }
                        next.result = curResult;
                        break;
                    default:
                        throw new System.Exception("Unerwartetes Zeichen '" + op.ToString() + "' in Formel!\r\n[" + left.name + "] " + op.ToString() + " [" + right.name + "]");
                }
            }

            // next holds the accumulated value. With a single term, pass 2 does not run and this
            // is the folded product itself.
            curResult = next.result;

            opList1.Clear();
            opList2.Clear();

            return curResult;
        }

    }
}
