/*
 * Renders plots, mapping grids, legends and the coordinate system into a WinForms picture box with
 * GDI+, turning real coordinates into pixels through the nested MVTrafo. drawingSetup must run
 * first. It turns the coordinate-system bounds (in log10 for logarithmic axes) and the picture-box
 * size captured at construction into the matrix and axis styles that MVTrafo keeps, and every draw
 * method then goes through realToScreen. Each public draw method returns at once when mvGraphics
 * or its cs is null, and reads ranges, grid, label and legend settings from mvGraphics. Markers
 * and segments with a point outside the picture box are dropped rather than clipped; only bar tops
 * are clamped to the box height. The legends stack fixed-height rows in a box hung below the
 * screen corner of (xmax, ymax), clip drawing to that box and put the previous clip back at the
 * end.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using SelvaRo;

namespace IxleNia
{
    public class MVFormGraphics
    {
        /// <summary>
        /// Supplies the coordinate system (cs) and the legend settings (mvSettings); every public
        /// draw method bails out when it or its cs is null.
        /// </summary>
        private MVGraphics mvGraphics;

        /// <summary>
        /// Empty until drawingSetup runs, and realToScreen dereferences its arrays, so drawing any
        /// finite point before setup throws.
        /// </summary>
        private MVTrafo mvTrafo;
        /// <summary>
        /// Pixel size copied once in the constructor; margins, the on-screen test and the legend
        /// fit all use these values, so a later resize of the box is not seen by this instance.
        /// </summary>
        private int pBoxWidth;
        private int pBoxHeight;

        const float mvAxis_LineWidth = 1.0F;
        const float mvGrid_LineWidth = 1.0F;
        const float mvFct_LineWidth = 1.0F;
        const float mvData_LineWidth = 1.0F;

        /// <summary>
        /// Tick lengths: y ticks use this fraction of the picture width, x ticks the next one times
        /// the picture height.
        /// </summary>
        const float MVLABEL_MARKS_Y_FACTOR = 0.005F;
        const float MVLABEL_MARKS_X_FACTOR = 0.01F;
        /// <summary>
        /// Tick labels whose G3 text is longer than this many characters are reformatted with the
        /// exponent format.
        /// </summary>
        const float MVLABEL_MARKS_TEXT_MAX_LENGTH =6.0F;
        /// <summary>
        /// Multipliers of the font height: this one places y tick text left of its tick, the next
        /// sets how far the y-axis label sits left of the axis top, and the last shifts the x-axis
        /// label left per character.
        /// </summary>
        const float MVLABEL_MARKS_TEXT_MARKS_MULTIPLIER=0.6F;
        const float MVLABEL_MARKS_YLABELTEXT_MULTIPLIER=5.0F;
        const float MVLABEL_MARKS_XLABELTEXT_MULTIPLIER=0.6F;

        /// <summary>
        /// Plot marker sizes as fractions of the picture width; circles are halved to a radius in
        /// drawSinglePlot.
        /// </summary>
        const float MVSTYLE_CROSS_FACTOR = 0.003F;
        const float MVSTYLE_CIRCLE_FACTOR = 0.005F;
        /// <summary>
        /// Legend marker sizes as fractions of the legend row height instead of the picture width.
        /// </summary>
        const float MVSTYLE_LEGEND_CROSS_LINE_FACTOR = 0.18F;
        const float MVSTYLE_LEGEND_CIRCLE_LINE_FACTOR = 0.18F;
        const float MVSTYLE_DIRFIELD_FACTOR=0.35F;
        const float MVSTYLE_DIRFIELD_SCREENFACTOR=0.35F;

        /// <summary>
        /// Legend box offset from the screen corner of (xmax, ymax): its right edge moves this far
        /// left and its top this far down.
        /// </summary>
        const float MVLEGEND_MARGINOFFSET_X = 10.0F;
        const float MVLEGEND_MARGINOFFSET_Y = 10.0F;
        /// <summary>
        /// Inner padding: samples start this far right of the box edge, the clip is narrowed by
        /// these amounts at the right and bottom, and text starts this far past the sample.
        /// </summary>
        const float MVLEGEND_INNER_X_MARGIN = 7.0F;
        const float MVLEGEND_INNER_Y_MARGIN = 5.0F;
        const float MVLEGEND_INNER_X_DISTANCE = 5.0F;

        /// <summary>
        /// Fixed legend width; the box extends leftward by this amount from its right edge, so
        /// longer text is cut off by the clip.
        /// </summary>
        const float MVLEGEND_BOX_WIDTH = 170.0F;
        const float MVLEGEND_LINEPIECE_LENGTH = 20.0F;
        /// <summary>
        /// Row height is the font height times this factor.
        /// </summary>
        const float MVLEGEND_LINE_HEIGHT_MULTIPLIER = 1.3F;
        /// <summary>
        /// Number of markers, stair steps or bars drawn in one legend sample.
        /// </summary>
        const int MVLEGEND_NR_OF_POINTS_IN_LINEPIECE = 3;
        const float MVLEGEND_VERTICAL_BAR_WIDTH = 4.0F;

        /// <summary>
        /// Upper limits on pen width for legend samples, so a thick plot pen still fits in a row;
        /// vertical-bar samples get a fixed width instead.
        /// </summary>
        const float MVLEGEND_MAX_DIRFIELD_WIDTH = 3.0F;
        const float MVLEGEND_MAX_LINEAR_WIDTH = 3.0F;
        const float MVLEGEND_MAX_STAIRS_WIDTH = 2.0F;
        const float MVLEGEND_MAX_CROSSES_WIDTH = 2.0F;
        const float MVLEGEND_MAX_CIRCLES_WIDTH = 2.0F;

        /// <summary>
        /// Read only by the dB grid step, where val grows by val times this amount, i.e. it is
        /// multiplied by 3.16227766 per line: a change of 10 in 20·log10(val), e.g. 1e-3 (-60) to
        /// 3.162e-3 (-50).
        /// </summary>
        const double MVLOG10DB = 2.16227766;

        /// <summary>
        /// Grid lines and tick labels are skipped entirely when cs reports more lines than this, or
        /// none.
        /// </summary>
        public const double MVCOORDSYS_GRIDLINES_MAX_X = 400.0;
        public const double MVCOORDSYS_GRIDLINES_MAX_Y = 400.0;

        /// <summary>
        /// The PictureBox itself is not kept; only its current Width and Height are read.
        /// </summary>
        public MVFormGraphics(MVGraphics mvGr, PictureBox pBox)
        {
            mvGraphics = mvGr;
            mvTrafo = new MVTrafo();

            pBoxWidth = pBox.Width;
            pBoxHeight = pBox.Height;
        }

        /// <summary>
        /// Builds the real-to-pixel matrix for the current cs bounds and stores it, with the scales
        /// and axis styles, in mvTrafo; call again whenever the bounds, axis styles or menu strip
        /// height change.
        /// </summary>
        public void drawingSetup(int menuStripHeight)
        {
            if (mvGraphics?.cs == null) return;

            double[,] T = new double[4, 4];
            double[] m = new double[2];

            // Example: a 1200 × 800 box with a 24 px strip gives widthMargin 100 and heightMargin
            // max(100, 24) = 100.
            double widthMargin = pBoxWidth / 12.0;
            // The vertical margin is never smaller than the menu strip height, so the plot doesn't
            // slide under the strip on short boxes.
            double heightMargin = Math.Max(pBoxHeight / 8.0, (double)menuStripHeight);

            double tmp_xmin = mvGraphics.cs.xmin;
            double tmp_xmax = mvGraphics.cs.xmax;
            double tmp_ymin = mvGraphics.cs.ymin;
            double tmp_ymax = mvGraphics.cs.ymax;

            // Log axes are mapped linearly in log10 space: xmin 1 and xmax 1000 become 0 and 3, so
            // each decade gets a third of the width. Bounds must be positive here, since Log10 of
            // zero or a negative number yields -Infinity or NaN.
            if (mvGraphics.cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM)
            {
                tmp_xmin = Math.Log10(mvGraphics.cs.xmin);
                tmp_xmax = Math.Log10(mvGraphics.cs.xmax);
            }
            if (mvGraphics.cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM)
            {
                tmp_ymin = Math.Log10(mvGraphics.cs.ymin);
                tmp_ymax = Math.Log10(mvGraphics.cs.ymax);
            }

            // Pixels per unit. Equal bounds divide by zero and make the scale infinite or NaN.
            m[0] = (pBoxWidth - 2.0 * widthMargin) / (tmp_xmax - tmp_xmin);
            m[1] = (pBoxHeight - 2.0 * heightMargin) / (tmp_ymax - tmp_ymin);

            // x row: screen = m0·x + (widthMargin − m0·xmin), so xmin lands on the left margin.
            // With 1000 px of width over x in [0,10]: m0 = 100, and 0 → 100, 10 → 1100.
            T[0, 0] = m[0]; T[0, 1] = 0.0; T[0, 2] = 0.0; T[0, 3] = widthMargin - m[0] * tmp_xmin;
            // Screen y grows downward, so the y scale is negated; ymin lands heightMargin above
            // the bottom, and everything moves down by half the strip height. With height 800,
            // margin 100, strip 24 and y in [-1,1]: m1 = 300, offset 412, -1 → 712, 1 → 112.
            T[1, 0] = 0.0; T[1, 1] = -m[1]; T[1, 2] = 0.0; T[1, 3] =
                    pBoxHeight - heightMargin + menuStripHeight / 2.0 + m[1] * tmp_ymin;
            // realToScreen reads only the diagonal and last-column entries of rows 0 and 1; the
            // rest just complete an identity 4×4 shape.
            T[2, 0] = 0.0; T[2, 1] = 0.0; T[2, 2] = 1.0; T[2, 3] = 0.0;
            T[3, 0] = 0.0; T[3, 1] = 0.0; T[3, 2] = 0.0; T[3, 3] = 1.0;

            // The arrays are stored by reference; fresh ones are built on every call, so an
            // earlier transform is never altered afterwards.
            mvTrafo.setTrafo(T);
            mvTrafo.setScale(m);
            mvTrafo.setScaleType(mvGraphics.cs.xStyle, mvGraphics.cs.yStyle);
        }

        //-----------------------------------------------------------------------------------------

        private bool isScreenPoint(float[] scpt)
        {
            // NaN fails, and so do infinities and anything outside [0,width) × [0,height), e.g. x
            // equal to the width itself.
            return (!float.IsNaN(scpt[0]) &&
                    !float.IsNaN(scpt[1]) &&
                    scpt[0] >= 0 && scpt[0] < pBoxWidth && scpt[1] >= 0 && scpt[1] < pBoxHeight);
        }

        /// <summary>
        /// Clamps y into [0, height-1] in the caller's own array; x is left alone, and a NaN y is
        /// kept so the later on-screen test still rejects it.
        /// </summary>
        private void cutYScreenPoint(float[] scpt)
        {
            if (float.IsNaN(scpt[1])) return;
            scpt[1] = Math.Max(scpt[1], 0); scpt[1] = Math.Min(scpt[1], pBoxHeight - 1);
        }

        //*************************************************************************************************************

        #region Zeichenfunktionen

        private void drawCross(Graphics g, Pen penData, float[] scpt0, float shift)
        {        // für crosses
            // The whole cross is skipped when its center is off screen; a center near an edge may
            // still draw arms past it.
            if (!isScreenPoint(scpt0)) return;
            g.DrawLine(penData, scpt0[0] - shift, scpt0[1] + shift, scpt0[0] + shift, scpt0[1] - shift);
            g.DrawLine(penData, scpt0[0] - shift, scpt0[1] - shift, scpt0[0] + shift, scpt0[1] + shift);
        }

        private void drawCircle(Graphics g, Pen penData, float[] scpt0, float radius)
        {	    // für circles
            if (!isScreenPoint(scpt0)) return;
            // The bounding box is centered on the point, so radius 2.5 gives a 5 × 5 square
            // starting 2.5 px up and left.
            g.DrawEllipse(penData,
                scpt0[0] - radius, scpt0[1] - radius,
                (2.0F * radius), (2.0F * radius));
        }

        private void drawVerticalBar(Graphics g, Pen penData, float[] scpt0, double[] pt0)
        {  // für vertikale Balken
            // Clamping first lets a bar whose value lies above or below the visible range still
            // reach the edge; note that this changes scpt0 for the caller.
            cutYScreenPoint(scpt0);
            if (!isScreenPoint(scpt0)) return;
            double[] ptM = new double[2];
            float[] scptM = new float[2];
            // The bar foot keeps the point's x and takes cs.x0[1], the height of the x axis; the
            // bar is dropped when that foot is off screen, e.g. when the x axis lies outside the y
            // range.
            ptM[0] = pt0[0];
            ptM[1] = mvGraphics.cs.x0[1];
            mvTrafo.realToScreen(ptM, scptM);
            if (isScreenPoint(scptM))
                g.DrawLine(penData, scptM[0], scptM[1], scpt0[0], scpt0[1]);
        }

        private void drawLine(Graphics g, Pen penData, float[] scpt0, float[] scpt1)
        {
            // A segment with either endpoint off screen, NaN included, is left out entirely, so
            // curves that leave the box show gaps.
            if (!isScreenPoint(scpt0) || !isScreenPoint(scpt1)) { return; }
            g.DrawLine(penData, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
        }

        private void drawStair(Graphics g, Pen penData, float[] scpt0, float[] scpt1)
        {		// für stairs
            if (!isScreenPoint(scpt0) || !isScreenPoint(scpt1)) { return; }
            // Horizontal first at the old y, then vertical at the new x, so each value holds until
            // the next x.
            g.DrawLine(penData, scpt0[0], scpt0[1], scpt1[0], scpt0[1]);
            g.DrawLine(penData, scpt1[0], scpt0[1], scpt1[0], scpt1[1]);
        }
        #endregion

        //*************************************************************************************************************
        #region angepasste Zeichenfunktionen für Legende

        private void drawDirectionFieldInLegend(Graphics g, Pen penData, float[] left, float shift,
                float legendLinePieceLength, float legendLineHeight, int nrOfPointsInLegend, int entryNr)
        {
            // Caps the width of the pen object passed in; the legend callers build a fresh pen per
            // entry, so the change does not carry over.
            penData.Width = Math.Min(penData.Width, MVLEGEND_MAX_DIRFIELD_WIDTH);
            float[] scpt0 = new float[2], scpt1 = new float[2];

            scpt0[0] = left[0] + MVLEGEND_INNER_X_MARGIN;
            // Row center at 0.4 of the row height after half the outer y offset, slightly above
            // the 0.5 used by lines.
            scpt0[1] = left[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.4F) * legendLineHeight;
            // Inset by 1.5 half-sizes so the first stroke stays clear of the inner margin.
            scpt0[0] += shift * 1.5F;

            for (int i = 0; i < nrOfPointsInLegend; i++)
            {
                // Strokes are length/n apart: 20 px and 3 points put them at offsets 0, 6.67 and
                // 13.33.
                scpt1[0] = scpt0[0] + i * legendLinePieceLength / nrOfPointsInLegend;
                scpt1[1] = scpt0[1];
                // One diagonal per point, rising left to right and reaching shift in each
                // direction.
                g.DrawLine(penData, scpt1[0] - shift, scpt1[1] + shift, scpt1[0] + shift, scpt1[1] - shift);
            }
        }

        private void drawLinearInLegend(Graphics g, Pen penData, float[] scpt0,
                int entryNr, float legendLinePieceLength, float legendLineHeight)
        {
            penData.Width = Math.Min(penData.Width, MVLEGEND_MAX_LINEAR_WIDTH);
            // Row center: box top, half the 10 px outer offset, then (entryNr + 0.5) rows; e.g.
            // row 2 with 18 px rows lies 5 + 45 = 50 px below the top.
            float ypos = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.5F) * legendLineHeight;
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN,
                ypos, scpt0[0] + MVLEGEND_INNER_X_MARGIN + legendLinePieceLength, ypos);
        }
        
        private void drawStairsInLegend(Graphics g, Pen penData, float[] scpt0, int entryNr,
                float legendLinePieceLength, float legendLineHeight)
        {
            penData.Width = Math.Min(penData.Width, MVLEGEND_MAX_STAIRS_WIDTH);
            // ypos1 is the smaller value, so it is higher on screen; the sample goes low, high,
            // low across thirds of the line piece (20/3 ≈ 6.67 px each).
            float ypos0 = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.55F) * legendLineHeight;
            float ypos1 = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.35F) * legendLineHeight;
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN, ypos0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos0);
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos1,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2*legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos1);
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2 * legendLinePieceLength / MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    3 * legendLinePieceLength / MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos0);
            // Verticals at the 1/3 and 2/3 marks join the three level pieces.
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos1);
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2*legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos1,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2*legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, ypos0);
        }

        private void drawVerticalBarsInLegend(Graphics g, Pen penData, float[] scpt0, int entryNr,
                float legendLinePieceLength, float legendLineHeight)
        {
            // The width is forced to 4 px rather than capped, so every bar sample looks the same.
            penData.Width = MVLEGEND_VERTICAL_BAR_WIDTH;
            // Common foot at 0.9 rows, without the half offset the tops get; tops at 0.2, 0.5 and
            // 0.3 rows give three bars of different height.
            float y0 = scpt0[1] +(entryNr + 0.9F) * legendLineHeight;
            float y1 = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.2F) * legendLineHeight;
            float y2 = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.5F) * legendLineHeight;
            float y3 = scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.3F) * legendLineHeight;

            // Bars are centered in each third of the line piece: at 0.5, 1.5 and 2.5 thirds.
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    0.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    0.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y1);
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    1.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    1.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y2);
            g.DrawLine(penData, scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y0,
                scpt0[0] + MVLEGEND_INNER_X_MARGIN +
                    2.5F * legendLinePieceLength/ MVLEGEND_NR_OF_POINTS_IN_LINEPIECE, y3);
        }

        private void drawCrossesInLegend(Graphics g, Pen penData, float[] left,
                int entryNr, float legendLinePieceLength, float legendLineHeight,
                int nrOfPointsInLegend, float shift)
        {
            penData.Width = Math.Min(penData.Width, MVLEGEND_MAX_CROSSES_WIDTH);
            float[] scpt0 = new float[2], scpt1 = new float[2];

            scpt0[0] = left[0] + MVLEGEND_INNER_X_MARGIN;
            scpt0[1] = left[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.5F) * legendLineHeight;
            // Same inset as the direction-field sample, so the first cross's left arm stays inside
            // the margin.
            scpt0[0] += shift * 1.5F;

            for (int i = 0; i < nrOfPointsInLegend; i++)
            {
                scpt1[0] = scpt0[0] + i * legendLinePieceLength / nrOfPointsInLegend;
                scpt1[1] = scpt0[1];
                // drawCross still drops any cross whose center is off screen, e.g. when the box
                // reaches the picture edge.
                drawCross(g, penData, scpt1, shift);
            }
        }

        private void drawCirclesInLegend(Graphics g, Pen penData, float[] left,
                int entryNr, float legendLinePieceLength, float legendLineHeight,
                int nrOfPointsInLegend, float radius)
        {
            penData.Width = Math.Min(penData.Width, MVLEGEND_MAX_CIRCLES_WIDTH);
            float[] scpt0 = new float[2], scpt1 = new float[2];

            scpt0[0] = left[0] + MVLEGEND_INNER_X_MARGIN;
            scpt0[1] = left[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr + 0.5F) * legendLineHeight;
            // Same layout as the crosses, with the radius used for the inset.
            scpt0[0] += radius * 1.5F;

            for (int i = 0; i < nrOfPointsInLegend; i++)
            {
                scpt1[0] = scpt0[0] + i * legendLinePieceLength / nrOfPointsInLegend;
                scpt1[1] = scpt0[1];
                drawCircle(g, penData, scpt1, radius);
            }
        }

        private void drawLegendTextStringInLegend(Graphics g, float[] scpt0, int entryNr,
                float legendLinePieceLength, float legendLineHeight, Font f, SolidBrush br, string legendStr)
        {
            // Text starts after the inner margin, the sample length and a 5 px gap (left + 32 px
            // with the defaults); y is the row top, not its center, because DrawString places text
            // by its upper-left corner.
            g.DrawString(legendStr, f, br, scpt0[0] + MVLEGEND_INNER_X_MARGIN + legendLinePieceLength + MVLEGEND_INNER_X_DISTANCE,
                scpt0[1] + MVLEGEND_MARGINOFFSET_Y / 2 + (entryNr) * legendLineHeight);
        }
        #endregion

        //########################################################################

        public void drawSinglePlot(Graphics g, MVSinglePlot mvPlot)
        {
            // Walks dataPt row by row, keeping the previous point in pt0/scpt0: markers and bars
            // are drawn per point, lines and stairs per consecutive pair. dataPt needs at least
            // one row, since row 0 is read unconditionally.
            if (mvGraphics?.cs == null) return;

            /* these vars. to be set any time: */
            Pen penData;
            double[] pt0 = new double[2], pt1 = new double[2];
            float[] scpt0 = new float[2], scpt1 = new float[2];

	        // Markers scale with the picture width, e.g. 1000 px gives a 3 px cross half-size and
	        // a 2.5 px circle radius.
	        float cross_shift = MVSTYLE_CROSS_FACTOR * pBoxWidth;
	        float circle_radius = MVSTYLE_CIRCLE_FACTOR * pBoxWidth /2;

          // Row 0 is handled before the loop: markers and bars need it drawn once, while line and
          // stair styles use it only as the start of the first segment.
          pt0[0] = mvPlot.dataPt[0,0]; pt0[1] = mvPlot.dataPt[0,1];
            mvTrafo.realToScreen(pt0, scpt0);

            penData = new Pen(Color.FromName(mvPlot.mvPen.color), mvPlot.mvPen.width);
            // Added 2022-07-31: Dash-Pen:
            penData.DashStyle = mvPlot.mvPen.dashStyle;

            if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVCROSSES)
            {
             	 drawCross(g, penData, scpt0, cross_shift);
            }
            else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVCIRCLES)
            {
                 drawCircle(g, penData, scpt0, circle_radius);
            }
            else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVBARS_VERTICAL)
            {
            	 drawVerticalBar(g, penData, scpt0, pt0);
            }
            // *******************************

            for (int i = 1; i < mvPlot.dataPt.GetLength(0); ++i)
            {
                pt1[0] = mvPlot.dataPt[i,0]; pt1[1] = mvPlot.dataPt[i,1];
                mvTrafo.realToScreen(pt1, scpt1);
                // A curve style not listed in this chain draws nothing for the point.
                if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVCROSSES)
                {
                      drawCross(g, penData, scpt1, cross_shift);
                }
                else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVCIRCLES)
                {
                     drawCircle(g, penData, scpt1, circle_radius);
                }
                else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVBARS_VERTICAL)
                {
                        drawVerticalBar(g, penData, scpt1, pt1);
                }
                else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVLINEAR)
                {
                        // Line and stair styles both join scpt0 (previous) to scpt1 (current).
                        drawLine(g, penData, scpt0, scpt1);
                }
                else if (mvPlot.mvPen.curveStyle == MVPen.MVCurveStyle.MVSTAIRS)
                {
                        drawStair(g, penData, scpt0, scpt1);
                }

                // Current becomes previous. For bars, scpt1 may already be clamped by
                // drawVerticalBar, but the bar style never reads the previous point.
                pt0[0] = pt1[0]; pt0[1] = pt1[1];
                scpt0[0] = scpt1[0]; scpt0[1] = scpt1[1];
 	        }
            penData.Dispose();
        }

        // Mapping:
        public void drawSinglePlot_Mapping(Graphics g, MVMapDefinition mvMapDef)
        {
            // Draws every mapping curve as a plain polyline with no curve styles: first all curves
            // of mapDataUPt with the u-constant pen, then all of mapDataVPt with the v-constant
            // pen.
            if (mvGraphics?.cs == null) return;

	        /* these vars. to be set any time: */
	        Pen penData = null;
	        double[] pt0=new double[2] , pt1=new double[2];
	        float[] scpt0=new float[2], scpt1=new float[2];
	
	        int i, j;
            double[,,] pts = null;

            // Each pass picks a pen and a point array; the pen is disposed at the end of its own
            // pass.
            for (int whichColor=0; whichColor<2; whichColor++)
            {
                if (whichColor == 0)
                {
                    penData = new Pen(Color.FromName(mvMapDef.mvPenUConst.color), mvMapDef.mvPenUConst.width);
                    // Added 2022-07-31: Dash-Pen:
                    penData.DashStyle = mvMapDef.mvPenUConst.dashStyle;

                    pts = mvMapDef.mapDataUPt;
                }
                else if (whichColor == 1)
                {
                    penData = new Pen(Color.FromName(mvMapDef.mvPenVConst.color), mvMapDef.mvPenVConst.width);
                    // Added 2022-07-31: Dash-Pen:
                    penData.DashStyle = mvMapDef.mvPenVConst.dashStyle;

                    pts = mvMapDef.mapDataVPt;
                }
                else
                {
                    throw new System.Exception("Interner Datenfehler: Loop ohne Pen-Definition!");
                }

//eig. für jede Mapping-Kurve (also u=konst, v=konst, phi=konst, r=konst:)
             for (j=0; j< pts.GetLength(0); j++)
                { 
   	             // pts is indexed [curve, point, coordinate]: GetLength(0) counts curves and
   	             // GetLength(1) gives the points per curve, so all curves share one length.
   	             pt0[0] = pts[j,0,0]; pt0[1] = pts[j,0,1];
                 mvTrafo.realToScreen(pt0, scpt0);

       	         for (i=1; i< pts.GetLength(1); ++i) 
                 {
                    pt1[0] = pts[j,i,0]; pt1[1] = pts[j,i,1];
                    mvTrafo.realToScreen(pt1, scpt1);

                    // Same rule as drawLine: a segment with an off-screen or NaN endpoint is
                    // skipped and the curve shows a gap.
                    if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
                                 g.DrawLine(penData, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);

                    pt0[0] = pt1[0]; pt0[1] = pt1[1];
                    scpt0[0] = scpt1[0]; scpt0[1] = scpt1[1];
                  }
                }
                penData.Dispose();
            }
        }

    //##################################################################################################

    //****************************************************************************
    public void drawLegend_ForMappings(Graphics g, List<MVSinglePlot> localPlotList)
    {
        // Shows three rows per visible mapping plot with an active legend: its title, a line
        // sample for u or r constant, and one for v or phi constant.
        if (mvGraphics?.cs == null) return;

        if (!mvGraphics.mvSettings.legendVisible) return;
        if (mvGraphics.cs.csType != MVCoordSys.mvCSType.MAPPING) return;

        /* these vars. to be set any time: */
       Pen penData;
       using Pen penFrame = new Pen(Color.Black, 1.0F);
       using Font currentFont = new Font("Arial", 9);
       using SolidBrush currentSolidBrush = new SolidBrush(Color.Black);
       String legendStr;

	   int yindex=0, nrOfEntriesInLegend = 0;
       double[] pt0 = new double[2];
       double[] pt1 = new double[2];
	   float[] scpt0 = new float[2];
       float[] scptLeftUpper = new float[2];

        MVCoordSys cs = mvGraphics.cs;
        // Erstmal sauber: nur die Plots, die auch sichtbar sind ins lokale Array reinkopieren:
        List<MVMapDefinition> mapPlotList = new List<MVMapDefinition>();
        foreach (MVSinglePlot p in localPlotList)
        {
            // Non-mapping plots, hidden plots and inactive legends are left out; the cast requires
            // every plot whose isMapping is true to be an MVMapDefinition.
            if (p.isMapping()) { if(p.visible && p.mvLegend.active) mapPlotList.Add((MVMapDefinition)p); }
        }

        // Rows needed: three per plot, always.
        nrOfEntriesInLegend = 3 * mapPlotList.Count;    // ** immer 3 ! ***
        int nrOfEntriesInGraph = nrOfEntriesInLegend;
        if (nrOfEntriesInGraph == 0) return;

	    float legendLinePieceLength = MVLEGEND_LINEPIECE_LENGTH;

	    // Row height is the font's line spacing on this Graphics device, times 1.3.
	    float legendRowHeight = currentFont.GetHeight() * MVLEGEND_LINE_HEIGHT_MULTIPLIER;
        float legendBoxWidth = MVLEGEND_BOX_WIDTH;

        float legendBoxHeight = MVLEGEND_MARGINOFFSET_Y + nrOfEntriesInGraph * legendRowHeight;

        // The box hangs from the screen corner of (xmax, ymax): right edge 10 px left of it, top
        // 10 px below.
        pt0[0] = cs.xmax; pt0[1] = cs.ymax;

        mvTrafo.realToScreen(pt0, scptLeftUpper);

        scptLeftUpper[0] -= MVLEGEND_MARGINOFFSET_X;
        scptLeftUpper[1] += MVLEGEND_MARGINOFFSET_Y;
        // scpt0 keeps the right edge and gets the bottom; scptLeftUpper becomes the upper-left
        // corner.
        scpt0[0] = scptLeftUpper[0];
        scptLeftUpper[0] -= legendBoxWidth;
        scpt0[1] = scptLeftUpper[1] + legendBoxHeight;

        // Rows that fit between the box top and the picture bottom less a 10 px margin, rounded
        // down and capped at the rows needed; e.g. 136 px below the top with 18 px rows gives (136
        // − 10)/18 = 7.
        nrOfEntriesInLegend = Math.Min((int)Math.Floor(((pBoxHeight - scptLeftUpper[1] - MVLEGEND_MARGINOFFSET_Y) / legendRowHeight)),
                nrOfEntriesInLegend);
        // A box starting below the picture gives a negative count and nothing is drawn; zero still
        // passes and draws an empty box.
        if (nrOfEntriesInLegend < 0) return;

        if (cs.csType == MVCoordSys.mvCSType.MAPPING)
        {
            // Rounded down to whole plots: 7 rows become 6, showing two plots in full rather than
            // a third in part.
            nrOfEntriesInLegend = nrOfEntriesInLegend - nrOfEntriesInLegend % 3;
        }
        legendBoxHeight = MVLEGEND_MARGINOFFSET_Y + nrOfEntriesInLegend * legendRowHeight;
        scpt0[1] = scptLeftUpper[1] + legendBoxHeight;

        // Both corners must lie inside the picture box; a box that would run off the left or the
        // bottom is not drawn at all.
        if (!isScreenPoint(scptLeftUpper) || !isScreenPoint(scpt0)) return;

        // Box:
        if (mvGraphics.mvSettings.legendFrameDraw)
        {
             g.DrawRectangle(penFrame, scptLeftUpper[0], scptLeftUpper[1], legendBoxWidth, legendBoxHeight);
        }
       using Region reg_old = g.Clip;
       using Region reg1 = new Region(new RectangleF(scptLeftUpper[0] + 1.0F, scptLeftUpper[1] + 1.0F, legendBoxWidth - 2.0F, legendBoxHeight - 2.0F));
       // The old clip was saved just before. Clipping to 1 px inside the frame lets Clear paint
       // the interior white without covering the frame.
       g.Clip = reg1;

       // Kästchen innen weiß (aus-)füllen:
       g.Clear(Color.White);

       using Region reg2 = new Region(new RectangleF(scptLeftUpper[0] + 1.0F, scptLeftUpper[1] + 1.0F, 
                                       legendBoxWidth - MVLEGEND_INNER_X_MARGIN, legendBoxHeight - MVLEGEND_INNER_Y_MARGIN));
       // Narrowing by the inner margins at the right and bottom cuts long text before it reaches
       // the frame.
       g.Clip = reg2;

       // Sortieren: zuerst die mit der kleinsten Zahl in position:
       mapPlotList.Sort(delegate(MVMapDefinition x, MVMapDefinition y)
       { return (x.mvLegend.position == y.mvLegend.position) ? 0 :
       ((x.mvLegend.position > y.mvLegend.position) ? 1 : -1);
       });

       // Plots were sorted by ascending legend position just above; equal positions compare as 0,
       // and List.Sort is unstable, so their order may vary.
       foreach (MVMapDefinition p in mapPlotList)        // * * * * * * * * * * * * * * * *
       {
           // Stops when fewer than three rows remain: with 6 rows, plots start at 0 and 3, and a
           // third at 6 fails since 6 >= 4.
           if (yindex >= nrOfEntriesInLegend - 2) break;
           // Legendentext:
           legendStr = p.mvLegend.text;
           // Title row: drawn at the inner margins plus the 5 px gap, further left than the text
           // of the sample rows.
           g.DrawString(legendStr, currentFont, currentSolidBrush, 
                            scptLeftUpper[0] + MVLEGEND_INNER_X_MARGIN + MVLEGEND_INNER_X_DISTANCE, 
                            scptLeftUpper[1] + MVLEGEND_INNER_Y_MARGIN + yindex * legendRowHeight);
           yindex++;

           // a) u=konst:
           penData = new Pen(Color.FromName(p.mvPenUConst.color), p.mvPenUConst.width);
           // Added 2022-07-31: Dash-Pen:
           penData.DashStyle = p.mvPenUConst.dashStyle;

           // CARTESIAN notation labels the sample rows u and v; any other notation labels them r
           // and phi.
           if (p.notation == MVMapDefinition.mvMapNotation.CARTESIAN)
                legendStr = "u = konst.";
           else
                legendStr = "r = konst.";

           drawLinearInLegend(g, penData, scptLeftUpper, yindex, legendLinePieceLength, legendRowHeight);
           penData.Dispose();
    
           drawLegendTextStringInLegend(g, scptLeftUpper, yindex,legendLinePieceLength, legendRowHeight, 
                        currentFont, currentSolidBrush, legendStr);

            yindex++;

            //b) v=konst:
            penData = new Pen(Color.FromName(p.mvPenVConst.color), p.mvPenVConst.width);
            // Added 2022-07-31: Dash-Pen:
            penData.DashStyle = p.mvPenVConst.dashStyle;

            if (p.notation == MVMapDefinition.mvMapNotation.CARTESIAN)
                legendStr = "v = konst.";
            else
                legendStr = "phi = konst.";

            drawLinearInLegend(g, penData, scptLeftUpper, yindex, legendLinePieceLength, legendRowHeight);
            penData.Dispose();

            drawLegendTextStringInLegend(g, scptLeftUpper, yindex, legendLinePieceLength, legendRowHeight,
                         currentFont, currentSolidBrush, legendStr);

            yindex++;
        }   // * * * * * * * *   Ende von foreach  * * * * * * * * * * 

       // Clearing the local list leaves the plot objects and the caller's list untouched.
       mapPlotList.Clear();

       g.Clip = reg_old;
    }
    //****************************************************************************

        public void drawLegend(Graphics g, List<MVSinglePlot> localPlotList)
        {
            // One row per plot with drawable data and an active legend: a sample of its curve
            // style, then its legend text.
            if (mvGraphics?.cs == null) return;

            if (!mvGraphics.mvSettings.legendVisible) return;

            /* these vars. to be set any time: */
            Pen penData;
            using Pen penFrame = new Pen(Color.Black, 1.0F);
            using Font currentFont = new Font("Arial", 9);
            using SolidBrush currentSolidBrush = new SolidBrush(Color.Black);
            String legendStr;

            int yindex = 0, nrOfEntriesInLegend = 0;
            int nrOfPointsInLegendLine = MVLEGEND_NR_OF_POINTS_IN_LINEPIECE;
            int nrOfEntriesInGraph = 0;
            double[] pt0 = new double[2];
            double[] pt1 = new double[2];
            float[] scpt0 = new float[2];
            float[] scptLeftUpper = new float[2];

            MVCoordSys cs = mvGraphics.cs;

            // A copy of the list, so the removals and the sort do not touch the caller's list; the
            // plot objects themselves are shared.
            List<MVSinglePlot> plotList = new List<MVSinglePlot>(localPlotList);
            plotList.RemoveAll(x => !x.hasDrawableData);

            for (int i = 0; i < plotList.Count; i++)
            {
                MVSinglePlot p = plotList[i];
                // SubstituteYInText is called on the plot's own legend object, not a copy, and for
                // inactive legends too, since those are removed only afterwards.
                if (p.mvLegend.text.Contains("$y"))
                {
                    p.mvLegend.SubstituteYInText(p.getPlotYNameString());
                }
            }
            plotList.RemoveAll(x=>x.mvLegend.active==false);
            nrOfEntriesInGraph = plotList.Count;
            if (nrOfEntriesInGraph == 0) return;

	        float legendLinePieceLength = MVLEGEND_LINEPIECE_LENGTH;

	        float legendRowHeight = currentFont.GetHeight() * MVLEGEND_LINE_HEIGHT_MULTIPLIER;

            float legendBoxWidth = MVLEGEND_BOX_WIDTH;

            float legendBoxHeight = MVLEGEND_MARGINOFFSET_Y + nrOfEntriesInGraph * legendRowHeight;

            pt0[0] = cs.xmax; pt0[1] = cs.ymax;

            mvTrafo.realToScreen(pt0, scptLeftUpper);

            scptLeftUpper[0] -= MVLEGEND_MARGINOFFSET_X;
            scptLeftUpper[1] += MVLEGEND_MARGINOFFSET_Y;
            scpt0[0] = scptLeftUpper[0];
            scptLeftUpper[0] -= legendBoxWidth;
            scpt0[1] = scptLeftUpper[1] + legendBoxHeight;

            // Same fit rule as the mapping legend, but capped at the plot count and with no
            // rounding to groups.
            nrOfEntriesInLegend = Math.Min((int)Math.Floor(((pBoxHeight - scptLeftUpper[1] - MVLEGEND_MARGINOFFSET_Y) / legendRowHeight)),
                     nrOfEntriesInGraph);
            if (nrOfEntriesInLegend < 0) return;

            legendBoxHeight = MVLEGEND_MARGINOFFSET_Y + nrOfEntriesInLegend * legendRowHeight;
            scpt0[1] = scptLeftUpper[1] + legendBoxHeight;

            if (!isScreenPoint(scptLeftUpper) || !isScreenPoint(scpt0)) return;

            // Box:
            if (mvGraphics.mvSettings.legendFrameDraw)
            {
                g.DrawRectangle(penFrame, scptLeftUpper[0], scptLeftUpper[1], legendBoxWidth, legendBoxHeight);
            }
            using Region reg_old = g.Clip;
            using Region reg1 = new Region(new RectangleF(scptLeftUpper[0] + 1.0F, scptLeftUpper[1] + 1.0F, legendBoxWidth - 2.0F, legendBoxHeight - 2.0F));
            g.Clip = reg1;

            // Kästchen innen weiß (aus-)füllen:
            g.Clear(Color.White);

            using Region reg2 = new Region(new RectangleF(scptLeftUpper[0] + 1.0F, scptLeftUpper[1] + 1.0F,
                                            legendBoxWidth - MVLEGEND_INNER_X_MARGIN, legendBoxHeight - MVLEGEND_INNER_Y_MARGIN));
            g.Clip = reg2;

            // Sortieren: zuerst die mit der kleinsten Zahl in position:
            plotList.Sort(delegate(MVSinglePlot x, MVSinglePlot y)
            { return (x.mvLegend.position == y.mvLegend.position) ? 0 :
            ((x.mvLegend.position > y.mvLegend.position) ? 1 : -1);
            });

            // Every sample starts from the box's upper-left corner; only the row index moves it
            // down.
            float[] scpt_fct_Left = new float[2]; scpt_fct_Left[0] = scptLeftUpper[0]; scpt_fct_Left[1] = scptLeftUpper[1];
            // Legend markers follow the row height rather than the picture width, e.g. 18 px rows
            // give 3.24 px for both.
            float shift = legendRowHeight * MVSTYLE_LEGEND_CROSS_LINE_FACTOR;
            float radius = legendRowHeight * MVSTYLE_LEGEND_CIRCLE_LINE_FACTOR;
 
            foreach (MVSinglePlot p in plotList)        // * * * * * * * * * * * * * * * *
            {
                // Plots beyond the rows that fit are left out; sorting first means the lowest
                // positions are the ones shown.
                if (yindex >= nrOfEntriesInLegend) break;
                penData = new Pen(Color.FromName(p.mvPen.color), p.mvPen.width);
                // Added 2022-07-31: Dash-Pen:
                penData.DashStyle = p.mvPen.dashStyle;

                /* Zeichne die erste(r) Linie(n)stück(e) des Beispiels: */
                 scpt0[0] = scpt_fct_Left[0]; scpt0[1] = scpt_fct_Left[1];
                 legendStr = p.mvLegend.text;

                 // Any style other than these five gets its text and no sample.
                 if (p.mvPen.curveStyle == MVPen.MVCurveStyle.MVLINEAR)
                 {
                       drawLinearInLegend(g, penData, scpt0, yindex, legendLinePieceLength, legendRowHeight);
                 }
                else if (p.mvPen.curveStyle == MVPen.MVCurveStyle.MVSTAIRS)
                {
                      drawStairsInLegend(g, penData, scpt0, yindex, legendLinePieceLength, legendRowHeight);
                }
                else if (p.mvPen.curveStyle == MVPen.MVCurveStyle.MVBARS_VERTICAL)
                {
                     drawVerticalBarsInLegend(g, penData, scpt0, yindex, legendLinePieceLength, legendRowHeight);
                }
                 else if (p.mvPen.curveStyle == MVPen.MVCurveStyle.MVCROSSES)
                 {
                         drawCrossesInLegend(g, penData, scpt0,
                                 yindex, legendLinePieceLength, legendRowHeight, nrOfPointsInLegendLine, shift);
                }
                 else if (p.mvPen.curveStyle == MVPen.MVCurveStyle.MVCIRCLES)
                 {
                         drawCirclesInLegend(g, penData, scpt0,
                                 yindex, legendLinePieceLength, legendRowHeight, nrOfPointsInLegendLine, radius);
                }
                 drawLegendTextStringInLegend(g, scpt0, yindex, legendLinePieceLength, legendRowHeight,
                              currentFont, currentSolidBrush, legendStr);
                // A fresh pen for each row, since the sample helpers change its Width.
                penData.Dispose();
                yindex++;
            }

            plotList.Clear();

            g.Clip = reg_old;
        } // end drawLegend
 //*************************************************************
        public void drawCoordinateSystem(Graphics g)
        {
            // Draws in order: dotted grid, the two axes through cs.x0, the axis labels, then ticks
            // with value labels; later items paint over earlier ones.
            if (mvGraphics?.cs == null) return;

            /* these vars. to be set any time: */
            using Pen axesPen = new Pen(Color.Black, 1.0F);
            using Pen gridPen = new Pen(Color.DarkGray, 1.0F);

            gridPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;

            using Font currentFont = new Font("Arial", 9);
            using SolidBrush currentSolidBrush = new SolidBrush(Color.Black);

            double[] pt0 = new double[2];
            double[] pt1 = new double[2];
        	float[] scpt0 = new float[2];
            float[] scpt1 = new float[2];
            double[] ptOrigin = new double[2];
            float[] scptOrigin = new float[2];

            double val;
            String str;

            MVCoordSys cs = mvGraphics.cs;

            // The counts only gate drawing: grid and ticks are skipped when they are zero,
            // negative or above 400, while the loops step by grid_xdelta/grid_ydelta or by
            // decades.
            double nrOfGridlines_X = cs.getNrOfGrid_xLines();
            double nrOfGridlines_Y = cs.getNrOfGrid_yLines();

            if (cs.grid_LinesVisible && (nrOfGridlines_X > 0) && (nrOfGridlines_X <= MVCOORDSYS_GRIDLINES_MAX_X))
            {
                // The end is padded so a last line at xmax survives rounding: by a tenth of a step
                // on linear axes, by 0.01% on log axes.
                double xmaxTmp = cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM ? (cs.xmax * 1.0001) : cs.xmax + 0.1 * cs.grid_xdelta;
                // On log axes the step is the power of ten at or below val, giving 1, 2, …, 9, 10,
                // 20, …; the 1.0001 factor makes 10, or a value a hair under it, step by 10 and
                // not by 1. Linear axes need a positive grid_xdelta for val to advance.
                for (val = cs.grid_xstart; val <= xmaxTmp;
                    val += (cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) ? Math.Pow(10.0, Math.Floor(Math.Log10(val * 1.0001))) : cs.grid_xdelta)
                {
                    // Start values below xmin are stepped past without drawing.
                    if (val < cs.xmin) { continue; }

                    pt0[0] = val; pt0[1] = cs.ymin;
                    pt1[0] = val; pt1[1] = cs.ymax;
                    mvTrafo.realToScreen(pt0, scpt0);
                    mvTrafo.realToScreen(pt1, scpt1);

                    if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
                    {
                        g.DrawLine(gridPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
                    }
                }

            }

            if (cs.grid_LinesVisible && (nrOfGridlines_Y > 0) && (nrOfGridlines_Y <= MVCOORDSYS_GRIDLINES_MAX_Y))
            {
                double ymaxTmp = cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM ? (cs.ymax * 1.0001) : cs.ymax + 0.1 * cs.grid_ydelta;
                // On dB log axes val is multiplied by 1 + MVLOG10DB each step; plain log axes step
                // by decades as on x.
                for (val = cs.grid_ystart; val <= ymaxTmp; val +=
                    (cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM) ?
                             (cs.yStyle_dB ? val * MVLOG10DB : Math.Pow(10, Math.Floor(Math.Log10(val * 1.0001)))) : cs.grid_ydelta)
                {
                    if (val < cs.ymin) { continue; }
                    pt0[0] = cs.xmin; pt0[1] = val;
                    pt1[0] = cs.xmax; pt1[1] = val;
                    mvTrafo.realToScreen(pt0, scpt0);
                    mvTrafo.realToScreen(pt1, scpt1);
                    if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
                    {
                        g.DrawLine(gridPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
                    }
                }

            }

             /*  draw xaxis: */
            pt0[0] = cs.xmin; pt0[1] = cs.x0[1];
            // The x axis runs at height cs.x0[1] across the full x range, and is left out when
            // that height is outside the visible y range.
            pt1[0] = cs.xmax; pt1[1] = cs.x0[1];
            mvTrafo.realToScreen(pt0, scpt0);
            mvTrafo.realToScreen(pt1, scpt1);

            if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
            {
                 g.DrawLine(axesPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
              }

            // Placed below the right end of the axis, one tick length plus one font height down
            // and 0.6 font heights left per character; it never runs past the right edge (by
            // measured width) or lower than one font height above the bottom.
            if (cs.labelx.Length > 0)
            {     /* der label */
                pt0[0] = cs.xmax; pt0[1] = cs.x0[1];
                mvTrafo.realToScreen(pt0, scpt0);
                scpt1[0] = scpt0[0]; scpt1[1] = scpt0[1] + MVLABEL_MARKS_X_FACTOR * pBoxHeight;
                g.DrawString(cs.labelx, currentFont, currentSolidBrush, 
                    Math.Min(scpt1[0] - MVLABEL_MARKS_XLABELTEXT_MULTIPLIER*cs.labelx.Length*currentFont.GetHeight(), 
                                                             pBoxWidth - g.MeasureString(cs.labelx, currentFont).Width),
                    Math.Min(scpt1[1] + 1.0F * currentFont.GetHeight(), pBoxHeight - 1 * currentFont.GetHeight()));
            }

            /*  draw yaxis: */

            pt0[0] = cs.x0[0]; pt0[1] = cs.ymin;
            // The y axis runs at cs.x0[0] across the full y range.
            pt1[0] = cs.x0[0]; pt1[1] = cs.ymax;
            mvTrafo.realToScreen(pt0, scpt0);
            mvTrafo.realToScreen(pt1, scpt1);
            if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
            {
                g.DrawLine(axesPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
              }

            if (cs.labely.Length > 0)
              { // der label
                // The y label starts five font heights left of the axis top, clamped at 0, and 1.5
                // font heights below it.
                pt1[0] = cs.x0[0]; pt1[1] = cs.ymax;
                mvTrafo.realToScreen(pt1, scpt1);
                scpt0[0] = scpt1[0] - MVLABEL_MARKS_Y_FACTOR * pBoxWidth;
                scpt0[1] = scpt1[1];
                g.DrawString (cs.labely, currentFont, currentSolidBrush,
                            Math.Max(scpt1[0] - MVLABEL_MARKS_YLABELTEXT_MULTIPLIER*currentFont.GetHeight(), 0F),
                            scpt1[1] + 1.5F * currentFont.GetHeight());
            }

            /* Label und KLeinschrift an der position 0,0: */
            SelvaRo.MCOptions mco = SelvaRo.MCOptions.getMainOptionElement();
             // Tick labels use G3 first; expFmt uses a lowercase e when the option string equals
             // its own ToLower form, otherwise E.
             string fmt = "G3";
            string expFmt = String.Compare(mco.precisionDisplayFormat, mco.precisionDisplayFormat.ToLower()) == 0 ? "0.0e00" : "0.0E00";
            // Screen position of the axis crossing, used to find the tick that falls on it.
            ptOrigin[0] = cs.x0[0]; ptOrigin[1] = cs.x0[1];
            mvTrafo.realToScreen(ptOrigin, scptOrigin); 


            /* x-axis label marks: */
            if (nrOfGridlines_X > 0 && nrOfGridlines_X <= MVCOORDSYS_GRIDLINES_MAX_X)
            {
                // Same stepping and end padding as the grid, but ticks are drawn even when grid
                // lines are hidden.
                double xmaxTmp = (cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) ? (cs.xmax * 1.0001) : (cs.xmax + 0.1 * cs.grid_xdelta);
                for (val = cs.grid_xstart; val <= xmaxTmp;
                    val += (cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM) ?
                            Math.Pow(10.0, Math.Floor(Math.Log10(val * 1.0001))) : cs.grid_xdelta)
                {
                     if (val < cs.xmin) { continue; }

                      pt0[0] = val;
                     pt0[1] = cs.x0[1];
                     mvTrafo.realToScreen(pt0, scpt0);

                     scpt1[0] = scpt0[0];
                     // Each tick runs down from the axis by 1% of the picture height, and its
                     // label is drawn at the tick's lower end.
                     scpt1[1] = scpt0[1] + MVLABEL_MARKS_X_FACTOR * pBoxHeight;
                     if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
                          g.DrawLine(axesPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);

                     // G3 text longer than 6 characters is redone with expFmt.
                     str = MVExpression.getValueString(val, fmt);
                    // falls die Ordinate zu klein (>6 chars) wird: ExpForm:
                    if (str.Length > MVLABEL_MARKS_TEXT_MAX_LENGTH) str = MVExpression.getValueString(val, expFmt);
                    // A tick within half a pixel of the origin's screen x is labeled with cs.x0[0]
                    // itself, so a residue like 1e-17 from adding deltas to a negative start shows
                    // the origin value instead.
                    if (Math.Abs(scpt0[0] - scptOrigin[0])<0.5F)
                    {
                        // Falls dieser Strich der 0-Strich ist, hier nochmal…..
                        str = MVExpression.getValueString(cs.x0[0], fmt);
                    }
 	                // Besonderheiten im log x - Bereich:
	                if(cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM)
	                {	// write labels only in powers of 10:
	                    // Log axes label only powers of ten: log10(100) = 2 passes, while
	                    // log10(200) ≈ 2.301 misses the 0.02 window; the tick itself is still
	                    // drawn.
	                    if (Math.Abs(Math.Round(Math.Log10(val)) - Math.Log10(val))<0.02 )
                           g.DrawString(str, currentFont, currentSolidBrush, scpt1[0], scpt1[1]);
	                }
	                else
                        g.DrawString(str, currentFont, currentSolidBrush, scpt1[0], scpt1[1]);
                }
            }

             /* y-axis label marks: */
             if (nrOfGridlines_Y > 0 && nrOfGridlines_Y <= MVCOORDSYS_GRIDLINES_MAX_Y)
             {
                // Same stepping as the y grid, including the dB multiplier.
                double ymaxTmp = cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM ? cs.ymax*1.0001 : cs.ymax+0.1*cs.grid_ydelta;
 	            for (val = cs.grid_ystart; val <= ymaxTmp; val +=
                         (cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM) ?
                            (cs.yStyle_dB ? val * MVLOG10DB : Math.Pow(10.0, Math.Floor(Math.Log10(val * 1.0001)))) : cs.grid_ydelta)
                {
                    if (val < cs.ymin) { continue; }
                     pt0[0] = cs.x0[0]; pt0[1] = val;
                     // scpt1 is the point on the y axis; scpt0 becomes the tick end, 0.5% of the
                     // picture width to its left.
                     mvTrafo.realToScreen(pt0, scpt1);

                     // Laenge/Hoehe der Markierung:
                     scpt0[0] = scpt1[0] - MVLABEL_MARKS_Y_FACTOR * pBoxWidth;
                     scpt0[1] = scpt1[1];
                     if (isScreenPoint(scpt0) && isScreenPoint(scpt1))
                           g.DrawLine(axesPen, scpt0[0], scpt0[1], scpt1[0], scpt1[1]);
             
                     str = MVExpression.getValueString(val, fmt);

                    // falls die Ordinate zu klein (>6 chars) wird: ExpForm:
                    if (str.Length > MVLABEL_MARKS_TEXT_MAX_LENGTH) str = MVExpression.getValueString(val, expFmt);
                    // Falls dieser Strich der 0-Strich ist, hier nochmal…..
                    if (Math.Abs(scpt1[1] - scptOrigin[1]) < 0.5F)
                    {
                         // As on x, the tick at the origin's screen y shows cs.x0[1] in G3 rather
                         // than the stepped value.
                         str = MVExpression.getValueString(cs.x0[1], fmt);
                    }
 
                    // zusätzliche Besonderheiten im log y - Bereich:
                    if (cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM && cs.yStyle_dB)
                     {
                            // runden, da sonst bei der dB-Anzeige Zahlen wie 1.5E-13 0dB statt -130dB ergeben!!!
                            str = MVExpression.getValueString(Math.Round(20.0 * Math.Log10(val)), fmt);
                    }

                    // Text ends roughly at the axis: it starts (length + 1) × 0.6 font heights
                    // left of it (at least 2 × 0.6), clamped at 0, one font height above the tick;
                    // "0.5" starts 2.4 font heights left.
                    g.DrawString(str, currentFont, currentSolidBrush,
                      Math.Max(0 , scpt1[0] - Math.Max(str.Length + 1, 2) * currentFont.GetHeight() * MVLABEL_MARKS_TEXT_MARKS_MULTIPLIER),
                      scpt1[1] - currentFont.GetHeight());
                }   // for ende
 
             }
		
        }   // end drawCoordinateSystem()
        /// <summary>
        /// Bundles the fields of one calculation: its purpose, a file name, parameters, a plot
        /// list, a result code and exception text.
        /// </summary>
        public class MVCalculationObjPassed_Base
        {
           public enum MVCalcPurpose {UNDEF, DRAW_PICTUREBOX, DRAW_EMFFILE, DRAW_EMFCLIPBOARD, UPDATE_TABLE, EXPORT_TABLE};

           public string fileName;
           public MVCalcPurpose purpose;
           public MVSinglePlot.MVCalcParams mvCalcParams;

           public List<MVSinglePlot> mvPlotList;

           public MVSinglePlot.MVSinglePlotError rc;
           public string excStr;

           /// <summary>
           /// Starts with an empty file name, no parameters, an empty plot list, an UNDEF result
           /// and empty exception text.
           /// </summary>
           public MVCalculationObjPassed_Base(MVCalcPurpose purposeParam)
            {
                fileName = string.Empty; purpose = purposeParam;
                mvCalcParams = null;
                mvPlotList = new List<MVSinglePlot>();
                rc = MVSinglePlot.MVSinglePlotError.UNDEF; excStr = string.Empty;
            }
        }

	  /// <summary>
	  /// Applies the setup matrix to each axis on its own: screen = scale·v + offset, where v is
	  /// log10 of the value on a logarithmic axis.
	  /// </summary>
	  private class MVTrafo
	  {
		/* Transformationsmatrix (4x4) und Skalierungsfaktoren */
        double[,] T;
        double[] m;
        MVCoordSys.mvCSStyle[] style;

		public MVTrafo()
		{ T = null; m = null; style = null; }

		/// <summary>
		/// Both setters store the array reference, not a copy.
		/// </summary>
		public void setScale(double[] f) { m=f;}
        public void setTrafo(double[,] X) { T = X; }
        public void setScaleType(MVCoordSys.mvCSStyle xs, MVCoordSys.mvCSStyle ys)
        {
            style = new MVCoordSys.mvCSStyle[2];
            style[0] = xs; style[1] = ys;
        }

        /// <summary>
        /// NaN and infinite inputs pass through unchanged, so isScreenPoint rejects them. A
        /// nonpositive value on a log axis becomes -Infinity or NaN through Log10 and is rejected
        /// the same way; on y, the negated scale turns -Infinity into +Infinity, which still fails
        /// the range test.
        /// </summary>
        public void realToScreen(double[] pt, float[] scpt)
        {
           double[] tmp_pt = new double[2];

            if (double.IsNaN(pt[0]) || double.IsInfinity(pt[0])) { scpt[0] = (float)(pt[0]); }
            else { tmp_pt[0] = (style[0] == MVCoordSys.mvCSStyle.LOGARITHM) ? Math.Log10(pt[0]) : pt[0];
                     scpt[0] = (float)(T[0, 0] * tmp_pt[0] + T[0, 3]);
               }

            if (double.IsNaN(pt[1]) || double.IsInfinity(pt[1])) { scpt[1] = (float)(pt[1]); return; }
            else { tmp_pt[1] = (style[1] == MVCoordSys.mvCSStyle.LOGARITHM) ? Math.Log10(pt[1]) : pt[1];
                     scpt[1] = (float)(T[1, 1] * tmp_pt[1] + T[1, 3]);
                }
         }
    }

    }   // class MVFormGraphics
}
