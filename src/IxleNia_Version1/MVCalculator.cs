/*
 * Turns user-entered formula strings into Visual Basic source, compiles it in memory at run time
 * and evaluates the result by reflection. Each resetTo overload wraps the formula in a generated
 * class. That class holds the helper functions, one method taking the named variable, one local
 * per constant, and i and j as the imaginary unit. It stores the compiled assembly, type, method
 * and instance in static fields, which the matching Calc overload then invokes. The real-argument
 * function path and the complex mapping path keep separate state, so a resetTo must have succeeded
 * before its Calc is used.
 */
using System;

using IxleNia;

namespace IxleNia_Version1
{
	internal static class MVCalculator
	{
		//-----kompilace (AS)-----------------
		static System.Reflection.Assembly fctAssembly = null;
		/// <summary>
		/// The fct fields belong to the real-argument function built from MVFctDefinition and are
		/// read by Calc(double).
		/// </summary>
		static Type fctClass = null;
		static System.Reflection.MethodInfo fctMethod = null;
		static object fctObj = null;
		/// <summary>
		/// The mapping fields belong to the complex mapping built from MVMapDefinition and are read
		/// by Calc(Complex).
		/// </summary>
		static System.Reflection.Assembly mappingAssembly = null;
		static Type mappingClass = null;
		static System.Reflection.MethodInfo mappingMethod = null;
		static object mappingObj = null;
		//----------------
		static string additionalFunctionsStr = "Private Function sqr(z as Complex) As Complex\nReturn z*z\nEnd Function\nPrivate Function sqr(x as Double) As Double\nReturn x*x\nEnd Function\nPrivate Function ln(x as Double) As Double\nReturn log(x)\nEnd Function\nPrivate Function ln(z as Complex) As Complex\nReturn complex.log(z)\nEnd Function\n" //nove funkce
		+"Private Function sec(x as Double) As Double\nReturn 1/cos(x)\nEnd Function\nPrivate Function cosec(x as Double) As Double\nReturn 1/sin(x)\nEnd Function\nPrivate Function cot(x as Double) As Double\nReturn 1/tan(x)\nEnd Function\n" //trigo 
		+"Private Function sech(x as Double) As Double\nReturn 1/cosh(x)\nEnd Function\nPrivate Function cosech(x as Double) As Double\nReturn 1/sinh(x)\nEnd Function\nPrivate Function coth(x as Double) As Double\nReturn 1/tanh(x)\nEnd Function\n" //hyp.
		+"Private Function arsinh(x as Double) As Double\nReturn log(x + sqrt(x * x + 1.0))\nEnd Function\nPrivate Function arcosh(x as Double) As Double\nReturn log(x + sqrt(x * x - 1.0))\nEnd Function\nPrivate Function artanh(x as Double) As Double\nReturn log((1.0 + x) / (1.0 - x)) / 2.0\nEnd Function\n" //arch
		+"Private Function arcoth(x as Double) As Double\nReturn log((x + 1.0) / (x - 1.0)) / 2.0\nEnd Function\n" //arch.
		+"Private Function asec(x as Double) As Double\nReturn acos(1.0 / x)\nEnd Function\nPrivate Function acosec(x as Double) As Double\nReturn asin(1.0 / x)\nEnd Function\nPrivate Function acot(x as Double) As Double\nDim r As Double = atan(1.0 / x)\nIf r<0.0 Then\n   Return r+pi\nElse\n   Return r\nEnd If\nEnd Function\n" //inv.trigo 
		+"Private Function cot(z as Complex) As Complex\nReturn (1.0 / Complex.Tan(z))\nEnd Function\nPrivate Function coth(z as Complex) As Complex\nReturn (1.0 / Complex.Tanh(z))\nEnd Function\nPrivate Function acot(z as Complex) As Complex\nDim r As Complex = Complex.Log((Complex.ImaginaryOne * z + 1.0) / (Complex.ImaginaryOne * z - 1.0)) / (-2.0 * Complex.ImaginaryOne)\nIf r.Real<0.0 Then\n   Return r+pi\nElse\n   Return r\nEnd If\nEnd Function\n" //stejne pro complex cisla
		+"Private Function arsinh(z as Complex) As Complex\nReturn Complex.Log(z + Complex.Sqrt(z * z + 1.0))\nEnd Function\nPrivate Function arcosh(z as Complex) As Complex\nReturn Complex.Log(z + Complex.Sqrt(z * z - 1.0))\nEnd Function\nPrivate Function arsech(x as Double) As Double\nReturn arcosh(1.0 / x)\nEnd Function\nPrivate Function arcosech(x as Double) As Double\nReturn arsinh(1.0 / x)\nEnd Function\nPrivate Function artanh(z as Complex) As Complex\nReturn (Complex.Log((1.0 + z) / (1.0 - z)) / 2.0)\nEnd Function\nPrivate Function arcoth(z as Complex) As Complex\nReturn (Complex.Log((z + 1.0) / (z - 1.0)) / 2.0)\nEnd Function\n"
		;

