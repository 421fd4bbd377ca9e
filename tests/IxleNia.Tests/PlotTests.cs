/*
 * Runs prepareSinglePlot for functions, data sets and mappings against fresh models and checks the
 * computed arrays against values worked out by hand. ParamsFor selects which coordinate system of
 * the model is active, and that choice alone decides whether a function yields magnitude, argument
 * or locus and whether its samples are spaced logarithmically. Results are read from dataPt,
 * indexed as [sample, coordinate], or from the two mapping arrays. Failure cases check both the
 * returned error code and the message text.
 */
using System.Numerics;
using SelvaRo;

namespace IxleNia.Tests
{
    public class PlotTests
    {
        /// <summary>
        /// Installs the coordinate system of the requested type in mvGraphics before building the
        /// parameters, because MVCalcParams is built from both the model and the graphics.
        /// </summary>
        private static MVSinglePlot.MVCalcParams ParamsFor(MVModel model, MVCoordSys.mvCSType csType)
        {
            model.mvGraphics.cs = model.csList.Find(x => x.csType == csType);
            return new MVSinglePlot.MVCalcParams(model, model.mvGraphics);
        }

        /// <summary>
        /// H(w) = a/(1+jw), with a left undefined so that each test decides whether the model
        /// supplies it; steps = 2 gives three samples.
        /// </summary>
        private static MVFctDefinition LowPass()
        {
            var fct = new MVFctDefinition("H") { variable = "w", xmin = 1.0, xmax = 100.0, steps = 2 };
            fct.mcFct.fctStr = "a/(1+j*w)";
            return fct;
        }

