using System.Numerics;

namespace SelvaRo
{
    /// primitive class, since it always has a struct to fill with the same name as the class
    public class MCSymTab
    {
        // Identification orientated Enums and Special Symbols

        /// <summary>
        /// Symbol defines, which type of entry and content in @c st_node is concerned.
        /// It gives the type of usage of the @c st_node - as for example constant, variable. if it is a function,
        /// even the number of arguments is given.
        /// @cs_attr @c MCScalar
        /// <br />
        /// In DDRClass all symbol nodes with @c id == @c MC_FCT are erased, since they are only needed for forming
        /// a parse tree.
        /// </summary>
        public enum MCExprId
        {
            /// <summary>
            /// Scalar constant or variable
            /// </summary>
            MCScalar
            ,
            /// <summary>
            /// Function applying on a single argument (real or complex)
            /// </summary>
            MCFct1
            ,
            /// <summary>
            /// Function with of two arguments (real only)
            /// </summary>
            MCFct2
            ,
            /// <summary>
            /// Reserved, not used.
            /// </summary>
            MCFct3
            ,
        }

        /// <summary>
        /// Trigonometric function artificial enum for identification.
        /// </summary>
        public enum MCTrigFct
        {
            /// <summary>
            /// no function is given / not relevant
            /// </summary>
            MCNoFct,
            /// <summary>
            /// sine function
            /// </summary>
            MCSin,
            /// <summary>
            /// reserved, not used
            /// </summary>
            MCPow,
            /// <summary>
            /// cosine function
            /// </summary>
            MCCos,
            MCpow,
            MCsqr,
            MCsqrt,
            MCTan,
            /// <summary>
            /// cotangents function
            /// </summary>
            MCCot,
            MCln,
            MClog,
            MCexp,
            MClog10,
            MCabs,
            MCarg,
            MCRe,
            MCIm,
            MCSec,
            MCCosec,
            MCASin,
            MCACos,
            MCATan,
            MCATan2,
            MCASec,
            MCACosec,
            MCACot,
            MCconj,
            MCSinh,
            MCCosh,
            MCTanh,
            MCSech,
            MCCosech,
            MCCoth,
            MCArSinh,
            MCArCosh,
            MCArTanh,
            MCArSech,
            MCArCosech,
            MCArCoth,
            MCceiling,
            MCfloor,
            MCfmod,
            MCmax,
            MCmin,
            MCround,
            MCsign,
            MCtruncate,
        }

        /// <summary>
        /// Function typedef for 1-parameter-functions in real- or complex-mode, easy callable in @c MC_FCT1
        /// </summary>
        /// <param name="x">real parameter of passed function type</param>
        /// <returns>returns a double</returns>
        public delegate double MCFunc1(double x);
        /// <summary>
        /// Function typedef for 2-parameter-functions in real- or complex-mode, easy callable in @c MC_FCT2
        /// </summary>
        /// <param name="x">real parameter of passed function type</param>
        /// <param name="y">real parameter of passed function type</param>
        /// <returns>returns a double</returns>
        public delegate double MCFunc2(double x, double y);
        /// <summary>
        /// Function typedef for 1-parameter-functions in real- or complex-mode, easy callable in @c MC_FCT1
        /// </summary>
        /// <param name="z">complex parameter of passed function type</param>
        /// <returns>returns a complex</returns>
        public delegate Complex MCFuncC1(Complex z);
        /// <summary>
        /// Function typedef for 2-parameter-functions in real- or complex-mode, easy callable in @c MC_FCT2
        /// </summary>
        /// <param name="z">complex parameter of passed function type</param>
        /// <param name="z1">complex parameter of passed function type</param>
        /// <returns>returns a complex</returns>
        public delegate Complex MCFuncC2(Complex z, Complex z1);

        /* ------------------------------------*/

        /// <summary>
        /// name of the symbol
        /// </summary>
        public string name;

        /// <summary>
        /// pointer to a 1-parameter-function of type @c MCFunc1, if the function is given in real mode.
        /// </summary>
        public MCFunc1 mcFunc1;
        /// <summary>
        /// pointer to a 2-parameter-function of type @c MCFunc2 if the function is given in real mode.
        /// </summary>
        public MCFunc2 mcFunc2;

        /// <summary>
        /// pointer to a 1-parameter-function of type @c MCFuncC1, if the function is given in complex mode.
        /// </summary>
        public MCFuncC1 mcFuncC1;
        /// <summary>
        /// pointer to a 2-parameter-function of type @c MCFuncC2 if the function is given in complex mode.
        /// </summary>
        public MCFuncC2 mcFuncC2;

        public MCScalar mcScalar;

        public MCExprId id;
        public MCTrigFct mcTrigFunction;

        public MCSymTab() { }
        public MCSymTab(string name)
        {
            this.name = name;
        }
        public MCSymTab(string name, MCFunc1 mcFunc1P, MCFunc2 mcFunc2P, MCFuncC1 mcFunc1cP, MCFuncC2 mcFunc2cP, MCScalar sc, MCExprId id, MCTrigFct mcT)
        {
            this.name = name;

            this.mcFunc1 = mcFunc1P;
            this.mcFunc2 = mcFunc2P;

            this.mcFuncC1 = mcFunc1cP;
            this.mcFuncC2 = mcFunc2cP;

            this.mcScalar = sc;
            this.id = id;
            this.mcTrigFunction = mcT;
        }

    }
}
