/*
 * Edits the legend entry of each function, dataset and map definition, plus the global
 * legend-visible and frame flags. The constructor fills local lists with the results of getCopy
 * and builds the combo box in a fixed order: functions, then datasets, then maps. A name shared
 * across these lists gets a type qualifier. Selecting an entry loads its legend into the fields,
 * "setzen" writes the fields back into the local entry, OK replaces the caller's list contents and
 * settings flags, and cancel or Escape discards the local lists. Combo index lookups depend on
 * that fill order and on the three counts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using IxleNia;

namespace IxleNia_Version1
{
    public partial class MVLegendForm : Form
    {
        /// <summary>
        /// Working lists that the dialog edits; the caller's lists are changed only in
        /// buttonOk_Click.
        /// </summary>
        List<MVFctDefinition> localDlgFctList;
        List<MVDatasetDefinition> localDlgDsList;
        List<MVMapDefinition> localDlgMapList;

        /// <summary>
        /// References to the caller's lists and settings, kept so OK can write the results back
        /// into the same objects.
        /// </summary>
        List<MVFctDefinition> pOrgFctList;
        List<MVDatasetDefinition> pOrgDsList;
        List<MVMapDefinition> pOrgMapList;
        MVSettings pOrgSettings;

        /// <summary>
        /// Set by the two checkboxes and by a successful "setzen"; OK returns DialogResult.OK only
        /// when it is true.
        /// </summary>
        bool dialogDataChanged;

        /// <summary>
        /// Map a combo index to a list. Indices below fctCount are functions, the next dsCount are
        /// datasets, then maps. For example, with fctCount=2 and dsCount=3, index 4 is dataset 2
        /// and index 5 is map 0.
        /// </summary>
        int fctCount;
        int dsCount;
        int mapCount;

        /// <summary>
        /// Appended to a combo entry only when the same name also occurs in one of the other two
        /// lists, so the entries can be told apart.
        /// </summary>
        const string Const_Fct_Qualifier = " (Fkt.)";
        const string Const_Dataset_Qualifier = " (Datenr.)";
        const string Const_Map_Qualifier = " (Abb.)";

        public MVLegendForm(object sender, List<MVFctDefinition> pOFL, List<MVDatasetDefinition> pODL, List<MVMapDefinition> pOML, MVSettings pS)
        {
            InitializeComponent();

            // Loads the icon from an embedded resource located relative to this type's namespace.
            this.Icon = new System.Drawing.Icon(this.GetType(), "IxleNia_Icon17.ico");

            this.pOrgFctList = pOFL;
            this.pOrgDsList = pODL;
            this.pOrgMapList = pOML;
            this.pOrgSettings = pS;

            localDlgFctList = new List<MVFctDefinition>();
            localDlgDsList = new List<MVDatasetDefinition>();
            localDlgMapList = new List<MVMapDefinition>();

            dialogDataChanged = false;

            fctCount = 0;
            dsCount = 0;
            mapCount = 0;

            // A null list is skipped, so its count stays 0 and it takes no combo indices.
            if (pOrgFctList != null)
            {
                foreach (MVFctDefinition pt in pOrgFctList)
                {
                    // Stores the result of getCopy rather than the caller's object, so edits stay
                    // local until OK.
                    localDlgFctList.Add(pt.getCopy());
                    fctCount++;

                    // Workaround: Name + Fct is added twice, if an additionalName/Symbol is used for both chart types!
                    // --> A way to select the type with the same function name visible is needed.
                    if ((pOrgDsList?.Find(x => String.Compare(x.name, pt.name) == 0) != null) 
                        || (pOrgMapList?.Find(x => String.Compare(x.name, pt.name) == 0) != null))
                    { 
                        // For example, a function "f1" that also appears in the dataset list shows
                        // as "f1 (Fkt.)". The String.Compare match is case-sensitive.
                        String Temp_Str = pt.name + Const_Fct_Qualifier;

                        comboBoxName.Items.Add(Temp_Str);
                    }
                    else
                    { 
                        comboBoxName.Items.Add(pt.name);
                    }
                }
            }

            if (pOrgDsList != null)
            {
                foreach (MVDatasetDefinition pt in pOrgDsList)
                {
                    localDlgDsList.Add(pt.getCopy());
                    dsCount++;

                    // Same shared-name check for datasets, against the function and map lists.
                    if ((pOrgFctList?.Find(x => String.Compare(x.name, pt.name) == 0) != null) 
                        || (pOrgMapList?.Find(x => String.Compare(x.name, pt.name) == 0) != null))
                    { 
                        String Temp_Str = pt.name + Const_Dataset_Qualifier;

                        comboBoxName.Items.Add(Temp_Str);
                    }
                    else
                    { 
                        comboBoxName.Items.Add(pt.name);
                    }
                }
            }

            if (pOrgMapList != null)
            {
                foreach (MVMapDefinition pt in pOrgMapList)
                {
                    localDlgMapList.Add(pt.getCopy());
                    mapCount++;

                    // Same shared-name check for maps, against the function and dataset lists.
                    if ((pOrgFctList?.Find(x => String.Compare(x.name, pt.name) == 0) != null)
                        || (pOrgDsList?.Find(x => String.Compare(x.name, pt.name) == 0) != null))
                    {
                        String Temp_Str = pt.name + Const_Map_Qualifier;

                        comboBoxName.Items.Add(Temp_Str);
                    }
                    else
                    {
                        comboBoxName.Items.Add(pt.name);
                    }
                }
            }

            // Setting SelectedIndex raises SelectedIndexChanged, which loads the first entry's
            // legend into the fields.
            if (comboBoxName.Items.Count > 0)
            {
                comboBoxName.SelectedIndex = 0;
            }

            // If either flag is true, setting Checked raises CheckedChanged, which already sets
            // dialogDataChanged.
            checkBoxLegendVisible.Checked = pOrgSettings.legendVisible;
            checkBoxFrame.Checked = pOrgSettings.legendFrameDraw;

        }


        /// <summary>
        /// Builds a new legend from the fields. rc_Str stays empty on success; otherwise it holds a
        /// header and one line per field that failed. The object is returned in both cases.
        /// </summary>
        MVLegendData getDataItem(out String rc_Str)
        {
            MVLegendData newLegend = new MVLegendData();

            double dTemp;

            String strMessage = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";
            rc_Str = String.Empty;

            //Fill the item
            newLegend.active = checkBoxActive.Checked;
            
            newLegend.text = textBoxText.Text.Trim();

            if (MVExpression.getDoubleFromString(textBoxPosition.Text, out dTemp) == false)
            {
                rc_Str += "\t- Position\r\n";
            }
            // The cast truncates toward zero, so a parsed 12.7 becomes 12.
            newLegend.position = (int)dTemp;


            // The header is added only when at least one field failed.
            if (rc_Str.Length > 0)
            {
                rc_Str = strMessage + rc_Str;
            }


            return newLegend;
        }

        /// <summary>
        /// Reverse of getDataItem: copies a stored legend into the three edit fields.
        /// </summary>
        void fillData(MVLegendData mvLegend)
        {
            checkBoxActive.Checked = mvLegend.active;
            textBoxText.Text = mvLegend.text;
            textBoxPosition.Text = mvLegend.position.ToString();
        }

        /// <summary>
        /// The only check is that a combo entry is selected; field parsing is handled by
        /// getDataItem.
        /// </summary>
        Boolean validationCheck(out String rc_Str)
        {
            rc_Str = String.Empty;

            if (comboBoxName.SelectedIndex == -1)
            {
                rc_Str += "- Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!";
            }

            return (rc_Str.Length == 0 ? true : false);
        }

        private void checkBoxLegendVisible_CheckedChanged(object sender, EventArgs e)
        {
            dialogDataChanged = true;
        }

        private void checkBoxFrame_CheckedChanged(object sender, EventArgs e)
        {
            dialogDataChanged = true;
        }

        private void comboBoxFct_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            { 
                // Returning on -1 keeps a negative index out of the lookups below.
                if (comboBoxName.SelectedIndex == -1 || comboBoxName.Text.Length == 0)
                {
                    return;
                }

                // Same index-to-list mapping as in buttonSet_Click, based on fctCount and dsCount.
                if (comboBoxName.SelectedIndex < fctCount)
                {
                    fillData(localDlgFctList[comboBoxName.SelectedIndex].mvLegend);
                }
                else if (comboBoxName.SelectedIndex < (fctCount + dsCount))
                {
                    fillData(localDlgDsList[comboBoxName.SelectedIndex - fctCount].mvLegend);
                }
                else if (comboBoxName.SelectedIndex < (fctCount + dsCount + mapCount))
                {
                    fillData(localDlgMapList[comboBoxName.SelectedIndex - fctCount - dsCount].mvLegend);
                }
            }
            catch(Exception Exc)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + Exc.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Parse errors are reported before the selection check, and either one stops the handler
        /// before any list is touched.
        /// </summary>
        private void buttonSet_Click(object sender, EventArgs e)
        {
            try
            { 
                String Temp_Str;
                MVLegendData pLegend = getDataItem(out Temp_Str);

                if (Temp_Str.Length > 0)
                {
                    MessageBox.Show(("Bitte prüfen Sie Ihre Eingaben! Daten konnten nicht gelesen werden!" + "\r\n\r\n" + Temp_Str), "Error");
                    return;
                }

                if (validationCheck(out Temp_Str) == false)
                {
                    MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!" + "\r\n\r\n" + Temp_Str);
                    return;
                }

                if (comboBoxName.SelectedIndex < fctCount)
                {
                    // Replaces the legend object on the local copy only; the caller's list still
                    // holds its own entries until OK.
                    localDlgFctList[comboBoxName.SelectedIndex].mvLegend = pLegend;
                    dialogDataChanged = true;
                }
                else if (comboBoxName.SelectedIndex < (fctCount + dsCount))
                {
                    localDlgDsList[comboBoxName.SelectedIndex - fctCount].mvLegend = pLegend;
                    dialogDataChanged = true;
                }
                else if (comboBoxName.SelectedIndex < (fctCount + dsCount + mapCount))
                {
                    localDlgMapList[comboBoxName.SelectedIndex - fctCount - dsCount].mvLegend = pLegend;
                    dialogDataChanged = true;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!");
                }

            }
            catch(Exception Exc)
            {
                MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! " + "Ein Fehler ist aufgetreten!" + "\n\nMessage: [" + Exc.Message + "]\n", "Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Clearing the local lists drops every "setzen" edit. The caller's lists and settings are
        /// left as they were.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                localDlgFctList.Clear();
                localDlgDsList.Clear();
                localDlgMapList.Clear();

                this.Close();                
            }
            catch (Exception Exc)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + Exc.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Writes the two flags into the caller's settings. Then it clears each non-null original
        /// list and refills it with the local entries, so the caller keeps the same list objects
        /// with new contents.
        /// </summary>
        private void buttonOk_Click(object sender, EventArgs e)
        {
            try
            {
                pOrgSettings.legendVisible = checkBoxLegendVisible.Checked;
                pOrgSettings.legendFrameDraw = checkBoxFrame.Checked;

                pOrgFctList?.Clear();
                foreach (MVFctDefinition tempFct in this.localDlgFctList)
                {
                    pOrgFctList?.Add(tempFct);
                }

                pOrgDsList?.Clear();
                foreach (MVDatasetDefinition tempDs in this.localDlgDsList)
                {
                    pOrgDsList?.Add(tempDs);
                }

                pOrgMapList?.Clear();
                foreach (MVMapDefinition tempMap in this.localDlgMapList)
                {
                    pOrgMapList?.Add(tempMap);
                }

                // The local lists are emptied once their entries have moved to the caller's lists.
                localDlgFctList.Clear();
                localDlgDsList.Clear();
                localDlgMapList.Clear();

                // Without any change, the form closes without setting DialogResult to OK.
                if (dialogDataChanged == true)
                {
                    this.DialogResult = DialogResult.OK;
                }
                this.Close();
            }
            catch (Exception Exc)
            {
                MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: [" + Exc.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The designer sets KeyPreview, so this handler sees keys before the focused control does.
        /// F1 opens the help file at the "Legende" keyword.
        /// </summary>
        private void MVLegendForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Legende");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape reuses the cancel path. A null EventArgs is passed because that handler
                // never reads it.
                this.buttonCancel_Click(sender, null);
            }
        }
    }
}