		//---------------------
		public static bool resetTo(MVMapDefinition pt, System.Collections.Generic.List<MVConstDefinition> mvConstList)
		{
			bool rc = true;
			// An empty formula returns false at once and leaves the previously compiled mapping in
			// place.
			if(pt.mapStr.Length == 0)
			{
				return (!rc);
			}
			// The assembly is built in memory as a library, so nothing is written out as an
			// executable.
			System.CodeDom.Compiler.CompilerParameters compilerParameters = new System.CodeDom.Compiler.CompilerParameters(null, string.Empty);
			compilerParameters.GenerateExecutable = false;
			compilerParameters.GenerateInMemory = true;
			// Needed because the generated code uses Complex from System.Numerics.
			compilerParameters.ReferencedAssemblies.Add("System.Numerics.dll");
			// The variable name becomes the parameter name, so the formula can refer to it. For
			// example, variable "z" with mapStr "z*z+c" gives CalcMapping(z as Complex) whose body
			// ends in Return z*z+c.
			string code = "Imports System.Math\nImports System.Numerics\nPublic Class Calculate\n"+additionalFunctionsStr+"Public Function CalcMapping(" + pt.variable + " as Complex) As Complex\n";
			foreach (MVConstDefinition constVal in mvConstList)
			{
				// Only REAL and COMPLEX constants are emitted. Constants with any other property
				// are skipped, and a formula that uses one then fails to compile.
				if (constVal.property == (int)MVConstDefinition.mvConstProperty.REAL) //realna
				{
					code += ("Dim "+constVal.name+" As Double = "+constVal.d_value.ToString(MVExpression.cultureProvider)+"\n");
				} else if (constVal.property == (int)MVConstDefinition.mvConstProperty.COMPLEX) //komplexni
				{
					// A complex constant is rebuilt from its real and imaginary parts. For
					// example, 1+2i becomes new Complex( 1 , 2 ).
					code += ("Dim "+constVal.name+" As Complex = new Complex( "+constVal.z_value.Real.ToString(MVExpression.cultureProvider)+" , "+constVal.z_value.Imaginary.ToString(MVExpression.cultureProvider)+" )\n");
				} //nema cenu zvlast dokazovat, ze nebude bez hodnoty
			}
			// i and j are declared after the user constants. A constant named i or j gives a
			// duplicate local, so the compile fails and false is returned.
			code += "Dim i As Complex = Complex.ImaginaryOne\n";
			code += "Dim j As Complex = Complex.ImaginaryOne\n";
			code += "Return "+pt.mapStr+"\nEnd Function\nEnd Class\n";
			Microsoft.VisualBasic.VBCodeProvider vbProvider = new Microsoft.VisualBasic.VBCodeProvider();
			System.CodeDom.Compiler.CompilerResults results = vbProvider.CompileAssemblyFromSource(compilerParameters, new string[] { code });
			// The collection also holds warnings, so any entry makes this return false. The
			// previous compiled state is then kept.
			if (results.Errors.Count > 0)
			{
				return(!rc);
			}
			// The static state is replaced only here, after a clean compile.
			mappingAssembly = results.CompiledAssembly;
			mappingClass = mappingAssembly.GetType("Calculate");
			mappingMethod = mappingClass.GetMethod("CalcMapping");
			// An instance is needed because CalcMapping is an instance method of the generated
			// class.
			mappingObj = Activator.CreateInstance(mappingClass);
			return rc;
		}
		//---------------------
		public static bool resetTo(MVFctDefinition pt, System.Collections.Generic.List<MVConstDefinition> mvConstList)
		{
			bool rc = true;
			// As in the mapping overload, an empty formula returns false without touching the
			// stored function.
			if(pt.fctStr.Length == 0)
			{
				return (!rc);
			}
			System.CodeDom.Compiler.CompilerParameters compilerParameters = new System.CodeDom.Compiler.CompilerParameters(null, string.Empty);
			compilerParameters.GenerateExecutable = false;
			compilerParameters.GenerateInMemory = true;
			compilerParameters.ReferencedAssemblies.Add("System.Numerics.dll");
			// The argument is a Double while the return type is Complex. Real-valued results are
			// widened to Complex on return, and constants or i let the formula produce complex
			// values.
			string code = "Imports System.Math\nImports System.Numerics\nPublic Class Calculate\n"+additionalFunctionsStr+"Public Function Calc(" + pt.variable + " as Double) As Complex\n";
			foreach (MVConstDefinition constVal in mvConstList)
			{
				if (constVal.property == (int)MVConstDefinition.mvConstProperty.REAL) //realna
				{
					code += ("Dim "+constVal.name+" As Double = "+constVal.d_value.ToString(MVExpression.cultureProvider)+"\n");
				} else if (constVal.property == (int)MVConstDefinition.mvConstProperty.COMPLEX) //komplexni
				{
					code += ("Dim "+constVal.name+" As Complex = new Complex( "+constVal.z_value.Real.ToString(MVExpression.cultureProvider)+" , "+constVal.z_value.Imaginary.ToString(MVExpression.cultureProvider)+" )\n");
				} //nema cenu zvlast dokazovat, ze nebude bez hodnoty
			}
			code += "Dim i As Complex = Complex.ImaginaryOne\n";
			code += "Dim j As Complex = Complex.ImaginaryOne\n";
			code += "Return "+pt.fctStr+"\nEnd Function\nEnd Class\n";
			Microsoft.VisualBasic.VBCodeProvider vbProvider = new Microsoft.VisualBasic.VBCodeProvider();
			System.CodeDom.Compiler.CompilerResults results = vbProvider.CompileAssemblyFromSource(compilerParameters, new string[] { code });
			if (results.Errors.Count > 0)
			{
				return(!rc);
			}
			// These fields are overwritten only after success and are independent of the mapping
			// fields.
			fctAssembly = results.CompiledAssembly;
			fctClass = fctAssembly.GetType("Calculate");
			fctMethod = fctClass.GetMethod("Calc");
			fctObj = Activator.CreateInstance(fctClass);
			return rc;
		}
		//---------------------
		public static System.Numerics.Complex Calc(double x)
		{
			// The double is boxed into the argument array and the returned object is unboxed.
			// Calling this before a successful resetTo finds fctMethod null. Exceptions raised
			// inside the formula arrive wrapped in TargetInvocationException.
			var result = fctMethod.Invoke(fctObj, new object[] { x });
			return (System.Numerics.Complex)result;
		}
		public static System.Numerics.Complex Calc(System.Numerics.Complex w)
		{
			// Same pattern as Calc(double), but it uses the mapping instance and method set by
			// resetTo(MVMapDefinition, ...).
			var result = mappingMethod.Invoke(mappingObj, new object[] { w });
			return (System.Numerics.Complex)result;
		}
	}
}
