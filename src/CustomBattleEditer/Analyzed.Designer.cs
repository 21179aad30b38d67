namespace CustomBattleEditer
{
    partial class Analyzed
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Analyzed));
            this.Data = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // Data
            // 
            this.Data.Font = new System.Drawing.Font("ＭＳ ゴシック", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.Data.Location = new System.Drawing.Point(0, -1);
            this.Data.Multiline = true;
            this.Data.Name = "Data";
            this.Data.ReadOnly = true;
            this.Data.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Data.Size = new System.Drawing.Size(800, 452);
            this.Data.TabIndex = 0;
            // 
            // Analyzed
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.Data);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Analyzed";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DataAnalyzer";
            this.Load += new System.EventHandler(this.Analyzed_Load);
            this.Resize += new System.EventHandler(this.Analyzed_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox Data;
    }
}
