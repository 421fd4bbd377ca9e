/*
 * Imports a model read in the older IxleNia_Version1 format into the current MVModel, merging into
 * its existing contents or overwriting entries whose names clash. The public transfer first copies
 * graphics settings and the active coordinate system and rebuilds the coordinate-system list. It
 * then removes name clashes among the source's functions, datasets and mappings by renaming them
 * inside the source model, converts each of these into the shared plot list and each constant into
 * a scalar, and finally replaces the comment. Private transfer overloads copy one object at a time
 * and return an ImportIxleNia1Error, and the caller returns at the first result other than
 * NO_ERROR. Expression strings pass through replaceFunctionsCaseSensitives so their identifiers
 * match the spelling of the variable, the declared constants or the lowercase application symbols.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SelvaRo;
using System.Text.RegularExpressions;
using System.Text.Json;


namespace IxleNia
{
    public static class ImportIxleNia1_TransferBridge
    {
        /// <summary>
        /// Result code for every transfer step; NO_ERROR takes the implicit value 0, and any other
        /// value makes the calling transfer return at once.
        /// </summary>
        public enum ImportIxleNia1Error { EXCEPTION = -1, NO_ERROR };

        /// <summary>
        /// Merges the source model into mvModel. droppedObjectsCounter needs at least two elements:
        /// index 0 counts constants and index 1 counts plots that were skipped because the target
        /// list was full, and the counts are added to the values passed in. When a name already
        /// exists and toReplace is false, the imported object is skipped without being counted.
        /// rcStr is set to an empty string.
        /// </summary>
        public static ImportIxleNia1Error transfer(MVModel mvModel, IxleNia_Version1.MVModel ixlenia1_Model, bool toReplace, int[] droppedObjectsCounter, out string rcStr)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;
            string errStr = String.Empty;
            rcStr = String.Empty;
            // The counters are kept in locals and written back only at the end, so an early error
            // return leaves the caller's array as it was passed in.
            int droppedConstsCounter = droppedObjectsCounter[0];
            int droppedPlotsCounter = droppedObjectsCounter[1];

            // The active coordinate system is copied here first; the list loop below may then
            // replace it with one of its own entries.
            MVGraphics mvGraphics = new MVGraphics();
            if ((rc = transfer(mvGraphics.mvSettings, ixlenia1_Model.mvSettings)) != ImportIxleNia1Error.NO_ERROR)
                return rc;

            if ((rc = transfer(mvGraphics.cs, ixlenia1_Model.cs)) != ImportIxleNia1Error.NO_ERROR)
                return rc;

            // Coordinate systems are replaced outright, not merged, whatever toReplace says.
            mvModel.csList = new List<MVCoordSys>();

            foreach (MVCoordSys ixlenia1_Cs in ixlenia1_Model.csList)
            {
                MVCoordSys mvCs = new MVCoordSys();
                if ((rc = transfer(mvCs, ixlenia1_Cs)) != ImportIxleNia1Error.NO_ERROR)
                    return rc;

                mvModel.csList.Add(mvCs);
                // A list entry whose type matches the source's active system becomes the active
                // one, so mvGraphics.cs then refers to an object inside csList. With several
                // entries of that type, the last one wins. With none, the separately copied system
                // stays active.
                if (ixlenia1_Cs.csType == ixlenia1_Model.cs.csType) 
                    mvGraphics.cs = mvCs;
            }

            mvModel.mvGraphics = mvGraphics;

            // Functions, datasets and mappings share one plot list keyed by name, so clashes are
            // resolved before conversion by renaming objects in the source model itself. For
            // example, a function, a dataset and a mapping all named 'a' become 'a_fct', 'a_dr'
            // and 'a_map'.
            foreach (IxleNia_Version1.MVFctDefinition ixlenia1_FctDef in ixlenia1_Model.mvFctList)
            {
                string newName = ixlenia1_FctDef.name;

                // Names compare case-sensitively, and Find returns only the first dataset with
                // this exact name.
                IxleNia_Version1.MVDatasetDefinition? collidingDataset = ixlenia1_Model.mvDatasetList.Find(x => String.Compare(x.name, ixlenia1_FctDef.name) == 0);
                if (collidingDataset != null)
                {
                    newName += "_fct";
                    collidingDataset.name += "_dr";
                }

                IxleNia_Version1.MVMapDefinition? collidingMap = ixlenia1_Model.mvMapList.Find(x => String.Compare(x.name, ixlenia1_FctDef.name) == 0);
                if (collidingMap != null)
                {
                    // The suffix is added only if the dataset check above has not already added
                    // it, so a function never ends up named 'a_fct_fct'.
                    if (collidingDataset == null)
                        newName += "_fct";
                    collidingMap.name += "_map";
                }

                // The function is renamed only after both lookups, because each lookup must still
                // use its original name.
                if (collidingDataset != null || collidingMap != null)
                    ixlenia1_FctDef.name = newName;
            }

            // This pass runs after the function pass, so it sees the names already suffixed there,
            // and it renames any remaining dataset and map pairs that share a name.
            foreach (IxleNia_Version1.MVDatasetDefinition ixlenia1_DatasetDef in ixlenia1_Model.mvDatasetList)
            {
                IxleNia_Version1.MVMapDefinition? collidingMap = ixlenia1_Model.mvMapList.Find(x => String.Compare(x.name, ixlenia1_DatasetDef.name) == 0);
                if (collidingMap != null)
                {
                    ixlenia1_DatasetDef.name += "_dr";
                    collidingMap.name += "_map";
                }
            }

            // Each function is converted, then merged by name against plots of every kind already
            // in the model.
            foreach (IxleNia_Version1.MVFctDefinition ixlenia1_FctDef in ixlenia1_Model.mvFctList)
            {
                MVFctDefinition mvFctDef = new MVFctDefinition();
                if ((rc = transfer(mvFctDef, ixlenia1_FctDef, ixlenia1_Model.mvConstList)) != ImportIxleNia1Error.NO_ERROR) return rc;
                // The lookup uses the converted name produced by getPreparedPlotNameString, so it
                // compares against the name that will actually be stored.
                MVSinglePlot? existing = mvModel.mvSinglePlotList.Find(x => String.Compare(x.name, mvFctDef.name) == 0);
                if (existing == null)
                {
                    // A new plot is added only while the list is below MVModel.Const_MaxNrOfPlots;
                    // otherwise it is counted as dropped.
                    if (mvModel.mvSinglePlotList.Count < MVModel.Const_MaxNrOfPlots)
                        mvModel.mvSinglePlotList.Add(mvFctDef);
                    else
                        droppedPlotsCounter++;
                }
                else if (toReplace)
                {
                    // For a plot of the same kind, the new data is copied into the existing object
                    // so it keeps its place in the list. A plot of a different kind is removed,
                    // and the new function is appended at the end.
                    if (existing.isFunction())
                        mvFctDef.copyTo((MVFctDefinition)existing);
                    else
                    {
                        mvModel.mvSinglePlotList.Remove(existing);
                        mvModel.mvSinglePlotList.Add(mvFctDef);
                    }
                }
            }

            // Datasets
            foreach (IxleNia_Version1.MVDatasetDefinition ixlenia1_DatasetDef in ixlenia1_Model.mvDatasetList)
            {
                // Datasets follow the same merge rules as functions: they are added if new and
                // within the limit, or, when toReplace is set, overwritten in place or swapped for
                // a plot of another kind.
                MVDatasetDefinition mvDatasetDef = new MVDatasetDefinition();
                if ((rc = transfer(mvDatasetDef, ixlenia1_DatasetDef)) != ImportIxleNia1Error.NO_ERROR) return rc;

                MVSinglePlot? existing = mvModel.mvSinglePlotList.Find(x => String.Compare(x.name, mvDatasetDef.name) == 0);
                if (existing == null)
                {
                    if (mvModel.mvSinglePlotList.Count < MVModel.Const_MaxNrOfPlots)
                        mvModel.mvSinglePlotList.Add(mvDatasetDef);
                    else
                        droppedPlotsCounter++;
                }
                else if (toReplace)
                {
                    if (existing.isDataset())
                        mvDatasetDef.copyTo((MVDatasetDefinition)existing);
                    else
                    {
                        mvModel.mvSinglePlotList.Remove(existing);
                        mvModel.mvSinglePlotList.Add(mvDatasetDef);
                    }
                }
            }

            // Mappings 
            foreach (IxleNia_Version1.MVMapDefinition ixlenia1_MapDef in ixlenia1_Model.mvMapList)
            {
                MVMapDefinition mvMapDef = new MVMapDefinition();
                // Like functions, mappings receive the source constant list so that identifiers in
                // the expression can be matched to constant names.
                if ((rc = transfer(mvMapDef, ixlenia1_MapDef, ixlenia1_Model.mvConstList)) != ImportIxleNia1Error.NO_ERROR) return rc;

                MVSinglePlot? existing = mvModel.mvSinglePlotList.Find(x => String.Compare(x.name, mvMapDef.name) == 0);
                if (existing == null)
                {
                    if (mvModel.mvSinglePlotList.Count < MVModel.Const_MaxNrOfPlots)
                        mvModel.mvSinglePlotList.Add(mvMapDef);
                    else
                        droppedPlotsCounter++;
                }
                else if (toReplace)
                {
                    // A mapping overwrites an existing mapping in place; an existing plot of
                    // another kind is removed, and the mapping is appended at the end.
                    if (existing.isMapping())
                        mvMapDef.copyTo((MVMapDefinition)existing);
                    else
                    {
                        mvModel.mvSinglePlotList.Remove(existing);
                        mvModel.mvSinglePlotList.Add(mvMapDef);
                    }
                }
            }

            // Variables 
            foreach (IxleNia_Version1.MVConstDefinition ixlenia1_ConstDef in ixlenia1_Model.mvConstList)        
            {
                MCScalar mvScalar;
                // A constant flagged COMPLEX is built from z_value and any other from d_value;
                // every imported constant becomes an INTERMEDIATE scalar.
                if (ixlenia1_ConstDef.property == (int)IxleNia_Version1.MVConstDefinition.mvConstProperty.COMPLEX)
                    mvScalar = new MCScalar(ixlenia1_ConstDef.name, ixlenia1_ConstDef.z_value, MCScalar.MCScalarType.INTERMEDIATE);
                else
                    mvScalar = new MCScalar(ixlenia1_ConstDef.name, ixlenia1_ConstDef.d_value, MCScalar.MCScalarType.INTERMEDIATE);

                // Unlike plots, scalars are matched by the raw source name, with no name
                // preparation.
                MCScalar? existing = mvModel.mcScalarList.Find(x => String.Compare(x.name, ixlenia1_ConstDef.name) == 0);
                if (existing == null)
                {
                    // New scalars are limited by MVModel.Const_MaxNrOfScalars, and any overflow
                    // increments the constants counter.
                    if (mvModel.mcScalarList.Count < MVModel.Const_MaxNrOfScalars)
                        mvModel.mcScalarList.Add(mvScalar);
                    else
                        droppedConstsCounter++;
                }
                else if (toReplace)
                {
                    // When toReplace is set, an existing scalar with the same name is overwritten
                    // by copying into it, so other references to that object see the new value.
                    mvScalar.copyTo(existing);
                }

            }

            // The model's comment is replaced outright rather than merged.
            MVComment mvComment = new MVComment();
            if ((rc = transfer(mvComment, ixlenia1_Model.mvComment)) != ImportIxleNia1Error.NO_ERROR) return rc;
            mvModel.mvComment = mvComment;

            // The accumulated counts are returned to the caller through the shared array.
            droppedObjectsCounter[0] = droppedConstsCounter;
            droppedObjectsCounter[1] = droppedPlotsCounter;

            return rc;
        }

        /// <summary>
        /// Only the two legend flags are carried over; all other fields of mvSettings are left
        /// untouched.
        /// </summary>
        private static ImportIxleNia1Error transfer(MVSettings mvSettings, MVSettings ixlenia1_Settings)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvSettings.legendVisible = ixlenia1_Settings.legendVisible;
            mvSettings.legendFrameDraw = ixlenia1_Settings.legendFrameDraw;

            return rc;
        }

        private static ImportIxleNia1Error transfer(MVCoordSys mvCs, MVCoordSys ixlenia1_Cs)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;
            
            // Each known coordinate-system type maps to itself, and any other value falls back to
            // ABSOLUTE_VALUE.
            switch (ixlenia1_Cs.csType)
            {
                case MVCoordSys.mvCSType.ABSOLUTE_VALUE:
                    mvCs.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
                    break;
                case MVCoordSys.mvCSType.ARGUMENT:
                    mvCs.csType = MVCoordSys.mvCSType.ARGUMENT;
                    break;
                case MVCoordSys.mvCSType.PLOT:
                    mvCs.csType = MVCoordSys.mvCSType.PLOT;
                    break;
                case MVCoordSys.mvCSType.MAPPING:
                    mvCs.csType = MVCoordSys.mvCSType.MAPPING;
                    break;
                default:
                    mvCs.csType = MVCoordSys.mvCSType.ABSOLUTE_VALUE;
                    break;
            }

            mvCs.xmin = ixlenia1_Cs.xmin;
            mvCs.ymin = ixlenia1_Cs.ymin;
            mvCs.xmax = ixlenia1_Cs.xmax;
            mvCs.ymax = ixlenia1_Cs.ymax;
            // x0 is copied element by element, so both arrays need at least two elements.
            mvCs.x0[0] = ixlenia1_Cs.x0[0];
            mvCs.x0[1] = ixlenia1_Cs.x0[1];

            mvCs.grid_xstart = ixlenia1_Cs.grid_xstart;
            mvCs.grid_ystart = ixlenia1_Cs.grid_ystart;
            mvCs.grid_xdelta = ixlenia1_Cs.grid_xdelta;
            mvCs.grid_ydelta = ixlenia1_Cs.grid_ydelta;

            mvCs.grid_LinesVisible = ixlenia1_Cs.grid_LinesVisible;

            // Unknown axis styles fall back to LINEAR, separately for x and y; the dB flag for y
            // is copied unchanged.
            switch (ixlenia1_Cs.xStyle) {
                case MVCoordSys.mvCSStyle.LINEAR:
                    mvCs.xStyle = MVCoordSys.mvCSStyle.LINEAR;
                    break;
                case MVCoordSys.mvCSStyle.LOGARITHM:
                    mvCs.xStyle = MVCoordSys.mvCSStyle.LOGARITHM;
                    break;
                default:
                    mvCs.xStyle = MVCoordSys.mvCSStyle.LINEAR;
                    break;
            }
            switch (ixlenia1_Cs.yStyle)
            {
                case MVCoordSys.mvCSStyle.LINEAR:
                    mvCs.yStyle = MVCoordSys.mvCSStyle.LINEAR;
                    break;
                case MVCoordSys.mvCSStyle.LOGARITHM:
                    mvCs.yStyle = MVCoordSys.mvCSStyle.LOGARITHM;
                    break;
                default:
                    mvCs.yStyle = MVCoordSys.mvCSStyle.LINEAR;
                    break;
            }
            mvCs.yStyle_dB = ixlenia1_Cs.yStyle_dB;

            mvCs.labelx = ixlenia1_Cs.labelx;
            mvCs.labely = ixlenia1_Cs.labely;

            return rc;
        }

        /// <summary>
        /// Builds the expression in three steps whose order matters: prepareForProcessing runs
        /// first, identifier case fixing then works on the prepared text, and
        /// correctFormerComplexSyntax rewrites the result last.
        /// </summary>
        private static ImportIxleNia1Error transfer(MVFctDefinition mvFctDef, IxleNia_Version1.MVFctDefinition ixlenia1_FctDef, List<IxleNia_Version1.MVConstDefinition> mvc2ConstList)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvFctDef.name = MVExpression.getPreparedPlotNameString(ixlenia1_FctDef.name);
            mvFctDef.visible = ixlenia1_FctDef.visible;
            string fctPrepStr = MVExpression.prepareForProcessing(ixlenia1_FctDef.fctStr);
            
            fctPrepStr = replaceFunctionsCaseSensitives(fctPrepStr, mvc2ConstList, ixlenia1_FctDef.variable);
            mvFctDef.mcFct.fctStr = correctFormerComplexSyntax(fctPrepStr);
            mvFctDef.variable = ixlenia1_FctDef.variable;
            mvFctDef.xmin = ixlenia1_FctDef.xmin;
            mvFctDef.xmax = ixlenia1_FctDef.xmax;
            mvFctDef.steps = ixlenia1_FctDef.steps;

            // Pen and legend are copied into the objects mvFctDef already holds rather than being
            // replaced.
            if ((rc = transfer(mvFctDef.mvPen, ixlenia1_FctDef.mvPen)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            if ((rc = transfer(mvFctDef.mvLegend, ixlenia1_FctDef.mvLegend)) != ImportIxleNia1Error.NO_ERROR)
                return rc;

            return rc;
        }

        private static ImportIxleNia1Error transfer(MVPen mvPen, MVPen ixlenia1_Pen)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvPen.color = ixlenia1_Pen.color;
            mvPen.width = ixlenia1_Pen.width;
            mvPen.dashStyle = ixlenia1_Pen.dashStyle;

            // Each known curve style maps to itself, and any other value falls back to MVLINEAR.
            switch (ixlenia1_Pen.curveStyle)
            {
                case MVPen.MVCurveStyle.MVLINEAR:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;
                    break;
                case MVPen.MVCurveStyle.MVSTAIRS:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVSTAIRS;
                    break;
                case MVPen.MVCurveStyle.MVCROSSES:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVCROSSES;
                    break;
                case MVPen.MVCurveStyle.MVCIRCLES:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVCIRCLES;
                    break;
                case MVPen.MVCurveStyle.MVBARS_VERTICAL:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVBARS_VERTICAL;
                    break;
                default:
                    mvPen.curveStyle = MVPen.MVCurveStyle.MVLINEAR;
                    break;
            }

            return rc;

        }
        
        private static ImportIxleNia1Error transfer(MVLegendData mvLegend, MVLegendData ixlenia1_Legend)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvLegend.active = ixlenia1_Legend.active;
            mvLegend.text = ixlenia1_Legend.text;
            mvLegend.position = ixlenia1_Legend.position;

            return rc;
        }

        /// <summary>
        /// Copies the dataset's path, separator and column layout field by field. No expression
        /// processing takes place here, unlike for functions and mappings.
        /// </summary>
        private static ImportIxleNia1Error transfer(MVDatasetDefinition mvDatasetDef, IxleNia_Version1.MVDatasetDefinition ixlenia1_DatasetDef)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvDatasetDef.name = MVExpression.getPreparedPlotNameString(ixlenia1_DatasetDef.name);
            mvDatasetDef.visible = ixlenia1_DatasetDef.visible;
            mvDatasetDef.path = ixlenia1_DatasetDef.path;
            mvDatasetDef.separator = ixlenia1_DatasetDef.separator;
            mvDatasetDef.x_column = ixlenia1_DatasetDef.x_column;
            mvDatasetDef.y_column = ixlenia1_DatasetDef.y_column;
            mvDatasetDef.total_columns = ixlenia1_DatasetDef.total_columns;
            mvDatasetDef.omega_column = ixlenia1_DatasetDef.omega_column;

            if ((rc = transfer(mvDatasetDef.mvPen, ixlenia1_DatasetDef.mvPen)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            if ((rc = transfer(mvDatasetDef.mvLegend, ixlenia1_DatasetDef.mvLegend)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            
            return rc;
        }

        private static ImportIxleNia1Error transfer(MVMapDefinition mvMapDef, IxleNia_Version1.MVMapDefinition ixlenia1_MapDef, List<IxleNia_Version1.MVConstDefinition> mvc2ConstList)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            // The name goes through the same preparation as function names, so the merge lookup in
            // the public transfer compares prepared names.
            mvMapDef.name = MVExpression.getPreparedPlotNameString(ixlenia1_MapDef.name);
            mvMapDef.visible = ixlenia1_MapDef.visible;
            string mapPrepStr = MVExpression.prepareForProcessing(ixlenia1_MapDef.mapStr);
            mapPrepStr = replaceFunctionsCaseSensitives(mapPrepStr, mvc2ConstList, ixlenia1_MapDef.variable);
            mvMapDef.mapStr = correctFormerComplexSyntax(mapPrepStr);
            mvMapDef.variable = ixlenia1_MapDef.variable;
            
            // Unknown notations fall back to CARTESIAN.
            switch (ixlenia1_MapDef.notation)
            {
                case IxleNia_Version1.MVMapDefinition.mvMapNotation.CARTESIAN:
                    mvMapDef.notation = MVMapDefinition.mvMapNotation.CARTESIAN;
                    break;
                case IxleNia_Version1.MVMapDefinition.mvMapNotation.POLAR:
                    mvMapDef.notation = MVMapDefinition.mvMapNotation.POLAR;
                    break;
                default:
                    mvMapDef.notation = MVMapDefinition.mvMapNotation.CARTESIAN;
                    break;
            }

            // re and im each carry the minimum, maximum, steps and grid steps of one variable
            // part.
            if ((rc = transfer(mvMapDef.re, ixlenia1_MapDef.re)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            if ((rc = transfer(mvMapDef.im, ixlenia1_MapDef.im)) != ImportIxleNia1Error.NO_ERROR)
                return rc;

            // Both pens, mvPenUConst and mvPenVConst, are copied with the same pen rules as above,
            // followed by the legend.
            if ((rc = transfer(mvMapDef.mvPenUConst, ixlenia1_MapDef.mvPenUConst)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            if ((rc = transfer(mvMapDef.mvPenVConst, ixlenia1_MapDef.mvPenVConst)) != ImportIxleNia1Error.NO_ERROR)
                return rc;
            if ((rc = transfer(mvMapDef.mvLegend, ixlenia1_MapDef.mvLegend)) != ImportIxleNia1Error.NO_ERROR)
                return rc;

            return rc;
        }

        private static ImportIxleNia1Error transfer(MVMapVariablePart mvVarPart, MVMapVariablePart ixlenia1_varPart)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvVarPart.min = ixlenia1_varPart.min;
            mvVarPart.max = ixlenia1_varPart.max;
            mvVarPart.steps = ixlenia1_varPart.steps;
            mvVarPart.gridSteps = ixlenia1_varPart.gridSteps;

            return rc;
        }

        /// <summary>
        /// Copies the comment text and the flag that controls whether the comment dialog opens at
        /// load.
        /// </summary>
        private static ImportIxleNia1Error transfer(MVComment mvComment, IxleNia_Version1.MVComment ixlenia1_Comment)
        {
            ImportIxleNia1Error rc = ImportIxleNia1Error.NO_ERROR;

            mvComment.commentsText = ixlenia1_Comment.commentsText;
            mvComment.openCommentDialogAtLoad = ixlenia1_Comment.openCommentDialogAtLoad;

            return rc;
        }

        /// <summary>
        /// Rewrites identifiers in an expression so their case matches the function variable, a
        /// declared constant or a lowercase application symbol. Matches come from
        /// MCExpression.rxSymbolOrNumber, and each match is spliced in place within the returned
        /// string.
        /// </summary>
        private static string replaceFunctionsCaseSensitives(string fctStr, List<IxleNia_Version1.MVConstDefinition> ixlenia1_ConstList, string ixlenia1_FctVariable)
        {
            MatchCollection mColl;
            mColl = MCExpression.rxSymbolOrNumber.Matches(fctStr);
                    
            // The matches are walked from last to first, so splicing in a replacement of a
            // different length never shifts the Index of the matches still to be processed.
            for (int i = mColl.Count - 1; i >= 0; i--)
            {
                // Tokens that start with a digit are numbers and are left unchanged.
                if (Char.IsDigit(mColl[i].Value[0])) continue;

                // The variable is checked first. For example, with variable 'x', the token 'X'
                // becomes 'x' unless a constant is named exactly 'X'. A token that matches the
                // variable while ignoring case is never checked against constants or symbols.
                if (String.Compare(ixlenia1_FctVariable.ToLower(), mColl[i].Value.ToLower()) == 0)
                {
                    if (String.Compare(ixlenia1_FctVariable, mColl[i].Value) != 0)
                    {
                        if (ixlenia1_ConstList.Find(x => String.Compare(x.name, mColl[i].Value) == 0) == null)
                        {
                            fctStr = fctStr.Substring(0, mColl[i].Index) + ixlenia1_FctVariable + fctStr.Substring(mColl[i].Index + mColl[i].Length);
                        }
                    }
                }
                else
                {
                    // Otherwise, the first constant whose name matches while ignoring case
                    // supplies the spelling. For example, with a constant 'Gain', the token 'GAIN'
                    // becomes 'Gain' unless another constant is named exactly 'GAIN'.
                    IxleNia_Version1.MVConstDefinition? mvConstDef = ixlenia1_ConstList.Find(x => String.Compare(x.name.ToLower(), mColl[i].Value.ToLower()) == 0);
                    if (mvConstDef != null)
                    {
                        if (String.Compare(mvConstDef.name, mColl[i].Value) != 0)
                        {
                            if (ixlenia1_ConstList.Find(x => String.Compare(x.name, mColl[i].Value) == 0) == null)
                            {
                                fctStr = fctStr.Substring(0, mColl[i].Index) + mvConstDef.name + fctStr.Substring(mColl[i].Index + mColl[i].Length);
                            }
                        }
                    }
                    else if (MCExpression.isApplicationSymbol(mColl[i].Value.ToLower()) != null)
                    {
                        // A token that is not a constant but whose lowercase form is an
                        // application symbol is rewritten in lowercase; for example, 'Foo' becomes
                        // 'foo' when 'foo' is recognised.
                        if (String.Compare(mColl[i].Value, mColl[i].Value.ToLower()) != 0)
                        {
                            fctStr = fctStr.Substring(0, mColl[i].Index) + mColl[i].Value.ToLower() + fctStr.Substring(mColl[i].Index + mColl[i].Length);
                        }
                    }
                }
            }

            return fctStr;
        }

        /// <summary>
        /// A public pass-through, so other code can apply the same syntax correction that is used
        /// on imported expressions.
        /// </summary>
        public static string correctFormerComplexSyntax(string str)
        {
            return MVExpression.correctFormerComplexSyntax(str);
        }
    }
}
