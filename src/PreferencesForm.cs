/*
 * Lets the user edit the shared Session.gPreferences object in place. Load copies the line width,
 * the colour flag and the two colours into the controls; each colour lives in its button's
 * BackColor and is changed through the one shared ColorDialog. OK copies everything back into the
 * same object and tries to save it, while Cancel, wired through CancelButton, closes without
 * touching gPreferences.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PartsTrimOutCS
{
    public partial class PreferencesForm : Form
    {
        #region Public methods

        public PreferencesForm()
        {
            InitializeComponent();
        }

        private void PreferencesForm_Load(object sender, EventArgs e)
        {
            Preferences pref = Session.gPreferences;
            // NumericUpDown works in decimal while Preferences keeps a double, so the value is
            // cast both ways.
            lineWidthNumericUpDown.Value = (decimal)pref.TomboLineWidth;
            colorCheckBox.Checked = pref.TomboColorCheck;
            trimColorButton.BackColor = Color.FromArgb(pref.TrimColorR, pref.TrimColorG, pref.TrimColorB);
            bleedColorButton.BackColor = Color.FromArgb(pref.BleedColorR, pref.BleedColorG, pref.BleedColorB);
        }

        #endregion


        #region Method Event

        private void colorButton_Click(object sender, EventArgs e)
        {
            // Both colour buttons share this handler; the sender tells which colour is edited, and
            // the dialog opens on that button's current colour.
            Button button = (Button)sender;
            prefColorDialog.Color = button.BackColor;
            if (prefColorDialog.ShowDialog() == DialogResult.OK){
                button.BackColor = prefColorDialog.Color;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Preferences pref = Session.gPreferences;
            pref.TomboLineWidth = (double)lineWidthNumericUpDown.Value;
            pref.TomboColorCheck = colorCheckBox.Checked;
            // Color.R, G and B are bytes, so the saved components stay within 0 to 255.
            pref.TrimColorR = trimColorButton.BackColor.R;
            pref.TrimColorG = trimColorButton.BackColor.G;
            pref.TrimColorB = trimColorButton.BackColor.B;
            pref.BleedColorR = bleedColorButton.BackColor.R;
            pref.BleedColorG = bleedColorButton.BackColor.G;
            pref.BleedColorB = bleedColorButton.BackColor.B;
            // The values stay in force for this session even if they cannot be saved.
            try{
                pref.Write();
            }catch{
            }
            // Setting DialogResult closes the modal form and makes ShowDialog return OK.
            this.DialogResult = DialogResult.OK;
        }

        #endregion
    }
}
