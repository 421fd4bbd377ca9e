/*
 * Edits a working copy of the caller's plot list, limited to the dataset entries, and writes it
 * back only when OK is pressed. The constructor deep-copies every plot into localPlotList. Picking
 * a name in the combo box loads that dataset into the fields through fillData. "setzen" goes
 * through getDataItem, which parses the fields, and then validationCheck; it either updates the
 * dataset in place or appends a new one. updateComboBoxName rebuilds the name list after every
 * change, and dialogDataChanged decides whether the caller gets DialogResult.OK.
 */
namespace IxleNia
{
    public partial class MVFormDataset : Form
    {
        /// <summary>
        /// Working copies that all edits touch; the caller's objects stay unchanged until OK.
        /// </summary>
        private List<MVSinglePlot> localPlotList;
        /// <summary>
        /// The caller's list; it is written only in buttonOk_Click, which replaces its contents in
        /// place.
        /// </summary>
        private List<MVSinglePlot> pOrgPlotList;
        /// <summary>
        /// Set only by a successful add, update or delete; it gates DialogResult.OK on close.
        /// </summary>
        bool dialogDataChanged;

        public MVFormDataset(object sender, List<MVSinglePlot> pOSPL)
        {
            InitializeComponent();

            this.Icon = new Icon(this.GetType(), "IxleNia_Icon18.ico");

            pOrgPlotList = pOSPL;
            localPlotList = new List<MVSinglePlot>();
            dialogDataChanged = false;

            // getCopy is used so that edits made and then cancelled never reach the caller's
            // plots.
            if (pOrgPlotList != null)
                foreach (MVSinglePlot plO in pOrgPlotList)
                    localPlotList.Add(plO.getCopy());

            textBoxSeparator.Text = "Tab/ /;";

            updateComboBoxName();
            // Setting the index raises SelectedIndexChanged, which fills the fields from the first
            // dataset.
            if (comboBoxName.Items.Count > 0)
                comboBoxName.SelectedIndex = 0;

            openFileDialogDataset.DefaultExt = "txt";
            openFileDialogDataset.Filter = "MVDatenreihendatei (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
            openFileDialogDataset.CheckFileExists = true;
            openFileDialogDataset.Title = "Dateiauswahl";
        }

        private void showStdExceptionMessage(Exception exc, string msgFirst = "")
        {
            MVVarious.showStdExceptionMessage(exc, msgFirst, "");
        }

        /// <summary>
        /// Keeps the user's current selection across the rebuild. Non-dataset plots stay in
        /// localPlotList but never appear in the combo box.
        /// </summary>
        private void updateComboBoxName()
        {
            string selectedItem = (string)comboBoxName.SelectedItem;
            comboBoxName.Items.Clear();

            foreach (MVSinglePlot mvSP in localPlotList)
                if (mvSP.isDataset())
                    comboBoxName.Items.Add(mvSP.name);

            comboBoxName.SelectedItem = selectedItem;
        }

        private void fillData(MVDatasetDefinition mvDatasetDef)
        {
            textBoxFilename.Text = mvDatasetDef.path;
            textBoxSeparator.Text = mvDatasetDef.separator;

            textBoxColumns.Text = mvDatasetDef.total_columns.ToString();
            textBoxOmegaColumn.Text = mvDatasetDef.omega_column.ToString();
            textBoxXColumn.Text = mvDatasetDef.x_column.ToString();
            textBoxYColumn.Text = mvDatasetDef.y_column.ToString();
            checkBoxVisible.Checked = mvDatasetDef.visible;
        }

        /// <summary>
        /// A parse failure does not stop the method. Each failing field adds a line to rc_Str, the
        /// field still gets (int)dTemp, and the caller must check rc_Str before using the result.
        /// The cast truncates, so "3.9" gives column 3.
        /// </summary>
        private MVDatasetDefinition getDataItem(out string rc_Str)
        {
            MVDatasetDefinition mvDatasetDef = new MVDatasetDefinition();
            double dTemp;
            string fehlermeldung = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

            rc_Str = string.Empty;
            // The name comes from the combo box text, not the selected item, so typing a new name
            // creates a new dataset.
            mvDatasetDef.name = MVExpression.getPreparedPlotNameString(comboBoxName.Text);
            mvDatasetDef.path = textBoxFilename.Text;
            mvDatasetDef.separator = textBoxSeparator.Text;

            if (!MVExpression.getDoubleFromString(textBoxColumns.Text, out dTemp))
                rc_Str += "\t- gesamte Spaltenzahl\r\n";
            mvDatasetDef.total_columns = (int)dTemp;

            if (!MVExpression.getDoubleFromString(textBoxOmegaColumn.Text, out dTemp))
                rc_Str += "\t- omega-Spalte\r\n";
            mvDatasetDef.omega_column = (int)dTemp;

            if (!MVExpression.getDoubleFromString(textBoxXColumn.Text, out dTemp))
                rc_Str += "\t- Re{}-Spalte\r\n";
            mvDatasetDef.x_column = (int)dTemp;

            if (!MVExpression.getDoubleFromString(textBoxYColumn.Text, out dTemp))
                rc_Str += "\t- Im{}-Spalte\r\n";
            mvDatasetDef.y_column = (int)dTemp;

            mvDatasetDef.visible = checkBoxVisible.Checked;

            // The header is prepended only when at least one field failed, so an empty rc_Str
            // means success.
            if (rc_Str.Length > 0)
                rc_Str = fehlermeldung + rc_Str;

            return mvDatasetDef;
        }

