/*
 * The helpers reach private fields and handlers of WinForms forms by reflection, and they answer
 * modal dialogs with WinForms timers whose Tick runs inside the modal message loop; DialogTests
 * imports them with using static. The tests build an MVFormMain, put models into its private
 * mvModel field, call its menu handlers and then check the model, the window title and the bytes
 * of saved files. Calculations that the main form runs as a Task are waited for by pumping
 * messages. Most tests close the main window in finally, so the next test starts on a clean GUI
 * thread.
 */
using System.Reflection;
using System.Windows.Forms;

[assembly: CollectionBehavior(DisableTestParallelization = true)]   // the forms share one GUI thread

namespace IxleNia.Tests
{
    /// <summary>
    /// Drives the main window through its own menu handlers; file dialogs are answered the way a
    /// user does, by typing the file name into Mono's dialog and pressing its open/save button.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Only non-public instance members are searched; public members are not found with these
        /// flags.
        /// </summary>
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The search walks up through the base types, so private fields declared by a base class
        /// are found as well.
        /// </summary>
        private static FieldInfo FieldInfo(Type type, string name) => type.GetField(name, Private) ?? FieldInfo(type.BaseType, name);
        internal static object Field(object obj, string name) => FieldInfo(obj.GetType(), name).GetValue(obj);
        internal static void SetField(object obj, string name, object value) => FieldInfo(obj.GetType(), name).SetValue(obj, value);
        /// <summary>
        /// GetMethod searches the object's type with these flags and must find a single method of
        /// that name.
        /// </summary>
        internal static object Call(object obj, string name, params object[] args) => obj.GetType().GetMethod(name, Private).Invoke(obj, args);

        /// <summary>
        /// Invokes an event handler the way WinForms does, with the form as sender and empty
        /// EventArgs.
        /// </summary>
        internal static void Click(Form form, string handler) => Call(form, handler, form, EventArgs.Empty);

