namespace CadImpDig_EXE
{
    partial class FrmCadImpDig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblFuncionario = new System.Windows.Forms.Label();
            this.lstDedos = new System.Windows.Forms.ListBox();
            this.btnCadastrar = new System.Windows.Forms.Button();
            this.btnCancelar = new System.Windows.Forms.Button();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.picDigital = new System.Windows.Forms.PictureBox();
            this.lblQualidade = new System.Windows.Forms.Label();
            this.axSensor = new AxZKFPEngXControl.AxZKFPEngX();
            ((System.ComponentModel.ISupportInitialize)(this.picDigital)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFuncionario
            // 
            this.lblFuncionario.AutoSize = true;
            this.lblFuncionario.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFuncionario.Location = new System.Drawing.Point(12, 9);
            this.lblFuncionario.Name = "lblFuncionario";
            this.lblFuncionario.TabIndex = 0;
            // 
            // lstDedos
            // 
            this.lstDedos.Location = new System.Drawing.Point(12, 32);
            this.lstDedos.Name = "lstDedos";
            this.lstDedos.Size = new System.Drawing.Size(150, 160);
            this.lstDedos.TabIndex = 1;
            // 
            // btnCadastrar
            // 
            this.btnCadastrar.Location = new System.Drawing.Point(12, 200);
            this.btnCadastrar.Name = "btnCadastrar";
            this.btnCadastrar.Size = new System.Drawing.Size(150, 23);
            this.btnCadastrar.TabIndex = 2;
            this.btnCadastrar.Text = "Cadastrar";
            this.btnCadastrar.UseVisualStyleBackColor = true;
            this.btnCadastrar.Click += new System.EventHandler(this.btnCadastrar_Click);
            // 
            // btnCancelar
            // 
            this.btnCancelar.Location = new System.Drawing.Point(12, 229);
            this.btnCancelar.Name = "btnCancelar";
            this.btnCancelar.Size = new System.Drawing.Size(150, 23);
            this.btnCancelar.TabIndex = 3;
            this.btnCancelar.Text = "Cancelar";
            this.btnCancelar.UseVisualStyleBackColor = true;
            this.btnCancelar.Click += new System.EventHandler(this.btnCancelar_Click);
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(12, 270);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(150, 23);
            this.btnSalvar.TabIndex = 4;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // picDigital
            // 
            this.picDigital.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picDigital.Location = new System.Drawing.Point(175, 32);
            this.picDigital.Name = "picDigital";
            this.picDigital.Size = new System.Drawing.Size(200, 225);
            this.picDigital.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDigital.TabIndex = 5;
            this.picDigital.TabStop = false;
            // 
            // lblQualidade
            // 
            this.lblQualidade.AutoSize = true;
            this.lblQualidade.Location = new System.Drawing.Point(172, 275);
            this.lblQualidade.Name = "lblQualidade";
            this.lblQualidade.TabIndex = 6;
            // 
            // axSensor
            // 
            this.axSensor.Location = new System.Drawing.Point(360, 9);
            this.axSensor.Name = "axSensor";
            this.axSensor.Size = new System.Drawing.Size(1, 1);
            this.axSensor.TabIndex = 7;
            // 
            // FrmCadImpDig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 305);
            this.Controls.Add(this.axSensor);
            this.Controls.Add(this.lblQualidade);
            this.Controls.Add(this.picDigital);
            this.Controls.Add(this.btnSalvar);
            this.Controls.Add(this.btnCancelar);
            this.Controls.Add(this.btnCadastrar);
            this.Controls.Add(this.lstDedos);
            this.Controls.Add(this.lblFuncionario);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmCadImpDig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cadastro de Digitais";
            this.Load += new System.EventHandler(this.FrmCadImpDig_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmCadImpDig_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.picDigital)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblFuncionario;
        private System.Windows.Forms.ListBox lstDedos;
        private System.Windows.Forms.Button btnCadastrar;
        private System.Windows.Forms.Button btnCancelar;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.PictureBox picDigital;
        private System.Windows.Forms.Label lblQualidade;
        private AxZKFPEngXControl.AxZKFPEngX axSensor;
    }
}
