namespace AutoCADProductSelection
{
    partial class ProductsForm
    {
        /// <summary>
        /// Szükséges tervezőváltozó.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// A használt erőforrások felszabadítása.
        /// </summary>
        /// <param name="disposing">True, ha a felügyelt erőforrásokat fel kell szabadítani; egyébként false.</param>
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
        /// A tervező támogatásához szükséges metódus.
        /// </summary>
        private void InitializeComponent()
        {
            this.bannerPictureBox = new System.Windows.Forms.PictureBox();
            this.productsCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.saveButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // bannerPictureBox
            // 
            this.bannerPictureBox.Image = global::AutoCADProductSelection.Properties.Resources.oblerix_banner;
            this.bannerPictureBox.Location = new System.Drawing.Point(12, 12);
            this.bannerPictureBox.Name = "bannerPictureBox";
            this.bannerPictureBox.Size = new System.Drawing.Size(400, 80);
            this.bannerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.bannerPictureBox.TabIndex = 0;
            this.bannerPictureBox.TabStop = false;
            // 
            // productsCheckedListBox
            // 
            this.productsCheckedListBox.CheckOnClick = true;
            this.productsCheckedListBox.FormattingEnabled = true;
            this.productsCheckedListBox.Location = new System.Drawing.Point(12, 104);
            this.productsCheckedListBox.Name = "productsCheckedListBox";
            this.productsCheckedListBox.Size = new System.Drawing.Size(400, 184);
            this.productsCheckedListBox.TabIndex = 1;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(312, 300);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(100, 28);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Mentés";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // ProductsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 340);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.productsCheckedListBox);
            this.Controls.Add(this.bannerPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ProductsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.ProductsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bannerPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox bannerPictureBox;
        private System.Windows.Forms.CheckedListBox productsCheckedListBox;
        private System.Windows.Forms.Button saveButton;
    }
}
