/*
 * Holds a function defined in a formula model (MCFct) and its derivative-guide entries
 * (MCFctDerGuide), and lets both be copied, renamed and saved to a binary stream. MCFct owns an
 * optional list of guides, which it copies entry by entry, renames through and writes nested in
 * its own record. Both classes store themselves as a series of int field tags, each followed by
 * its value and closed by the tag 999, and read back by dispatching on tags until that end tag.
 * Equality is narrow: MCFct compares names only, and MCFctDerGuide compares only the set of
 * symbols in its dependency string.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace SelvaRo
{
    /// <summary>
    /// One derivative-guide entry: an expression, the symbols it depends on, the order of
    /// derivative, a guide string and an on/off flag.
    /// </summary>
    public class MCFctDerGuide : System.IEquatable<MCFctDerGuide>
    {
        /// <summary>
        /// The tag values are part of the file format. Each one is written as an int before its
        /// field, so renumbering them makes older files unreadable.
        /// </summary>
        public enum MCFctDerGuideFid
        {
            FID_EXPRESSION = 1,
            FID_DEPENDENCIES = 2,
            FID_GRADE = 3,
            FID_GUIDE_STR = 4,
            FID_ACTIVE = 5, 
            FID_END = 999, // FID_END must be an integer with value 999
        }

        public const int Const_maxGuidedOrderOfDerivative = 3;

        public string expression;
        public string dependencyStr; // sollen alle Symbole sein, die die Funktion f beinhaltet
        public int gradeOfDerivative;
        public string guideStr;
        public bool active;

        /// <summary>
        /// All strings start empty rather than null, so a new instance can be written at once,
        /// because BinaryWriter.Write(string) does not accept null.
        /// </summary>
        public MCFctDerGuide()
        {
            expression = string.Empty;
            dependencyStr = string.Empty;
            gradeOfDerivative = 0;
            guideStr = string.Empty;
            active = true;
        }

        public MCFctDerGuide(string depStr)
        {
            expression = string.Empty;
            dependencyStr = depStr;
            gradeOfDerivative = 0;
            guideStr = string.Empty;
            active = true;
        }

        /// <summary>
        /// Every field is assigned by copyTo, so the new instance does not depend on the defaults
        /// of the other constructors.
        /// </summary>
        public MCFctDerGuide(MCFctDerGuide G)
        {
            G.copyTo(this);
        }

        public MCFctDerGuide getCopy()
        {
            MCFctDerGuide G = new MCFctDerGuide();

            copyTo(G);

            return G;
        }

        public void copyTo(MCFctDerGuide cp)
        {
            cp.expression = this.expression;
            cp.dependencyStr = this.dependencyStr;
            cp.gradeOfDerivative = this.gradeOfDerivative;
            cp.guideStr = this.guideStr;
            cp.active = this.active;
        }

        /// <summary>
        /// Compares only the symbols in the dependency strings; expression, grade, guide string and
        /// flag are ignored. Order and separators do not matter, so "x,y" equals "y, x". With
        /// duplicates, "x,x,y" equals "x,y,y", because the counts match and each symbol occurs on
        /// both sides.
        /// </summary>
        public bool Equals(MCFctDerGuide right)   // implements IEquatable-Interface
        {
            bool res;

            
            MatchCollection m1 = MCExpression.rxSymbol.Matches(this.dependencyStr);
            MatchCollection m2 = MCExpression.rxSymbol.Matches(right.dependencyStr);

            // Equal symbol counts are required first; the two loops below then check membership in
            // both directions.
            if (m1.Count != m2.Count)
            {
                return false;                       // diese Dep.-Listen sind nicht gleich !
            }
            else
            {
                for (int i = 0; i < m1.Count; i++)     // prüfen auf Gleichheit aller in Richtung this -> right
                {
                    res = false;
                    for (int j = 0; j < m2.Count; j++)
                    {
                        // string.Compare without options is case-sensitive, so "X" and "x" count
                        // as different symbols.
                        if (string.Compare(m2[j].Value, m1[i].Value) == 0)        // Symbol m1[i].Value ist in right vorhanden
                        {
                            res = true;
                            break;
                        }
                    }
                    if (!res)
                    {
                        return false;
                    }
                }

                for (int j = 0; j < m2.Count; j++)     // prüfen auf Gleichheit aller in Richtung this <- right
                {
                    res = false;
                    for (int i = 0; i < m1.Count; i++)
                    {
                        if (string.Compare(m2[j].Value, m1[i].Value) == 0)        // Symbol m2[j].Value ist in left vorhanden
                        {
                            res = true;
                            break;
                        }
                    }
                    if (!res)
                    {
                        return false;
                    }
                }


            }

            return true;
        }


        /// <summary>
        /// Renames a symbol in the expression, the dependencies and the guide string, skipping null
        /// or empty strings. It returns the total number of replacements across all three.
        /// </summary>
        public int exchangeSymbolFromTo(string oldSymbol, string newSymbol)
        {
            int nrOfReplacements = 0;

            if ((this.expression != null) && (this.expression.Length > 0))
            {
                nrOfReplacements = MCExpression.exchangeSymbols(ref expression, oldSymbol, newSymbol);
            }
            if ((this.dependencyStr != null) && (this.dependencyStr.Length > 0))
            {
                nrOfReplacements += MCExpression.exchangeSymbols(ref dependencyStr, oldSymbol, newSymbol);
            }
            if ((this.guideStr != null) && (this.guideStr.Length > 0))
            {
                nrOfReplacements += MCExpression.exchangeSymbols(ref this.guideStr, oldSymbol, newSymbol);
            }

            return nrOfReplacements;
        }

        #region functions for file-output
        /// <summary>
        /// Record layout: each of the five fields is preceded by its tag, and the tag 999 follows
        /// them. Strings are written length-prefixed by BinaryWriter, so readFromFile must read
        /// them with ReadString.
        /// </summary>
        public void writeToFile(System.IO.BinaryWriter binWriter)
        {
            binWriter.Write((int)MCFctDerGuideFid.FID_EXPRESSION);
            binWriter.Write(this.expression);
            binWriter.Write((int)MCFctDerGuideFid.FID_DEPENDENCIES);
            binWriter.Write(this.dependencyStr);
            binWriter.Write((int)MCFctDerGuideFid.FID_GRADE);
            binWriter.Write(this.gradeOfDerivative);
            binWriter.Write((int)MCFctDerGuideFid.FID_GUIDE_STR);
            binWriter.Write(this.guideStr);
            binWriter.Write((int)MCFctDerGuideFid.FID_ACTIVE);
            binWriter.Write(this.active);
            // now write FID_END
            binWriter.Write((int)MCFctDerGuideFid.FID_END);
        }

        /// <summary>
        /// Reads tags until FID_END, assigning each field as its tag appears, so fields may come in
        /// any order and absent fields keep their current values. An unknown tag returns false at
        /// once, leaving the stream just after that tag.
        /// </summary>
        public bool readFromFile(System.IO.BinaryReader binReader)
        {
            bool isOK = true;

            MCFctDerGuideFid fId = (MCFctDerGuideFid)binReader.ReadInt32();
            while (!(fId == MCFctDerGuideFid.FID_END) && isOK)
            {
                switch (fId)
                {
                    case MCFctDerGuideFid.FID_END:
                        // break
                        break;
                    case MCFctDerGuideFid.FID_EXPRESSION:
                        this.expression = binReader.ReadString();
                        break;
                    case MCFctDerGuideFid.FID_DEPENDENCIES:
                        this.dependencyStr = binReader.ReadString();
                        break;
                    case MCFctDerGuideFid.FID_GRADE:
                        this.gradeOfDerivative = binReader.ReadInt32();
                        break;
                    case MCFctDerGuideFid.FID_GUIDE_STR:
                        this.guideStr = binReader.ReadString();
                        break;
                    case MCFctDerGuideFid.FID_ACTIVE:
                        this.active = binReader.ReadBoolean();
                        break;
                    default:
                        return false;   // fault
                }
                fId = (MCFctDerGuideFid)binReader.ReadInt32();
            }
            return isOK;
        }
        #endregion
    }


    /// <summary>
    /// A named function definition: its formula text, its result as a scalar or a function string,
    /// the target it was assigned to, how it should be abstracted, its dependencies and optional
    /// derivative guides.
    /// </summary>
    public class MCFct : System.IEquatable<MCFct>
    {
        /// <summary>
        /// Stored in files as its int value, so these numbers must stay stable.
        /// </summary>
        public enum MCFctType
        {
            UNDEFINED = 0,
            SCALAR = 1,
            MATRIX = 2,     // von Vektor ausgehend mit deklarierten Komponenten kann eigentlich auch nur
            FUNCTION = 3,
        }
        /// <summary>
        /// Every constructor, clear and reset set DO_SUBSTITUTE; the other modes are only set from
        /// outside or read from a file.
        /// </summary>
        public enum MCFctAbstract
        {
            UNDEFINED = 0,
            DO_SUBSTITUTE = 1,
            TAKE_VALUE_OF_RESULT = 2,
            IS_ABSTRACT = 3,
        }

        public string name;
        public string fctStr;
        public MCFctType mcFctType;

        public MCScalar mcScalar_result;            // enthält Scalar bzw. Vektor-Result Struktur oder weitere Abstraktion wie z.B. Integral
        public string mcFctStr_result;              // enthält Rechenvorschrift hier als Funktionsname wie min(y1, y2, 7)

        public string targetName;                   // das Targetsymbol ist das, dessen Formel im Target zugewiesen wurde, z.B. Uz_Av_E[2.731V]...AV_LtspCln    [V] = [Scalar]     : z.B. hier das 2.731V = Uz_Av_E[...]
                                                    // das Targetsymbol ist das, dessen Formel im Target zugewiesen wurde, mit x.Uz_CalibAvg = (3,5, 7) ist das x zu larnen



        // Daten zur Ableitung von Funktionen, leer bei normalem Zuweisungsvorgang, ansonsten diese hier : =Deriv(y,h,grad)   
        //    Achtung : dependencyStr wird auch in Any-Editor als Depstr strukturiert
        
        public MCFctAbstract mcFctAbstract;         // default mit DO_SUBSTITUTE initialisiert
        public string dependencyStr;                // kommt für w,x,y,z etc. von der Liste w,x,y,z und für die Fct einer Variable, von der abgeletetet wird aus der Definition in : =g \ =Deriv()

        
        public List<MCFctDerGuide> mcFctDerGuideList;                    // alle Ableitging =DerivativeOf(fct(x, par), [x,y,z], grade_of_derivative)
                                                    // wird für die Berechnung des Gradienten etc. benötigt !


        
        public enum MCFctFid
        {
            /// <summary>
            /// FID_GUIDELINE_ELEMENT may occur any number of times in one record, once for each
            /// guide entry.
            /// </summary>
            FID_NAME = 1,
            FID_FCTSTR = 2,
            FID_FCTTYPE = 3,
            FID_SCALAR = 4,
            FID_MATRIX = 5,
            FID_TARGETNAME  = 6,
            FID_FUNCTION  = 7,
            FID_ABSTRACT = 8,
            FID_DEPENDENCIES = 9,
            FID_GUIDELINE_ELEMENT = 10,
            FID_END = 999,  // FID_END must be an integer with value 999
        }


        /// <summary>
        /// The guide list stays null until a guide is added or read, so code using it must handle
        /// null.
        /// </summary>
        public MCFct() // Standard-Konstruktor
        {
            this.name = string.Empty;
            this.fctStr = string.Empty;
            this.targetName = string.Empty;

            this.mcFctType = MCFctType.UNDEFINED;
            this.mcScalar_result = new MCScalar();
            this.mcFctStr_result = string.Empty;
            this.mcFctAbstract = MCFctAbstract.DO_SUBSTITUTE;
            this.dependencyStr = string.Empty;
            this.mcFctDerGuideList = null;
        }

        public MCFct(string n) // Konstruktor nur mit Namen
        {
            this.name = n;
            this.fctStr = string.Empty;
            this.targetName = string.Empty;

            this.mcFctType = MCFctType.UNDEFINED;
            this.mcScalar_result = new MCScalar();
            this.mcFctStr_result = string.Empty;
            this.mcFctAbstract = MCFctAbstract.DO_SUBSTITUTE;
            this.dependencyStr = string.Empty;
            this.mcFctDerGuideList = null;
        }

        public MCFct(string n, string fs)   // Konstruktor mit Namen und FctStr
        {
            this.name = n;
            this.fctStr = fs;
            this.targetName = string.Empty;

            this.mcFctType = MCFctType.UNDEFINED;
            this.mcScalar_result = new MCScalar();
            this.mcFctStr_result = string.Empty;
            this.mcFctAbstract = MCFctAbstract.DO_SUBSTITUTE;
            this.dependencyStr = string.Empty;
            this.mcFctDerGuideList = null;
        }

        /// <summary>
        /// The copy constructor relies on copyTo to set every field, including the deep copies of
        /// the scalar and the guide list.
        /// </summary>
        public MCFct(MCFct F) // Copy-Konstruktor
        {
            F.copyTo(this);
        }

        public virtual MCFct getCopy()
        {
            MCFct Fn = new MCFct();

            copyTo(Fn);

            return Fn;
        }

        /// <summary>
        /// Deep copy: the scalar result is copied with getCopy, and the guide list is rebuilt with
        /// a copy of each entry, so editing the copy's guides leaves the source's guides untouched.
        /// A null scalar or null list stays null.
        /// </summary>
        public void copyTo(MCFct cp)
        {
            cp.name = this.name;
            cp.fctStr = this.fctStr;
            cp.targetName = this.targetName;

            cp.mcFctType = this.mcFctType;

            if (this.mcScalar_result != null)
            {
                cp.mcScalar_result = this.mcScalar_result.getCopy();
            }
            else
            {
                cp.mcScalar_result = null;
            }
            cp.mcFctStr_result = this.mcFctStr_result;
            cp.mcFctAbstract = this.mcFctAbstract;
            cp.dependencyStr = this.dependencyStr;

            if (this.mcFctDerGuideList != null)
            {
                cp.mcFctDerGuideList = new System.Collections.Generic.List<MCFctDerGuide>();
                foreach (MCFctDerGuide G in this.mcFctDerGuideList)
                {
                    cp.mcFctDerGuideList.Add(G.getCopy());
                }
            }
            else
            {
                cp.mcFctDerGuideList = null;
            }
        }

        /// <summary>
        /// Two functions are equal when their names are equal under case-sensitive string.Compare;
        /// formula, results and guides are ignored.
        /// </summary>
        public bool Equals(MCFct right)   // implements IEquatable-Interface
        {
            return (string.Compare(this.name, right.name) == 0);
        }

        /// <summary>
        /// Resets every field, name, formula and target included. The guide list is emptied before
        /// the reference is dropped, so any other holder of that same list sees it empty.
        /// </summary>
        public void clear()
        {
            this.name = string.Empty;
            this.fctStr = string.Empty;
            this.targetName = string.Empty;

            this.mcFctType = MCFctType.UNDEFINED;
            this.mcScalar_result = new MCScalar();
            this.mcFctStr_result = string.Empty;
            this.mcFctAbstract = MCFctAbstract.DO_SUBSTITUTE;
            this.dependencyStr = string.Empty;
            if (this.mcFctDerGuideList != null)
            {
                this.mcFctDerGuideList.Clear();
            }
            this.mcFctDerGuideList = null;
        }
        
        // nf nach clear aufrufen wen man eine partielle Symbolen rücksetzen will
        //       nf set to Start-Situation
        //       Target-Info muss außerhalb aktuell gesetzt werden
        public void reset()
        {
            // Unlike clear, this keeps name, fctStr and targetName, and resets only the results,
            // type, abstraction mode, dependencies and guides.
            this.mcScalar_result = new MCScalar();
            this.mcFctStr_result = string.Empty;
            this.mcFctType = MCFctType.UNDEFINED;
            this.mcFctAbstract = MCFctAbstract.DO_SUBSTITUTE;
            this.dependencyStr = string.Empty;
            if (this.mcFctDerGuideList != null)
            {
                this.mcFctDerGuideList.Clear();
            }
            this.mcFctDerGuideList = null;
        }


        /// <summary>
        /// True when a target name is set, that is, when it is non-empty.
        /// </summary>
        public bool hasTarget()
        {
            return (this.targetName.Length > 0);
        }

        /// <summary>
        /// Renames a symbol in every text field, in the scalar result and in each guide, returning
        /// the sum of all replacement counts. The function's own name is not changed.
        /// </summary>
        public virtual int exchangeSymbolFromTo(string oldSymbol, string newSymbol)
        {
            int nrOfReplacements = 0;

            if ((this.fctStr != null) && (this.fctStr.Length > 0))
            {
                nrOfReplacements = MCExpression.exchangeSymbols(ref fctStr, oldSymbol, newSymbol);
            }
            if ((this.targetName != null) && (this.targetName.Length > 0))
            {
                nrOfReplacements += MCExpression.exchangeSymbols(ref this.targetName, oldSymbol, newSymbol);
            }
            if (this.mcScalar_result != null)
            {
                nrOfReplacements += this.mcScalar_result.exchangeSymbolFromTo(oldSymbol, newSymbol);
            }

            if ((this.mcFctStr_result != null) && (this.mcFctStr_result.Length > 0))
            {
                nrOfReplacements += MCExpression.exchangeSymbols(ref this.mcFctStr_result, oldSymbol, newSymbol);
            }
            if ((this.dependencyStr != null) && (this.dependencyStr.Length > 0))
            {
                nrOfReplacements += MCExpression.exchangeSymbols(ref this.dependencyStr, oldSymbol, newSymbol);
            }
            if (this.mcFctDerGuideList != null)
            {
                foreach (MCFctDerGuide G in this.mcFctDerGuideList)
                {
                    nrOfReplacements += G.exchangeSymbolFromTo(oldSymbol, newSymbol);
                }
            }
            return nrOfReplacements;
        }

        #region methoden for file-output

        /// <summary>
        /// The scalar result is written as its own nested block between FID_SCALAR and
        /// FID_TARGETNAME. Each guide gets its own FID_GUIDELINE_ELEMENT tag and block, and a null
        /// list writes no guide entries.
        /// </summary>
        public virtual void writeToFile(System.IO.BinaryWriter binWriter)
        {
            binWriter.Write((int)MCFctFid.FID_NAME);
            binWriter.Write(this.name);
            binWriter.Write((int)MCFctFid.FID_FCTSTR);
            binWriter.Write(this.fctStr);
            binWriter.Write((int)MCFctFid.FID_FCTTYPE);
            binWriter.Write((int)this.mcFctType);
            binWriter.Write((int)MCFctFid.FID_SCALAR);
            this.mcScalar_result.writeToFile(binWriter);
            binWriter.Write((int)MCFctFid.FID_TARGETNAME);
            binWriter.Write(this.targetName);
            binWriter.Write((int)MCFctFid.FID_FUNCTION);
            binWriter.Write(this.mcFctStr_result);
            binWriter.Write((int)MCFctFid.FID_ABSTRACT);
            binWriter.Write((int)this.mcFctAbstract);
            binWriter.Write((int)MCFctFid.FID_DEPENDENCIES);
            binWriter.Write(this.dependencyStr);
            if (this.mcFctDerGuideList != null)
            {
                foreach(MCFctDerGuide G in this.mcFctDerGuideList)
                {
                    binWriter.Write((int)MCFctFid.FID_GUIDELINE_ELEMENT);
                    G.writeToFile(binWriter);
                }
            }
            // now write FID_END
            binWriter.Write((int)MCFctFid.FID_END);
        }

        /// <summary>
        /// Same tag loop as the guide reader. A false return from the scalar reader sets isOK, one
        /// more tag is then read, and the loop stops with false. An unknown tag returns false
        /// straight away.
        /// </summary>
        public virtual bool readFromFile(System.IO.BinaryReader binReader)
        {
            bool isOK = true;

            MCFctFid fId = (MCFctFid)binReader.ReadInt32();
            while (!(fId == MCFctFid.FID_END) && isOK)
            {
                switch(fId)
                {
                    case MCFctFid.FID_END:
                        // break
                        break;
                    case MCFctFid.FID_NAME:
                        this.name = binReader.ReadString();
                        break;
                    case MCFctFid.FID_FCTSTR:
                        this.fctStr = binReader.ReadString();
                        break;
                    case MCFctFid.FID_FCTTYPE:
                        this.mcFctType = (MCFctType)binReader.ReadInt32();
                        break;
                    case MCFctFid.FID_SCALAR:
                        isOK = this.mcScalar_result.readFromFile(binReader);
                        break;
                    case MCFctFid.FID_TARGETNAME:
                        this.targetName = binReader.ReadString();
                        break;
                    case MCFctFid.FID_FUNCTION:
                        this.mcFctStr_result = binReader.ReadString();
                        break;
                    case MCFctFid.FID_ABSTRACT:
                        this.mcFctAbstract = (MCFctAbstract)binReader.ReadInt32();
                        break;
                    case MCFctFid.FID_DEPENDENCIES:
                        this.dependencyStr = binReader.ReadString();
                        break;
                    // Each guide block is read into a new entry and appended. The list is created
                    // on first use, and existing entries are kept, so reading into an instance
                    // that already has guides adds to them.
                    case MCFctFid.FID_GUIDELINE_ELEMENT:
                        MCFctDerGuide G = new MCFctDerGuide();
                        G.readFromFile(binReader);
                        if (this.mcFctDerGuideList == null)
                        {
                            this.mcFctDerGuideList = new System.Collections.Generic.List<MCFctDerGuide>();
                        }
                        this.mcFctDerGuideList.Add(G);
                        break;
                    default:
                        return false;   // fault
                }
                fId = (MCFctFid)binReader.ReadInt32();
            }
            return isOK;
        }
        #endregion
    }
}
