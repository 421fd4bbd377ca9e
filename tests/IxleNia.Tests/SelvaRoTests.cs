/*
 * Evaluates formulas prepared by MCExpression.prepareForProcessing with an MCExpressionEval built
 * from user scalars, checking the kind and value of the result and that a malformed formula
 * throws.
 */
using System.Numerics;
using SelvaRo;

namespace IxleNia.Tests
{
    public class SelvaRoTests
    {
        private static MCScalar Eval(string formula, List<MCScalar> scalars)
        {
            MCSymTab sym = new MCExpressionEval(scalars).eval(MCExpression.prepareForProcessing(formula), 0);
            Assert.True(sym.isScalar());
            return sym.mcScalar;
        }

        [Fact]
        public void EvaluatesRealAndComplexExpressionsWithUserScalars()
        {
            var scalars = new List<MCScalar> { new MCScalar("a", 2.0), new MCScalar("z", new Complex(1, 1)) };

            // 2*sin(pi/2) + sqrt(16) = 2 + 4 = 6, and fmod(5, 3) = 2; both stay real.
            MCScalar real = Eval("a*sin(pi/2) + sqrt(16)", scalars);
            Assert.True(real.isReal());
            Assert.Equal(6.0, real.d_value, 9);
            Assert.Equal(2.0, Eval("fmod(5, 3)", scalars).d_value, 9);

            // z = 1+j, so z*z + a = 2j + 2; the result is complex because z is.
            MCScalar complex = Eval("z*z + a", scalars);
            Assert.True(complex.isComplex());
            Assert.Equal(2.0, complex.z_value.Real, 9);
            Assert.Equal(2.0, complex.z_value.Imaginary, 9);
        }

        [Fact]
        public void RejectsMalformedFormula()
        {
            Assert.ThrowsAny<Exception>(() => Eval("2*(3+", new List<MCScalar>()));
        }
    }
}
