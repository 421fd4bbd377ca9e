/*
 * Each test builds an MVModel, constructs one Definitionen dialog over the model's lists and
 * drives it like a user: it writes into private controls through Type, Check and Field, and
 * invokes the private click handlers through Click. Message boxes raised by a handler are answered
 * by AnsweringMessageBoxes, which is imported from MainWindowTests and also returns their texts
 * for checking. After OK, the tests read the model's lists. Some tests also prepare a plot and
 * check the computed numbers, which shows that the dialog's values reach the calculation.
 */
using System.Numerics;
using System.Windows.Forms;
using SelvaRo;
using static IxleNia.Tests.MainWindowTests;

namespace IxleNia.Tests
{
    /// <summary>
    /// Each Definitionen dialog as the main window opens it: fields set, buttons pressed, the
    /// model's lists checked. Message boxes are answered like a user does.
    /// </summary>
    public class DialogTests
    {
        /// <summary>
        /// Writes Text on the private control field directly, so a combo box gets typed text rather
        /// than a SelectedItem; the name combo boxes are used both ways below.
        /// </summary>
        private static void Type(Form form, string control, string text) => ((Control)Field(form, control)).Text = text;
        /// <summary>
        /// Only ever sets Checked to true; the other buttons of the same group are unchecked by the
        /// usual WinForms radio behaviour, as a click would do.
        /// </summary>
        private static void Check(Form form, string control) => ((RadioButton)Field(form, control)).Checked = true;

        /// <summary>
        /// Function H in w from 1 to 2 in 4 steps, whose expression R*c uses two constants the
        /// model does not have yet, so the constants dialog later finds H as a user of c.
        /// </summary>
        private static MVModel ModelWithFunction()
        {
            var model = new MVModel();
            var fct = new MVFctDefinition("H") { variable = "w", xmin = 1, xmax = 2, steps = 4 };
            fct.mcFct.fctStr = "R*c";
            model.mvSinglePlotList.Add(fct);
            return model;
        }

        [Fact]
        public void ConstantsAreAddedChangedDeletedAndReachThePlots()
        {
            MVModel model = ModelWithFunction();
            var dialog = new MVFormConstants(null, model, model.mvSinglePlotList, model.mcScalarList);

            // R is added as the real value 2; after the switch to complex, c is added as 1 - 1i.
            Type(dialog, "comboBoxName", "R"); Type(dialog, "textBoxRe", "2");
            Click(dialog, "buttonAdd_Click");
            Check(dialog, "radioButtonComplex");
            Type(dialog, "comboBoxName", "c"); Type(dialog, "textBoxRe", "1"); Type(dialog, "textBoxIm", "-1");
            Click(dialog, "buttonAdd_Click");
            Type(dialog, "comboBoxName", "sin");
            // The name sin is refused with exactly one box containing intern, and OK dismisses it.
            Assert.Contains("intern", AnsweringMessageBoxes(() => Click(dialog, "buttonAdd_Click"), DialogResult.OK).Single());
            Check(dialog, "radioButtonReal");
            // Adding R again with 3 replaces its value: the final list holds R once, and reopening
            // shows 3.
            Type(dialog, "comboBoxName", "R"); Type(dialog, "textBoxRe", "3");
            Click(dialog, "buttonAdd_Click");
            Type(dialog, "comboBoxName", "w");                        // the function's variable
            // Answering No leaves w out, as the list after OK holds only R and c.
            Assert.Contains("verdeckt", AnsweringMessageBoxes(() => Click(dialog, "buttonAdd_Click"), DialogResult.No).Single());

            ((ComboBox)Field(dialog, "comboBoxName")).SelectedItem = "c";
            // Deleting c, which H still uses, brings a box naming H in brackets; No keeps c.
            Assert.Contains("[H]", AnsweringMessageBoxes(() => Click(dialog, "buttonDelete_Click"), DialogResult.No).Single());
            Click(dialog, "buttonOk_Click");
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new[] { "R", "c" }, model.mcScalarList.Select(x => x.name));

