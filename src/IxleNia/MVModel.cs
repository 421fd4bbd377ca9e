using System;
using System.Collections.Generic;
using System.IO;
using SelvaRo;

namespace IxleNia
{
    /// <summary>
    /// The data of one model: the four coordinate-system presets, the graphics with the chosen one
    /// of them, the plots, the scalars (constants) and the comment.
    /// </summary>
    public class MVModel
    {
        public const int Const_MaxNrOfPlots = 300;
        public const int Const_MaxNrOfScalars = 200;

        private enum MVModelFid
        {
            FID_COORDSYS = 1,
            FID_GRAPHICS = 2,
            FID_SINGLEPLOT = 3,
            FID_SCALAR = 4,
            FID_COMMENT = 5,
            FID_END = 999
        }

        public MVGraphics mvGraphics;
        public List<MVCoordSys> csList;
        public List<MVSinglePlot> mvSinglePlotList;
        public List<MCScalar> mcScalarList;
        public MVComment mvComment;

        public MVModel()
        {
            mvSinglePlotList = new List<MVSinglePlot>();
            mcScalarList = new List<MCScalar>();
            mvComment = new MVComment();
            Clear();
        }

        /// <summary>
        /// Back to the presets: the ABSOLUTE_VALUE coordinate system is chosen.
        /// </summary>
        public void Clear()
        {
            csList = new List<MVCoordSys>();
            foreach (MVCoordSys.mvCSType csType in new[] { MVCoordSys.mvCSType.ABSOLUTE_VALUE, MVCoordSys.mvCSType.ARGUMENT,
                                                           MVCoordSys.mvCSType.PLOT, MVCoordSys.mvCSType.MAPPING })
                csList.Add(new MVCoordSys(csType));
            mvGraphics = new MVGraphics();
            mvGraphics.cs = csList[0];
            mvSinglePlotList.Clear();
            mcScalarList.Clear();
            mvComment.Clear();
        }

        public void writeToFile(BinaryWriter binWriter)
        {
            foreach (MVCoordSys cs in csList)
            {
                binWriter.Write((int)MVModelFid.FID_COORDSYS);
                cs.writeToFile(binWriter);
            }

            binWriter.Write((int)MVModelFid.FID_GRAPHICS);
            mvGraphics.writeToFile(binWriter);

            foreach (MVSinglePlot plot in mvSinglePlotList)
            {
                binWriter.Write((int)MVModelFid.FID_SINGLEPLOT);
                MVSinglePlot.writeMVSinglePlot(binWriter, plot);
            }

            foreach (MCScalar scalar in mcScalarList)
            {
                binWriter.Write((int)MVModelFid.FID_SCALAR);
                scalar.writeToFile(binWriter);
            }

            binWriter.Write((int)MVModelFid.FID_COMMENT);
            mvComment.writeToFile(binWriter);

            binWriter.Write((int)MVModelFid.FID_END);
        }

        /// <summary>
        /// Reads into a cleared model. Plots and scalars beyond the limits are counted in
        /// droppedObjects[1] and droppedObjects[0].
        /// </summary>
        public bool readFromFile(BinaryReader binReader, int[] droppedObjects)
        {
            bool success = true;
            Clear();
            for (MVModelFid fid = (MVModelFid)binReader.ReadInt32(); fid != MVModelFid.FID_END && success; fid = (MVModelFid)binReader.ReadInt32())
            {
                switch (fid)
                {
                    case MVModelFid.FID_COORDSYS:
                        {
                            MVCoordSys cs = new MVCoordSys();
                            success = cs.readFromFile(binReader);
                            int idx = csList.FindIndex(x => x.csType == cs.csType);
                            if (idx >= 0) csList[idx] = cs;
                            else csList.Add(cs);
                            break;
                        }
                    case MVModelFid.FID_GRAPHICS:
                        success = mvGraphics.readFromFile(binReader);
                        break;
                    case MVModelFid.FID_SINGLEPLOT:
                        {
                            MVSinglePlot plot;
                            success = MVSinglePlot.readMVSinglePlot(binReader, out plot);
                            if (success) addPlot(plot, true, droppedObjects);
                            break;
                        }
                    case MVModelFid.FID_SCALAR:
                        {
                            MCScalar scalar = new MCScalar();
                            success = scalar.readFromFile(binReader);
                            if (success) addScalar(scalar, true, droppedObjects);
                            break;
                        }
                    case MVModelFid.FID_COMMENT:
                        success = mvComment.readFromFile(binReader);
                        break;
                    default:
                        return false;
                }
            }
            // the chosen coordinate system is the element of csList of its type
            MVCoordSys chosen = csList.Find(x => x.csType == mvGraphics.cs.csType);
            if (chosen == null) csList.Add(mvGraphics.cs);
            else mvGraphics.cs = chosen;
            return success;
        }

        /// <summary>
        /// Merges the plots, scalars and comment of a loaded model into this one; names already
        /// present are replaced when toReplace is set, and the limits are kept.
        /// </summary>
        public void AddAndMerge(MVModel loadedModel, int[] droppedObjects, bool toReplace)
        {
            foreach (MVSinglePlot plot in loadedModel.mvSinglePlotList)
                addPlot(plot, toReplace, droppedObjects);
            foreach (MCScalar scalar in loadedModel.mcScalarList)
                addScalar(scalar, toReplace, droppedObjects);
            mvComment.extendBy(loadedModel.mvComment);
        }

        private void addPlot(MVSinglePlot plot, bool toReplace, int[] droppedObjects)
        {
            int idx = mvSinglePlotList.FindIndex(x => string.Compare(x.name, plot.name) == 0);
            if (idx >= 0)
            {
                if (toReplace) mvSinglePlotList[idx] = plot;
            }
            else if (mvSinglePlotList.Count < Const_MaxNrOfPlots)
                mvSinglePlotList.Add(plot);
            else
                droppedObjects[1]++;
        }

        private void addScalar(MCScalar scalar, bool toReplace, int[] droppedObjects)
        {
            MCScalar existing = mcScalarList.Find(x => string.Compare(x.name, scalar.name) == 0);
            if (existing != null)
            {
                if (toReplace) scalar.copyTo(existing);
            }
            else if (mcScalarList.Count < Const_MaxNrOfScalars)
                mcScalarList.Add(scalar);
            else
                droppedObjects[0]++;
        }

        /// <summary>
        /// German notice about the scalars (droppedObjects[0]) and plots (droppedObjects[1]) that
        /// were left out; empty when nothing was dropped.
        /// </summary>
        public static string getReadInfoStringAboutDroppedObjects(int[] droppedObjects)
        {
            string str = string.Empty;
            if (droppedObjects[0] > 0)
                str += "- " + droppedObjects[0] + " Konstante(n) nicht übernommen, da maximal " + Const_MaxNrOfScalars + " Konstanten erlaubt sind!\r\n";
            if (droppedObjects[1] > 0)
                str += "- " + droppedObjects[1] + " Plot(s) nicht übernommen, da maximal " + Const_MaxNrOfPlots + " Plots erlaubt sind!\r\n";
            return str;
        }
    }
}
