/*
 * Checks the binary model format and model merging. A model holding a function, a data set, a
 * mapping, a real and a complex scalar, a chosen coordinate system and a comment is written, read
 * back and written again, and the two byte arrays must match. AddAndMerge is run with its replace
 * flag off, then on, then against a plot list that is already full, to check the per-kind counters
 * of dropped objects. A last test feeds old-style complex expressions through
 * correctFormerComplexSyntax.
 */
using System.Numerics;
using SelvaRo;

namespace IxleNia.Tests
{
    public class ModelFileTests
    {
        /// <summary>
        /// Sets non-default values (polar notation, bar curve style, real-part grid values, a
        /// changed axis limit) so that any field lost in a round trip changes the bytes.
        /// </summary>
        internal static MVModel ModelWithEveryKind()
        {
            var model = new MVModel();
            var fct = new MVFctDefinition("H") { variable = "w", xmin = 1, xmax = 10, steps = 50 };
            fct.mcFct.fctStr = "a/(1+j*w)";
            fct.mvLegend.text = "$y";
            model.mvSinglePlotList.Add(fct);
            model.mvSinglePlotList.Add(new MVDatasetDefinition("d") { path = "data.txt", total_columns = 3, omega_column = 1, x_column = 2, y_column = 3 });
            var map = new MVMapDefinition("m") { mapStr = "z*z", variable = "z", notation = MVMapDefinition.mvMapNotation.POLAR };
            map.re.max = 2; map.re.steps = 10; map.re.gridSteps = 4;
            map.mvPenVConst.curveStyle = MVPen.MVCurveStyle.MVBARS_VERTICAL;
            model.mvSinglePlotList.Add(map);
            model.mcScalarList.Add(new MCScalar("a", 2.0));
            model.mcScalarList.Add(new MCScalar("c", new Complex(1, -1)));
            // Points at an element of csList rather than at a new object, so reading back can be
            // checked to restore that shared reference.
            model.mvGraphics.cs = model.csList[2];
            model.mvGraphics.cs.xmax = 7.5;
            model.mvComment.commentsText = "Notiz";
            return model;
        }

        internal static byte[] Bytes(MVModel model)
        {
            var stream = new MemoryStream();
            model.writeToFile(new BinaryWriter(stream));
            return stream.ToArray();
        }

        /// <summary>
        /// readFromFile must report success, and it counts dropped objects into the caller's array,
        /// which the tests size to 2.
        /// </summary>
        internal static MVModel Read(byte[] bytes, int[] dropped)
        {
            var model = new MVModel();
            Assert.True(model.readFromFile(new BinaryReader(new MemoryStream(bytes)), dropped));
            return model;
        }

        [Fact]
        public void ModelIsWrittenAndReadBackEqual()
        {
            byte[] bytes = Bytes(ModelWithEveryKind());
            int[] dropped = new int[2];
            MVModel read = Read(bytes, dropped);

            // Comparing the re-serialized bytes, rather than single fields, catches any value the
            // reader skips or misplaces.
            Assert.Equal(bytes, Bytes(read));
            Assert.Equal(new[] { 0, 0 }, dropped);
            // The graphics must reference the list entry itself; an equal copy would fail
            // Assert.Same.
            Assert.Same(read.csList[2], read.mvGraphics.cs);
            Assert.Equal(7.5, read.mvGraphics.cs.xmax);
            Assert.Equal("a/(1+j*w)", ((MVFctDefinition)read.mvSinglePlotList[0]).mcFct.fctStr);
            Assert.True(read.mvSinglePlotList[1].isDataset());
            Assert.Equal(MVMapDefinition.mvMapNotation.POLAR, ((MVMapDefinition)read.mvSinglePlotList[2]).notation);
            Assert.Equal(new Complex(1, -1), read.mcScalarList[1].z_value);
            Assert.Equal("Notiz", read.mvComment.commentsText);
        }

        [Fact]
        public void MergeReplacesByNameKeepsLimitsAndJoinsComments()
        {
            MVModel model = ModelWithEveryKind();
            MVModel loaded = ModelWithEveryKind();
            ((MVFctDefinition)loaded.mvSinglePlotList[0]).xmax = 99;
            loaded.mcScalarList[0].d_value = 5.0;
            loaded.mvSinglePlotList.Add(new MVFctDefinition("new"));
            int[] dropped = new int[2];

            // With the flag false, entries with matching names keep the model's own values (xmax
            // 10, a = 2.0), and only the unmatched "new" function is added, giving 3 + 1 = 4
            // plots.
            model.AddAndMerge(loaded, dropped, false);
            Assert.Equal(10, ((MVFctDefinition)model.mvSinglePlotList[0]).xmax);
            Assert.Equal(2.0, model.mcScalarList[0].d_value);
            Assert.Equal(4, model.mvSinglePlotList.Count);

            // With the flag true, matched entries take the loaded values. Each merge appends the
            // loaded comment with CRLF, so after two merges the text holds three copies.
            model.AddAndMerge(loaded, dropped, true);
            Assert.Equal(99, ((MVFctDefinition)model.mvSinglePlotList[0]).xmax);
            Assert.Equal(5.0, model.mcScalarList[0].d_value);
            Assert.Equal("Notiz\r\nNotiz\r\nNotiz", model.mvComment.commentsText);
            Assert.Equal(new[] { 0, 0 }, dropped);
            Assert.Empty(MVModel.getReadInfoStringAboutDroppedObjects(dropped));

            // Fills the plot list up to Const_MaxNrOfPlots, so the unmatched "one more" plot
            // cannot be added; it is counted in dropped[1] and reported as "1 Plot".
            for (int i = model.mvSinglePlotList.Count; i < MVModel.Const_MaxNrOfPlots; i++)
                model.mvSinglePlotList.Add(new MVFctDefinition("f" + i));
            loaded.mvSinglePlotList.Add(new MVFctDefinition("one more"));
            model.AddAndMerge(loaded, dropped, true);
            Assert.Equal(MVModel.Const_MaxNrOfPlots, model.mvSinglePlotList.Count);
            Assert.Equal(new[] { 0, 1 }, dropped);
            Assert.Contains("1 Plot", MVModel.getReadInfoStringAboutDroppedObjects(dropped));
        }

        [Fact]
        public void FormerComplexSyntaxIsRewrittenAndCurrentSyntaxKept()
        {
            // Old member syntax maps to current functions: NewComplex(a,b) becomes ((a)+j*(b)),
            // .Real becomes Re(), .Magnitude becomes abs(), Complex.Conjugate becomes conj,
            // Complex.Exp becomes exp, FromPolarCoordinates(r,p) becomes ((r)*exp(j*(p))), Math.PI
            // becomes pi and ImaginaryOne becomes j.
            Assert.Equal("((1)+j*(2))*Re(z)+conj(exp(z))", MVExpression.correctFormerComplexSyntax("NewComplex(1,2)*z.Real+Complex.Conjugate(Complex.Exp(z))"));
            Assert.Equal("((2)*exp(j*(pi)))+abs(sin(z))+j", MVExpression.correctFormerComplexSyntax("Complex.FromPolarCoordinates(2,Math.PI)+sin(z).Magnitude+Complex.ImaginaryOne"));
            // Text already in the current syntax, exponent notation included, must pass through
            // unchanged.
            const string current = "a/(1+j*w)+Re(conj(z))*1.5e3";
            Assert.Equal(current, MVExpression.correctFormerComplexSyntax(current));
        }
    }
}