            string msg;
            var fct = (MVFctDefinition)model.mvSinglePlotList[0];
            // csList[2] is the PLOT system, as the coordinate system test shows; with R = 3 and c
            // = 1 - i, R*c = 3 - 3i, so the first data row holds 3 and -3.
            model.mvGraphics.cs = model.csList[2];
            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, fct.prepareSinglePlot(new MVSinglePlot.MVCalcParams(model, model.mvGraphics), out msg));
            Assert.Equal(3.0, fct.dataPt[0, 0], 9);
            Assert.Equal(-3.0, fct.dataPt[0, 1], 9);

            dialog = new MVFormConstants(null, model, model.mvSinglePlotList, model.mcScalarList);
            // A new dialog shows R selected with its stored 3, so it reads the values back from
            // the model's list.
            Assert.Equal(("R", "3"), ((string)((ComboBox)Field(dialog, "comboBoxName")).SelectedItem, ((TextBox)Field(dialog, "textBoxRe")).Text));
            ((ComboBox)Field(dialog, "comboBoxName")).SelectedItem = "c";
            // This time Yes confirms the delete even though H still uses c.
            AnsweringMessageBoxes(() => Click(dialog, "buttonDelete_Click"), DialogResult.Yes);
            Click(dialog, "buttonOk_Click");
            Assert.Equal(new[] { "R" }, model.mcScalarList.Select(x => x.name));
        }

        [Fact]
        public void FunctionsAreAddedAndDeletedAndTheCalculatorGetsTheEnteredFunction()
        {
            MVModel model = new MVModel();
            var dialog = new MVFormFunction(null, model, model.mvSinglePlotList);
            foreach (string name in new[] { "f", "g" })
            {
                // The divisor is name.Length, which is 1 for both f and g, so both get
                // Complex.Exp(x)/1.
                Type(dialog, "comboBoxName", name); Type(dialog, "textBoxFct", "Complex.Exp(x)/" + name.Length);
                Type(dialog, "textBoxVariable", "x"); Type(dialog, "textBoxMin", "0.1"); Type(dialog, "textBoxMax", "10"); Type(dialog, "textBoxSteps", "20");
                Click(dialog, "buttonAdd_Click");
            }
            // Zero steps are refused with a box mentioning Schritte, so g keeps the 20 steps it
            // was added with.
            Type(dialog, "textBoxSteps", "0");
            Assert.Contains("Schritte", AnsweringMessageBoxes(() => Click(dialog, "buttonAdd_Click"), DialogResult.OK).Single());

            string calculatorFunction = null;
            MVFormCalculator calc = null;
            // Armed before the click, because the calculator is shown modally and the click
            // returns only after this callback has read its text and closed it.
            WhenShown<MVFormCalculator>(shown =>
            {
                calc = shown;
                calculatorFunction = ((TextBox)Field(calc, "textBoxFunction")).Text;
                calc.Close();
            });
            Click(dialog, "buttonCalculator_Click");
            // The calculator receives the converted form exp(x)/1, not the typed Complex.Exp(x)/1;
            // the stored function after OK holds the same text.
            Assert.Equal("exp(x)/1", calculatorFunction);
            Assert.True(calc.IsDisposed);

            ((ComboBox)Field(dialog, "comboBoxName")).SelectedItem = "f";
            Click(dialog, "buttonDelete_Click");
            Click(dialog, "buttonOk_Click");
            var g = (MVFctDefinition)model.mvSinglePlotList.Single();
            Assert.Equal(("g", "exp(x)/1", 20), (g.name, g.mcFct.fctStr, g.steps));
        }

        [Fact]
        public void DatasetIsAddedWithItsColumnsAndKeepsItsSeparator()
        {
            MVModel model = new MVModel();
            model.mvSinglePlotList.Add(new MVDatasetDefinition("d") { path = "a.txt", separator = ";", total_columns = 3, omega_column = 1, x_column = 2, y_column = 3 });
            var dialog = new MVFormDataset(null, model.mvSinglePlotList);
            ((ComboBox)Field(dialog, "comboBoxName")).SelectedItem = "d";
            // With d selected, Add changes d in place instead of adding a second entry.
            Type(dialog, "textBoxColumns", "4"); Type(dialog, "textBoxYColumn", "4");
            Click(dialog, "buttonAdd_Click");
            // e asks for y column 5 of 4 columns and is refused with a box mentioning Im{}, so d
            // stays the only entry.
            Type(dialog, "comboBoxName", "e"); Type(dialog, "textBoxYColumn", "5");
            Assert.Contains("Im{}", AnsweringMessageBoxes(() => Click(dialog, "buttonAdd_Click"), DialogResult.OK).Single());
            Click(dialog, "buttonOk_Click");

            var ds = (MVDatasetDefinition)model.mvSinglePlotList.Single();
            // The separator ; was never typed into the dialog, yet it survives the change of d.
            Assert.Equal((";", 4, 4), (ds.separator, ds.total_columns, ds.y_column));
        }

        [Fact]
        public void CartesianAndPolarMappingsAreAddedAndDrawnInTheMappingSystem()
        {
            MVModel model = new MVModel();
            var dialog = new MVFormMapping(null, model, model.mvSinglePlotList);
            foreach (string notation in new[] { "radioButtonCartesian", "radioButtonPolar" })
            {
                // Each mapping is named after its radio button, so the two names differ.
                Type(dialog, "comboBoxName", notation); Type(dialog, "textBoxMap", "z*z"); Type(dialog, "textBoxVariable", "z");
                Check(dialog, notation);
                // Grid steps 2 and 3 give 2 + 1 = 3 and 3 + 1 = 4 curves, which are the lengths
                // checked below.
                Type(dialog, "textBoxReMin", "0.5"); Type(dialog, "textBoxReMax", "1"); Type(dialog, "textBoxReSteps", "10"); Type(dialog, "textBoxReGridSteps", "2");
                Type(dialog, "textBoxImMin", "-1"); Type(dialog, "textBoxImMax", "1"); Type(dialog, "textBoxImSteps", "10"); Type(dialog, "textBoxImGridSteps", "3");
                Click(dialog, "buttonAdd_Click");
            }
            // The polar button is still checked, and an Im range up to 50 exceeds 15 pi (about
            // 47.1), so the mapping is refused.
            Type(dialog, "comboBoxName", "p"); Type(dialog, "textBoxImMax", "50");             // beyond 15 pi
            Assert.Contains("phi=konst.", AnsweringMessageBoxes(() => Click(dialog, "buttonAdd_Click"), DialogResult.OK).Single());
            Click(dialog, "buttonOk_Click");

            var maps = model.mvSinglePlotList.Cast<MVMapDefinition>().ToList();
            Assert.Equal(new[] { MVMapDefinition.mvMapNotation.CARTESIAN, MVMapDefinition.mvMapNotation.POLAR }, maps.Select(x => x.notation).ToArray());
            // csList[3] is the system the mappings are drawn in, and preparing succeeds for both
            // notations.
            model.mvGraphics.cs = model.csList[3];
            string msg;
            foreach (MVMapDefinition map in maps)
            {
                Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, map.prepareSinglePlot(new MVSinglePlot.MVCalcParams(model, model.mvGraphics), out msg));
                Assert.Equal(3, map.mapDataUPt.GetLength(0));
                Assert.Equal(4, map.mapDataVPt.GetLength(0));
            }
        }

        [Fact]
        public void CoordinateSystemDialogSwitchesTypeAndRanges()
        {
            MVModel model = new MVModel();
            var dialog = new MVFormCosys(null, model, model.mvGraphics.cs, model.csList);
            // Choosing PLOT makes the model switch its chosen system to csList[2] on OK, and the
            // typed xmax and label land in that object.
            Check(dialog, "radioButtonTypePlot");
            Type(dialog, "textBoxXmax", "5"); Type(dialog, "textBoxLabelx", "Re");
            Click(dialog, "buttonOk_Click");

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Same(model.csList[2], model.mvGraphics.cs);
            Assert.Equal((5.0, "Re"), (model.mvGraphics.cs.xmax, model.mvGraphics.cs.labelx));
        }

        [Fact]
        public void AppearanceSetsPensIncludingBothPensOfAMapping()
        {
            MVModel model = new MVModel();
            model.mvSinglePlotList.Add(new MVFctDefinition("f"));
            model.mvSinglePlotList.Add(new MVMapDefinition("m"));
            ((MVMapDefinition)model.mvSinglePlotList[1]).mvPenVConst.color = "Pink";     // in no list of the dialog
            var dialog = new MVFormAppearance(null, model.mvSinglePlotList);
            var name = (ComboBox)Field(dialog, "comboBoxName");

            name.SelectedItem = "f";
            ((ComboBox)Field(dialog, "comboBoxUCurve")).SelectedIndex = 4;
            Type(dialog, "textBoxUWidth", "2.5");
            Click(dialog, "buttonSet_Click");
            name.SelectedItem = "m";
            Assert.Equal(-1, ((ComboBox)Field(dialog, "comboBoxVColor")).SelectedIndex);
            ((ComboBox)Field(dialog, "comboBoxVColor")).SelectedItem = "Red";
            Click(dialog, "buttonSet_Click");
            Click(dialog, "buttonOk_Click");

            Assert.Equal((MVPen.MVCurveStyle.MVBARS_VERTICAL, 2.5f), (model.mvSinglePlotList[0].mvPen.curveStyle, model.mvSinglePlotList[0].mvPen.width));
            Assert.Equal("Red", ((MVMapDefinition)model.mvSinglePlotList[1]).mvPenVConst.color);
        }

        [Fact]
        public void LegendSettingsAndEntriesAreSet()
        {
            MVModel model = new MVModel();
            model.mvSinglePlotList.Add(new MVFctDefinition("f") { variable = "x" });
            var dialog = new MVFormLegend(null, model.mvSinglePlotList, model.mvGraphics.mvSettings);
            ((CheckBox)Field(dialog, "checkBoxLegendVisible")).Checked = true;
            ((ComboBox)Field(dialog, "comboBoxName")).SelectedItem = "f";
            ((CheckBox)Field(dialog, "checkBoxActive")).Checked = true;
            // $y is the placeholder that SubstituteYInText below replaces with the plot's y name,
            // which is f(x) for name f and variable x.
            Type(dialog, "textBoxText", "Kurve $y"); Type(dialog, "textBoxPosition", "2");
            Click(dialog, "buttonSet_Click");
            Click(dialog, "buttonOk_Click");

            Assert.True(model.mvGraphics.mvSettings.legendVisible);
            MVLegendData legend = model.mvSinglePlotList[0].mvLegend;
            Assert.Equal((true, 2), (legend.active, legend.position));
            legend.SubstituteYInText(model.mvSinglePlotList[0].getPlotYNameString());
            Assert.Equal("Kurve f(x)", legend.text);
        }

        [Fact]
        public void CalculatorEvaluatesAFunctionAtARealAndAMappingAtAComplexValue()
        {
            MVModel model = new MVModel();
            model.mcScalarList.Add(new MCScalar("a", 2.0));
            // f = a*x with a = 2; no value is typed, so the 6 shown is 2 * 3, with 3 from xmin.
            var fct = new MVFctDefinition("f") { variable = "x", xmin = 3 };
            fct.mcFct.fctStr = "a*x";
            model.mvSinglePlotList.Add(fct);
            model.mvSinglePlotList.Add(new MVMapDefinition("m") { mapStr = "z*z", variable = "z" });
            var calc = new MVFormCalculator(null, model, model.mvSinglePlotList, model.mcScalarList);

            Click(calc, "buttonDoCalculation_Click");
            Assert.Equal("6", ((Label)Field(calc, "labelResultKart")).Text);

            ((ComboBox)Field(calc, "comboBoxName")).SelectedItem = "m";
            Check(calc, "radioButtonComplexType");
            // With m and z = 0 + 1i, z*z = -1, which the label shows as -1.
            Type(calc, "textBoxVariableReValue", "0"); Type(calc, "textBoxVariableImValue", "1");
            Click(calc, "buttonDoCalculation_Click");
            Assert.Equal("-1", ((Label)Field(calc, "labelResultKart")).Text);
            Assert.Equal(new[] { "a" }, model.mcScalarList.Select(x => x.name));   // the variable is not kept
        }
    }
}
