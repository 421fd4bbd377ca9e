/*
 * Main window of the plotting tool. It owns the current MVModel, a PictureBox that fills the
 * client area, and the menu handlers that read and write the model as tagged binary records.
 * Drawing happens in two phases. A Start handler on the UI thread wraps the model in an
 * MVCalculationObjPassed and starts one background task. That task computes a filtered plot list
 * in parallel, then uses BeginInvoke to reach the Continued method that matches the object's
 * purpose: picture box, EMF file or clipboard. Handlers that touch the model first call
 * questionForCancellation and return when it yields true, and savedFlag tracks unsaved edits in
 * the title.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.IO;
using System.Threading;

using SelvaRo;
using IxleNia_Version1;
using System.Threading.Tasks;


namespace IxleNia
{
    /// <summary>
    /// Load and FormClosing are wired in InitializeComponent. The picture box's Click, Resize and
    /// Paint are only wired in the Load handler, so the picture box reacts to nothing before the
    /// form has loaded.
    /// </summary>
    public class MVFormMain : System.Windows.Forms.Form
    {

        //---------------------------------------------------------------------------------------------------
        #region Fields
        //---------------------------------------------------------------------------------------------------
        private MVModel mvModel;
        /// <summary>
        /// Created in the constructor rather than by the designer. It is configured and added to
        /// Controls in the Load handler, where it is docked to fill the client area, and every
        /// on-screen picture is drawn onto it.
        /// </summary>
        private System.Windows.Forms.PictureBox pBoxMain;
        /// <summary>
        /// Backing field of savedFlag. Write through the property instead, so the window title
        /// stays in step with the saved state.
        /// </summary>
        private bool _savedFlag;
        /// <summary>
        /// Replaced by a new instance on every drawingSetup call, so it always reflects the current
        /// model's graphics settings and the picture box size. Every draw helper below uses
        /// whatever instance the last drawingSetup produced.
        /// </summary>
        private MVFormGraphics mvFormGraphics;
        /// <summary>
        /// The one background task started by startCalculationActionWorkerTask. It is null before
        /// the first calculation and is overwritten on each new start; questionForCancellation
        /// hands it to MCTask so handlers can hold back while it runs.
        /// </summary>
        private Task calculationActionWorker_Task;
        /// <summary>
        /// Cursor captured in the constructor; dialogIsEnabled(true) restores it after the wait
        /// cursor.
        /// </summary>
        private System.Windows.Forms.Cursor orgCursor;
        /// <summary>
        /// Base of the window title; the savedFlag setter appends an asterisk for unsaved changes
        /// and the file path when one is known.
        /// </summary>
        private const string defaultTitle = "IxleNia";
        /// <summary>
        /// Path of the current model file, or null for a new model. Save falls back to Save As
        /// while it is null, and the savedFlag setter shows it in the title.
        /// </summary>
        private string fPath;
        /// <summary>
        /// Cap on the per-plot error texts kept in calcDataForPlots; further failures are only
        /// counted. With 8 failing plots, 5 texts are kept and a trailer line reports 3 more.
        /// </summary>
        private const int Const_MaxPlotErrorsToShow = 5;
        /// <summary>
        /// A file-version record with this main version number makes the readers use
        /// IxleNia_Version1.MVModel and the import bridge instead of the current-format reader.
        /// </summary>
        private const int Const_Version1_MainVersionNr = 1;
        /// <summary>
        /// Resource name of the icon loaded from this type's assembly in the constructor; it is
        /// public, so other types can reach it.
        /// </summary>
        public const string Const_MVc2DialogIcon = "IxleNia_Icon18.ico";

        /// <summary>
        /// Designer container, disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created menu items. Their Click handlers are wired in InitializeComponent, and
        /// all items of the definitions menu share definitionsMenuItems_Click, which tells them
        /// apart by reference.
        /// </summary>
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem definitionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem constantsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem functionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem datasetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem coSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem apperanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem infoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem calculatorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// openFileDialog1 serves both Open and Load, saveFileDialog1 the model file, and
        /// saveFileDialog2 the EMF export. Their filters, titles and checks are set in the Load
        /// handler.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportEmfToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog2;
        private System.Windows.Forms.ToolStripMenuItem mappingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem legendToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        /// <summary>
        /// The comments-and-notes entry of the file menu, wired to commentToolStripMenuItem_Click.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        #endregion Fields


        //---------------------------------------------------------------------------------------------------
        #region Constructor and Destructor
        //---------------------------------------------------------------------------------------------------
        public MVFormMain()
        {
            // Auto-generated code: construct all Control elements
            //
            InitializeComponent();
            // further Initialization
            this.Icon = new Icon(this.GetType(), Const_MVc2DialogIcon);

            // fPath must be set before savedFlag, because the savedFlag setter reads fPath to
            // build the title; this way the title starts as the bare default title.
            fPath = null;
            savedFlag = true;

            calculationActionWorker_Task = null;
            // Captured after InitializeComponent, so dialogIsEnabled(true) returns to exactly this
            // cursor after a calculation.
            orgCursor = this.Cursor;
            // Empty starting model. New and Open replace this reference, so every handler reads
            // mvModel afresh rather than keeping its own copy of the reference.
            mvModel = new MVModel();
            // Only constructed here; docking, colour, event wiring and adding it to Controls
            // follow in the Load handler.
            pBoxMain = new PictureBox();
        }

        /// <summary>
        /// Standard designer disposal; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion Constructor and Destructor


        #region private enum MVc2File_FID  
        //--------------------------------------------------
        public enum MVc2FileFid
        {
            /// <summary>
            /// Record identifiers, each written as an Int32 in front of its file section. Negative
            /// values tag header records, positive values tag payload. The readers below accept
            /// FILE_VERSION, CODE_VERSION, MODEL and END; any other value takes their
            /// unknown-element branch.
            /// </summary>
            FID_MVC_DRAGANDDROP_VERSION = -3,
            FID_IXLENIA_CODE_VERSION = -2,
            FID_IXLENIA_FILE_VERSION = -1,
            FID_IXLENIA_MODEL = 1,
            /// <summary>
            /// Save writes this value last. A file that ends without it makes ReadInt32 run past
            /// the end and throw, and the reading handler's catch reports that.
            /// </summary>
            FID_END = 999              // FID_termination_List
        };
        #endregion private enum MVc2File_FID  


        #region private delegate void actionWorkerResultContinueDelegate(MVCalculationObjPassed objPassed); 
        //--------------------------------------------------
        private delegate void actionWorkerResultContinueDelegate(MVFormMain.MVCalculationObjPassed objPassed);
        #endregion private delegate void actionWorkerResultContinueDelegate(MVCalculationObjPassed objPassed); 





        #region private class MVCalculationObjPassed : MVFormGraphics.MVCalculationObjPassed_Base
        //--------------------------------------------------
        private class MVCalculationObjPassed : MVFormGraphics.MVCalculationObjPassed_Base
        {
            /// <summary>
            /// Holds the input of one calculation. The base stores the purpose, which later selects
            /// the Continued method, and mvCalcParams bundles the model with its mvGraphics for
            /// prepareSinglePlot. The plot list this object carries is filled by
            /// createLocalPlotList.
            /// </summary>
            public MVCalculationObjPassed(MVModel pOrgModel,
                                          MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose purposeParam)
                   : base(purposeParam)
            {
                mvCalcParams = new MVSinglePlot.MVCalcParams(pOrgModel,
                                                             pOrgModel.mvGraphics);
            }


        }
        #endregion private class MVCalculationObjPassed : MVFormGraphics.MVCalculationObjPassed_Base


        #region private bool savedFlag {get;set;}
        //--------------------------------------------------
        private bool savedFlag
        {
            get { return (_savedFlag); }
            // Each set rebuilds the title from scratch: the default title, then '*' when unsaved,
            // then ' - ' and the path when fPath is set. Setting false with a known path gives
            // "IxleNia* - <path>"; setting true without a path gives "IxleNia".
            set
            {
                _savedFlag = value;
                this.Text = defaultTitle;
                if (_savedFlag == false) this.Text = this.Text + "*";
                if (fPath != null)
                    this.Text = this.Text + " - " + fPath;
            }
        }
        #endregion private bool savedFlag {get;set;}


        #region private static void showStdExceptionMessage(Exception exc, String msgFirst = "")
        //----------------------------------------------------------
        private static void showStdExceptionMessage(Exception exc,
                                                    String msgFirst = "")
        {
            // Passes both arguments unchanged to MVVarious.showStdExceptionMessage; every catch
            // block in this form reports through here.
            MVVarious.showStdExceptionMessage(exc, msgFirst);
        }
        #endregion private static void showStdExceptionMessage(Exception exc, String msgFirst = "")




        //---------------------------------------------------------------------------------------------------
        #region private void MVMainForm_Load(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Buildup of dialog
        //
        private void MVMainForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Going through the property replaces the designer's initial caption with the
                // default title.
                savedFlag = true;

                // PictureBox of Dialog
                //

                pBoxMain.Dock = DockStyle.Fill;
                pBoxMain.BackColor = Color.White;

                // Click starts a full background calculation and draw. Resize and Paint only
                // redraw the coordinate system, because the computed plot data is released after
                // each result has been drawn.
                pBoxMain.Click += new EventHandler(pBoxMain_PaintOnClick_Start);
                pBoxMain.Resize += new EventHandler(pBoxMain_PaintOnResize);
                pBoxMain.Paint += new PaintEventHandler(pBoxMain_Paint);

                // Added after the designer's menu strip; drawingSetup later passes
                // menuStrip1.Height on to MVFormGraphics.
                this.Controls.Add(pBoxMain);



                // File-Dialogs
                //
                openFileDialog1.DefaultExt = "ixlenia";
                // Open and Load share this dialog; CheckFileExists makes the dialog refuse names
                // of files that do not exist, before any reading starts.
                openFileDialog1.Filter = "MVc2Konfiguration (*.ixlenia)|*.ixlenia" // eigenes Fileformat
                                          + "|Alle Dateien (*.*)|*.*";        // beliebige Files
                openFileDialog1.CheckFileExists = true;
                openFileDialog1.Title = "Konfigurationsdaten öffnen";

                saveFileDialog1.DefaultExt = "ixlenia";
                saveFileDialog1.Filter = "MVc2Konfiguration (*.ixlenia)|*.ixlenia" // eigenes Fileformat
                                          + "|Alle Dateien (*.*)|*.*";       // beliebige Files
                // AddExtension appends .ixlenia to a bare name, and OverwritePrompt asks before an
                // existing file is replaced.
                saveFileDialog1.AddExtension = true;
                saveFileDialog1.OverwritePrompt = true;
                saveFileDialog1.ValidateNames = true;
                saveFileDialog1.Title = "Konfigurationsdaten speichern";

                // A separate dialog for EMF export, so the model-file dialog keeps its own filter
                // and name.
                saveFileDialog2.DefaultExt = "emf";             // gewünschtes Extension-Format ohne "."
                saveFileDialog2.Filter = "EnhancedMetaFiles (*.emf)|*.emf" // eigenes Fileformat
                                         + "|Alle Dateien (*.*)|*.*";      // beliebige Files
                saveFileDialog2.AddExtension = true;
                saveFileDialog2.OverwritePrompt = true;
                saveFileDialog2.ValidateNames = true;
                saveFileDialog2.Title = "Export Enhanced Meta File";
            }
            catch (Exception excMain)
            {
                // A setup failure is reported, but the form still opens.
                showStdExceptionMessage(excMain);
            }
        }
        #endregion private void MVMainForm_Load(object sender, System.EventArgs e)


        
        //---------------------------------------------------------------------------------------------------
        #region private void MVMainForm_FormClosing(object sender, FormClosingEventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Application terminates, last operations before about:
        // terminate properly all threads
        //
        private void MVMainForm_FormClosing(object sender,
                                            FormClosingEventArgs e)
        {
            try
            {
                // Closing is refused while questionForCancellation yields true for the worker
                // task.
                if (questionForCancellation())
                { e.Cancel = true; return; }


                // This is a loop because Yes runs Save As, which leaves savedFlag false if the
                // file dialog is cancelled or the save throws; the question is then asked again.
                // Yes repeats until the model is saved, No closes without saving, and Cancel keeps
                // the form open.
                while (savedFlag == false)
                {
                    DialogResult dr;

                    dr = MessageBox.Show(
                            "Datei noch nicht gespeichert! Speichern?",
                            "Exit",
                            MessageBoxButtons.YesNoCancel,
                            MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                        saveAsToolStripMenuItem_Click(sender, e);
                    else if (dr == DialogResult.Cancel)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else
                        break;
                }
            }
            catch (Exception excMain)
            {
                showStdExceptionMessage(excMain);
            }
        }
        #endregion private void MVMainForm_FormClosing(object sender, FormClosingEventArgs e)


        //---------------------------------------------------------------------------------------------------
        #region private void pBoxMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        //---------------------------------------------------------------------------------------------------
        // substitue Paint in PictureBox, that is aged in Paint():
        //
        private void pBoxMain_Paint(object sender, 
                                    System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Repaints only the empty coordinate system. Plot data has been released after the
                // last drawn result, so a repaint triggered by the system shows axes without
                // curves until the next click recalculates them.
                Graphics g = e.Graphics; 
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);

                // drawingSetup must run first: it replaces mvFormGraphics, which
                // drawCoordinateSystem then uses.
                drawingSetup(g);
                drawCoordinateSystem(g); 

                g.Flush();
                }
            catch (Exception excMain)
            {
                showStdExceptionMessage(excMain, "Fehler beim Berechnen und Zeichnen!");
            }
        }
        #endregion private void pBoxMain_Paint(object sender, System.Windows.Forms.PaintEventArgs e)




        //---------------------------------------------------------------------------------------------------
        #region private void pBoxMain_PaintOnClick_Start(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // PictureBox PaintOnClick Method - runs in the Mainthread and precalcs before starting 
        // background worker for the real calculation
        private void pBoxMain_PaintOnClick_Start(object sender,
                                                 System.EventArgs e)
        {
            String excStr = String.Empty;

            try
            {
                // Starts nothing while questionForCancellation yields true, so a second
                // calculation never runs next to a busy one.
                if (questionForCancellation())
                    return;

                // Binds the current mvModel and the DRAW_PICTUREBOX purpose.
                // dataCalculationActionWorker later uses that purpose to route the result to
                // pBoxMain_PaintOnClick_Continued.
                MVFormMain.MVCalculationObjPassed mvObjPassed
                   = new MVFormMain.MVCalculationObjPassed
                                       (mvModel, 
                                        MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_PICTUREBOX);

                // Returns at once; the wait cursor set here stays until a Continued method calls
                // dialogIsEnabled(true).
                startCalculationActionWorkerTask(mvObjPassed);

            }

            catch (Exception excMain)
            {
                // If starting failed, this restores the cursor that
                // startCalculationActionWorkerTask may already have switched to the wait cursor.
                dialogIsEnabled(true);
                showStdExceptionMessage(excMain,
                                        "Fehler beim Berechnen und Zeichnen!");
            }

            if (excStr.Length > 0)
                MessageBox.Show(
                    excStr,
                    "Fehler",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);

        }
        #endregion private void pBoxMain_PaintOnClick(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void pBoxMain_PaintOnClick_Continued(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // PictureBox PaintOnClick Method - called as continued method from the worker-thread
        // Method of the Main-Thread 
        //
        private void pBoxMain_PaintOnClick_Continued(MVFormMain.MVCalculationObjPassed mvObj)
        {
            // The errors collected by the worker: at most Const_MaxPlotErrorsToShow plot texts
            // plus a count line, possibly prefixed by the worker's own exception text. They are
            // shown after drawing.
            String excStr = mvObj.excStr;

            try
            {
                // Runs on the UI thread through BeginInvoke. The cursor is restored first, so a
                // later drawing failure cannot leave the wait cursor behind.
                dialogIsEnabled(true);
                // after having calculated the plot-values in plotCalculationActionWorker()
                // we only can draw the values and the plots and the legend in the MainThread;
                // this would cause heavy delay, if we lock the model-data 
                // as a substitute, make a copy of the model-data shared with the worker:
                // but this hasdone before. Task is ready for a "safe continue".
                //
                using Graphics g = pBoxMain.CreateGraphics();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);

                // Same sequence as Paint, followed by plots and legend from the worker's list.
                drawingSetup(g);
                drawCoordinateSystem(g);
                // After a user cancellation the list may be only partly computed, so only the axes
                // are drawn.
                if (mvObj.rc != MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER)
                {
                    // drawPlots skips every plot whose preparation left hasDrawableData false, so
                    // plots that failed are simply absent from the picture.
                    drawPlots(g, mvObj.mvPlotList);
                    drawLegend(g, mvObj.mvPlotList);
                }

                // release dynamic data in Warehouse
                releaseCalculatedPlotData(mvObj.mvPlotList);

                g.Flush();
            }
            catch (Exception excMain)
            {
                showStdExceptionMessage(excMain,
                                        "Fehler nach der Datenübernahme beim Zeichnen der einzelnen Plots!");
            }

            // Shown only after drawing, so the plots that did succeed are already visible behind
            // the message.
            if (excStr.Length > 0)
                MessageBox.Show(
                    excStr,
                    "Fehler",
                     MessageBoxButtons.OK,
                     MessageBoxIcon.Warning);

        }
        #endregion private void pBoxMain_PaintOnClick(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void pBoxMain_PaintOnResize(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // substitue Resize in PictureBox, that paints Graphics 
        //
        private void pBoxMain_PaintOnResize(object sender,
                                            System.EventArgs e)
        {
            try
            {
                // Redraws only the axes at the new size. Curves come back after the next click,
                // because their computed data has been released.
                using Graphics g = pBoxMain.CreateGraphics();
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.Clear(Color.White);

                drawingSetup(g);
                drawCoordinateSystem(g);

                g.Flush();
            }
            catch (Exception excMain)
            {
                showStdExceptionMessage(excMain,
                                        "Fehler beim Berechnen und Zeichnen!");
            }
        }
        #endregion private void pBoxMain_PaintOnResize(object sender, System.EventArgs e)




        //---------------------------------------------------------------------------------------------------
        #region private void drawingSetup(System.Drawing.Graphics g)
        //---------------------------------------------------------------------------------------------------
        // collectvalues and setups for further drawing
        //
        private void drawingSetup(System.Drawing.Graphics g)
        {
            // A new MVFormGraphics per draw binds the current mvModel.mvGraphics and pBoxMain, so
            // a model replaced by Open or New is used automatically, and the menu strip height is
            // passed on to its drawingSetup.
            mvFormGraphics = new MVFormGraphics(mvModel.mvGraphics, pBoxMain);
            mvFormGraphics.drawingSetup(menuStrip1.Height);
        }
        #endregion private void drawingSetup(System.Drawing.Graphics g)



        //---------------------------------------------------------------------------------------------------
        #region private void drawPlots(System.Drawing.Graphics g, List<MVSinglePlot> mvPlotList)
        //---------------------------------------------------------------------------------------------------
        // draw the various plots
        //
        private void drawPlots(System.Drawing.Graphics g,
                                 List<MVSinglePlot> mvPlotList)
        {
            // Only plots whose calculation left drawable data are drawn. They are drawn in list
            // order, so later plots paint over earlier ones where they overlap.
            foreach (MVSinglePlot mvPlot in mvPlotList)
                if (mvPlot.hasDrawableData)
                {
                    // Mappings need the MVMapDefinition cast and their own routine; functions and
                    // datasets share drawSinglePlot.
                    if (mvPlot.isMapping())
                        this.drawSinglePlot_Mapping(g, (MVMapDefinition)mvPlot);
                    else
                        this.drawSinglePlot(g, mvPlot);
                }

        }
        #endregion private void drawPlots(System.Drawing.Graphics g, List<MVSinglePlot> mvPlotList)



        //---------------------------------------------------------------------------------------------------
        #region private void drawSinglePlot(System.Drawing.Graphics g, MVSinglePlot mvPlot)
        //---------------------------------------------------------------------------------------------------
        // call drawSinglePlot() in MVFormGraphics()
        //
        private void drawSinglePlot(System.Drawing.Graphics g,
                                      MVSinglePlot mvPlot)
        {
            // Uses mvFormGraphics from the most recent drawingSetup call on this drawing pass.
            mvFormGraphics.drawSinglePlot(g, mvPlot);
        }
        #endregion private void drawSinglePlot(System.Drawing.Graphics g, MVSinglePlot mvPlot)



        //---------------------------------------------------------------------------------------------------
        #region private void drawSinglePlot_Mapping(System.Drawing.Graphics g, MVMapDefinition mvPlot)
        //---------------------------------------------------------------------------------------------------
        // call drawSinglePlot_Mapping() in MVFormGraphics()
        //
        private void drawSinglePlot_Mapping(System.Drawing.Graphics g,
                                              MVMapDefinition mvPlot)
        {
            mvFormGraphics.drawSinglePlot_Mapping(g, mvPlot);
        }
        #endregion private void drawSinglePlot_Mapping(System.Drawing.Graphics g, MVMapDefinition mvPlot)



        //---------------------------------------------------------------------------------------------------
        #region private void drawLegend(System.Drawing.Graphics g, List<MVSinglePlot> mvPlotList)
        //---------------------------------------------------------------------------------------------------
        // draw the legend of the plots
        //
        private void drawLegend(System.Drawing.Graphics g,
                                  List<MVSinglePlot> mvPlotList)
        {
            // Picks the legend style from the current model's coordinate-system type; a MAPPING
            // system uses the mapping legend.
            if (mvModel.mvGraphics.cs.csType != MVCoordSys.mvCSType.MAPPING)
                mvFormGraphics.drawLegend(g, mvPlotList);
            else
                mvFormGraphics.drawLegend_ForMappings(g, mvPlotList);
        }
        #endregion private void drawLegend(System.Drawing.Graphics g, List<MVSinglePlot> mvPlotList)



        //---------------------------------------------------------------------------------------------------
        #region private void drawCoordinateSystem(System.Drawing.Graphics g)
        //---------------------------------------------------------------------------------------------------
        // draw the coordinate systems of the plots
        //
        private void drawCoordinateSystem(System.Drawing.Graphics g)
        {
            // Needs mvFormGraphics, so drawingSetup must have run before it on the same pass.
            mvFormGraphics.drawCoordinateSystem(g);
        }
        #endregion private void drawCoordinateSystem(System.Drawing.Graphics g)



        //---------------------------------------------------------------------------------------------------
        #region private void releaseCalculatedPlotData(List<MVSinglePlot> mvPlotList) 
        // collective termination of calculated and dynamic data
        //
        private void releaseCalculatedPlotData(List<MVSinglePlot> mvPlotList)
        {
            // Runs after every drawn result. Afterwards the plots stay in the model but have
            // nothing to draw until a new calculation fills them again.
            foreach (MVSinglePlot plot in mvPlotList)
            {
                // With hasDrawableData false, drawPlots skips the plot until the next calculation.
                plot.hasDrawableData = false;
                plot.dataPt = null; // dynamic data of further calculation in plotCalculationData()
                // Mappings also hold U and V point arrays, which are cleared through the
                // MVMapDefinition cast.
                if (plot.isMapping())
                {
                    ((MVMapDefinition)plot).mapDataUPt = null;
                    ((MVMapDefinition)plot).mapDataVPt = null;
                }
            }
        }
        #endregion private void releaseCalculatedPlotData(List<MVSinglePlot> mvPlotList) 



        //---------------------------------------------------------------------------------------------------
        #region private void dialogIsEnabled(bool isEn)
        //---------------------------------------------------------------------------------------------------
        // Control of the cursor and the MainForm in case of longer calculations
        // Cancel is treated seperately, because further calls are not permitted within a running thread
        //
        private void dialogIsEnabled(bool isEn)
        {
            // False shows the wait cursor and true restores the cursor captured in the
            // constructor; the form itself stays enabled, which is why handlers check
            // questionForCancellation. Both directions then call MCTask.resetCtsAndToken, so it
            // runs right before a worker starts and again when a result comes back.
            this.Cursor = (isEn == true ? orgCursor : Cursors.WaitCursor);

            // reset in "old" (=current) worker-thread...
            MCTask.resetCtsAndToken();
        }
        #endregion private void dialogIsEnabled(bool isEn)



        //---------------------------------------------------------------------------------------------------
        #region void createLocalPlotList(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // creates a local working list that contain the plots to be calculated
        // this eliminates all locks on mvModel.mvSinglePlotList within the calculation 
        // and - as a trigger - prevents undesired changes to the plotlist that are 
        // not matching the expectation
        private void createLocalPlotList(MVCalculationObjPassed mvObj)
        {
            // Appends to the list held by mvObj, in the model's plot order; calcDataForPlots then
            // addresses the plots by their index in this list.
            List<MVSinglePlot> lmvPlotList = mvObj.mvPlotList;

            // Warehouse Userclass has no bliss of locks to be used in calculationActionWorker();
            // therefore it is not permittable to use the original userclass objects 
            // e.g. plots during the calculation; for that purpose a local list is created
            // that contains copies of the Userclass objects that survive (somehow staticly)

            foreach (MVSinglePlot mvPlot in mvModel.mvSinglePlotList)
            {
                // Functions and datasets are skipped in a MAPPING coordinate system. Mappings are
                // kept only in a MAPPING system whose x and y styles are both not logarithmic, so
                // a mapping under a logarithmic x axis is left out. Any other plot kind passes the
                // type checks, and all kinds are finally filtered by visibility.
                if (mvPlot.isFunction())
                {
                    if (mvObj.mvCalcParams.cs.csType == MVCoordSys.mvCSType.MAPPING)
                        continue;
                }
                else if (mvPlot.isDataset())
                {
                    if (mvObj.mvCalcParams.cs.csType == MVCoordSys.mvCSType.MAPPING)
                        continue;
                }
                else if (mvPlot.isMapping())
                {
                    if ((mvObj.mvCalcParams.cs.csType != MVCoordSys.mvCSType.MAPPING)
                        || (mvObj.mvCalcParams.cs.xStyle == MVCoordSys.mvCSStyle.LOGARITHM)
                        || (mvObj.mvCalcParams.cs.yStyle == MVCoordSys.mvCSStyle.LOGARITHM))
                        continue;
                }

                // enter into the local list
                //
                if (mvPlot.visible == true)
                    lmvPlotList.Add(mvPlot.getCopy());
            }
        }
        #endregion // void createLocalPlotList(MVCalculationObjPassed mvObj)



        //---------------------------------------------------------------------------------------------------
        #region private void setMVCalcParams(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // hook for the mvCalcParams field in MVCalculationObjPassed mvObj;
        // the parameters are already set in the constructor of MVCalculationObjPassed
        private void setMVCalcParams(MVCalculationObjPassed mvObj)
        {
            // Warehouse Userclass has no bliss of locks to be used in calculationActionWorker();
            // therefore it is not permittable to use the original userclass objects 
            // e.g. mvGraphics, used in plots e.g. during the calculation; 
            // We have decided to create a local object in MVCalculationObjPassed that
            // is handled as an additional parameter in the plot-calculation.
        }
        #endregion private void setMVCalcParams(MVCalculationObjPassed mvObj)




        //---------------------------------------------------------------------------------------------------
        #region void calcDataForPlots(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // calcs the plot values with the help of the static plotCalculationActionWorker()  method of the plots
        //
        void calcDataForPlots(MVCalculationObjPassed mvObj)
        {
            // Collects error texts from all worker tasks under lockObjectForErrorInfoStr; after
            // every task has finished it is stored in mvObj.excStr.
            String tmpStr = String.Empty;
            // Counts every failure, including those beyond the display cap, under the same lock as
            // tmpStr.
            int counter = 0;

            // Must run first. When the filtered list is empty the method returns without starting
            // tasks and leaves excStr as it was.
            createLocalPlotList(mvObj);
            Int32 nrOfPlots = mvObj.mvPlotList.Count;
            if (nrOfPlots == 0)
                return;

            setMVCalcParams(mvObj);

            // MVMainForm::calcDataForPlots()
            // parallelize with Tasks:
            // the number of tasks is given by the number of plots, 
            // and the Environment.ProcessorCount of the PC.



            // min-function is necessary, if the number of the plots is lower than the nr of processors 
            int lNrTasks = Math.Min(Math.Max(1, Environment.ProcessorCount), nrOfPlots);

            // init Tasks
            Task[] taskArr = new Task[lNrTasks];
            // The task count is min(max(1, ProcessorCount), nrOfPlots): 3 plots on 8 cores give 3
            // tasks, and 20 plots on 8 cores give 8. Each task keeps claiming plots until none are
            // left, so the work is shared out as it goes rather than in fixed blocks.
            for (int i = 0; i < taskArr.Length; i++)
                taskArr[i] = null;

            // some sync objects 
            object lockObjectForAdjusting = new object(),
                lockObjectForErrorInfoStr = new object();

            // more error-plots are not displayed (allways hoping, that users don't mind..)
            // defines errorinfo-items to be detected, only for optical reasons
            MVSinglePlot.MVSinglePlotError[] rcPlot = new MVSinglePlot.MVSinglePlotError[nrOfPlots];
            // plotTreated marks claimed indices, and rcPlot keeps each plot's result at the same
            // index; both are sized from nrOfPlots, which matches mvPlotList.Count.
            bool[] plotTreated = new bool[nrOfPlots];
            for (int i = 0; i < nrOfPlots; i++)
            {                                           // defines -(nrOfPlots) items
                rcPlot[i] = MVSinglePlot.MVSinglePlotError.UNDEF;
                plotTreated[i] = false;
            }




            // loop to start all tasks 
            //
            for (int taskNr = 0; taskNr < lNrTasks; taskNr++)
            {
                // all tasks or the calling task throw OperationCanceledException,
                // if cancellation is required
                // else break in each taskloop...
                //
                MCTask.throwIfCancellationRequested();

                // Every task shares this method's arrays, lock objects, counter and tmpStr through
                // the lambda. It is also started with MCTask.cancellationToken, so a token that is
                // already cancelled keeps the task from running at all.
                taskArr[taskNr] =
                    Task.Factory.StartNew(() =>
                    {
                        // i is both the outer loop index and the claim cursor. The inner search
                        // continues from i and stops on the claimed index, so rcPlot[i] below
                        // belongs to the plot just claimed.
                        int i;
                        MVSinglePlot plot;
                        string exceptionInfoString;

                        try
                        {
                            for (i = 0; i < nrOfPlots; i++)
                            {
                                // Reset so that a search which finds no free index leaves plot
                                // null and ends the task.
                                plot = null;

                                // Claiming happens atomically under lockObjectForAdjusting. With
                                // two tasks and plots 0 to 3, one task may take 0 and 2 and the
                                // other 1 and 3, but no index is ever taken twice.
                                lock (lockObjectForAdjusting)
                                {
                                    // loop and search for the first free index i
                                    //
                                    for (i = i; i < nrOfPlots; i++)
                                    {
                                        if (plotTreated[i] == false)
                                        {
                                            plotTreated[i] = true;
                                            plot = mvObj.mvPlotList[i];
                                            break;
                                        }
                                    }
                                }

                                // end of all treatment, if no plot available
                                //
                                if (plot == null)
                                    return;


                                /////////////////////////
                                // do the main action //
                                ///////////////////////
                                // now we can be sure, that we can allways change plot-data or some other data  
                                // in the tasks due to the following reasons:
                                //
                                //  * the mutual method MVSinglePlot::calculationActionWorker() doesn't change any global data 
                                //    due to the local environment in MVCalculationObjPassed
                                //
                                //  * the control-structure of this method assures 
                                //    that each item of the shared mvPlotList is sent uniquely 
                                //    to the various tasks by locking plotTreated
                                //
                                plot.dataPt = null;

                                // Cleared before preparation, so a plot that fails keeps no stale
                                // points and drawPlots skips it.
                                plot.hasDrawableData = false;
                                // prepareSinglePlot computes the plot's values from the shared
                                // mvCalcParams and returns its error code. Any text it reports
                                // counts as a failure, even together with NO_ERROR.
                                rcPlot[i] = plot.prepareSinglePlot(mvObj.mvCalcParams,
                                                                    out exceptionInfoString);
                                if ((rcPlot[i] != MVSinglePlot.MVSinglePlotError.NO_ERROR)
                                    || (exceptionInfoString.Length > 0))
                                {
                                    // A user cancellation ends this task quietly, without adding
                                    // an error text.
                                    if (rcPlot[i] == MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER)
                                        return;

                                    // this what was detected in the various tasks defines errorinfo-items to be displayed
                                    // with limited distribution :  only the first Const_MaxPlotErrorsToShow items.
                                    //
                                    Monitor.Enter(lockObjectForErrorInfoStr);
                                    // counter goes up for every failure, but only the first
                                    // Const_MaxPlotErrorsToShow failures add a text; the rest are
                                    // reported as a number once all tasks are done.
                                    if (++counter <= Const_MaxPlotErrorsToShow)
                                    {
                                        tmpStr += "Fehler [" + rcPlot[i] + "] in Plot [" + plot.name + "]:\r\n"
                                                  + exceptionInfoString + "\r\n\r\n";
                                    }
                                    Monitor.Exit(lockObjectForErrorInfoStr);
                                }
                            }
                        }
                        catch (Exception exc)       // Problem lokalisiert in calculationActionWorker() InitializationException,
                        {                           // FormatException, indexoutOfRange usw.
                                                    //
                            Monitor.Enter(lockObjectForErrorInfoStr);
                            // An exception that leaves the claim loop ends this task. It is
                            // counted like a plot error; a cancellation is written with the
                            // CANCELLED_BY_USER code instead of the exception message.
                            if (++counter <= Const_MaxPlotErrorsToShow)
                            {
                                if (MCTask.isOperationCanceledException(exc))
                                {
                                    tmpStr += "Exception [" + MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER + "] in Task!\r\n\r\n";
                                }
                                else
                                {
                                    tmpStr += "Exception [" + exc.Message + "] in Task!\r\n\r\n";
                                }
                            }
                            Monitor.Exit(lockObjectForErrorInfoStr);
                        }
                    }, // ends the unnamed public void pluggable method
                            MCTask.cancellationToken); // end of Task parameters
            }

            // wait for all tasks to be finished
            //
            MCTask.waitAll(taskArr);

            // Trailer for the suppressed errors: with 8 failures and a cap of 5, five texts are
            // kept and the trailer reports 3.
            if (counter > Const_MaxPlotErrorsToShow)
            {
                tmpStr += "... ... ... insgesamt noch ["
                           + (counter - Const_MaxPlotErrorsToShow).ToString()
                           + "] nicht angezeigte Fehler!";
            }

            // Stored before the final cancellation check, so the collected texts still reach the
            // Continued method when that check throws.
            mvObj.excStr = tmpStr;

            // required: all tasks or the calling task throw (only one) OperationCanceledException,
            // if cancellation is required
            //
            MCTask.throwIfCancellationRequested();
        }
        #endregion void calcDataForPlots()



        //---------------------------------------------------------------------------------------------------
        #region private bool questionForCancellation()
        //---------------------------------------------------------------------------------------------------
        // questions whether the calculation can be canceled
        //
        private bool questionForCancellation()
        {
            // Hands the current worker task to MCTask; every caller treats true as "abort this
            // action".
            return (MCTask.questionForCancellation(calculationActionWorker_Task, String.Empty));
        }
        #endregion private bool questionForCancellation()



        //---------------------------------------------------------------------------------------------------
        #region private void startCalculationActionWorkerTask(MVCalculationObjPassed mvObjPassed)
        //---------------------------------------------------------------------------------------------------
        // starts Calculation for Data() in the worker-Task (not in the MainThread)
        //
        private void startCalculationActionWorkerTask(MVFormMain.MVCalculationObjPassed mvObjPassed)
        {
            // dialogIsEnabled(false) also calls MCTask.resetCtsAndToken, and this happens before
            // StartNew reads MCTask.cancellationToken for the new task.
            dialogIsEnabled(false);

            // The reference is kept so questionForCancellation can see a running calculation; each
            // new start overwrites it.
            calculationActionWorker_Task = Task.Factory.StartNew(() =>
                                                                    { dataCalculationActionWorker(mvObjPassed); },
                                                                  MCTask.cancellationToken);
        }
        #endregion private void startCalculationActionWorkerTask(MVCalculationObjPassed mvObjPassed)



        //---------------------------------------------------------------------------------------------------
        #region private void dataCalculationActionWorker(object obj_para)
        //---------------------------------------------------------------------------------------------------
        // // performs the real calculation and calls the continued method of the three  purposes  
        //   and calls the fourth purpose - error purpose 'cancel' in the MainThread in the Continued method
        //
        private void dataCalculationActionWorker(object obj_para)
        {
            // Runs on a pool thread. It touches no control directly and hands every outcome back
            // to the UI thread through BeginInvoke.
            MVFormMain.MVCalculationObjPassed mvObj = (MVFormMain.MVCalculationObjPassed)obj_para;
            try
            {
                // Starts as NO_ERROR, and only an exception escaping calcDataForPlots changes it.
                // Per-plot failures leave rc at NO_ERROR and travel only in excStr.
                mvObj.rc = MVSinglePlot.MVSinglePlotError.NO_ERROR;    // rc is used as the error-code
                calcDataForPlots(mvObj);
            }

            catch (Exception exc)
            {
                // An OperationCanceledException, as recognised by MCTask, becomes
                // CANCELLED_BY_USER, which makes the Continued methods skip plot drawing; anything
                // else becomes EXCEPTION.
                if (MCTask.isOperationCanceledException(exc))
                    mvObj.rc = MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER;
                else
                    mvObj.rc = MVSinglePlot.MVSinglePlotError.EXCEPTION;

                // Puts the code and message in front of any texts the tasks already collected:
                // "[EXCEPTION]:", the message, a blank line, then the plot errors.
                mvObj.excStr = "[" + mvObj.rc.ToString() + "]:\r\n"
                               + exc.Message
                               + "\r\n\r\n" + mvObj.excStr;
            }

            // The purpose set by the Start handler selects the Continued method. BeginInvoke
            // queues it on the UI thread and returns, so this task ends without waiting for the
            // drawing.
            switch (mvObj.purpose)
            {
                case MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_PICTUREBOX:
                    this.BeginInvoke(new actionWorkerResultContinueDelegate
                                            (pBoxMain_PaintOnClick_Continued),
                                      mvObj);
                    break;

                case MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_EMFFILE:
                    this.BeginInvoke(new actionWorkerResultContinueDelegate
                                            (editExportEmfMenuItem_Click_Continued),
                                      mvObj);
                    break;

                case MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_EMFCLIPBOARD:
                    this.BeginInvoke(new actionWorkerResultContinueDelegate
                                            (editCopyEmfMenuItem_Click_Continued),
                                      mvObj);
                    break;

                // An unknown purpose gets rc UNDEF and is routed to cancelledThread_Continued,
                // which restores the cursor and shows the text.
                default:
                    mvObj.rc = MVSinglePlot.MVSinglePlotError.UNDEF;
                    mvObj.excStr = "[" + mvObj.rc.ToString() + "]:\n" +
                                   "Unvorhergesehener Fall aufgetreten! - keine der Berechnung anschließende Methode!"
                                   + "\r\n\r\n" + mvObj.excStr;
                    this.BeginInvoke(new actionWorkerResultContinueDelegate
                                            (cancelledThread_Continued),
                                      mvObj);
                    break;
            }
        }
        #endregion private void dataCalculationActionWorker(object obj_para)



        //---------------------------------------------------------------------------------------------------
        #region private void cancelledThread_Continued(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // Thread-Continued-Target 
        //
        private void cancelledThread_Continued(MVFormMain.MVCalculationObjPassed mvObj)
        {
            try
            {
                // Restores the cursor before any message box appears.
                dialogIsEnabled(true);  // here: shared ressources of Worker-Thread 
                                        // can be used in MainThread again

                MVSinglePlot.MVSinglePlotError rc = mvObj.rc;
                String excStr = mvObj.excStr;
                MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose purpose = mvObj.purpose;

                // NO_ERROR shows nothing. Otherwise the order of checks picks the text:
                // cancellation first, then an empty excStr naming the purpose, then the other
                // codes and EXCEPTION, both with excStr. With UNDEF from an unknown purpose,
                // excStr is never empty, so the third branch is taken.
                if (rc != MVSinglePlot.MVSinglePlotError.NO_ERROR)
                {
                    // Result: breaking calc-Thread with Fehlercode rc
                    //
                    if (rc == MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER)
                    {
                        MessageBox.Show("Berechnung kehrt mit Fehlercode zurück!\r\n[ rc = " + rc + "]",
                                          "Fehler aufgetreten!",
                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (excStr.Length == 0)
                    {
                        MessageBox.Show("Berechnung [" + purpose.ToString() + "] kehrt mit Fehlercode zurück!\r\n[ rc = " + rc + "]",
                                          "Fehler aufgetreten!",
                                          MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    }
                    else if (rc != MVSinglePlot.MVSinglePlotError.EXCEPTION)
                    {
                        MessageBox.Show(
                                "Exception mit Fehler [ rc = " + rc + "] aufgetreten!\r\n\r\n[" + excStr + "]",
                                "Fehler",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);
                    }
                    else
                    {
                        MessageBox.Show(
                                "Exception [ rc = " + rc + "] aufgetreten!\r\n\r\n[" + excStr + "]",
                                "Fehler",
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void cancelledThread_Continued(MVCalculationObjPassed mvObj) 




        //---------------------------------------------------------------------------------------------------
        #region private void definitionsMenuItems_Click(object sender, EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Open the settings-dialogs
        // update local data, if something was changed
        //
        private void definitionsMenuItems_Click(object sender,
                                                EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // Stays null for any sender not listed below, and then no dialog is shown.
                Form mvDialog = null;

                //
                // generate the initial Dialog-Object and call it
                //

                if (sender == functionsToolStripMenuItem)
                    mvDialog
                    = new MVFormFunction(this, mvModel, mvModel.mvSinglePlotList);
                else if (sender == calculatorToolStripMenuItem)
                    mvDialog
                    = new MVFormCalculator(this, mvModel,
                                             mvModel.mvSinglePlotList,
                                             mvModel.mcScalarList);
                else if (sender == coSystemToolStripMenuItem)
                    mvDialog
                    = new MVFormCosys(this, mvModel,
                                        mvModel.mvGraphics.cs, mvModel.csList);
                else if (sender == constantsToolStripMenuItem)
                    mvDialog
                    = new MVFormConstants(this, mvModel,
                                            mvModel.mvSinglePlotList,
                                            mvModel.mcScalarList);
                else if (sender == datasetsToolStripMenuItem)
                    mvDialog
                    = new MVFormDataset(this, mvModel.mvSinglePlotList);
                else if (sender == apperanceToolStripMenuItem)
                    mvDialog
                    = new MVFormAppearance(this, mvModel.mvSinglePlotList);
                else if (sender == legendToolStripMenuItem)
                    mvDialog
                    = new MVFormLegend(this, mvModel.mvSinglePlotList,
                                            mvModel.mvGraphics.mvSettings);
                else if (sender == mappingToolStripMenuItem)
                    mvDialog
                    = new MVFormMapping(this, mvModel, mvModel.mvSinglePlotList);


                //
                // call the created dialog
                //
                if (mvDialog != null)
                    using (mvDialog)
                        if (mvDialog.ShowDialog() == DialogResult.OK)
                        {
                            // Only OK marks the model as changed; Cancel leaves savedFlag and the
                            // picture untouched.
                            savedFlag = false;

                            // Invalidating with children triggers pBoxMain's Paint, which redraws only
                            // the axes; curves need a click to be recalculated with the new
                            // definitions.
                            this.Invalidate(true);
                        }

            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void definitionsMenuItems_Click(object sender, EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void openToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Load existing File  and view the initial picture in PictureBox (in class MVMainForm)
        //
        private void openToolStripMenuItem_Click(object sender,
                                                 System.EventArgs e)
        {
            // Declared outside try so that finally closes the reader on every path, including the
            // many early returns on format errors.
            BinaryReader ioStream = null;

            try
            {
                if (questionForCancellation())
                    return;

                // Backup check
                //
                if (savedFlag == false)
                {
                    // Only Yes continues, since the unsaved model would be replaced.
                    DialogResult dr = MessageBox.Show(
                                            "Datei noch nicht gespeichert! Fortfahren?",
                                            "Backup",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                        return;
                }

                // Load
                //
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // binaere Datei öffnen

                    // fPath follows only once the file's model has replaced mvModel, so Save
                    // never writes the old model over a rejected file.
                    // The BinaryReader created next wraps this stream, and closing the reader in
                    // finally closes the file too.
                    FileStream ioFileStream
                        = new FileStream(openFileDialog1.FileName, 
                                FileMode.OpenOrCreate,
                                FileAccess.Read);

                    ioStream = new BinaryReader(ioFileStream);
                    // The file is read into local models and only assigned to mvModel after a
                    // model record has been read without error, so a failed read leaves the
                    // current model in place.
                    MVModel lMVModel = new MVModel();
                    // Stays null unless the file-version record carries main version
                    // Const_Version1_MainVersionNr; in that case the model record is read by the
                    // IxleNia_Version1 reader and then converted.
                    IxleNia_Version1.MVModel lMVModel_v1 = null;
                    bool lLimitationsRemovedInFile = true;
                    String readInfoString;
                    // Two int slots, zeroed here and filled by the readers and the import bridge,
                    // then turned into a notice by getReadInfoStringAboutDroppedObjects.
                    int[] readInfoArray = new int[2];


                    for (int i = 0; i < readInfoArray.Length; i++)
                        readInfoArray[i] = 0;

                    // files must contain more than one item, i.e. length > sizeof(int)
                    if (ioFileStream.Length > 0)
                    {
                        // An empty file is silently ignored. Otherwise records are read as an
                        // Int32 identifier followed by that record's body, until FID_END.
                        MVc2FileFid newIdent = (MVc2FileFid)ioStream.ReadInt32();
                        // Save writes the order FILE_VERSION, CODE_VERSION, MODEL, END. The
                        // version record must come before the model record, because it decides
                        // which reader handles the model.
                        while (newIdent != MVc2FileFid.FID_END)
                        {
                            switch (newIdent)
                            {
                                case MVc2FileFid.FID_END:
                                    {
                                        break;
                                    }

                                // Three checks in order: readable, meant for this application, and
                                // not newer than the current file format. Each failure shows a
                                // message and aborts the whole open.
                                case MVc2FileFid.FID_IXLENIA_FILE_VERSION:
                                    {
                                        MVVersionNumber vnLoc = new MVVersionNumber();
                                        if (vnLoc.readFromFile(ioStream) == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei! - Datenformat unbekannt!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        else if (vnLoc.isThisApplication() == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei!\n\n" +
                                                "Die Datei ist nicht für diese Anwendung!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        else if (MVVersionNumber.VersionCompare(vnLoc, MVUpwardPortables.mvVersionNumber_currentFileFormat) > 0)
                                        {
                                            // VersionCompare above 0 means the file's format is
                                            // newer than mvVersionNumber_currentFileFormat; equal
                                            // or older formats pass.
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei!\n\n" +
                                                "Das Dateiformat ist von einer neueren, höheren Version und kann nicht eingelesen werden."
                                                + " " +
                                                "Installieren Sie zuerst eine neuere Version von IxleNia, mindestens aber "
                                                + vnLoc.getVersionString() + ", um diese Datei lesen zu können.",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Information);
                                            return;
                                        }
                                        else if (vnLoc.getMainVersionNr() == Const_Version1_MainVersionNr)
                                            lMVModel_v1 = new IxleNia_Version1.MVModel();
                                        // Any other accepted main version leaves lMVModel_v1 null,
                                        // and the current-format reader handles the model record.
                                        break;
                                    }

                                case MVc2FileFid.FID_IXLENIA_CODE_VERSION:
                                    {
                                        // The code version only has to be readable; its value does
                                        // not influence loading.
                                        MVVersionNumber vnLocCode = new MVVersionNumber();
                                        if (vnLocCode.readFromFile(ioStream) == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei! - Datenformat unbekannt!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        break;
                                    }

                                case MVc2FileFid.FID_IXLENIA_MODEL:
                                    {
                                        // Version-1 path: read with the old reader, then
                                        // ImportIxleNia1_TransferBridge.transfer fills the fresh
                                        // lMVModel and returns readInfoString for the error box.
                                        if (lMVModel_v1 != null)
                                        {
                                            if (lMVModel_v1.readFromFile(ioStream) == false)
                                            {
                                                MessageBox.Show(
                                                    "Fehler beim Lesen der Datei aus einer alten Version! - unbekanntes Datenformat!",
                                                    "Fehler",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning);
                                                return;
                                            }

                                            ImportIxleNia1_TransferBridge.ImportIxleNia1Error localRc
                                                     = ImportIxleNia1_TransferBridge.transfer(lMVModel, lMVModel_v1,
                                                                                           lLimitationsRemovedInFile, readInfoArray,
                                                                                           out readInfoString);
                                            if (localRc != ImportIxleNia1_TransferBridge.ImportIxleNia1Error.NO_ERROR)
                                            {
                                                MessageBox.Show(
                                                           "Fehler beim Lesen und Umwandeln der Datei aus einer alten Version!"
                                                           + "\r\n\n"
                                                           + "rc=\t[" + localRc.ToString() + "]\r\n"
                                                           + "msg=\t[" + readInfoString + "]",
                                                           "Fehler",
                                                           MessageBoxButtons.OKCancel,
                                                           MessageBoxIcon.Warning);
                                                return;
                                            }
                                            mvModel = lMVModel;
                                            fPath = openFileDialog1.FileName;
                                        }
                                        else
                                        {
                                            // The current-format path reads straight into lMVModel
                                            // and records dropped objects in readInfoArray.
                                            if (lMVModel.readFromFile(ioStream, readInfoArray) == false)
                                            {
                                                MessageBox.Show(
                                                    "Fehler beim Lesen der Datei! - unbekanntes Datenformat!",
                                                    "Fehler",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning);
                                                return;
                                            }
                                            mvModel = lMVModel;
                                            fPath = openFileDialog1.FileName;
                                        }
                                        break;
                                    }

                                // Any other identifier, including the first int of a file in some
                                // other format, aborts with a message.
                                default:    // unknown ident, e.g.: end without ident FID_END=999
                                    {
                                        MessageBox.Show(
                                            "Fehler beim Lesen der Datei!" +
                                            "\r\n" +
                                            "Unbekanntes Datenelement!",
                                            "Fehler",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }
                            }
                            // Reading past the end of a file that lacks FID_END throws, and the
                            // catch below reports it.
                            newIdent = (MVc2FileFid)ioStream.ReadInt32();
                        }

                        // file was openend correctly, the ware house is correct
                        //
                        savedFlag = true;

                        // readInfoString is reused for the dropped-object notice built from
                        // readInfoArray; an empty result shows nothing.
                        readInfoString = MVModel.getReadInfoStringAboutDroppedObjects(readInfoArray);
                        if (readInfoString.Length > 0)
                        {
                            MessageBox.Show(
                                "Folgende Hinweise zum durchgeführten Lesevorgang:\r\n\n" + readInfoString,
                                "Hinweis!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }

                        // open the comment dialog, if requested
                        if (mvModel.mvComment.openCommentDialogAtLoad)
                            commentToolStripMenuItem_Click(sender, e);

                        // draw from here
                        this.pBoxMain_PaintOnClick_Start(this, null);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions from reading, a truncated file included, end here; mvModel is
                // replaced only once a model record has been read completely.
                showStdExceptionMessage(exc,
                                        "Fehler beim Öffnen der Datei!");
            }

            finally
            {
                if (ioStream != null)
                    ioStream.Close();
                ioStream = null;
            }
        }
        #endregion private void openToolStripMenuItem_Click(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Save ini-File under given filename - a further click on SAVE will use this filename
        //
        private void saveAsToolStripMenuItem_Click(object sender,
                                                   System.EventArgs e)
        {
            if (questionForCancellation())
                return;

            // Pre-fills the dialog with the current path, if there is one.
            saveFileDialog1.FileName = fPath;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // fPath is set before saving, so Save writes to the new name and the title shows
                // it.
                fPath = saveFileDialog1.FileName;
                // Save with fPath set never calls back into this method, so the two handlers
                // cannot recurse into each other.
                saveToolStripMenuItem_Click(sender, e);
            }
        }
        #endregion private void saveAsToolStripMenuItem_Click(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void newToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // New Dialog and reset of ini-Filename
        //
        private void newToolStripMenuItem_Click(object sender,
                                                System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // Backup check
                //
                if (savedFlag == false)
                {
                    DialogResult dr = MessageBox.Show(
                                            "Datei noch nicht gespeichert! Fortfahren?",
                                            "Backup",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                        return;
                }

                // Reset
                //
                mvModel.Clear();
                // After the old model's Clear, a fresh instance takes its place.
                mvModel = new MVModel();
                // Cleared before savedFlag is set, so the title drops the old path.
                fPath = null;

                // Flag init
                //
                savedFlag = true;
                // Repaints the axes for the new, default model.
                this.Invalidate(true);
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc,
                                        "Fehler beim Anlegen eines neuen Modells!");
            }
        }
        #endregion private void newToolStripMenuItem_Click(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Save ini-File under given filename
        //
        private void saveToolStripMenuItem_Click(object sender,
                                                 System.EventArgs e)
        {
            BinaryWriter ioStream = null;

            try
            {
                if (questionForCancellation())
                    return;

                // Without a path the user is sent to Save As, which comes back here with fPath
                // set.
                if (fPath != null)
                {
                    // binaere Datei öffnen

                    ioStream
                        = new BinaryWriter(new FileStream(fPath,
                                                FileMode.OpenOrCreate,
                                                FileAccess.Write));

                    // The record layout the readers expect: the FILE_VERSION id and version, the
                    // CODE_VERSION id and version, the MODEL id and model body, then FID_END. Each
                    // id is a 4-byte int.
                    ioStream.Write((int)MVc2FileFid.FID_IXLENIA_FILE_VERSION);
                    MVUpwardPortables.mvVersionNumber_currentFileFormat.writeToFile(ioStream);
                    ioStream.Write((int)MVc2FileFid.FID_IXLENIA_CODE_VERSION);
                    MVUpwardPortables.mvVersionNumber_currentCode.writeToFile(ioStream);
                    ioStream.Write((int)MVc2FileFid.FID_IXLENIA_MODEL);

                    // The model body follows its identifier directly and no length is stored, so
                    // the reader must consume exactly what writeToFile produces.
                    mvModel.writeToFile(ioStream);

                    ioStream.Write((int)MVc2FileFid.FID_END);
                    ioStream.Flush();

                    // Reached only when all writes succeeded; an exception leaves the model marked
                    // as unsaved.
                    savedFlag = true;
                }

                else  // no filename selected - go to save-as-dialog
                   saveAsToolStripMenuItem_Click(sender, e);
            }

            catch (Exception exc)
            {
                showStdExceptionMessage(exc, "Fehler beim Speichern!");
            }

            finally
            {
                // Closing the writer also closes the FileStream it wraps.
                if (ioStream != null)
                    ioStream.Close();
                ioStream = null;
            }
        }
        #endregion private void saveToolStripMenuItem_Click(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void commentToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Comment Dialog
        //
        private void commentToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // Edits mvModel.mvComment in a modal dialog; OK marks the model as unsaved, and no
                // redraw is triggered.
                using (MVFormComment cFormComment = new MVFormComment(this, mvModel.mvComment))
                    if (cFormComment.ShowDialog() == DialogResult.OK)
                    {
                        savedFlag = false;
                    }
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void commentToolStripMenuItem_Click(object sender, System.EventArgs e)



        //---------------------------------------------------------------------------------------------------
        #region private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Exit Program: full stop
        //
        private void exitToolStripMenuItem_Click(object sender,
                                                 System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // Backup check
                //
                if (savedFlag == false)
                {
                    DialogResult dr = MessageBox.Show(
                                            "Datei noch nicht gespeichert! Fortfahren?",
                                            "Backup",
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Question);
                    if (dr != DialogResult.Yes)
                        return;
                }
                // Marked as saved so the FormClosing handler raised by Close does not ask again
                // after the user chose to discard.
                savedFlag = true;
                this.Close();
                Application.Exit();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void exitToolStripMenuItem_Click(object sender, System.EventArgs e)




        //---------------------------------------------------------------------------------------------------
        #region private void loadToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Load existing File in existing model: Add datafile list collection and data 
        // view the initial picture in PictureBox (in class MVMainForm)
        //
        private void loadToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            BinaryReader ioStream = null;

            try
            {
                // Unlike Open there is no unsaved-changes question: the current model is kept and
                // extended, not replaced.
                if (questionForCancellation())
                    return;

                // Load
                //
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // binaere Datei öffnen

                    FileStream ioFileStream
                        = new FileStream(openFileDialog1.FileName,
                                FileMode.OpenOrCreate,
                                FileAccess.Read);

                    // The reader wraps the file stream; closing it in finally closes the file on
                    // every path.
                    ioStream = new BinaryReader(ioFileStream);
                    // Everything is read into this separate model, which is merged into mvModel
                    // only after the whole file was read without error.
                    MVModel lMVModel = new MVModel();
                    IxleNia_Version1.MVModel lMVModel_v1 = null;
                    bool lLimitationsRemovedInFile = true;
                    String readInfoString;
                    int[] readInfoArray = new int[2];

                    for (int i = 0; i < readInfoArray.Length; i++)
                        readInfoArray[i] = 0;

                    // files must contain more than one item, i.e. length > sizeof(int)
                    if (ioFileStream.Length > 0)
                    {
                        // Same record loop as Open: an Int32 identifier, then its record, until
                        // FID_END.
                        MVc2FileFid newIdent = (MVc2FileFid)ioStream.ReadInt32();
                        while (newIdent != MVc2FileFid.FID_END)
                        {
                            switch (newIdent)
                            {
                                case MVc2FileFid.FID_END:
                                    {
                                        break;
                                    }

                                // Same three checks as Open; a failure aborts before anything is
                                // merged, so mvModel stays untouched.
                                case MVc2FileFid.FID_IXLENIA_FILE_VERSION:
                                    {
                                        MVVersionNumber vnLoc = new MVVersionNumber();
                                        if (vnLoc.readFromFile(ioStream) == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei! - Datenformat unbekannt!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        else if (vnLoc.isThisApplication() == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei!\n\n" +
                                                "Die Datei ist nicht für diese Anwendung!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        else if (MVVersionNumber.VersionCompare(vnLoc, MVUpwardPortables.mvVersionNumber_currentFileFormat) > 0)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei!\n\n" +
                                                "Das Dateiformat ist von einer neueren, höheren Version und kann nicht eingelesen werden."
                                                + " " +
                                                "Installieren Sie zuerst eine neuere Version von IxleNia, mindestens aber "
                                                + vnLoc.getVersionString() + ", um diese Datei lesen zu können.",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Information);
                                            return;
                                        }
                                        else if (vnLoc.getMainVersionNr() == Const_Version1_MainVersionNr)
                                            lMVModel_v1 = new IxleNia_Version1.MVModel();
                                        break;
                                    }

                                // As in Open, the code version only has to be readable.
                                case MVc2FileFid.FID_IXLENIA_CODE_VERSION:
                                    {
                                        MVVersionNumber vnLocCode = new MVVersionNumber();
                                        if (vnLocCode.readFromFile(ioStream) == false)
                                        {
                                            MessageBox.Show(
                                                "Fehler beim Lesen der Datei! - Datenformat unbekannt!",
                                                "Fehler",
                                                MessageBoxButtons.OKCancel,
                                                MessageBoxIcon.Warning);
                                            return;
                                        }
                                        break;
                                    }

                                case MVc2FileFid.FID_IXLENIA_MODEL:
                                    {
                                        // A version-1 file is converted into lMVModel by the
                                        // bridge, and a current file is read into it directly;
                                        // either way lMVModel is what AddAndMerge receives.
                                        if (lMVModel_v1 != null)
                                        {
                                            if (lMVModel_v1.readFromFile(ioStream) == false)
                                            {
                                                MessageBox.Show(
                                                    "Fehler beim Lesen der Datei aus einer alten Version! - unbekanntes Datenformat!",
                                                    "Fehler",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning);
                                                return;
                                            }

                                            // Holds the bridge's message for the error box,
                                            // leaving readInfoString free for the dropped-object
                                            // notice.
                                            String resultStr;
                                            ImportIxleNia1_TransferBridge.ImportIxleNia1Error localRc
                                                = ImportIxleNia1_TransferBridge.transfer(lMVModel, lMVModel_v1,
                                                                                      lLimitationsRemovedInFile, readInfoArray,
                                                                                      out resultStr);
                                            if (localRc != ImportIxleNia1_TransferBridge.ImportIxleNia1Error.NO_ERROR)
                                            {
                                                MessageBox.Show(
                                                           "Fehler beim Lesen und Umwandeln der Datei aus einer alten Version!"
                                                           + "\r\n\n"
                                                           + "rc=\t[" + localRc.ToString() + "]\r\n"
                                                           + "msg=\t[" + resultStr + "]",
                                                           "Fehler",
                                                           MessageBoxButtons.OKCancel,
                                                           MessageBoxIcon.Warning);
                                                return;
                                            }
                                        }
                                        else
                                        {
                                            if (lMVModel.readFromFile(ioStream, readInfoArray) == false)
                                            {
                                                MessageBox.Show(
                                                    "Fehler beim Lesen der Datei! - unbekanntes Datenformat!",
                                                    "Fehler",
                                                    MessageBoxButtons.OKCancel,
                                                    MessageBoxIcon.Warning);
                                                return;
                                            }

                                        }
                                        break;
                                    }

                                // Any other identifier aborts before merging.
                                default:    // unknown ident, e.g.: end without ident FID_END=999
                                    {
                                        MessageBox.Show(
                                            "Fehler beim Lesen der Datei!" +
                                            "\r\n" +
                                            "Unbekanntes Datenelement!",
                                            "Fehler",
                                            MessageBoxButtons.OKCancel,
                                            MessageBoxIcon.Warning);
                                        return;
                                    }
                            }
                            // Reading past the end of a file without FID_END throws into the catch
                            // below, and nothing is merged.
                            newIdent = (MVc2FileFid)ioStream.ReadInt32();
                        }

                        // file was openend correctly, the ware house is correct
                        //
                        savedFlag = false;


                        // Runs after savedFlag was cleared, since the merged model matches no
                        // file. readInfoArray already holds the counts from reading; AddAndMerge
                        // receives it too, and the combined result becomes one notice.
                        mvModel.AddAndMerge(lMVModel, readInfoArray, lLimitationsRemovedInFile);

                        readInfoString = MVModel.getReadInfoStringAboutDroppedObjects(readInfoArray);
                        if (readInfoString.Length > 0)
                        {
                            MessageBox.Show(
                                "Folgende Hinweise zum durchgeführten Laden:\r\n\n" + readInfoString,
                                "Hinweis!",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
                        }

                        // open the comment dialog, if requested
                        if (lMVModel.mvComment.openCommentDialogAtLoad)
                            commentToolStripMenuItem_Click(sender, e);

                        // draw from here
                        this.pBoxMain_PaintOnClick_Start(this, null);
                    }
                }
            }
            catch (Exception exc)
            {
                // A failed merge load is reported; the new data is merged only after the file was
                // read completely.
                showStdExceptionMessage(exc,
                                        "Fehler beim Laden zusätzlicher Daten!");
            }

            finally
            {
                if (ioStream != null)
                    ioStream.Close();
                ioStream = null;
            }
        }
        #endregion private void loadToolStripMenuItem_Click(object sender, System.EventArgs e)


        //---------------------------------------------------------------------------------------------------
        #region private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Help-button
        //
        private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the help file by name; any failure goes through the standard exception
                // message.
                Help.ShowHelp(this, "MVc2Help.chm");
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void helpToolStripMenuItem_Click(object sender, System.EventArgs e)


        //---------------------------------------------------------------------------------------------------
        #region private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // About-button
        // dialog non-mandatory 
        //
        private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // Modal information dialog; its result is ignored.
                using (MVFormAbout cFormAbout = new MVFormAbout())
                    cFormAbout.ShowDialog();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }
        #endregion private void aboutToolStripMenuItem_Click(object sender, System.EventArgs e)





        //---------------------------------------------------------------------------------------------------
        #region private void editExportEmfMenuItem_Click(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Edit - Export - creat emf (enhanced meta file), view the initial picture in PictureBox  
        // Start
        //
        private void editExportEmfMenuItem_Click_Start(object sender,
                                                       System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // The target file is chosen before the calculation, so cancelling the dialog
                // starts nothing.
                if (saveFileDialog2.ShowDialog() == DialogResult.OK)
                {
                    MVFormMain.MVCalculationObjPassed mvObjPassed
                       = new MVFormMain.MVCalculationObjPassed
                                           (mvModel,
                                            MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose
                                                    .DRAW_EMFFILE);
                    // The worker does not read fileName; it only carries the name to
                    // editExportEmfMenuItem_Click_Continued.
                    mvObjPassed.fileName = saveFileDialog2.FileName;
                    startCalculationActionWorkerTask(mvObjPassed);
                }
            }
            catch (Exception exc)
            {
                // Restores the cursor if the worker could not be started.
                dialogIsEnabled(true);
                showStdExceptionMessage(exc,
                                        "Fehler beim Exportieren!");
            }
        }
        #endregion private void editExportEmfMenuItem_Click(object sender, System.EventArgs e)


        //---------------------------------------------------------------------------------------------------
        #region private void editExportEmfMenuItem_Click_Continued(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // Edit - Export - creat emf (enhanced meta file), view the initial picture in PictureBox 
        // Continued - calculation Thread was finished
        //
        private void editExportEmfMenuItem_Click_Continued
                                     (MVFormMain.MVCalculationObjPassed mvObj)
        {
            try
            {
                dialogIsEnabled(true);

                // Nothing is written after a cancellation. Afterwards
                // pBoxMain_PaintOnClick_Continued draws the result on screen, shows collected
                // errors and releases the plot data, so the export must happen before that call.
                if (mvObj.rc != MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER)
                {
                    IntPtr g_handle;
                    // The picture box's device context is the reference for the metafile's
                    // resolution, and its ClientRectangle in pixels is the frame, so the file has
                    // the on-screen size.
                    using Graphics g = pBoxMain.CreateGraphics();

                    // handle Pictureboxgraphics in order to create the correct Image-FileFormat
                    g_handle = g.GetHdc();
                    // EmfPlusDual records GDI+ records together with plain GDI equivalents; the
                    // last argument is the metafile's description text.
                    using Image im = new Metafile(mvObj.fileName,
                                            g_handle,
                                            pBoxMain.ClientRectangle,
                                            MetafileFrameUnit.Pixel,
                                            EmfType.EmfPlusDual,
                                            "MVGraphics_2.0");

                    // handle Image
                    using Graphics gIm = Graphics.FromImage(im);
                    gIm.SmoothingMode = SmoothingMode.AntiAlias;
                    gIm.Clear(Color.White);

                    // mvFormGraphics is rebuilt from pBoxMain here, so the layout follows the
                    // picture box size even though drawing goes into the metafile.
                    drawingSetup(gIm);
                    drawCoordinateSystem(gIm);
                    drawPlots(gIm, mvObj.mvPlotList);
                    drawLegend(gIm, mvObj.mvPlotList);

                    // clear handles
                    gIm.Dispose();
                    // The metafile's Graphics is disposed first, which completes the recording;
                    // then the reference device context is released and the metafile itself
                    // disposed.
                    g.ReleaseHdc(g_handle);
                    g.Dispose();
                    im.Dispose();
                }

                // this call draws the image that is displayed if this menupoint  is terminated
                pBoxMain_PaintOnClick_Continued(mvObj);
            }

            catch (Exception exc)
            {
                showStdExceptionMessage(exc,
                                        "Fehler beim Exportieren!");
                // If the export threw, the on-screen Continued call was skipped, so the worker's
                // collected errors are shown here instead.
                if (mvObj.excStr.Length > 0)
                    MessageBox.Show(
                        mvObj.excStr,
                        "Fehler",
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Warning);
            }
        }
        #endregion private void editExportEmfMenuItem_Click(object sender, System.EventArgs e)





        //---------------------------------------------------------------------------------------------------
        #region private void editCopyEmfMenuItem_Click_Start(object sender, System.EventArgs e)
        //---------------------------------------------------------------------------------------------------
        // Edit - Copy - copying clipboard with copy of Graphics()-object
        // view the initial picture in PictureBox (in class MVMainForm)
        // Method of the main-Thread
        //
        private void editCopyEmfMenuItem_Click_Start(object sender,
                                                     System.EventArgs e)
        {
            try
            {
                if (questionForCancellation())
                    return;

                // No file dialog here: the clipboard copy goes straight to the worker with purpose
                // DRAW_EMFCLIPBOARD.
                MVFormMain.MVCalculationObjPassed mvObjPassed
                        = new MVFormMain.MVCalculationObjPassed
                                          (mvModel,
                                           MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_EMFCLIPBOARD);
                startCalculationActionWorkerTask(mvObjPassed);
            }
            catch (Exception exc)
            {
                dialogIsEnabled(true);
                showStdExceptionMessage(exc,
                                        "Fehler beim Kopieren!");
            }
        }
        #endregion private void editCopyEmfMenuItem_Click(object sender, System.EventArgs e)


        //---------------------------------------------------------------------------------------------------
        #region private void editCopyEmfMenuItem_Click_Continued(MVCalculationObjPassed mvObj)
        //---------------------------------------------------------------------------------------------------
        // Edit - Copy - copying clipboard with copy of Graphics()-object
        // view the initial picture in PictureBox (in class MVMainForm)
        // Continued - calculation Thread was finished
        //
        private void editCopyEmfMenuItem_Click_Continued
                                     (MVFormMain.MVCalculationObjPassed mvObj)
        {
            // to help: http://stackoverflow.com/questions/4180099/how-do-i-paste-an-enhanced-metafile-into-excel-and-have-it-scale-correctly
            try
            {
                dialogIsEnabled(true);

                if (mvObj.rc != MVSinglePlot.MVSinglePlotError.CANCELLED_BY_USER)
                {
                    PictureBox localPb = pBoxMain;
                    // The clipboard owner must fit 32 bits. The form's handle is used
                    // unless NativeMethods.isCompatible32BitClipboardHandle rejects it, in which
                    // case the picture box's handle is taken.
                    IntPtr wHandle = this.Handle;

                    // in some cases (64-bit-windows-versions) the Handle cannot be used:
                    // overloaded code for other userviewHandleof the PictureBox intead of "this"
                    if (!NativeMethods.isCompatible32BitClipboardHandle(wHandle))
                        wHandle = localPb.Handle;
                    // The last metafile handle obtained; it reaches the clipboard only after
                    // passing the 32-bit check.
                    IntPtr eHandle;

                    // handle Enhanced Metafile
                    //
                    Metafile emf = null;

                    // EMF can be empty ... sometimes ... 
                    // redo calculation stepwise ... be patient:: 
                    //
                    // redo loop counter: smaller than 6
                    //
                    int redoCounter = 0;

                    // Up to six attempts. Each one builds a fresh in-memory metafile against the
                    // picture box's device context, draws the whole picture and tests the metafile
                    // handle. A pass breaks out with redoCounter below 6; six failures leave
                    // redoCounter at exactly 6.
                    do
                    {
                        ((Image)emf)?.Dispose();
                        // The previous attempt's metafile is disposed just before this, so only
                        // the last emf outlives the loop.
                        Graphics g = localPb.CreateGraphics();
                        IntPtr g_handle = g.GetHdc();
                        emf = new Metafile(g_handle, EmfType.EmfPlusDual);
                        Graphics gIm = Graphics.FromImage(emf);
                        gIm.SmoothingMode = SmoothingMode.AntiAlias;
                        gIm.Clear(Color.White);

                        // Same drawing sequence as the file export, so clipboard and file show the
                        // same picture.
                        drawingSetup(gIm);
                        drawCoordinateSystem(gIm);
                        drawPlots(gIm, mvObj.mvPlotList);
                        drawLegend(gIm, mvObj.mvPlotList);

                        // gIm is disposed before the handle is taken, so the recording is complete
                        // when GetHenhmetafile is called.
                        gIm.Dispose();
                        g.ReleaseHdc(g_handle);
                        g.Dispose();

                        // check Metafile-Handle
                        //
                        eHandle = emf.GetHenhmetafile();
                        // Ends the retries as soon as the handle fits the clipboard's 32-bit form.
                        if (NativeMethods.isCompatible32BitClipboardHandle(eHandle))
                            break;
                    }
                    while (++redoCounter < 6);

                    // in this case a 64-bit-Windows doesn't allow the 64-bit-Handle
                    //     thus create a new handle (currently limited to the clipboard) 
                    // set 64-bit-Handle below in 32-bit-MetaFileHandle with Integrity-Level-Demand 
                    // (e.g. as in MS Windows 10 64-bit)

                    // transfer to clipboard
                    // http://stackoverflow.com/questions/7437581/copy-excel-xml-table-to-clipboard-as-one-object
                    //
                    if (redoCounter < 6)
                    {
                        // The clipboard is opened for the chosen window, emptied, given the
                        // enhanced-metafile handle under the EnhancedMetafile format id, and
                        // closed again.
                        NativeMethods.OpenClipboard(wHandle);
                        NativeMethods.EmptyClipboard();
                        NativeMethods.SetClipboardData(
                                        (uint)DataFormats.GetFormat(
                                                     DataFormats.EnhancedMetafile).Id,
                                                     eHandle);
                        NativeMethods.CloseClipboard();
                    }
                    else
                    {
                        // After six failed attempts the last metafile is released, and the
                        // exception asks the user to try again. The catch below shows it, and the
                        // on-screen Continued call is skipped.
                        emf.Dispose();
                        throw new Exception(
                                @"
Datenfehler beim Transfer in die Zwischenablage!
Abhilfe schafft evtl. ein nochmaliger Kopier-Versuch!
"
                                            );
                    }
                    emf.Dispose();
                }
                // the following call draws the image that is displayed if this menupoint  is terminated...
                this.pBoxMain_PaintOnClick_Continued(mvObj);
            }

            catch (Exception exc)
            {
                // The cursor was already restored at the start of the method, so only the message
                // is needed here.
                showStdExceptionMessage(exc, "Fehler beim Kopieren!");
            }
        }
        #endregion private void editCopyEmfMenuItem_Click_Continued(MVCalculationObjPassed mvObj)



        //---------------------------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        //---------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportEmfToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.definitionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.constantsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.functionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.datasetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mappingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.coSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.apperanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.legendToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.saveFileDialog2 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem,
            this.editToolStripMenuItem,
            this.definitionsToolStripMenuItem,
            this.infoToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1080, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.toolStripMenuItem1,
            this.openToolStripMenuItem,
            this.loadToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem4,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            this.dateiToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.dateiToolStripMenuItem.Text = "Datei";
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.ShowShortcutKeys = false;
            this.newToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.newToolStripMenuItem.Text = "Neu";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(217, 6);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.openToolStripMenuItem.ShowShortcutKeys = false;
            this.openToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.openToolStripMenuItem.Text = "Öffnen...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // loadToolStripMenuItem
            // 
            this.loadToolStripMenuItem.Name = "loadToolStripMenuItem";
            this.loadToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.loadToolStripMenuItem.Text = "Laden...";
            this.loadToolStripMenuItem.Click += new System.EventHandler(this.loadToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveToolStripMenuItem.Text = "Speichern";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // saveAsToolStripMenuItem
            // 
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.saveAsToolStripMenuItem.Text = "Speichern unter...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(217, 6);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(220, 22);
            this.toolStripMenuItem4.Text = "Kommentare und Notizen...";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.commentToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(217, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(220, 22);
            this.exitToolStripMenuItem.Text = "Beenden";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportEmfToolStripMenuItem,
            this.copyToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(75, 20);
            this.editToolStripMenuItem.Text = "Bearbeiten";
            // 
            // exportEmfToolStripMenuItem
            // 
            this.exportEmfToolStripMenuItem.Name = "exportEmfToolStripMenuItem";
            this.exportEmfToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exportEmfToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.exportEmfToolStripMenuItem.Text = "Export...";
            this.exportEmfToolStripMenuItem.Click += new System.EventHandler(this.editExportEmfMenuItem_Click_Start);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.copyToolStripMenuItem.Text = "Kopieren";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.editCopyEmfMenuItem_Click_Start);
            // 
            // definitionsToolStripMenuItem
            // 
            this.definitionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.constantsToolStripMenuItem,
            this.functionsToolStripMenuItem,
            this.datasetsToolStripMenuItem,
            this.mappingToolStripMenuItem,
            this.toolStripMenuItem3,
            this.coSystemToolStripMenuItem,
            this.apperanceToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.toolStripSeparator1,
            this.calculatorToolStripMenuItem});
            this.definitionsToolStripMenuItem.Name = "definitionsToolStripMenuItem";
            this.definitionsToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.definitionsToolStripMenuItem.Text = "Definitionen";
            // 
            // constantsToolStripMenuItem
            // 
            this.constantsToolStripMenuItem.Name = "constantsToolStripMenuItem";
            this.constantsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.constantsToolStripMenuItem.Text = "Konstanten...";
            this.constantsToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // functionsToolStripMenuItem
            // 
            this.functionsToolStripMenuItem.Name = "functionsToolStripMenuItem";
            this.functionsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.functionsToolStripMenuItem.Text = "Funktionen...";
            this.functionsToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // datasetsToolStripMenuItem
            // 
            this.datasetsToolStripMenuItem.Name = "datasetsToolStripMenuItem";
            this.datasetsToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.datasetsToolStripMenuItem.Text = "Datenreihen...";
            this.datasetsToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // mappingToolStripMenuItem
            // 
            this.mappingToolStripMenuItem.Name = "mappingToolStripMenuItem";
            this.mappingToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.mappingToolStripMenuItem.Text = "Abbildungen...";
            this.mappingToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 6);
            // 
            // coSystemToolStripMenuItem
            // 
            this.coSystemToolStripMenuItem.Name = "coSystemToolStripMenuItem";
            this.coSystemToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.coSystemToolStripMenuItem.Text = "Koordinatensystem...";
            this.coSystemToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // apperanceToolStripMenuItem
            // 
            this.apperanceToolStripMenuItem.Name = "apperanceToolStripMenuItem";
            this.apperanceToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.apperanceToolStripMenuItem.Text = "Zeichenstile...";
            this.apperanceToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // legendToolStripMenuItem
            // 
            this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
            this.legendToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.legendToolStripMenuItem.Text = "Legende...";
            this.legendToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(182, 6);
            // 
            // calculatorToolStripMenuItem
            // 
            this.calculatorToolStripMenuItem.Name = "calculatorToolStripMenuItem";
            this.calculatorToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.calculatorToolStripMenuItem.Text = "Online-Rechner...";
            this.calculatorToolStripMenuItem.Click += new System.EventHandler(this.definitionsMenuItems_Click);
            // 
            // infoToolStripMenuItem
            // 
            this.infoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.helpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
            this.infoToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.infoToolStripMenuItem.Text = "Hilfe";
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.helpToolStripMenuItem.Text = "Hilfe...";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(127, 22);
            this.aboutToolStripMenuItem.Text = "Über...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MVMainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1080, 581);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(350, 250);
            this.Name = "MVMainForm";
            this.Text = "IxleNia Start";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MVMainForm_FormClosing);
            this.Load += new System.EventHandler(this.MVMainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

    }

}
