namespace SelvaRo {
    //
    // moved from obsolete MCMat class MCSymTab is used in MCMatSymTab
    //
    public class MCSymTab {
        //
        // a symbol node in the symbol table, providing
        // basic service for the various derived classes
        //
        //
        // base class for basically user defined entities
        //
        //


        public string name;


        //
        //  MCSymTab
        //
        // this is the basic container to hold builtin and user defined functions and scalar data

        public delegate double MCFunc1(double x);
        public delegate double MCFunc2(double x, double y);
        public delegate System.Numerics.Complex MCFuncC1(System.Numerics.Complex x);
        public delegate System.Numerics.Complex MCFuncC2(System.Numerics.Complex x, System.Numerics.Complex y);

        public enum MCExprId {
            MCUndef = 0,
            MCScalar = 1,
            MCMatrix = 2,
            MCFct1 = 3,
            MCFct2 = 4,
            MCFct3 = 5,
            MCFct4 = 6,
            MCFctDetermined = 7, //  for builtin functions 
            MCFctUser = 8, //  for user defined functions 
            MCEol = 99
        };

        // is this a builtin trigonometric, analytic or algebraic function?

        public enum MCTrigFct {
            MCTDirac = -13, // Thermo (time) dealing dirac
            MCSigmaDirac = -12, //  delaing dirac, dependent of undependednt variable (sigma)
            MCSigmaHvs = -11, //  delaing Heaviside, dependent of undependednt variable (sigma)

            MCUndef = -2, // add 7/18/2020, keep rest as is!
            MCNoFct = -1,
            MCNoTrig = 0, // add 9/19/2018, before: -1, //  not from trigometry!

            //
            // trigonometric functions
            //
            MCSin = 1, //  trigometric function!
            MCCos = 2, //  trigometric function!
            MCTan = 3, //  trigometric function!
            MCCot = 4, //  trigometric function!
            MCSec = 5, //  trigometric function!
            MCCosec = 6, //  trigometric function!
            //
            // hyperbolic functions
            //
            MCSinh = 11, //  hyperbolical trigometric function!
            MCCosh = 12, //  hyperbolical trigometric function!
            MCTanh = 13, //  hyperbolical trigometric function!
            MCCoth = 14, //  hyperbolical trigometric function!
            MCSech = 15, //  hyperbolical trigometric function!
            MCCosech = 16, //  hyperbolical trigometric function!
            //
            // inverse trigometric functions
            //
            MCASin = 21, //  inverse trigometric function!
            MCACos = 22, //  inverse trigometric function!
            MCATan = 23, //  inverse trigometric function!
            MCATan2 = 24, //
            MCACot = 25, //  inverse trigometric function!
            MCASec = 26, //  inverse trigometric function!
            MCACosec = 27, //  inverse trigometric function!
            //
            // inverse hyperbolic functions
            //
            MCArSinh = 31, //  inverse hyperbolical trigometric function!
            MCArCosh = 32, //  inverse hyperbolical trigometric function!
            MCArTanh = 33, //  inverse hyperbolical trigometric function!
            MCArCoth = 34, //  inverse hyperbolical trigometric function!
            MCArSech = 35, //  inverse hyperbolical trigometric function!
            MCArCosech = 36, //  inverse hyperbolical trigometric function!
            //
            // power/exponential
            //
            MCpow = 101, //  
            MCsqrt = 102, //  
            MCsqr = 103, //  
            //
            // exp/log functions
            //
            MCexp = 201, //  exp function
            MCln = 202, //  natural logarithm function
            MClog = 203, //  repeated logartihm function
            MClog10 = 204, //  
            //
            // complex operations
            //
            MCabs = 301, //  absolute value
            MCarg = 302, //  arguments
            MCRe = 303, //  real part
            MCIm = 304, //  imaginary part
            MCconj = 305, //  conjugated value
            //
            // analysis operations
            //
            MCDiff = 401, //  
            MCDiff2 = 402, //  
            MCDiffN = 403, //  
            MCInt = 404, //  
            //
            //  double / integer
            //    
            MCround = 501, // 
            MCfloor = 502, // 
            MCceiling = 503, // 
            MCtruncate = 504, // 
            MCmax = 505, // 
            MCmin = 506, // 
            MCsign = 507, // 
            MCfmod = 508, // 
            //
            //  matrix / vector 
            // 
            MCInv = 601, // 
            MCRightInv = 602, // 
            MCLeftInv = 603, // 
            MCPseudoInv = 604, // 
            MCDet = 605, // 
            MCTp = 606, // 
            MCConj = 607, // 
            MCTrace = 608, // 
            MCLen = 609, // 
            MCcross = 610, // 
            MCUnitE = 611, // 
            MCRank = 612, //
            //
            // value
            //
            MCValue = 701, // 
            //
            // integral special functions
            //
            MCFact  = 801,
            MCGamma = 802,
            MCNOverk = 803,
            MCProduct = 804,
            MCSum = 805,
            //
            // Dirac, Hvs etc.
            //
            MCDirac =  901,
            MCHeaviside = 902,
            //
            //  integralexponential functions following Eric Weisstein
            //
            MCSi = 911, // 
            MCCi = 912, // 
            MCsi = 913, // 
            //
            //  bessel functions
            //
            MCBesselJn = 1001,
            MCBesselIn = 1002,
            MCBesselNn = 1003,
            MCBesselKn = 1004,
        };

