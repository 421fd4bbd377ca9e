/*
 * Runs a dialog that edits a list of dataset definitions on private copies. The constructor copies
 * each definition from the caller's list into localDlgDatasetList and fills the name combo box.
 * Picking a name loads that copy into the fields, "setzen" reads, validates and updates or adds a
 * copy by name, and "löschen" removes one. Only OK writes the copies back into the caller's list
 * object, replacing its contents; Cancel or Escape discards them. dialogDataChanged records
 * whether anything was added, updated or deleted, and it decides whether OK sets DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using IxleNia;

namespace IxleNia_Version1
{
     /// <summary>
     /// Dialog zum Bearbeiten der Datenreihen-Definitionen; übernimmt die Eingaben
     /// und prüft sie auf Ungereimtheiten
     /// </summary>
     public class MVDatasetForm : System.Windows.Forms.Form
     {
          public MVDatasetForm(System.Object sender, List<MVDatasetDefinition> pODL)
          {
               InitializeComponent();

               // Icon einstellen
               this.Icon = new System.Drawing.Icon(this.GetType(), "IxleNia_Icon17.ico");
               // Keeps the caller's list reference so that buttonOk_Click can refill it; null is
               // allowed, and then nothing is written back.
               pOrgDsList = pODL;

               localDlgDatasetList = new List<MVDatasetDefinition>();
               dialogDataChanged = false;
               if (pOrgDsList != null)
               {
                    // getCopy keeps edits in the dialog away from the caller's objects until OK;
                    // the combo entries are plain name strings, which later lookups match back to
                    // the copies by name.
                    foreach (MVDatasetDefinition lDsPart in pOrgDsList)
                    {
                         // die Liste der Datendateien vom Parent-Fenster kopieren
                         localDlgDatasetList.Add(lDsPart.getCopy());
                         // und alle Namen in den ComboBox einfügen
                         comboBoxName.Items.Add(lDsPart.name);
                    }
               }
               // This default shows only when the list is empty: with any entries, selecting index
               // 0 below raises SelectedIndexChanged, and fillData overwrites it with the first
               // entry's separator.
               textBoxSeparator.Text = "Tab/ /;";
               if (comboBoxName.Items.Count > 0) comboBoxName.SelectedIndex = 0;
               openFileDialogDataset.DefaultExt = "txt";
               openFileDialogDataset.Filter = "MVDatenreihendatei (*.txt)|*.txt|Alle Dateien (*.*)|*.*";
               openFileDialogDataset.CheckFileExists = true;
               openFileDialogDataset.Title = "Auswahl Datendatei";
          }
          /// <summary>
          /// sämtliche nicht-dynamischen Namenswerte mit der übergebenen Datendateibeschreibung füllen
          /// </summary>
          /// <param name="mvDatasetDef">MVDatasetDefinition</param>
          private void fillData(MVDatasetDefinition mvDatasetDef)
          {
               this.textBoxFilename.Text = mvDatasetDef.path;
               this.textBoxSeparator.Text = mvDatasetDef.separator;
               this.textBoxColumns.Text = mvDatasetDef.total_columns.ToString();
               this.textBoxOmegaColumn.Text = mvDatasetDef.omega_column.ToString();
               this.textBoxXColumn.Text = mvDatasetDef.x_column.ToString();
               this.textBoxYColumn.Text = mvDatasetDef.y_column.ToString();
               this.checkBoxVisible.Checked = mvDatasetDef.visible;
          }
          /// <summary>
          /// berechne eine MVDatasetDefinition aus den Inhalten der Eingabefelder
          /// </summary>
          /// <param name="rc_Str">Fehlermeldung falls etwas schief lief; 
          /// pfeift selbt auf valide Datendateadressen beim Einlesen</param>
          /// <returns>MVDatasetDefinition</returns>
          private MVDatasetDefinition getDataItem(out string rc_Str)
          {
               MVDatasetDefinition dataItem = new MVDatasetDefinition();
               double lCnvVal;
               string strMessage = "Es konnten nicht alle Felder fehlerfrei eingelesen werden:\n\n";

               rc_Str = string.Empty;
               dataItem.name = MVExpression.getPreparedPlotNameString(this.comboBoxName.Text);
               dataItem.path = this.textBoxFilename.Text;

               // getDoubleFromString succeeds only if an optionally negative decimal, with
               // optional exponent, covers the whole trimmed text. On failure the field's name is
               // appended, yet a value is still stored: 0 for text not starting with a number, the
               // leading number for text like "3a" (3).
               if (!MVExpression.getDoubleFromString(this.textBoxColumns.Text, out lCnvVal))
                    rc_Str += "\t- gesamte Spaltenzahl\r\n";
               // The cast truncates toward zero, so "2.9" gives column 2 and "-0.5" gives 0; the
               // text boxes allow at most three characters.
               dataItem.total_columns = (int)lCnvVal;
               if (!MVExpression.getDoubleFromString(this.textBoxOmegaColumn.Text, out lCnvVal))
                    rc_Str += "\t- omega-Spalte\r\n";
               dataItem.omega_column = (int)lCnvVal;
               if (!MVExpression.getDoubleFromString(this.textBoxXColumn.Text, out lCnvVal))
                    rc_Str += "\t- Re{}-Spalte\r\n";
               dataItem.x_column = (int)lCnvVal;
               if (!MVExpression.getDoubleFromString(this.textBoxYColumn.Text, out lCnvVal))
                    rc_Str += "\t- Im{}-Spalte\r\n";
               dataItem.y_column = (int)lCnvVal;
               dataItem.visible = this.checkBoxVisible.Checked;
               // The heading is prefixed only when some field failed, so an empty rc_Str means all
               // four numbers parsed.
               if (rc_Str.Length > 0) rc_Str = strMessage + rc_Str;
               return dataItem;
          }
          /// <summary>
          /// Collects every failed rule into rc_Str instead of stopping at the first one, shows
          /// them all in one message box itself and returns true only when none failed. The result
          /// of isValidPlotName is discarded because the message it appends to rc_Str is what
          /// counts; it rejects empty names and names longer than 36 characters.
          /// </summary>
          private bool validationCheck(MVDatasetDefinition mvDatasetDef, out string rc_Str)
          {
               rc_Str = string.Empty;
               _ = MVExpression.isValidPlotName(mvDatasetDef.name, ref rc_Str);
               if (mvDatasetDef.path.Length == 0)
                    rc_Str = rc_Str + "\t- Fehlender Dateiname or -pfad!\r\n";
               if (mvDatasetDef.separator.Length == 0)
                    rc_Str = rc_Str + "\t- Fehlender Separator!\r\n";
               // Columns are counted from 1: each must be at least 1 and none may exceed
               // total_columns; for example, total 3 with omega 1, Re 2 and Im 4 fails only the Im
               // check.
               if (mvDatasetDef.x_column < 1 || mvDatasetDef.y_column < 1 ||
                    mvDatasetDef.total_columns < 1 || mvDatasetDef.omega_column < 1)
                    rc_Str = rc_Str + "\t- Ein Spaltenwert ist kleiner als 1!\r\n";
               if (mvDatasetDef.omega_column > mvDatasetDef.total_columns)
                    rc_Str = rc_Str + "\t- omega-Spalte größer als Gesamtzahl!\r\n";
               if (mvDatasetDef.x_column > mvDatasetDef.total_columns)
                    rc_Str = rc_Str + "\t- Re{}-Spalte größer als Gesamtzahl!\r\n";
               if (mvDatasetDef.y_column > mvDatasetDef.total_columns)
                    rc_Str = rc_Str + "\t- Im{}-Spalte größer als Gesamtzahl!\r\n";
               if (rc_Str.Length > 0)
                    System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben!" + "\r\n\r\n" + rc_Str, "Fehler");
               return (rc_Str.Length == 0);
          }
          private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
          {
               try
               {
                    // The selection is null right after the selected item was deleted; there is
                    // nothing to show then.
                    if (this.comboBoxName.SelectedItem == null)
                         return;
                    string selected = this.comboBoxName.SelectedItem.ToString();

                    // string.Compare here is culture-sensitive and case-sensitive, so "Abc" does
                    // not find an entry named "abc".
                    MVDatasetDefinition mvDatasetDef = localDlgDatasetList.Find(x => string.Compare(x.name, selected) == 0);
                    if (mvDatasetDef != null)
                    {
                         fillData(mvDatasetDef);
                    }
                    else
                    {
                         System.Windows.Forms.MessageBox.Show("Ausgewählte Daten konnten nicht gefunden werden!");
                    }
               }
               catch (Exception ex)
               {
                    System.Windows.Forms.MessageBox.Show("Unbekannter, unerwarteter " + "Fehler aufgetreten!" +
                         "\n\nMessage: [" + ex.Message + "]\n", "Fehler!",
                         MessageBoxButtons.OKCancel,
                         MessageBoxIcon.Exclamation);
               }
          }
          private void buttonDelete_Click(object sender, EventArgs e)
          {
               try
               {
                    if (this.comboBoxName.SelectedItem == null)
                         return;

                    // List.Remove matches through MVDatasetDefinition's equality; this probe
                    // carries only the selected name, so what it removes depends on how that type
                    // compares instances.
                    MVDatasetDefinition actItem = new MVDatasetDefinition();
                    actItem.name = this.comboBoxName.SelectedItem.ToString();
                    if (!localDlgDatasetList.Remove(actItem))
                    {
                         System.Windows.Forms.MessageBox.Show("Zu löschende Daten konnten nicht gefunden werden!");
                    }
                    else
                    {
                         // The combo entry is removed only after the list removal succeeded, which
                         // keeps the names in the combo box and the copies in step.
                         this.comboBoxName.Items.Remove(this.comboBoxName.SelectedItem);
                         this.dialogDataChanged = true;
                    }
               }
               catch (Exception ex)
               {
                    System.Windows.Forms.MessageBox.Show(
                         "Unbekannter, unerwarteter " + "Fehler aufgetreten!" + "\n\nMessage: [" + ex.Message + "]\n", 
                         "Fehler!",
                         MessageBoxButtons.OKCancel, 
                         MessageBoxIcon.Exclamation);
               }
          }
          private void buttonAdd_Click(object sender, EventArgs e)
          {
               MVDatasetDefinition mvDsDef;
               MVDatasetDefinition mvDsExists = null;
               try
               {
                    string errMsg;
                    mvDsDef = getDataItem(out errMsg);
                    // Unparsable fields stop here, before any validation runs.
                    if (errMsg.Length > 0)
                    {
                         System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! Daten "+
                              "konnten nicht gelesen werden!" + "\r\n\r\n"  + errMsg, "Fehler");
                         return;
                    }
                    // validationCheck has already shown its own message box on failure, so errMsg
                    // is not shown again here.
                    if (validationCheck(mvDsDef, out errMsg))
                    {
                         // Names match case-sensitively, so "Abc" and "abc" end up as separate
                         // entries.
                         mvDsExists = localDlgDatasetList.Find(x => string.Compare(x.name, mvDsDef.name) == 0);
                         if (mvDsExists != null)
                         {
                              // The existing entry's pen and legend are copied into the new
                              // definition first, so the following copyTo writes back the settings
                              // the entry already had instead of the new item's defaults.
                              mvDsExists.mvPen.copyTo(mvDsDef.mvPen);
                              mvDsExists.mvLegend.copyTo(mvDsDef.mvLegend);
                              // Writing into the existing object keeps its position in the list
                              // and leaves the combo box unchanged.
                              mvDsDef.copyTo(mvDsExists);
                         }
                         else
                         {
                              // A new name goes to the end of both the list and the combo box; the
                              // combo selection does not move to it.
                              localDlgDatasetList.Add(mvDsDef);
                              this.comboBoxName.Items.Add(mvDsDef.name);
                         }
                         dialogDataChanged = true;
                    }
               }
               catch (Exception ex)
               {
                    System.Windows.Forms.MessageBox.Show("Bitte prüfen Sie Ihre Eingaben! " +
                         "Ein Fehler ist aufgetreten!" + "\n\nMessage: [" + ex.Message + "]\n", "Error",
                         MessageBoxButtons.OKCancel, 
                         MessageBoxIcon.Exclamation);
               }
          }
          private void buttonSelect_Click(object sender, EventArgs e)
          {
               // The path is replaced only on OK; CheckFileExists, set in the constructor, makes
               // the dialog accept only existing files.
               if (this.openFileDialogDataset.ShowDialog() == System.Windows.Forms.DialogResult.OK)
               {
                    this.textBoxFilename.Text = openFileDialogDataset.FileName;
               }
          }
          private void buttonCancel_Click(object sender, EventArgs e)
          {
               try
               {
                    // Only the local copies are cleared; the caller's list stays as it was, and no
                    // DialogResult is set here.
                    localDlgDatasetList.Clear();
                    this.Close();
               }
               catch (Exception ex)
               {
                    System.Windows.Forms.MessageBox.Show("Unbekannter, unerwarteter " + "Fehler aufgetreten!" +
                    "\n\nMessage: [" + ex.Message + "]\n", "Fehler!",
                    MessageBoxButtons.OKCancel, 
                    MessageBoxIcon.Exclamation);
               }
          }
          private void buttonOk_Click(object sender, EventArgs e)
          {
               try
               {
                    // zurückgeben der geänderten/aktualisierten Liste
                    pOrgDsList?.Clear();
                    // After the caller's list was cleared above, it is refilled in place with the
                    // dialog's copies, in the order of localDlgDatasetList, so the caller keeps
                    // the same list object but now holds these copies.
                    foreach (MVDatasetDefinition lItem in localDlgDatasetList)
                    {
                         pOrgDsList?.Add(lItem);
                    }
                    // Clearing the local list leaves the caller's list intact, since that list
                    // holds its own references to the same items.
                    localDlgDatasetList.Clear();
                    // If nothing changed, the dialog closes without DialogResult.OK.
                    if (dialogDataChanged) this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
               }
               catch (Exception ex)
               {
                    System.Windows.Forms.MessageBox.Show("Unbekannter, unerwarteter " + "Fehler aufgetreten!" +
                         "\n\nMessage: [" + ex.Message + "]\n", "Fehler!",
                         MessageBoxButtons.OKCancel, 
                         MessageBoxIcon.Exclamation);
               }
          }
          /// <summary>
          /// Working copies edited by the dialog; comboBoxName mirrors their names.
          /// </summary>
          private List<MVDatasetDefinition> localDlgDatasetList;
          /// <summary>
          /// The caller's list, written only by buttonOk_Click.
          /// </summary>
          private List<MVDatasetDefinition> pOrgDsList;
          /// <summary>
          /// Set by any add, update or delete, and read only when OK closes the dialog.
          /// </summary>
          private bool dialogDataChanged;
          private void MVDatasetForm_KeyDown(object sender, KeyEventArgs e)
          {
               // KeyPreview is enabled in InitializeComponent, so the form sees these keys even
               // when a child control has focus.
               if (e.KeyCode == Keys.F1)      // Hilfe
               {
                    System.Windows.Forms.Help.ShowHelp(this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Datenreihen");
               }
               else if (e.KeyCode == Keys.Escape)     // abbrechen
               {
                    // Escape takes the same path as the cancel button; that handler uses neither
                    // argument, so passing null is harmless.
                    this.buttonCancel_Click(sender, null);
               }
          }

          #region Vom Windows Form-Designer generierter Code

          /// <summary>
          /// Erforderliche Designervariable.
          /// </summary>
          private System.ComponentModel.IContainer components = null;

          /// <summary> 
          /// Die verwendeten Ressourcen bereinigen.
          /// </summary>
          /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
          protected override void Dispose(bool disposing)
          {
               // The designer container is disposed only on an explicit Dispose, not during
               // finalization.
               if (disposing && (components != null))
               {
                    components.Dispose();
               }
               base.Dispose(disposing);
          }

          #region Vom Windows Form-Designer generierter Code

          /// <summary>
          /// Erforderliche Methode für die Designerunterstützung.
          /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
          /// </summary>
          private void InitializeComponent()
          {
               this.labelFile = new System.Windows.Forms.Label();
               this.buttonSelect = new System.Windows.Forms.Button();
               this.labelColumnNr = new System.Windows.Forms.Label();
               this.textBoxColumns = new System.Windows.Forms.TextBox();
               this.labelXColumn = new System.Windows.Forms.Label();
               this.textBoxXColumn = new System.Windows.Forms.TextBox();
               this.labelYColumn = new System.Windows.Forms.Label();
               this.textBoxYColumn = new System.Windows.Forms.TextBox();
               this.labelSeparator = new System.Windows.Forms.Label();
               this.textBoxSeparator = new System.Windows.Forms.TextBox();
               this.comboBoxName = new System.Windows.Forms.ComboBox();
               this.buttonCancel = new System.Windows.Forms.Button();
               this.buttonOk = new System.Windows.Forms.Button();
               this.buttonAdd = new System.Windows.Forms.Button();
               this.buttonDelete = new System.Windows.Forms.Button();
               this.labelName = new System.Windows.Forms.Label();
               this.textBoxFilename = new System.Windows.Forms.TextBox();
               this.checkBoxVisible = new System.Windows.Forms.CheckBox();
               this.openFileDialogDataset = new System.Windows.Forms.OpenFileDialog();
               this.labelOmegaColumn = new System.Windows.Forms.Label();
               this.textBoxOmegaColumn = new System.Windows.Forms.TextBox();
               this.SuspendLayout();
               // 
               // labelFile
               // 
               this.labelFile.AutoSize = true;
               this.labelFile.Location = new System.Drawing.Point(44, 115);
               this.labelFile.Name = "labelFile";
               this.labelFile.Size = new System.Drawing.Size(35, 13);
               this.labelFile.TabIndex = 0;
               this.labelFile.Text = "Datei:";
               // 
               // buttonSelect
               // 
               this.buttonSelect.Location = new System.Drawing.Point(332, 109);
               this.buttonSelect.Name = "buttonSelect";
               this.buttonSelect.Size = new System.Drawing.Size(75, 23);
               this.buttonSelect.TabIndex = 2;
               this.buttonSelect.Text = "Auswahl...";
               this.buttonSelect.UseVisualStyleBackColor = true;
               this.buttonSelect.Click += new System.EventHandler(this.buttonSelect_Click);
               // 
               // labelColumnNr
               // 
               this.labelColumnNr.AutoSize = true;
               this.labelColumnNr.Location = new System.Drawing.Point(44, 161);
               this.labelColumnNr.Name = "labelColumnNr";
               this.labelColumnNr.Size = new System.Drawing.Size(108, 13);
               this.labelColumnNr.TabIndex = 3;
               this.labelColumnNr.Text = "gesamte Spaltenzahl:";
               // 
               // textBoxColumns
               // 
               this.textBoxColumns.Location = new System.Drawing.Point(155, 158);
               this.textBoxColumns.MaxLength = 3;
               this.textBoxColumns.Name = "textBoxColumns";
               this.textBoxColumns.Size = new System.Drawing.Size(57, 20);
               this.textBoxColumns.TabIndex = 3;
               // 
               // labelXColumn
               // 
               this.labelXColumn.AutoSize = true;
               this.labelXColumn.Location = new System.Drawing.Point(44, 235);
               this.labelXColumn.Name = "labelXColumn";
               this.labelXColumn.Size = new System.Drawing.Size(68, 13);
               this.labelXColumn.TabIndex = 5;
               this.labelXColumn.Text = "Spalte Re{ }:";
               // 
               // textBoxXColumn
               // 
               this.textBoxXColumn.Location = new System.Drawing.Point(155, 232);
               this.textBoxXColumn.MaxLength = 3;
               this.textBoxXColumn.Name = "textBoxXColumn";
               this.textBoxXColumn.Size = new System.Drawing.Size(57, 20);
               this.textBoxXColumn.TabIndex = 5;
               // 
               // labelYColumn
               // 
               this.labelYColumn.AutoSize = true;
               this.labelYColumn.Location = new System.Drawing.Point(44, 272);
               this.labelYColumn.Name = "labelYColumn";
               this.labelYColumn.Size = new System.Drawing.Size(65, 13);
               this.labelYColumn.TabIndex = 7;
               this.labelYColumn.Text = "Spalte Im{ }:";
               // 
               // textBoxYColumn
               // 
               this.textBoxYColumn.Location = new System.Drawing.Point(155, 269);
               this.textBoxYColumn.MaxLength = 3;
               this.textBoxYColumn.Name = "textBoxYColumn";
               this.textBoxYColumn.Size = new System.Drawing.Size(57, 20);
               this.textBoxYColumn.TabIndex = 6;
               // 
               // labelSeparator
               // 
               this.labelSeparator.AutoSize = true;
               this.labelSeparator.Location = new System.Drawing.Point(270, 235);
               this.labelSeparator.Name = "labelSeparator";
               this.labelSeparator.Size = new System.Drawing.Size(56, 13);
               this.labelSeparator.TabIndex = 9;
               this.labelSeparator.Text = "Separator:";
               // 
               // textBoxSeparator
               // 
               this.textBoxSeparator.Enabled = false;
               this.textBoxSeparator.Location = new System.Drawing.Point(332, 232);
               this.textBoxSeparator.MaxLength = 16;
               this.textBoxSeparator.Name = "textBoxSeparator";
               this.textBoxSeparator.Size = new System.Drawing.Size(57, 20);
               this.textBoxSeparator.TabIndex = 7;
               // 
               // comboBoxName
               // 
               this.comboBoxName.FormattingEnabled = true;
               this.comboBoxName.Location = new System.Drawing.Point(126, 42);
               this.comboBoxName.MaxLength = 48;
               this.comboBoxName.Name = "comboBoxName";
               this.comboBoxName.Size = new System.Drawing.Size(186, 21);
               this.comboBoxName.TabIndex = 1;
               this.comboBoxName.SelectedIndexChanged += new System.EventHandler(this.comboBoxName_SelectedIndexChanged);
               // 
               // buttonCancel
               // 
               this.buttonCancel.Location = new System.Drawing.Point(47, 340);
               this.buttonCancel.Name = "buttonCancel";
               this.buttonCancel.Size = new System.Drawing.Size(150, 23);
               this.buttonCancel.TabIndex = 11;
               this.buttonCancel.Text = "abbrechen";
               this.buttonCancel.UseVisualStyleBackColor = true;
               this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
               // 
               // buttonOk
               // 
               this.buttonOk.Location = new System.Drawing.Point(257, 340);
               this.buttonOk.Name = "buttonOk";
               this.buttonOk.Size = new System.Drawing.Size(150, 23);
               this.buttonOk.TabIndex = 12;
               this.buttonOk.Text = "ok";
               this.buttonOk.UseVisualStyleBackColor = true;
               this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
               // 
               // buttonAdd
               // 
               this.buttonAdd.Location = new System.Drawing.Point(332, 40);
               this.buttonAdd.Name = "buttonAdd";
               this.buttonAdd.Size = new System.Drawing.Size(75, 23);
               this.buttonAdd.TabIndex = 9;
               this.buttonAdd.Text = "setzen";
               this.buttonAdd.UseVisualStyleBackColor = true;
               this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
               // 
               // buttonDelete
               // 
               this.buttonDelete.Location = new System.Drawing.Point(332, 69);
               this.buttonDelete.Name = "buttonDelete";
               this.buttonDelete.Size = new System.Drawing.Size(75, 23);
               this.buttonDelete.TabIndex = 10;
               this.buttonDelete.Text = "löschen";
               this.buttonDelete.UseVisualStyleBackColor = true;
               this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
               // 
               // labelName
               // 
               this.labelName.AutoSize = true;
               this.labelName.Location = new System.Drawing.Point(44, 45);
               this.labelName.Name = "labelName";
               this.labelName.Size = new System.Drawing.Size(38, 13);
               this.labelName.TabIndex = 16;
               this.labelName.Text = "Name:";
               // 
               // textBoxFilename
               // 
               this.textBoxFilename.Location = new System.Drawing.Point(126, 112);
               this.textBoxFilename.MaxLength = 1024;
               this.textBoxFilename.Name = "textBoxFilename";
               this.textBoxFilename.Size = new System.Drawing.Size(186, 20);
               this.textBoxFilename.TabIndex = 17;
               // 
               // checkBoxVisible
               // 
               this.checkBoxVisible.AutoSize = true;
               this.checkBoxVisible.Checked = true;
               this.checkBoxVisible.CheckState = System.Windows.Forms.CheckState.Checked;
               this.checkBoxVisible.Location = new System.Drawing.Point(333, 271);
               this.checkBoxVisible.Name = "checkBoxVisible";
               this.checkBoxVisible.Size = new System.Drawing.Size(56, 17);
               this.checkBoxVisible.TabIndex = 8;
               this.checkBoxVisible.Text = "Visible";
               this.checkBoxVisible.UseVisualStyleBackColor = true;
               // 
               // labelOmegaColumn
               // 
               this.labelOmegaColumn.AutoSize = true;
               this.labelOmegaColumn.Location = new System.Drawing.Point(44, 198);
               this.labelOmegaColumn.Name = "labelOmegaColumn";
               this.labelOmegaColumn.Size = new System.Drawing.Size(75, 13);
               this.labelOmegaColumn.TabIndex = 18;
               this.labelOmegaColumn.Text = "Spalte omega:";
               // 
               // textBoxOmegaColumn
               // 
               this.textBoxOmegaColumn.Location = new System.Drawing.Point(155, 195);
               this.textBoxOmegaColumn.MaxLength = 3;
               this.textBoxOmegaColumn.Name = "textBoxOmegaColumn";
               this.textBoxOmegaColumn.Size = new System.Drawing.Size(57, 20);
               this.textBoxOmegaColumn.TabIndex = 4;
               // 
               // MVDatasetForm
               // 
               this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
               this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
               this.ClientSize = new System.Drawing.Size(455, 393);
               this.Controls.Add(this.textBoxOmegaColumn);
               this.Controls.Add(this.labelOmegaColumn);
               this.Controls.Add(this.checkBoxVisible);
               this.Controls.Add(this.textBoxFilename);
               this.Controls.Add(this.labelName);
               this.Controls.Add(this.buttonDelete);
               this.Controls.Add(this.buttonAdd);
               this.Controls.Add(this.buttonOk);
               this.Controls.Add(this.buttonCancel);
               this.Controls.Add(this.comboBoxName);
               this.Controls.Add(this.textBoxSeparator);
               this.Controls.Add(this.labelSeparator);
               this.Controls.Add(this.textBoxYColumn);
               this.Controls.Add(this.labelYColumn);
               this.Controls.Add(this.textBoxXColumn);
               this.Controls.Add(this.labelXColumn);
               this.Controls.Add(this.textBoxColumns);
               this.Controls.Add(this.labelColumnNr);
               this.Controls.Add(this.buttonSelect);
               this.Controls.Add(this.labelFile);
               this.KeyPreview = true;
               this.MaximumSize = new System.Drawing.Size(471, 432);
               this.MinimumSize = new System.Drawing.Size(471, 432);
               this.Name = "MVDatasetForm";
               this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
               this.Text = "Datenreihen";
               this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MVDatasetForm_KeyDown);
               this.ResumeLayout(false);
               this.PerformLayout();

          }

          #endregion
          /// <summary>
          /// The separator text box is disabled, so its text comes only from the constructor
          /// default or from fillData.
          /// </summary>
          private System.Windows.Forms.Label labelFile;
          private System.Windows.Forms.Button buttonSelect;
          private System.Windows.Forms.Label labelColumnNr;
          private System.Windows.Forms.TextBox textBoxColumns;
          private System.Windows.Forms.Label labelXColumn;
          private System.Windows.Forms.TextBox textBoxXColumn;
          private System.Windows.Forms.Label labelYColumn;
          private System.Windows.Forms.TextBox textBoxYColumn;
          private System.Windows.Forms.Label labelSeparator;
          private System.Windows.Forms.TextBox textBoxSeparator;
          private System.Windows.Forms.ComboBox comboBoxName;
          private System.Windows.Forms.Button buttonCancel;
          private System.Windows.Forms.Button buttonOk;
          private System.Windows.Forms.Button buttonAdd;
          private System.Windows.Forms.Button buttonDelete;
          private System.Windows.Forms.Label labelName;
          private System.Windows.Forms.TextBox textBoxFilename;
          private System.Windows.Forms.CheckBox checkBoxVisible;
          private System.Windows.Forms.OpenFileDialog openFileDialogDataset;
          private System.Windows.Forms.Label labelOmegaColumn;
          private System.Windows.Forms.TextBox textBoxOmegaColumn;

          #endregion
     }
}
