namespace GenericInterfaceSimulationStub
{
    partial class AutoResultForm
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
            this.textBoxStop = new System.Windows.Forms.TextBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxException = new System.Windows.Forms.TextBox();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.buttonException = new System.Windows.Forms.Button();
            this.buttonError = new System.Windows.Forms.Button();
            this.buttonSuccess = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxStop
            // 
            this.textBoxStop.Location = new System.Drawing.Point(97, 64);
            this.textBoxStop.Name = "textBoxStop";
            this.textBoxStop.Size = new System.Drawing.Size(319, 22);
            this.textBoxStop.TabIndex = 25;
            this.textBoxStop.Text = "User stopped the mapping";
            // 
            // buttonStop
            // 
            this.buttonStop.Location = new System.Drawing.Point(12, 63);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(79, 23);
            this.buttonStop.TabIndex = 24;
            this.buttonStop.Text = "Stopped";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "Choose a result:";
            // 
            // textBoxException
            // 
            this.textBoxException.Location = new System.Drawing.Point(97, 121);
            this.textBoxException.Name = "textBoxException";
            this.textBoxException.Size = new System.Drawing.Size(319, 22);
            this.textBoxException.TabIndex = 22;
            this.textBoxException.Text = "Unexpected exception";
            // 
            // textBoxError
            // 
            this.textBoxError.Location = new System.Drawing.Point(97, 92);
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.Size = new System.Drawing.Size(319, 22);
            this.textBoxError.TabIndex = 21;
            this.textBoxError.Text = "Error: The Sky Is Falling";
            // 
            // buttonException
            // 
            this.buttonException.Location = new System.Drawing.Point(12, 121);
            this.buttonException.Name = "buttonException";
            this.buttonException.Size = new System.Drawing.Size(79, 23);
            this.buttonException.TabIndex = 20;
            this.buttonException.Text = "Exception";
            this.buttonException.UseVisualStyleBackColor = true;
            this.buttonException.Click += new System.EventHandler(this.buttonException_Click);
            // 
            // buttonError
            // 
            this.buttonError.Location = new System.Drawing.Point(12, 92);
            this.buttonError.Name = "buttonError";
            this.buttonError.Size = new System.Drawing.Size(79, 23);
            this.buttonError.TabIndex = 19;
            this.buttonError.Text = "Error";
            this.buttonError.UseVisualStyleBackColor = true;
            this.buttonError.Click += new System.EventHandler(this.buttonError_Click);
            // 
            // buttonSuccess
            // 
            this.buttonSuccess.Location = new System.Drawing.Point(12, 34);
            this.buttonSuccess.Name = "buttonSuccess";
            this.buttonSuccess.Size = new System.Drawing.Size(79, 23);
            this.buttonSuccess.TabIndex = 18;
            this.buttonSuccess.Text = "Success";
            this.buttonSuccess.UseVisualStyleBackColor = true;
            this.buttonSuccess.Click += new System.EventHandler(this.buttonSuccess_Click);
            // 
            // AutoResultForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(428, 161);
            this.Controls.Add(this.textBoxStop);
            this.Controls.Add(this.buttonStop);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxException);
            this.Controls.Add(this.textBoxError);
            this.Controls.Add(this.buttonException);
            this.Controls.Add(this.buttonError);
            this.Controls.Add(this.buttonSuccess);
            this.Name = "AutoResultForm";
            this.Text = "Automation Activity Result";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxStop;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxException;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.Button buttonException;
        private System.Windows.Forms.Button buttonError;
        private System.Windows.Forms.Button buttonSuccess;
    }
}
