namespace GenericInterfaceSimulationStub
{
    partial class DetectorReadyForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonReady = new System.Windows.Forms.Button();
            this.textBoxWarning = new System.Windows.Forms.TextBox();
            this.buttonWarning = new System.Windows.Forms.Button();
            this.buttonError = new System.Windows.Forms.Button();
            this.buttonException = new System.Windows.Forms.Button();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.textBoxException = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // buttonReady
            // 
            this.buttonReady.Location = new System.Drawing.Point(12, 36);
            this.buttonReady.Name = "buttonReady";
            this.buttonReady.Size = new System.Drawing.Size(79, 23);
            this.buttonReady.TabIndex = 0;
            this.buttonReady.Text = "Ready";
            this.buttonReady.UseVisualStyleBackColor = true;
            this.buttonReady.Click += new System.EventHandler(this.buttonReady_Click);
            // 
            // textBoxWarning
            // 
            this.textBoxWarning.Location = new System.Drawing.Point(97, 66);
            this.textBoxWarning.Name = "textBoxWarning";
            this.textBoxWarning.Size = new System.Drawing.Size(319, 22);
            this.textBoxWarning.TabIndex = 1;
            this.textBoxWarning.Text = "Warning: Detector must be chilled.";
            // 
            // buttonWarning
            // 
            this.buttonWarning.Location = new System.Drawing.Point(12, 65);
            this.buttonWarning.Name = "buttonWarning";
            this.buttonWarning.Size = new System.Drawing.Size(79, 23);
            this.buttonWarning.TabIndex = 2;
            this.buttonWarning.Text = "Warning";
            this.buttonWarning.UseVisualStyleBackColor = true;
            this.buttonWarning.Click += new System.EventHandler(this.buttonWarning_Click);
            // 
            // buttonError
            // 
            this.buttonError.Location = new System.Drawing.Point(12, 94);
            this.buttonError.Name = "buttonError";
            this.buttonError.Size = new System.Drawing.Size(79, 23);
            this.buttonError.TabIndex = 3;
            this.buttonError.Text = "Error";
            this.buttonError.UseVisualStyleBackColor = true;
            this.buttonError.Click += new System.EventHandler(this.buttonError_Click);
            // 
            // buttonException
            // 
            this.buttonException.Location = new System.Drawing.Point(13, 124);
            this.buttonException.Name = "buttonException";
            this.buttonException.Size = new System.Drawing.Size(79, 23);
            this.buttonException.TabIndex = 4;
            this.buttonException.Text = "Exception";
            this.buttonException.UseVisualStyleBackColor = true;
            this.buttonException.Click += new System.EventHandler(this.buttonException_Click);
            // 
            // textBoxError
            // 
            this.textBoxError.Location = new System.Drawing.Point(97, 94);
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.Size = new System.Drawing.Size(319, 22);
            this.textBoxError.TabIndex = 5;
            this.textBoxError.Text = "Error: Detector cannot be reached";
            // 
            // textBoxException
            // 
            this.textBoxException.Location = new System.Drawing.Point(97, 124);
            this.textBoxException.Name = "textBoxException";
            this.textBoxException.Size = new System.Drawing.Size(319, 22);
            this.textBoxException.TabIndex = 6;
            this.textBoxException.Text = "Unexpected exception";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 17);
            this.label1.TabIndex = 7;
            this.label1.Text = "Choose a result:";
            // 
            // DetectorReadyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(431, 163);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxException);
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.buttonException);
            this.Controls.Add(this.buttonError);
            this.Controls.Add(this.buttonWarning);
            this.Controls.Add(this.textBoxWarning);
            this.Controls.Add(this.buttonReady);
            this.Name = "DetectorReadyForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "IsDetectorReady() Prompt";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button buttonReady;
        private System.Windows.Forms.TextBox textBoxWarning;
        private System.Windows.Forms.Button buttonWarning;
        private System.Windows.Forms.Button buttonError;
        private System.Windows.Forms.Button buttonException;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.TextBox textBoxException;
        private System.Windows.Forms.Label label1;
    }
}
