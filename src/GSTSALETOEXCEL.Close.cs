/*
 * Asks for confirmation before closing the sale form, whether from the Close button, the toolbar
 * icon or Escape, and makes Enter act like Tab. The key handling works from any focused control
 * because the form has KeyPreview set.
 */
using System;
using System.Windows.Forms;

namespace SALEPURCHASEMINIAPPLICATION {
    public partial class GSTSALETOEXCEL : Form {

        private void btnCLOSE_Click(object sender, EventArgs e) {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                this.Close();
            }
        }

        private void toolStripClose_Click(object sender, EventArgs e) {
            if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                this.Close();
            }
        }

        private void GSTSALEREPORT_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Enter) {
                // Suppressing the key means the focused control gets no KeyPress for Enter. Focus
                // then moves forward through tab stops, including nested ones, and wraps after the
                // last control.
                e.SuppressKeyPress = true;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }

            // Choosing Cancel leaves the form open.
            if (e.KeyCode == Keys.Escape) {
                if (MessageBox.Show("DO YOU WANT TO CLOSE ?", "Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK) {
                    this.Close();
                }
            }
        }
    }
}