        /// <summary>Answers the next showing of the file dialog with the given path.</summary>
        internal static void AnswerFileDialog(FileDialog dialog, string path)
        {
            // A WinForms Timer ticks on the GUI thread, also while a modal dialog runs, so it can
            // act while the handler waits in ShowDialog; every 100 ms it checks whether the
            // dialog's button exists and is visible yet.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var button = (Button)Field(dialog, "openSaveButton");
                if (button == null || !button.Visible) return;
                // Stopping first keeps a later showing of the same dialog from being answered
                // again.
                timer.Stop();
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                button.PerformClick();
            };
            timer.Start();
        }

        /// <summary>Acts on the next form of type T once it is shown.</summary>
        internal static void WhenShown<T>(Action<T> act) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only a visible form counts, so a form that has been created but not yet shown is
                // skipped.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        /// <summary>Answers the message boxes that come up while action runs, in order; returns their texts.</summary>
        internal static List<string> AnsweringMessageBoxes(Action action, params DialogResult[] answers)
        {
            var texts = new List<string>();
            var queue = new Queue<DialogResult>(answers);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A copy of OpenForms is iterated, because setting DialogResult closes the box and
                // changes that collection.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible || queue.Count == 0) continue;
                    // The recorded text is the controls' texts joined with spaces, followed by the
                    // box's private message text.
                    texts.Add(string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text)) + (string)Field(f, "msgbox_text"));
                    // Each visible box takes the next answer in order; setting DialogResult closes
                    // the modal box.
                    f.DialogResult = queue.Dequeue();
                }
            };
            timer.Start();
            try
            {
                action();
                // After action returns, messages are pumped for up to ten seconds while answers
                // remain; Assert.Empty then fails if fewer boxes appeared than answers were given.
                for (DateTime end = DateTime.Now.AddSeconds(10); queue.Count > 0 && DateTime.Now < end; )
                    Application.DoEvents();       // boxes that come up once a calculation is done
            }
            finally { timer.Stop(); }
            Assert.Empty(queue);
            return texts;
        }

        internal static MVFormMain ShownMainWindow()
        {
            var form = new MVFormMain();
            form.Show();
            // DoEvents lets the window handle the messages of its showing before the test drives
            // it.
            Application.DoEvents();
            return form;
        }

        internal static MVModel Model(MVFormMain form) => (MVModel)Field(form, "mvModel");

        private static void WaitForCalculation(MVFormMain form)
        {
            // A null task means no calculation was started; the final DoEvents handles work posted
            // back when the task finished.
            var task = (System.Threading.Tasks.Task)Field(form, "calculationActionWorker_Task");
            while (task != null && !task.IsCompleted) Application.DoEvents();
            Application.DoEvents();
        }

        private static void Open(MVFormMain form, string handler, string path)
        {
            // The answer is armed before the click, since the handler blocks in the file dialog
            // until the timer answers it.
            AnswerFileDialog((FileDialog)Field(form, "openFileDialog1"), path);
            Click(form, handler);
            WaitForCalculation(form);
        }

        [Fact]
        public void SaveAsNewOpenAndLoadWorkThroughTheMenus()
        {
            // Each run gets a unique name; path2 swaps the extension, for example
            // ixlenia_test_ab12.ixlenia becomes ixlenia_test_ab12.2.ixlenia.
            string path = Path.Combine(Path.GetTempPath(), "ixlenia_test_" + Guid.NewGuid().ToString("N") + ".ixlenia");
            string path2 = Path.ChangeExtension(path, ".2.ixlenia");
            MVFormMain form = ShownMainWindow();
            try
            {
                MVModel model = ModelFileTests.ModelWithEveryKind();
                model.mvSinglePlotList[1].visible = false;                  // its file does not exist
                SetField(form, "mvModel", model);
                // The bytes are taken before saving, so that the reopened model can be compared
                // byte for byte.
                byte[] saved = ModelFileTests.Bytes(model);
                AnswerFileDialog((FileDialog)Field(form, "saveFileDialog1"), path);
                Click(form, "saveAsToolStripMenuItem_Click");
                Assert.True(File.Exists(path));
                // After save-as, the title carries the file path.
                Assert.Equal("IxleNia - " + path, form.Text);

                // New gives an empty model whose chosen system is ABSOLUTE_VALUE, so the PLOT
                // system seen after Open comes from the file.
                Click(form, "newToolStripMenuItem_Click");
                Assert.Empty(Model(form).mvSinglePlotList);
                Assert.Equal(MVCoordSys.mvCSType.ABSOLUTE_VALUE, Model(form).mvGraphics.cs.csType);

                Open(form, "openToolStripMenuItem_Click", path);
                MVModel opened = Model(form);
                Assert.Equal(new[] { "H", "d", "m" }, opened.mvSinglePlotList.Select(x => x.name));
                Assert.Equal(MVCoordSys.mvCSType.PLOT, opened.mvGraphics.cs.csType);
                Assert.Equal(saved, ModelFileTests.Bytes(opened));

                // a file that is refused leaves the model and the path that Speichern writes to
                File.WriteAllBytes(path2, BitConverter.GetBytes(12345));
                // The four bytes read back as tag 12345, which the reader does not know; one box
                // reports it, and Open keeps both the model and fPath.
                Assert.Contains("Unbekanntes Datenelement", AnsweringMessageBoxes(() => Open(form, "openToolStripMenuItem_Click", path2), DialogResult.OK).Single());
                Assert.Same(opened, Model(form));
                Assert.Equal(path, Field(form, "fPath"));

                // a second file with one more function is merged by Laden; Speichern writes to the known path
                opened.mvSinglePlotList.RemoveRange(1, 2);
                var g = new MVFctDefinition("g") { variable = "x", steps = 1 };
                g.mcFct.fctStr = "x";
                opened.mvSinglePlotList.Add(g);
                // Speichern writes to fPath without a dialog, so path2 receives the model with H
                // and g.
                SetField(form, "fPath", path2);
                Click(form, "saveToolStripMenuItem_Click");
                Open(form, "openToolStripMenuItem_Click", path);
                // Laden adds path2 to the model just opened: g is appended, the two comments are
                // joined by a line break, and the first word of the title gets a trailing * for
                // unsaved changes.
                Open(form, "loadToolStripMenuItem_Click", path2);
                Assert.Equal(new[] { "H", "d", "m", "g" }, Model(form).mvSinglePlotList.Select(x => x.name));
                Assert.Equal("Notiz\r\nNotiz", Model(form).mvComment.commentsText);
                Assert.EndsWith("*", form.Text.Split(' ')[0]);
            }
            finally
            {
                // Marking the model as saved keeps Close from asking about unsaved changes.
                SetField(form, "_savedFlag", true);
                form.Close();
                File.Delete(path);
                File.Delete(path2);
            }
        }

        [Fact]
        public void CommentIsEditedAndExitAsksAboutUnsavedChanges()
        {
            MVFormMain form = ShownMainWindow();
            MVFormComment dialog = null;
            // The callback runs while the comment dialog is modal, and it presses the dialog's OK
            // button.
            WhenShown<MVFormComment>(shown =>
            {
                dialog = shown;
                ((TextBox)Field(dialog, "textBoxComment")).Text = "neu";
                ((Button)Field(dialog, "buttonOk")).PerformClick();
            });
            Click(form, "commentToolStripMenuItem_Click");
            Assert.Equal("neu", Model(form).mvComment.commentsText);
            // The edit adds * to the title, which shows no path because nothing has been saved.
            Assert.Equal("IxleNia*", form.Text);
            Assert.True(dialog.IsDisposed);

            // Cancel on the save question keeps the window open; No then closes it without saving.
            Assert.Contains("Speichern?", AnsweringMessageBoxes(() => form.Close(), DialogResult.Cancel).Single());
            Assert.True(form.Visible);
            AnsweringMessageBoxes(() => form.Close(), DialogResult.No);
            Assert.False(form.Visible);
        }

        [Fact]
        public void DefinitionsDialogIsDisposedOnceClosedAfterItsErrorBox()
        {
            MVFormMain form = ShownMainWindow();
            try
            {
                MVFormCosys dialog = null;
                WhenShown<MVFormCosys>(shown =>
                {
                    dialog = shown;
                    ((TextBox)Field(dialog, "textBoxYmin")).Text = "20";
                    // Ymin 20 is refused with one box; Cancel then closes the dialog, and the menu
                    // handler has to dispose it before it returns.
                    AnsweringMessageBoxes(() => Click(dialog, "buttonOk_Click"), DialogResult.OK);
                    Click(dialog, "buttonCancel_Click");
                });
                // The coordinate system menu item is passed as sender, and it decides which dialog
                // the shared handler opens.
                Call(form, "definitionsMenuItems_Click", Field(form, "coSystemToolStripMenuItem"), EventArgs.Empty);
                Assert.True(dialog.IsDisposed);     // else Mono's finalizer disposes it later and ends the process
            }
            finally { form.Close(); }
        }

        [Fact]
        public void AboutShowsTheCodeVersionOnce()
        {
            MVFormMain form = ShownMainWindow();
            try
            {
                string version = null;
                WhenShown<MVFormAbout>(about =>
                {
                    version = ((Label)Field(about, "labelVersion")).Text;
                    about.Close();
                });
                Click(form, "aboutToolStripMenuItem_Click");
                // The label has to show the version string of the running code.
                Assert.Equal(MVUpwardPortables.mvVersionNumber_currentCode.getVersionString(), version);
            }
            finally { form.Close(); }
        }

        [Fact]
        public void CopyRunsToTheClipboardCallAndReportsWhatThePlatformRefuses()
        {
            MVFormMain form = ShownMainWindow();
            try
            {
                // Mono's metafile handle is a 64-bit pointer, so no attempt yields one that fits 32 bits
                Assert.Contains("Datenfehler beim Transfer", AnsweringMessageBoxes(() => Click(form, "editCopyEmfMenuItem_Click_Start"), DialogResult.OK).Single());
            }
            finally { form.Close(); }
        }

        [Fact]
        public void OpenConvertsAVersion1File()
        {
            string path = Path.GetTempFileName();
            var v1 = new IxleNia_Version1.MVModel();
            v1.mvFctList.Add(new IxleNia_Version1.MVFctDefinition { name = "f", fctStr = "Complex.Exp(x)", variable = "x", xmin = 0, xmax = 1, steps = 4 });
            using (var writer = new BinaryWriter(File.Create(path)))
            {
                // The version-1 file is written by hand in this order: version tag, version 1.0.0,
                // model tag, the old model, end tag.
                writer.Write((int)MVFormMain.MVc2FileFid.FID_IXLENIA_FILE_VERSION);
                new MVVersionNumber(1, 0, 0).writeToFile(writer);
                writer.Write((int)MVFormMain.MVc2FileFid.FID_IXLENIA_MODEL);
                v1.writeToFile(writer);
                writer.Write((int)MVFormMain.MVc2FileFid.FID_END);
            }
            MVFormMain form = ShownMainWindow();
            try
            {
                Open(form, "openToolStripMenuItem_Click", path);
                var fct = (MVFctDefinition)Model(form).mvSinglePlotList.Single();
                // Open converts the old Complex.Exp(x) to exp(x) and picks a system that is one of
                // the model's own list.
                Assert.Equal("exp(x)", fct.mcFct.fctStr);
                Assert.Contains(Model(form).mvGraphics.cs, Model(form).csList);
            }
            finally
            {
                form.Close();
                File.Delete(path);
            }
        }

        [Fact]
        public void DrawingPassComputesTheVisiblePlotsOfTheChosenCoordinateSystem()
        {
            MVFormMain form = ShownMainWindow();
            try
            {
                MVModel model = ModelFileTests.ModelWithEveryKind();     // PLOT chosen
                // hidden is added but not visible; the legend is switched on so that the paint
                // step has a legend to draw.
                model.mvSinglePlotList.Add(new MVFctDefinition("hidden") { variable = "x", steps = 3, visible = false });
                model.mvGraphics.mvSettings.legendVisible = true;
                SetField(form, "mvModel", model);
                // The private nested MVCalculationObjPassed type is created by reflection with the
                // model and the DRAW_PICTUREBOX purpose.
                Type objType = typeof(MVFormMain).GetNestedType("MVCalculationObjPassed", BindingFlags.NonPublic);
                var obj = (MVFormGraphics.MVCalculationObjPassed_Base)Activator.CreateInstance(objType, model,
                              MVFormGraphics.MVCalculationObjPassed_Base.MVCalcPurpose.DRAW_PICTUREBOX);
                SelvaRo.MCTask.resetCtsAndToken();

                Call(form, "calcDataForPlots", obj);

                Assert.Equal(new[] { "H", "d" }, obj.mvPlotList.Select(x => x.name));   // no mapping, nothing hidden
                Assert.True(obj.mvPlotList[0].hasDrawableData);
                // d stays in the list but has no drawable data because its file is missing, and
                // excStr records FILE_DOES_NOT_EXIST.
                Assert.False(obj.mvPlotList[1].hasDrawableData);
                Assert.Contains("FILE_DOES_NOT_EXIST", obj.excStr);

                // the legend draws "$y" as H(w); the model keeps "$y", so a new variable is named next time
                AnsweringMessageBoxes(() => Call(form, "pBoxMain_PaintOnClick_Continued", obj), DialogResult.OK);
                Assert.Equal("$y", model.mvSinglePlotList[0].mvLegend.text);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