        /// <summary>
        /// Collects every problem into a single message box instead of stopping at the first one.
        /// Columns count from 1. For example, total 4, omega 1, Re 2, Im 5 fails with only the Im{}
        /// line. isValidPlotName appends its own messages through ref.
        /// </summary>
        private bool validationCheck(MVDatasetDefinition mvDatasetDef, out string rc_Str)
        {
            rc_Str = string.Empty;

            MVExpression.isValidPlotName(mvDatasetDef.name, ref rc_Str);

            if (mvDatasetDef.path.Length == 0)
                rc_Str += "\t- Fehlender Dateiname oder -pfad!\r\n";

            if (mvDatasetDef.separator.Length == 0)
                rc_Str += "\t- Fehlender Separator!\r\n";

            if ((mvDatasetDef.x_column < 1) || (mvDatasetDef.y_column < 1) || (mvDatasetDef.total_columns < 1) || (mvDatasetDef.omega_column < 1))
                rc_Str += "\t- Ein Spaltenwert ist kleiner als 1!\r\n";

            if (mvDatasetDef.omega_column > mvDatasetDef.total_columns)
                rc_Str += "\t- omega-Spalte größer als Gesamtzahl!\r\n";

            if (mvDatasetDef.x_column > mvDatasetDef.total_columns)
                rc_Str += "\t- Re{}-Spalte größer als Gesamtzahl!\r\n";

            if (mvDatasetDef.y_column > mvDatasetDef.total_columns)
                rc_Str += "\t- Im{}-Spalte größer als Gesamtzahl!\r\n";

            if (rc_Str.Length > 0)
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + rc_Str, "Fehler");

            return rc_Str.Length == 0;
        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                string name = comboBoxName.SelectedItem?.ToString() ?? string.Empty;
                // string.Compare here is case-sensitive, so "Data" and "data" count as different
                // datasets. The cast throws if the match isn't an MVDatasetDefinition, and the
                // catch below reports that.
                MVDatasetDefinition mvDatasetDef = (MVDatasetDefinition)localPlotList.Find(x => (x.isDataset() && (string.Compare(x.name, name) == 0)));

                if (mvDatasetDef != null)
                    fillData(mvDatasetDef);
                else
                    MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        private void buttonSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (openFileDialogDataset.ShowDialog() == DialogResult.OK)
                    textBoxFilename.Text = openFileDialogDataset.FileName;
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (comboBoxName.SelectedItem == null)
                    return;

                string name = comboBoxName.SelectedItem.ToString();

                // List.Remove removes the first element that Equals a new MVSinglePlot built from
                // the name, so the result depends on MVSinglePlot's equality.
                localPlotList.Remove(new MVSinglePlot(name));

                updateComboBoxName();

                dialogDataChanged = true;
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        /// <summary>
        /// Runs in two stages: a parse error shows a message and returns before validation runs.
        /// After that, the outcome depends on whether the name is new, belongs to a dataset, or
        /// belongs to another kind of plot.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            MVSinglePlot localSinglePlot = null;

            try
            {
                string rc_Str;
                MVDatasetDefinition mvDatasetDef = getDataItem(out rc_Str);

                if (rc_Str.Length > 0)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!\r\n\r\n" + rc_Str, "Fehler");
                    return;
                }

                if (validationCheck(mvDatasetDef, out rc_Str))
                {
                    // This lookup covers all plots, not only datasets, so any plot can block a
                    // name from becoming a new entry.
                    localSinglePlot = localPlotList.Find(x => (string.Compare(x.name, mvDatasetDef.name) == 0));

                    if ((localSinglePlot != null) && localSinglePlot.isDataset())
                    {
                        // Copies the existing pen and legend onto the new definition before
                        // copyTo, so the styling survives an update. copyTo then overwrites the
                        // existing object, so its list position is kept.
                        localSinglePlot.mvPen.copyTo(mvDatasetDef.mvPen);
                        localSinglePlot.mvLegend.copyTo(mvDatasetDef.mvLegend);

                        mvDatasetDef.copyTo((MVDatasetDefinition)localSinglePlot);
                    }
                    else
                    {
                        // A non-dataset plot with the same name is replaced by the dataset, which
                        // goes to the end of the list. The 300 cap is skipped here because the
                        // count does not grow.
                        if (localSinglePlot != null)
                            localPlotList.Remove(localSinglePlot);
                        else
                        {
                            // For example, with 300 plots already present a new name is refused
                            // and nothing is added. The OK/Cancel answer is not used.
                            if (localPlotList.Count >= MVModel.Const_MaxNrOfPlots)
                            {
                                MessageBox.Show(string.Format("Die maximale Anzahl [{0}] von Plots ist bereits erreicht! Die Datenreihe kann nicht in die Liste aufgenommen werden!", MVModel.Const_MaxNrOfPlots), "Hinweis", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                                return;
                            }
                        }

                        localPlotList.Add(mvDatasetDef);
                    }

                    updateComboBoxName();

                    dialogDataChanged = true;
                }
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc, "Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!");
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // The caller's list is never touched, and DialogResult is not set to OK here.
                localPlotList.Clear();

                this.Close();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Refills the caller's own list object rather than assigning a new one, so any
                // other reference to that list sees the result.
                pOrgPlotList.Clear();

                foreach (MVSinglePlot plO in localPlotList)
                    pOrgPlotList.Add(plO);

                localPlotList.Clear();

                // Without a change the local copies are still written back, but the caller does
                // not receive OK.
                if (dialogDataChanged)
                    this.DialogResult = DialogResult.OK;

                this.Close();
            }
            catch (Exception exc)
            {
                showStdExceptionMessage(exc);
            }
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys reach this handler even while a child
        /// control has focus.
        /// </summary>
        private void MVDatasetForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Datenreihen");
                return;
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Escape shares the Cancel path; the handler ignores its EventArgs, so null is
                // passed.
                buttonCancel_Click(sender, e: null);
            }
        }
    }
}
