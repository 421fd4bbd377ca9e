/*
 * Lets the user change the drawing pens (colour, dash style, curve style and width) of functions,
 * datasets and maps. The constructor copies every definition into local lists. It also fills the
 * name combo with functions first, then datasets, then maps, and the three counts turn a combo
 * index back into a list and position. Choosing a name loads that entry's pen into the U group; a
 * map also loads its second pen into the V group. "setzen" validates the inputs and writes them
 * into the local copies only. OK refills the caller's lists with these copies, and Cancel throws
 * them away.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;


using IxleNia;

namespace IxleNia_Version1
{

	/// <summary>
	/// The caller's lists are only referenced here and are changed in one place, buttonOk_Click;
	/// until then every edit lives in the copied definitions.
	/// </summary>
	public class MVAppearanceForm : Form
	{
		/// <summary>
		/// Pairs the text shown in a style combo with its DashStyle, so a combo index leads
		/// straight back to the enum value and a pen's dashStyle can be matched by equality.
		/// </summary>
		private class MVComboStyle
		{
			public string			name;
			public DashStyle	style;
			public MVComboStyle(string v, DashStyle s) { name = v; style = s; }
		}
		/// <summary>
		/// Working copies made with getCopy; buttonSet_Click edits the pens in these objects. Both
		/// Cancel and OK clear the lists once they are done.
		/// </summary>
		private List<MVFctDefinition>		localDlgFctList;
		private List<MVDatasetDefinition>	localDlgDsList;
		private List<MVMapDefinition>		localDlgMapList;
		
		/// <summary>
		/// The caller's lists, any of which may be null; every use goes through ?. so a null list
		/// is simply skipped.
		/// </summary>
		private List<MVFctDefinition>     pOrgFctList;
		private List<MVDatasetDefinition>	pOrgDsList;
		private List<MVMapDefinition>			pOrgMapList;
		/// <summary>
		/// Becomes true once Set has written at least one pen; OK uses it to decide whether
		/// DialogResult is set to OK.
		/// </summary>
		private Boolean						          dialogDataChanged;
		
		/// <summary>
		/// Colour names are compared as plain strings with MVPen.color. A pen whose colour is not
		/// in this array loads with its colour combo unselected, and Set refuses to store it until
		/// a colour is picked.
		/// </summary>
		private string[]					fctColors =
			{ "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
		private MVComboStyle[]				fctStyle = {
									new MVComboStyle("solid", DashStyle.Solid),
									new MVComboStyle("dash", DashStyle.Dash),
									new MVComboStyle("dot", DashStyle.Dot) };
		/// <summary>
		/// A curve entry's position equals the integer value of MVPen.MVCurveStyle, both when
		/// loading ((int) curveStyle == i) and when saving (cast from SelectedIndex), so this order
		/// must match the enum.
		/// </summary>
		private string[]					fctCurve = { "linear", "stairs", "crosses", "circles" };
		
		/// <summary>
		/// These counts split the name combo into ranges. With 2 functions, 3 datasets and 1 map,
		/// indices 0–1 are functions, 2–4 datasets and 5 the map; index 3 selects localDlgDsList[3
		/// - 2], that is [1].
		/// </summary>
		private int							fctCount;
		private int							dsCount;
		private int							mapCount;
		
		private string[]					dsColors =
			{ "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
		private MVComboStyle[]				dsStyle = {
									new MVComboStyle("solid", DashStyle.Solid),
									new MVComboStyle("dash", DashStyle.Dash),
									new MVComboStyle("dot", DashStyle.Dot) };
		private string[]					dsCurve = { "linear", "stairs", "crosses", "circles" };
		
		private string[]					mapColors =
			{ "Black", "Blue", "LightBlue", "Green", "LightGreen", "Red", "OrangeRed", "DarkGray" };
		private MVComboStyle[]				mapStyle =	{
									new MVComboStyle("solid", DashStyle.Solid),
									new MVComboStyle("dash", DashStyle.Dash),
									new MVComboStyle("dot", DashStyle.Dot) };
		/// <summary>
		/// Maps offer only "linear", i.e. curve value 0. A map pen holding any other curveStyle
		/// loads with an unselected curve combo.
		/// </summary>
		private string[]			mapCurve = { "linear" };
		
		/// <summary>
		/// Inclusive width range checked by both validation methods, so 0 and 25 are both accepted
		/// and 25.5 is rejected.
		/// </summary>
		private const float			MIN_LINEWIDTH = 0F;	// Punkte
		private const float			MAX_LINEWIDTH = 25F;	// Punkte
		
		/// <summary>
		/// A suffix is added only when the same name also exists in one of the other two kinds. It
		/// is for display only, because the combo index alone decides which list an entry belongs
		/// to.
		/// </summary>
		public const string		Const_Fct_Qualifier = " (Fkt.)";
		public const string		Const_Dataset_Qualifier = " (Datenr.)";
		public const string		Const_Map_Qualifier = " (Abb.)";
		
		private IContainer		components;
		private Label			labelName;
		private Label			labelUColor;
		private Label			labelUStyle;
		private Label			labelUCurve;
		private Label			labelUWidth;
		private ComboBox		comboBoxName;
		private ComboBox		comboBoxUColor;
		private ComboBox		comboBoxUStyle;
		private ComboBox		comboBoxUCurve;
		private TextBox			textBoxUWidth;
		private Button			buttonSet;
		private Button			buttonCancel;
		private Button			buttonOk;
		private GroupBox		groupBoxU;
		private GroupBox		groupBoxV;
		private ComboBox		comboBoxVStyle;
		private Label			labelVColor;
		private Label			labelVStyle;
		private Label			labelVCurve;
		private TextBox			textBoxVWidth;
		private Label			labelVWidth;
		private ComboBox		comboBoxVCurve;
		private ComboBox		comboBoxVColor;
		
		/// <summary>
		/// Copies the definitions and fills the name combo in the fixed order functions, datasets,
		/// maps, which is the order the index ranges in both handlers rely on.
		/// </summary>
		public MVAppearanceForm(Object sender, List<MVFctDefinition> pOFL,
			List<MVDatasetDefinition> pODL, List<MVMapDefinition> pOML)
		{
			// Initialize includes InitializeComponent
			InitializeComponent();
			// The icon is read from an embedded resource located by the form's own type.
			Icon = new Icon (GetType(), "IxleNia_Icon17.ico");
			
			localDlgFctList = new List<MVFctDefinition>();
			localDlgDsList = new List<MVDatasetDefinition>();
			localDlgMapList = new List<MVMapDefinition>();
			
			pOrgFctList = pOFL;
			pOrgDsList = pODL;
			pOrgMapList = pOML;
			
			dialogDataChanged = false;
			
			fctCount = 0; dsCount = 0; mapCount = 0;
			
			if (pOrgFctList != null)
			{
				foreach (MVFctDefinition pt in pOrgFctList)
				{
					// Copying keeps Set from changing the caller's objects before OK is pressed.
					localDlgFctList.Add (pt.getCopy ());
					++fctCount;
					// Wenn es eine andere Funktion, Datenreihe oder Abbildung mit dem gleichen Namen gibt:
					if (pOrgDsList?.Find (x => string.Compare (x.name, pt.name) == 0) != null ||
						pOrgMapList?.Find (x => string.Compare (x.name, pt.name) == 0) != null)
						comboBoxName.Items.Add (pt.name + Const_Fct_Qualifier);
					else
						comboBoxName.Items.Add (pt.name);
				}
			}
			if (pOrgDsList != null)
			{
				foreach (MVDatasetDefinition pt in pOrgDsList)
				{
					localDlgDsList.Add (pt.getCopy ());
					++dsCount;
					if (pOrgFctList?.Find (x => string.Compare (x.name, pt.name) == 0) != null ||
						pOrgMapList?.Find (x => string.Compare (x.name, pt.name) == 0) != null)
						comboBoxName.Items.Add (pt.name + Const_Dataset_Qualifier);
					else
						comboBoxName.Items.Add (pt.name);
				}
			}
			if (pOrgMapList != null)
			{
				foreach (MVMapDefinition pt in pOrgMapList)
				{
					localDlgMapList.Add (pt.getCopy ());
					++mapCount;
					if (pOrgFctList?.Find (x => string.Compare (x.name, pt.name) == 0) != null ||
						pOrgDsList?.Find (x => string.Compare (x.name, pt.name) == 0) != null)
						comboBoxName.Items.Add (pt.name + Const_Map_Qualifier);
					else
						comboBoxName.Items.Add (pt.name);
				}
			}
			
			// Setting index 0 raises SelectedIndexChanged, which loads the first entry's pen into
			// the controls. With no entries the combo stays empty.
			if (comboBoxName.Items.Count > 0)
				comboBoxName.SelectedIndex = 0;
		}

		/// <summary>
		/// Runs every check against the U controls and gathers each failure into one message rather
		/// than stopping at the first. It returns true only when that message is empty.
		/// </summary>
		private bool validationUCheck (out string rc_Str)
		{
			bool			rcVal = true;
		 	rc_Str = string.Empty;
			
		 	if (comboBoxUColor.SelectedIndex < 0)
		 		rc_Str += "\t- Keine gültige Farbe ausgewählt!\r\n";

			if (comboBoxUStyle.SelectedIndex < 0)
				rc_Str += "\t- Kein gültiger Stil ausgewählt!\r\n";

		 	if (comboBoxUCurve.SelectedIndex < 0)
		 		rc_Str += "\t- Keine gültige Kurve ausgewählt!\r\n";

			
			// A format error is only recorded here; the range test below still runs on whatever
			// the out value holds.
			if (! MVExpression.getDoubleFromString (textBoxUWidth.Text, out double dlgWidth))
				rc_Str += "\t- Formatfehler bei der Breite!\r\n";

			// The width is checked as a float, the same type Set later stores in MVPen.width.
			// Example: "30" becomes 30F, which is above 25 and adds the range message.
			float	width = (float) dlgWidth;

			if (width < MIN_LINEWIDTH || width > MAX_LINEWIDTH)
				rc_Str += "\t- Breite nicht im gültigen Bereich [" + MIN_LINEWIDTH.ToString () + " , "
							+ MAX_LINEWIDTH.ToString () + "]!\r\n";

			// The result depends only on the message length, so each failing check must append
			// some text.
			rcVal = rc_Str.Length == 0;
			return rcVal;
		}

		/// <summary>
		/// Same checks as validationUCheck, run against the V controls, with every message marked
		/// "(bei v=konst.)" so the user can tell the two groups apart. Set calls it only when the
		/// selected entry is a map.
		/// </summary>
		private bool validationVCheck (out string rc_Str)
		{
			bool			rcVal = true;
		 	rc_Str = string.Empty;
			
		 	if (comboBoxVColor.SelectedIndex < 0)
		 		rc_Str += "\t- Keine gültige Farbe ausgewählt (bei v=konst.)!\r\n";

			if (comboBoxVStyle.SelectedIndex < 0)
				rc_Str += "\t- Kein gültiger Stil ausgewählt (bei v=konst.)!\r\n";

		 	if (comboBoxVCurve.SelectedIndex < 0)
		 		rc_Str += "\t- Keine gültige Kurve ausgewählt (bei v=konst.)!\r\n";
			
			if (! MVExpression.getDoubleFromString (textBoxVWidth.Text, out double dlgWidth))
				rc_Str += "\t- Formatfehler bei der Breite (bei v=konst.)!\r\n";

			float	width = (float) dlgWidth;

			if (width < MIN_LINEWIDTH || width > MAX_LINEWIDTH)
				rc_Str += "\t- Breite (bei v=konst.) nicht im gültigen Bereich [" + MIN_LINEWIDTH.ToString () + " , "
							+ MAX_LINEWIDTH.ToString () + "]!\r\n";

			rcVal = rc_Str.Length == 0;
			return rcVal;
		}

		/// <summary>
		/// Uses the selected index to find the pen (or the two pens of a map) and the option arrays
		/// for its kind. It then rebuilds the U combos, and the V combos when there is a second
		/// pen, and preselects the entries matching the pen's current values.
		/// </summary>
		private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (comboBoxName.SelectedIndex == -1)
					return;
	
				if (comboBoxName.Text.Length == 0)
					return;
	
				int				ind = -1;
				MVPen			elem;
				MVPen			pvElem = null;
				string[]		colors;
				MVComboStyle[]	styles;
				string[]		curves;
				// -1 means "no match"; if no option equals the pen's value, the combo ends up with
				// no selection.
				int				uColor = ind;
				int				uStyle = ind;
				int				uCurve = ind;
			
				if (comboBoxName.SelectedIndex < fctCount)
				{
					elem = localDlgFctList [comboBoxName.SelectedIndex].mvPen;
					pvElem = null;
					colors = fctColors;
					styles = fctStyle;
					curves = fctCurve;
					groupBoxU.Text = "Linie";		// Wird zunächst von U gefüllt
					groupBoxV.Text = string.Empty;
				}
				else if (comboBoxName.SelectedIndex < fctCount + dsCount)
				{
					elem = localDlgDsList [comboBoxName.SelectedIndex - fctCount].mvPen;
					pvElem = null;
					colors = dsColors;
					styles = dsStyle;
					curves = dsCurve;
					groupBoxU.Text = "Linie";		// Wird zunächst von U gefüllt
					groupBoxV.Text = string.Empty;
				}
				else if (comboBoxName.SelectedIndex < fctCount + dsCount + mapCount)
				{
					// A map supplies two pens: the u=const pen goes to the U group and the v=const
					// pen to the V group.
					elem = localDlgMapList [comboBoxName.SelectedIndex - fctCount - dsCount].mvPenUConst;
					pvElem = localDlgMapList [comboBoxName.SelectedIndex - fctCount - dsCount].mvPenVConst;
					colors = mapColors;
					styles = mapStyle;
					curves = mapCurve;
					// The notation changes only the group titles, to r/phi for polar maps and u/v
					// otherwise; both pens are handled the same way.
					if (localDlgMapList [comboBoxName.SelectedIndex - fctCount - dsCount].notation == MVMapDefinition.mvMapNotation.POLAR)
					{
						groupBoxU.Text = "Linien r=konst.";
						groupBoxV.Text = "Linien phi=konst.";
					}
					else
					{
						groupBoxU.Text = "Linien u=konst.";
						groupBoxV.Text = "Linien v=konst.";
					}
				}
				else
				{
					return;		// We will never get to this
				}
			
				// The items are rebuilt on each selection because the kinds may offer different
				// lists; maps, for example, have only one curve.
				comboBoxUColor.Items.Clear ();
				for (int i = 0; i < colors.Length; ++i)
				{
					comboBoxUColor.Items.Add (colors [i]);
					if (elem.color == colors [i])
						uColor = i;
				}
			
				comboBoxUStyle.Items.Clear ();
				for (int i = 0; i < styles.Length; ++i)
				{
					comboBoxUStyle.Items.Add (styles [i].name);
					
					if (elem.dashStyle == styles [i].style)
						uStyle = i;
				}
			
				comboBoxUCurve.Items.Clear ();
				for (int i = 0; i < curves.Length; ++i)
				{
					comboBoxUCurve.Items.Add (curves [i]);
					if ((int) elem.curveStyle == i)
						uCurve = i;
				}
			
				// Assigning -1 clears the selection, which the validation then reports as a
				// missing choice.
				comboBoxUColor.SelectedIndex = uColor;
				comboBoxUStyle.SelectedIndex = uStyle;
				comboBoxUCurve.SelectedIndex = uCurve;
				// The width text is formatted with MVExpression.cultureProvider.
				textBoxUWidth.Text = elem.width.ToString (MVExpression.cultureProvider);

				// Only maps have a second pen. For functions and datasets the V controls are just
				// disabled; items and text left there from an earlier map stay visible but are
				// ignored by Set, because its pvElem is null.
				if (pvElem != null)
				{
					groupBoxV.Enabled = true;
					comboBoxVColor.Enabled = true;
					comboBoxVCurve.Enabled = true;
					comboBoxVStyle.Enabled = true;
					textBoxVWidth.Enabled = true;
				
					// The V group reuses the U index variables, reset first so that a V value that
					// matches no entry leaves its combo unselected.
					uColor = uStyle = uCurve = -1;
					comboBoxVColor.Items.Clear ();
					for (int i = 0; i < colors.Length; ++i)
					{
						comboBoxVColor.Items.Add (colors [i]);
						if (pvElem.color == colors [i])
							uColor = i;
					}
				
					comboBoxVStyle.Items.Clear ();
					for (int i = 0; i < styles.Length; ++i)
					{
						comboBoxVStyle.Items.Add (styles [i].name);
						
						if (pvElem.dashStyle == styles [i].style)
							uStyle = i;
					}
				
					comboBoxVCurve.Items.Clear ();
					for (int i = 0; i < curves.Length; ++i)
					{
						comboBoxVCurve.Items.Add (curves [i]);
						if ((int) pvElem.curveStyle == i)
							uCurve = i;
					}
				
					comboBoxVColor.SelectedIndex = uColor;
					comboBoxVStyle.SelectedIndex = uStyle;
					comboBoxVCurve.SelectedIndex = uCurve;
					textBoxVWidth.Text = pvElem.width.ToString (MVExpression.cultureProvider);
				}
				else
				{
					groupBoxV.Enabled = false;
					comboBoxVColor.Enabled = false;
					comboBoxVCurve.Enabled = false;
					comboBoxVStyle.Enabled = false;
					textBoxVWidth.Enabled = false;
				}
			}
			catch (Exception ez)
			{
				MessageBox.Show ("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: ["
					+ ez.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Finds the target pens again from the current name index, validates U and, for maps, V,
		/// and only then writes. Because both checks run before any write, a map with valid U
		/// values but invalid V values keeps both pens unchanged.
		/// </summary>
		private void buttonSet_Click(object sender, EventArgs e)
		{
			string[]		colors = null;
			MVComboStyle[]	styles = null;
			string[]		curves = null;
			
			MVPen			elem = null;
			MVPen			pvElem = null;
			
			string			errorString;
			
			try
			{
				if (comboBoxName.SelectedIndex < fctCount)
				{
					elem = localDlgFctList [comboBoxName.SelectedIndex].mvPen;
					colors = fctColors;
					styles = fctStyle;
					curves = fctCurve;
				}
				else if (comboBoxName.SelectedIndex < fctCount + dsCount)
				{
					elem = localDlgDsList [comboBoxName.SelectedIndex - fctCount].mvPen;
					colors = dsColors;
					styles = dsStyle;
					curves = dsCurve;
				}
				else if (comboBoxName.SelectedIndex < fctCount + dsCount + mapCount)
				{
					elem = localDlgMapList [comboBoxName.SelectedIndex - fctCount - dsCount].mvPenUConst;
					pvElem = localDlgMapList [comboBoxName.SelectedIndex - fctCount - dsCount].mvPenVConst;
					colors = mapColors;
					styles = mapStyle;
					curves = mapCurve;
				}
				else
				{
					// With an index outside all ranges, elem stays null, so the code below neither
					// validates nor writes anything.
					MessageBox.Show ("Es ist keine Funktion, Datenreihe oder Abbildung ausgewählt!");
				}
				
				if (elem != null)
				{
					if (! validationUCheck (out errorString))
					{
						MessageBox.Show ("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + errorString);
						return;
					}
				}
				if (pvElem != null)
				{
					if (! validationVCheck (out errorString))
					{
						MessageBox.Show ("Bitte prüfen Sie Ihre Eingaben!\r\n\r\n" + errorString);
						return;
					}
				}
				
				if (elem != null)
				{
					// Validation has already made sure that no selected index here is -1, so the
					// user's choices index the option arrays directly.
					elem.color = colors [comboBoxUColor.SelectedIndex];
					elem.dashStyle = styles [comboBoxUStyle.SelectedIndex].style;
					elem.curveStyle = (MVPen.MVCurveStyle) comboBoxUCurve.SelectedIndex;
					// The return value is not checked here, since validation has just parsed the
					// same text successfully.
					MVExpression.getDoubleFromString (textBoxUWidth.Text, out double dlgWidth);
					elem.width = (float) dlgWidth;
					dialogDataChanged = true;
				}
				if (pvElem != null)
				{
					pvElem.color = colors [comboBoxVColor.SelectedIndex];
					pvElem.dashStyle = styles [comboBoxVStyle.SelectedIndex].style;
					pvElem.curveStyle = (MVPen.MVCurveStyle) comboBoxVCurve.SelectedIndex;
					MVExpression.getDoubleFromString (textBoxVWidth.Text, out double dlgWidth);
					pvElem.width = (float) dlgWidth;
					dialogDataChanged = true;
				}
			}
			catch (Exception ez)
			{
				MessageBox.Show ("Bitte prüfen Sie Ihre Eingaben! Ein Fehler ist aufgetreten!\n\n"
					+ "Message: [" + ez.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Discards every pen change made with Set by clearing the copies; the caller's lists are
		/// never touched on this path. Escape also leads here.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				localDlgFctList.Clear ();
				localDlgDsList.Clear ();
				localDlgMapList.Clear ();
				
				Close ();
			}
			catch (Exception ez)
			{
				MessageBox.Show ("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: ["
					+ ez.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
			}
		}
		
		/// <summary>
		/// Clears each caller list and refills the same list object with the local copies, so
		/// holders of those list references see the edited definitions. Every definition is
		/// replaced by its copy, changed or not.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			try
			{
				pOrgFctList?.Clear ();
				foreach (MVFctDefinition elem in localDlgFctList)
					pOrgFctList?.Add (elem);
			
				pOrgDsList?.Clear ();
				foreach (MVDatasetDefinition elem in localDlgDsList)
					pOrgDsList?.Add (elem);
			
				pOrgMapList?.Clear ();
				foreach (MVMapDefinition elem in localDlgMapList)
					pOrgMapList?.Add (elem);
			
				// The copies now belong to the caller's lists; clearing the local lists removes
				// only the form's own references.
				localDlgFctList.Clear ();
				localDlgDsList.Clear ();
				localDlgMapList.Clear ();

				// If Set was never used, DialogResult is not set to OK, even though the caller's
				// lists have just been refilled with copies.
				if (dialogDataChanged)
				    DialogResult = DialogResult.OK;

			    Close();
		    }
		    catch (Exception ez)
		    {
			    MessageBox.Show("Unbekannter, unerwarteter Fehler aufgetreten!\n\nMessage: ["
			        + ez.Message + "]\n", "Fehler!", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
		    }
        }

        /// <summary>
        /// Because KeyPreview is set, these keys arrive even while a combo or text box has focus.
        /// F1 opens the help file at the keyword "Zeichenstile"; Escape calls the Cancel handler
        /// with null EventArgs, which that handler does not read.
        /// </summary>
        private void MVAppearanceForm_KeyDown (object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp (this, "MVc2Help.chm", HelpNavigator.KeywordIndex, "Zeichenstile");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                buttonCancel_Click (sender, null);
            }
		}

		protected override void Dispose (bool disposing)
		{
			if (disposing && components != null)
				components.Dispose ();
			base.Dispose (disposing);
		}

		/// <summary>
		/// Creates and places all controls, then wires the handlers: the name combo's selection
		/// change, the three buttons and the form's KeyDown.
		/// </summary>
		private void InitializeComponent ()
		{
			labelName = new Label ();
			labelUColor = new Label ();
			labelUStyle = new Label ();
			labelUCurve = new Label ();
			labelUWidth = new Label ();
			comboBoxName = new ComboBox ();
			comboBoxUColor = new ComboBox ();
			comboBoxUStyle = new ComboBox ();
			comboBoxUCurve = new ComboBox ();
			textBoxUWidth = new TextBox ();
			buttonSet = new Button ();
			buttonCancel = new Button ();
			buttonOk = new Button ();
			groupBoxU = new GroupBox ();
			groupBoxV = new GroupBox ();
			comboBoxVStyle = new ComboBox ();
			labelVColor = new Label ();
			labelVStyle = new Label ();
			labelVCurve = new Label ();
			textBoxVWidth = new TextBox ();
			labelVWidth = new Label ();
			comboBoxVCurve = new ComboBox ();
			comboBoxVColor = new ComboBox ();
			// Layout is suspended while the many properties are set, so the controls are arranged
			// in one pass at the end.
			groupBoxU.SuspendLayout ();
			groupBoxV.SuspendLayout ();
			SuspendLayout ();
			//
			// labelName
			//
			labelName.AutoSize = true;
			labelName.Location = new Point (39, 35);
			labelName.Name = "labelName";
			labelName.Size = new Size (38, 13);
			labelName.TabIndex = 0;
			labelName.Text = "Name:";
			//
			// labelUColor
			//
			labelUColor.AutoSize = true;
			labelUColor.Location = new Point (17, 37);
			labelUColor.Name = "labelUColor";
			labelUColor.Size = new Size (37, 13);
			labelUColor.TabIndex = 3;
			labelUColor.Text = "Farbe:";
			//
			// labelUStyle
			//
			labelUStyle.AutoSize = true;
			labelUStyle.Location = new Point (17, 76);
			labelUStyle.Name = "labelUStyle";
			labelUStyle.Size = new Size (24, 13);
			labelUStyle.TabIndex = 4;
			labelUStyle.Text = "Stil:";
			//
			// labelUCurve
			//
			labelUCurve.AutoSize = true;
			labelUCurve.Location = new Point (17, 115);
			labelUCurve.Name = "labelUCurve";
			labelUCurve.Size = new Size (38, 13);
			labelUCurve.TabIndex = 5;
			labelUCurve.Text = "Kurve:";
			//
			// labelUWidth
			//
			labelUWidth.AutoSize = true;
			labelUWidth.Location = new Point (17, 154);
			labelUWidth.Name = "labelUWidth";
			labelUWidth.Size = new Size (37, 13);
			labelUWidth.TabIndex = 6;
			labelUWidth.Text = "Breite:";
			//
			// comboBoxName
			//
			comboBoxName.FormattingEnabled = true;
			comboBoxName.ImeMode = ImeMode.NoControl;
			comboBoxName.Location = new Point (100, 32);
			// A name entry holds at most 48 characters.
			comboBoxName.MaxLength = 48;
			comboBoxName.Name = "comboBoxName";
			comboBoxName.Size = new Size (198, 21);
			comboBoxName.TabIndex = 1;
			comboBoxName.SelectedIndexChanged += new EventHandler (comboBoxName_SelectedIndexChanged);
			//
			// comboBoxUColor
			//
			comboBoxUColor.FormattingEnabled = true;
			comboBoxUColor.Location = new Point (78, 34);
			comboBoxUColor.MaxLength = 32;
			comboBoxUColor.Name = "comboBoxUColor";
			comboBoxUColor.Size = new Size (121, 21);
			comboBoxUColor.TabIndex = 2;
			//
			// comboBoxUStyle
			//
			comboBoxUStyle.FormattingEnabled = true;
			comboBoxUStyle.Location = new Point (78, 73);
			comboBoxUStyle.MaxLength = 32;
			comboBoxUStyle.Name = "comboBoxUStyle";
			comboBoxUStyle.Size = new Size (121, 21);
			comboBoxUStyle.TabIndex = 3;
			//
			// comboBoxUCurve
			//
			comboBoxUCurve.FormattingEnabled = true;
			comboBoxUCurve.Location = new Point (78, 112);
			comboBoxUCurve.MaxLength = 32;
			comboBoxUCurve.Name = "comboBoxUCurve";
			comboBoxUCurve.Size = new Size (121, 21);
			comboBoxUCurve.TabIndex = 4;
			//
			// textBoxUWidth
			//
			textBoxUWidth.Location = new Point (78, 151);
			// Three characters allow widths such as "25", "2.5" or "0".
			textBoxUWidth.MaxLength = 3;
			textBoxUWidth.Name = "textBoxUWidth";
			textBoxUWidth.Size = new Size (63, 20);
			textBoxUWidth.TabIndex = 5;
			//
			// buttonSet
			//
			buttonSet.Location = new Point (327, 30);
			buttonSet.Name = "buttonSet";
			buttonSet.Size = new Size (91, 23);
			buttonSet.TabIndex = 10;
			buttonSet.Text = "setzen";
			buttonSet.UseVisualStyleBackColor = true;
			buttonSet.Click += new EventHandler (buttonSet_Click);
			//
			// buttonCancel
			//
			buttonCancel.Location = new Point (57, 310);
			buttonCancel.Name = "buttonCancel";
			buttonCancel.Size = new Size (160, 23);
			buttonCancel.TabIndex = 11;
			buttonCancel.Text = "abbrechen";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new EventHandler (buttonCancel_Click);
			//
			// buttonOk
			//
			buttonOk.Location = new Point (288, 310);
			buttonOk.Name = "buttonOk";
			buttonOk.Size = new Size (160, 23);
			buttonOk.TabIndex = 12;
			buttonOk.Text = "ok";
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += new EventHandler (buttonOk_Click);
			//
			// groupBoxU
			//
			groupBoxU.Controls.Add (comboBoxUStyle);
			groupBoxU.Controls.Add (labelUColor);
			groupBoxU.Controls.Add (labelUStyle);
			groupBoxU.Controls.Add (labelUCurve);
			groupBoxU.Controls.Add (textBoxUWidth);
			groupBoxU.Controls.Add (labelUWidth);
			groupBoxU.Controls.Add (comboBoxUCurve);
			groupBoxU.Controls.Add (comboBoxUColor);
			groupBoxU.Location = new Point (22, 81);
			groupBoxU.Name = "groupBoxU";
			groupBoxU.Size = new Size (227, 196);
			groupBoxU.TabIndex = 2;
			groupBoxU.TabStop = false;
			groupBoxU.Text = "U";
			//
			// groupBoxV
			//
			groupBoxV.Controls.Add (comboBoxVStyle);
			groupBoxV.Controls.Add (labelVColor);
			groupBoxV.Controls.Add (labelVStyle);
			groupBoxV.Controls.Add (labelVCurve);
			groupBoxV.Controls.Add (textBoxVWidth);
			groupBoxV.Controls.Add (labelVWidth);
			groupBoxV.Controls.Add (comboBoxVCurve);
			groupBoxV.Controls.Add (comboBoxVColor);
			groupBoxV.Location = new Point (264, 81);
			groupBoxV.Name = "groupBoxV";
			groupBoxV.Size = new Size (227, 196);
			groupBoxV.TabIndex = 6;
			groupBoxV.TabStop = false;
			groupBoxV.Text = "V";
			//
			// comboBoxVStyle
			//
			comboBoxVStyle.FormattingEnabled = true;
			comboBoxVStyle.Location = new Point (78, 73);
			comboBoxVStyle.MaxLength = 32;
			comboBoxVStyle.Name = "comboBoxVStyle";
			comboBoxVStyle.Size = new Size (121, 21);
			comboBoxVStyle.TabIndex = 7;
			//
			// labelVColor
			//
			labelVColor.AutoSize = true;
			labelVColor.Location = new Point (17, 37);
			labelVColor.Name = "labelVColor";
			labelVColor.Size = new Size (37, 13);
			labelVColor.TabIndex = 3;
			labelVColor.Text = "Farbe:";
			//
			// labelVStyle
			//
			labelVStyle.AutoSize = true;
			labelVStyle.Location = new Point (17, 76);
			labelVStyle.Name = "labelVStyle";
			labelVStyle.Size = new Size (24, 13);
			labelVStyle.TabIndex = 4;
			labelVStyle.Text = "Stil:";
			//
			// labelVCurve
			//
			labelVCurve.AutoSize = true;
			labelVCurve.Location = new Point (17, 115);
			labelVCurve.Name = "labelVCurve";
			labelVCurve.Size = new Size (38, 13);
			labelVCurve.TabIndex = 5;
			labelVCurve.Text = "Kurve:";
			//
			// textBoxVWidth
			//
			textBoxVWidth.Location = new Point (78, 151);
			textBoxVWidth.MaxLength = 3;
			textBoxVWidth.Name = "textBoxVWidth";
			textBoxVWidth.Size = new Size (63, 20);
			textBoxVWidth.TabIndex = 9;
			//
			// labelVWidth
			//
			labelVWidth.AutoSize = true;
			labelVWidth.Location = new Point (17, 154);
			labelVWidth.Name = "labelVWidth";
			labelVWidth.Size = new Size (37, 13);
			labelVWidth.TabIndex = 6;
			labelVWidth.Text = "Breite:";
			//
			// comboBoxVCurve
			//
			comboBoxVCurve.FormattingEnabled = true;
			comboBoxVCurve.Location = new Point (78, 112);
			comboBoxVCurve.MaxLength = 32;
			comboBoxVCurve.Name = "comboBoxVCurve";
			comboBoxVCurve.Size = new Size (121, 21);
			comboBoxVCurve.TabIndex = 8;
			//
			// comboBoxVColor
			//
			comboBoxVColor.FormattingEnabled = true;
			comboBoxVColor.Location = new Point (78, 34);
			comboBoxVColor.MaxLength = 32;
			comboBoxVColor.Name = "comboBoxVColor";
			comboBoxVColor.Size = new Size (121, 21);
			comboBoxVColor.TabIndex = 6;
			//
			// MVAppearanceForm
			//
			AutoScaleDimensions = new SizeF (6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size (513, 375);
			Controls.Add (groupBoxV);
			Controls.Add (groupBoxU);
			Controls.Add (buttonOk);
			Controls.Add (buttonCancel);
			Controls.Add (buttonSet);
			Controls.Add (comboBoxName);
			Controls.Add (labelName);
			// Needed for MVAppearanceForm_KeyDown to receive F1 and Escape before the focused
			// control handles them.
			KeyPreview = true;
			// Equal minimum and maximum sizes stop the user from resizing the window.
			MaximumSize = new Size (529, 414);
			MinimumSize = new Size (529, 414);
			Name = "MVAppearanceForm";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Zeichenstile";
			KeyDown += new KeyEventHandler (MVAppearanceForm_KeyDown);
			groupBoxU.ResumeLayout (false);
			groupBoxU.PerformLayout ();
			groupBoxV.ResumeLayout (false);
			groupBoxV.PerformLayout ();
			ResumeLayout (false);
			PerformLayout ();
		}
    }
}
