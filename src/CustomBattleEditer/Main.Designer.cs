namespace CustomBattleEditer
{
    partial class Main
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
            this.TeamText = new System.Windows.Forms.TextBox();
            this.AnalyzeButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TeamText
            // 
            this.TeamText.AcceptsReturn = true;
            this.TeamText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TeamText.Font = new System.Drawing.Font("ＭＳ ゴシック", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.TeamText.Multiline = true;
            this.TeamText.Name = "TeamText";
            this.TeamText.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TeamText.TabIndex = 0;
            this.TeamText.WordWrap = false;
            // 
            // AnalyzeButton
            // 
            this.AnalyzeButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AnalyzeButton.Name = "AnalyzeButton";
            this.AnalyzeButton.Size = new System.Drawing.Size(800, 35);
            this.AnalyzeButton.TabIndex = 1;
            this.AnalyzeButton.Text = "分析";
            this.AnalyzeButton.Click += new System.EventHandler(this.AnalyzeButton_Click);
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.TeamText);
            this.Controls.Add(this.AnalyzeButton);
            this.Name = "Main";
            this.Text = "CustomBattleEditer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox TeamText;
        private System.Windows.Forms.Button AnalyzeButton;
    }
}