        [Fact]
        public void FunctionGivesAbsoluteValueArgumentAndLocusWithModelScalars()
        {
            var model = new MVModel();
            model.mcScalarList.Add(new MCScalar("a", 2.0));
            MVFctDefinition fct = LowPass();
            string msg;

            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.ABSOLUTE_VALUE), out msg));
            Assert.True(fct.hasDrawableData);
            Assert.Equal(3, fct.dataPt.GetLength(0));
            // On the absolute-value system the samples are spaced logarithmically, so the middle
            // one of 1..100 is sqrt(1*100) = 10.
            Assert.Equal(10.0, fct.dataPt[1, 0], 9);                 // logarithmic x axis: 1, 10, 100
            // At w = 1: |2/(1+j)| = 2/sqrt(2).
            Assert.Equal(2.0 / Math.Sqrt(2.0), fct.dataPt[0, 1], 9);

            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.ARGUMENT), out msg));
            // arg(2/(1+j)) = -arg(1+j) = -pi/4.
            Assert.Equal(-Math.PI / 4, fct.dataPt[0, 1], 9);

            // On the plot system each row holds (Re, Im) and sampling is linear over 1..3, giving
            // w = 1, 2, 3; at w = 2: 2/(1+2j) = 2(1-2j)/5 = 0.4 - 0.8j.
            fct.xmax = 3.0;
            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
            Assert.Equal(1.0, fct.dataPt[0, 0], 9);                  // (Re, Im) of 2/(1+j) = 1 - j
            Assert.Equal(-1.0, fct.dataPt[0, 1], 9);
            Assert.Equal(0.4, fct.dataPt[1, 0], 9);                  // linear sampling: w = 2
        }

        [Fact]
        public void FunctionFailuresReturnTheirCodes()
        {
            var model = new MVModel();
            MVFctDefinition fct = LowPass();
            string msg;
            // With no scalar a in the model, evaluation fails and is reported as EXCEPTION with a
            // message, and no drawable data is left.
            Assert.Equal(MVSinglePlot.MVSinglePlotError.EXCEPTION, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
            Assert.NotEmpty(msg);                                       // a is unknown
            Assert.False(fct.hasDrawableData);

            model.mcScalarList.Add(new MCScalar("a", 2.0));
            // A negative start on the logarithmic axis is rejected with its own code before any
            // sampling.
            fct.xmin = -1.0;
            Assert.Equal(MVSinglePlot.MVSinglePlotError.LOG_SCALE_BUT_NEGATIVE_DATA, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.ABSOLUTE_VALUE), out msg));
            // Checked on the linear plot system, so the negative xmin still set does not hit the
            // log-scale check first.
            fct.steps = MVSinglePlot.Const_MaxSteps + 1;
            Assert.Equal(MVSinglePlot.MVSinglePlotError.TOO_MANY_STEPS_ERROR, fct.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
        }

        [Fact]
        public void DatasetIsReadFromFileAndReportsFileErrors()
        {
            string path = Path.GetTempFileName();
            // Tab, space and semicolon all separate columns, and the blank line is skipped,
            // leaving two rows: (1, 3, 4) and (10, 0, -2).
            File.WriteAllText(path, "1\t3 4\n\n10;0 -2\n");
            var model = new MVModel();
            var ds = new MVDatasetDefinition("d") { path = path, total_columns = 3, omega_column = 1, x_column = 2, y_column = 3 };
            string msg;
            try
            {
                // On the absolute-value system x is the omega column and y is |x + jy|; for row 0
                // that is |3+4j| = 5.
                Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, ds.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.ABSOLUTE_VALUE), out msg));
                Assert.Equal(2, ds.dataPt.GetLength(0));
                Assert.Equal(10.0, ds.dataPt[1, 0]);
                Assert.Equal(5.0, ds.dataPt[0, 1], 9);
                // On the plot system the y column is taken as it is, so row 1 gives -2.
                Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, ds.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
                Assert.Equal(-2.0, ds.dataPt[1, 1]);

                ds.total_columns = 4;
                // Rows have 3 fields, so declaring 4 columns is reported as a column mismatch.
                Assert.Equal(MVSinglePlot.MVSinglePlotError.COLUMNS_IN_FILE_ERROR, ds.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
                // A field that does not parse as a number gives FILE_DATA_ERROR.
                File.WriteAllText(path, "1 2 x\n2 3 4\n");
                ds.total_columns = 3;
                Assert.Equal(MVSinglePlot.MVSinglePlotError.FILE_DATA_ERROR, ds.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
            }
            finally { File.Delete(path); }
            // Runs after the finally block has deleted the file; the message must name the missing
            // path.
            Assert.Equal(MVSinglePlot.MVSinglePlotError.FILE_DOES_NOT_EXIST, ds.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.PLOT), out msg));
            Assert.Contains(path, msg);
        }

        /// <summary>
        /// Re 0..1 with gridSteps 1 gives the lines u = 0 and u = 1, each sampled at im steps + 1 =
        /// 5 points; im 0..1 with gridSteps 2 gives v = 0, 0.5, 1, each sampled at re steps + 1 = 3
        /// points. The last index of each array holds (Re, Im) of the image.
        /// </summary>
        [Fact]
        public void MappingComputesImagesOfBothGridFamilies()
        {
            var model = new MVModel();
            var map = new MVMapDefinition("m") { mapStr = "z*z", variable = "z" };
            map.re = new MVMapVariablePart { min = 0.0, max = 1.0, steps = 2, gridSteps = 1 };
            map.im = new MVMapVariablePart { min = 0.0, max = 1.0, steps = 4, gridSteps = 2 };
            string msg;

            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, map.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.MAPPING), out msg));
            Assert.Equal(new[] { 2, 5, 2 }, new[] { map.mapDataUPt.GetLength(0), map.mapDataUPt.GetLength(1), map.mapDataUPt.GetLength(2) });
            Assert.Equal(new[] { 3, 3 }, new[] { map.mapDataVPt.GetLength(0), map.mapDataVPt.GetLength(1) });
            // mapDataUPt[1, 4] is u = 1, v = 1: (1+j)^2 = 2j, so Im = 2.
            Assert.Equal(2.0, map.mapDataUPt[1, 4, 1], 9);            // u = 1, v = 1: (1+j)^2 = 2j
            // mapDataVPt[1, 2] is v = 0.5, u = 1: (1+0.5j)^2 = 0.75 + j, so Re = 0.75.
            Assert.Equal(0.75, map.mapDataVPt[1, 2, 0], 9);           // v = 0.5, u = 1: 1 - 0.25

            // In polar notation the same grid reads as (r, phi), so index [1, 4] is z = e^j, and
            // z*z = e^(2j) = cos 2 + j sin 2.
            map.notation = MVMapDefinition.mvMapNotation.POLAR;       // r = 1, phi = 1: e^(2j)
            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR, map.prepareSinglePlot(ParamsFor(model, MVCoordSys.mvCSType.MAPPING), out msg));
            Assert.Equal(Math.Cos(2.0), map.mapDataUPt[1, 4, 0], 9);
            Assert.Equal(Math.Sin(2.0), map.mapDataUPt[1, 4, 1], 9);
        }
    }
}
