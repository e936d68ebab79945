namespace TalriVan
{
	partial class FormUpdate
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.fileLabel = new System.Windows.Forms.Label();
            this.stepTextBox = new System.Windows.Forms.TextBox();
            this.actionButton = new System.Windows.Forms.Button();
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // fileLabel
            // 
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new System.Drawing.Point(12, 9);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(16, 13);
            this.fileLabel.TabIndex = 0;
            this.fileLabel.Text = "...";
            // 
            // stepTextBox
            // 
            this.stepTextBox.Location = new System.Drawing.Point(12, 28);
            this.stepTextBox.Multiline = true;
            this.stepTextBox.Name = "stepTextBox";
            this.stepTextBox.ReadOnly = true;
            this.stepTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.stepTextBox.Size = new System.Drawing.Size(400, 180);
            this.stepTextBox.TabIndex = 1;
            // 
            // actionButton
            // 
            this.actionButton.Location = new System.Drawing.Point(314, 214);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(98, 23);
            this.actionButton.TabIndex = 2;
            this.actionButton.Text = "Annuler";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // pollTimer
            // 
            this.pollTimer.Interval = 500;
            this.pollTimer.Tick += new System.EventHandler(this.pollTimer_Tick);
            // 
            // FormUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.actionButton;
            this.ClientSize = new System.Drawing.Size(424, 249);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.stepTextBox);
            this.Controls.Add(this.fileLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FormUpdate";
            this.ControlBox = false;
            this.Shown += new System.EventHandler(this.FormUpdate_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label fileLabel;
		private System.Windows.Forms.TextBox stepTextBox;
		private System.Windows.Forms.Button actionButton;
		private System.Windows.Forms.Timer pollTimer;
	}
}