        public MCFunc1 func1_ptr; // was "func1Ptr2 before -> changed
        public MCFunc2 func2_ptr; // was "func2Ptr2 before -> changed
        public MCFuncC1 funcC1_ptr;
        public MCFuncC2 funcC2_ptr;

        public MCScalar mcScalar;
        public MCExprId id;
        public MCTrigFct mcTrigFunction;

        public string simplified_Str;


        /// <summary>
        /// some builtin functions
        /// </summary>
        /// <returns></returns>
        
        public bool isAppFunction() {
            return (mcTrigFunction > 0);
        }

        public bool isTrigFunction() {
            return ((int)mcTrigFunction > 0 && (int)mcTrigFunction < 100);
        }
        public bool isStdTrigFunction() {
            return ((int)mcTrigFunction > 0 && (int)mcTrigFunction < 10);
        }
        public bool isHypTrigFunction() {
            return ((int)mcTrigFunction > 10 && (int)mcTrigFunction < 20);
        }
        public bool isATrigFunction() {
            return ((int)mcTrigFunction > 20 && (int)mcTrigFunction < 30);
        }
        public bool isArTrigFunction() {
            return ((int)mcTrigFunction > 30 && (int)mcTrigFunction < 40);
        }
        public bool isPowerFunction() {
            return ((int)mcTrigFunction > 100 && (int)mcTrigFunction < 200);
        }

        public bool isPowerOrExpFunction() {
            return ((int)mcTrigFunction > 100 && (int)mcTrigFunction < 200) || mcTrigFunction == MCTrigFct.MCexp;
        }

        public bool isExpOrLogFunction() {
            return ((int)mcTrigFunction > 200 && (int)mcTrigFunction < 300);
        }

        public bool isLogFunction() {
            return ((int)mcTrigFunction > 201 && (int)mcTrigFunction < 300);
        }

        public bool isNaturalLogFunction() {
            return (mcTrigFunction == MCTrigFct.MCln || mcTrigFunction == MCTrigFct.MClog);
        }

        public bool isLog10Function () {
            return (mcTrigFunction == MCTrigFct.MClog10 );
        }

        public bool isDiracFunction() {
            return (mcTrigFunction == MCTrigFct.MCDirac);
        }

        public bool isHeavisideFunction() {
            return (mcTrigFunction == MCTrigFct.MCHeaviside);
        }

        public bool isComplexFunction() {
            return ((int)mcTrigFunction > 300 && (int)mcTrigFunction < 400);
        }
        //
        // functions supported by parser: ! Main C2 system
        //
        public bool isAnalysisFunction () {
            return ((int)mcTrigFunction > 400 && (int)mcTrigFunction < 500);
        }
        // 
        // functions supported by parser: ! Main C2 system
        //
        public bool isDoubleIntegerFunction() {
            return ((int)mcTrigFunction > 500 && (int)mcTrigFunction < 600);
        }
        //
        // functions supported by parser: ! Main C2 system
        //
        public bool isMatrixFunction() {
            return ((int)mcTrigFunction > 600 && (int)mcTrigFunction < 700);
        }
        //
        // functions supported by parser: ! Main C2 system
        //
        public bool isIntegralFunction() {
            return ((int)mcTrigFunction > 910 && (int)mcTrigFunction < 920);
        }

