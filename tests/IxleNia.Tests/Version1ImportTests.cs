/*
 * Writes a version-1 model into memory in the framed layout (file-version tag, version number,
 * model tag, model), reads it back through the version-1 reader and converts it with
 * ImportIxleNia1_TransferBridge.transfer into a current model. The checks cover renaming, syntax
 * rewriting, scalars, pens, coordinate system and comment. The test ends by evaluating the
 * imported function, to prove the converted formula resolves the imported constant.
 */
using System.Numerics;
using IxleNia_Version1;

namespace IxleNia.Tests
{
    public class Version1ImportTests
    {
        [Fact]
        public void Version1FileIsReadAndConvertedThroughTheBridge()
        {
            var v1 = new IxleNia_Version1.MVModel();
            // The function uses lowercase r for constant R, and the import is expected to write it
            // as R.
            v1.mvConstList.Add(new MVConstDefinition { name = "R", property = 2, z_value = new Complex(1, 2) });
            v1.mvFctList.Add(new IxleNia_Version1.MVFctDefinition { name = "f", fctStr = "Complex.Exp(w) * r", variable = "w", xmin = 1, xmax = 2, steps = 10, visible = true });
            // The data set has the same name as the function, so the import must give the two
            // distinct names.
            v1.mvDatasetList.Add(new IxleNia_Version1.MVDatasetDefinition { name = "f", path = "x.txt", total_columns = 3, omega_column = 1, x_column = 2, y_column = 3 });
            var map = new IxleNia_Version1.MVMapDefinition { name = "m", mapStr = "z.Real", variable = "z", notation = IxleNia_Version1.MVMapDefinition.mvMapNotation.POLAR };
            map.mvPenUConst.curveStyle = MVPen.MVCurveStyle.MVBARS_VERTICAL;
            v1.mvMapList.Add(map);
            v1.cs = v1.csList.Find(x => x.csType == MVCoordSys.mvCSType.PLOT);
            v1.mvComment.commentsText = "alt";

            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            // The frame order written here is the order in which the reader below consumes it.
            writer.Write((int)MVFormMain.MVc2FileFid.FID_IXLENIA_FILE_VERSION);
            new MVVersionNumber(1, 9, 0).writeToFile(writer);
            writer.Write((int)MVFormMain.MVc2FileFid.FID_IXLENIA_MODEL);
            v1.writeToFile(writer);
            stream.Position = 0;

            var reader = new BinaryReader(stream);
            Assert.Equal(MVFormMain.MVc2FileFid.FID_IXLENIA_FILE_VERSION, (MVFormMain.MVc2FileFid)reader.ReadInt32());
            var version = new MVVersionNumber();
            Assert.True(version.readFromFile(reader) && version.isThisApplication());
            Assert.Equal(1, version.getMainVersionNr());
            // Version 1.9.0 must compare as older than the current file format.
            Assert.True(MVVersionNumber.VersionCompare(version, MVUpwardPortables.mvVersionNumber_currentFileFormat) < 0);
            // Skips the model tag written before the model.
            reader.ReadInt32();
            var read = new IxleNia_Version1.MVModel();
            Assert.True(read.readFromFile(reader));

            var model = new MVModel();
            int[] dropped = new int[2];
            string msg;
            Assert.Equal(ImportIxleNia1_TransferBridge.ImportIxleNia1Error.NO_ERROR,
                         ImportIxleNia1_TransferBridge.transfer(model, read, true, dropped, out msg));

            // The imported coordinate system must be an entry of the new model's csList with the
            // same type, not an object that lives outside it.
            Assert.Equal(MVCoordSys.mvCSType.PLOT, model.mvGraphics.cs.csType);
            Assert.Contains(model.mvGraphics.cs, model.csList);
            var fct = (IxleNia.MVFctDefinition)model.mvSinglePlotList.Single(x => x.isFunction());
            // The shared name "f" gets "_fct" for the function and "_dr" for the data set.
            Assert.Equal("f_fct", fct.name);                       // name shared with the data set
            Assert.Equal("exp(w)*R", fct.mcFct.fctStr);
            Assert.Equal("f_dr", model.mvSinglePlotList.Single(x => x.isDataset()).name);
            var mapping = (IxleNia.MVMapDefinition)model.mvSinglePlotList.Single(x => x.isMapping());
            Assert.Equal("Re(z)", mapping.mapStr);
            Assert.Equal(IxleNia.MVMapDefinition.mvMapNotation.POLAR, mapping.notation);
            Assert.Equal(MVPen.MVCurveStyle.MVBARS_VERTICAL, mapping.mvPenUConst.curveStyle);
            Assert.Equal(new Complex(1, 2), model.mcScalarList.Single().z_value);
            Assert.Equal("alt", model.mvComment.commentsText);

            string err;
            // Starting at w = 0 on the plot system gives exp(0) * (1+2j) = 1+2j as the first (Re,
            // Im).
            fct.xmin = 0;
            Assert.Equal(MVSinglePlot.MVSinglePlotError.NO_ERROR,
                         fct.prepareSinglePlot(new MVSinglePlot.MVCalcParams(model, model.mvGraphics), out err));
            Assert.Equal(1.0, fct.dataPt[0, 0], 9);                // exp(0) * (1+2j)
            Assert.Equal(2.0, fct.dataPt[0, 1], 9);
        }
    }
}
