namespace SALEPURCHASEMINIAPPLICATION
{
    partial class RECEIPTVOUCHERTWO
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.label5.Location = new System.Drawing.Point(640, 43);
            this.cmbMODE.Location = new System.Drawing.Point(780, 40);
            this.label6.Location = new System.Drawing.Point(640, 77);
            this.cmbBANK.Location = new System.Drawing.Point(780, 74);
            this.cmbBANK.Size = new System.Drawing.Size(300, 28);
            this.label7.Location = new System.Drawing.Point(640, 111);
            this.txtCHEQUENO.Location = new System.Drawing.Point(780, 108);
            this.label8.Location = new System.Drawing.Point(640, 145);
            this.dateCHEQUE.Location = new System.Drawing.Point(780, 142);
            this.label9.Location = new System.Drawing.Point(8, 145);
            this.txtAMOUNT.Location = new System.Drawing.Point(150, 142);
            this.label10.Location = new System.Drawing.Point(8, 179);
            this.txtREMARK.Location = new System.Drawing.Point(150, 176);
            this.btnSAVE.Location = new System.Drawing.Point(150, 220);
            this.btnCLOSE.Location = new System.Drawing.Point(254, 220);
            // 
            // RECEIPTVOUCHERTWO
            // 
            this.ClientSize = new System.Drawing.Size(1100, 290);
            this.Name = "RECEIPTVOUCHERTWO";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