        public bool isBesselFunction() {
            return ((int)mcTrigFunction > 1000 && (int)mcTrigFunction < 1100);
        }

        public bool isBorderableFunction() {
            return mcTrigFunction == MCTrigFct.MCInt || mcTrigFunction == MCTrigFct.MCSum || mcTrigFunction == MCTrigFct.MCProduct;
        }

        // default constructor
        public MCSymTab() {
            name = string.Empty;
            func1_ptr = null;
            func2_ptr = null;
            funcC1_ptr = null;
            funcC2_ptr = null;
            mcScalar = null;
            id = MCExprId.MCUndef;
            mcTrigFunction = MCTrigFct.MCUndef;
            simplified_Str = string.Empty;
        }

        // MCExpress
        public MCSymTab(string n) {
            name = n;
            func1_ptr = null;
            func2_ptr = null;
            funcC1_ptr = null;
            funcC2_ptr = null;
            mcScalar = null;
            id = MCExprId.MCUndef;
            mcTrigFunction = MCTrigFct.MCUndef;
            simplified_Str = string.Empty;
        }

        // used for builtin functions
        public MCSymTab(string n, MCFunc1 f1, MCFunc2 f2, MCFuncC1 fc1, MCFuncC2 fc2, MCScalar sc, MCExprId i, MCTrigFct tf) {
            name = n;
            func1_ptr = f1;
            func2_ptr = f2;
            funcC1_ptr = fc1;
            funcC2_ptr = fc2;
            mcScalar = sc;
            id = i;
            mcTrigFunction = tf;
            simplified_Str = string.Empty;
        }

        // copy constructor
        public MCSymTab(MCSymTab M) {
            M.copyTo(this);
        }

        // get copy
        public virtual MCSymTab getCopy() {
            MCSymTab cp = new MCSymTab();
            this.copyTo(cp);
            return cp;
        }

        public void copyTo(MCSymTab cp) {
            cp.name = this.name;
            cp.func1_ptr = this.func1_ptr;
            cp.func2_ptr = this.func2_ptr;
            cp.funcC1_ptr = this.funcC1_ptr;
            cp.funcC2_ptr = this.funcC2_ptr;
            cp.mcScalar = this.mcScalar;
            cp.id = this.id;
            cp.mcTrigFunction = this.mcTrigFunction;
            cp.simplified_Str = this.simplified_Str;
        }

        // compare  name only
        public bool Equals(MCSymTab right) {
            return (0 == string.Compare(this.name, right.name));
        }

        /// <summary>
        /// from now on (maxima animate V3.0) a simple function is
        /// treated as a real scalar function on the fly
        /// thus it is not neccessary anymore to store a complete function node in the model => it does not work
        /// we just need the x, sigma, or player paramter
        /// </summary>
        /// <returns>true if expression is just a scalar without math operation</returns>
        public bool isScalar() {
            return this.id == MCExprId.MCScalar && mcScalar != null;
        }
        /// <summary>
        /// from now on (maxima animate V3.0) a simple complex function is
        /// treated as a complex scalar function on the fly
        /// thus it is not neccessary anymore to store a complete function node in the model => it does not work
        /// we just need the x, sigma, or player paramter
        /// </summary>
        /// <returns>true if pure function containing a scalar referrence</returns>
        public bool isRealScalar() {
            return this.id == MCExprId.MCScalar && mcScalar?.valueType == MCScalar.MCScalarValueType.REAL;
        }
        /// <summary>
        /// from now on (maxima animate V3.0) a simple complex function is
        /// treated as a complex scalar function on the fly
        /// thus it is not neccessary anymore to store a complete function node in the model => it does not work
        /// we just need the x, sigma, or player paramter
        /// </summary>
        /// <returns>true if pure function containing a scalar referrence</returns>
        public bool isComplexScalar() {
            return this.id == MCExprId.MCScalar && mcScalar?.valueType == MCScalar.MCScalarValueType.COMPLEX;
        }

    }
}
