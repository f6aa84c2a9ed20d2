namespace Darjeeling2
{
    partial class MainF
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainF));
            this.CommandB = new System.Windows.Forms.ComboBox();
            this.SkinLoadP = new System.Windows.Forms.PictureBox();
            this.BackyardP = new System.Windows.Forms.PictureBox();
            this.SpreadP = new System.Windows.Forms.PictureBox();
            this.ExitP = new System.Windows.Forms.PictureBox();
            this.PageL = new System.Windows.Forms.Label();
            this.InformationL = new System.Windows.Forms.Label();
            this.InfoTimer = new System.Windows.Forms.Timer(this.components);
            this.OptionP = new System.Windows.Forms.PictureBox();
            this.IconList = new System.Windows.Forms.ImageList(this.components);
            this.HoldL = new System.Windows.Forms.Label();
            this.DefaultSkinP = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.SkinLoadP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackyardP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultSkinP)).BeginInit();
            this.SuspendLayout();
            // 
            // CommandB
            // 
            this.CommandB.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.CommandB.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.CommandB.FormattingEnabled = true;
            this.CommandB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.CommandB.ItemHeight = 12;
            this.CommandB.Location = new System.Drawing.Point(77, 4);
            this.CommandB.MaxDropDownItems = 10;
            this.CommandB.Name = "CommandB";
            this.CommandB.Size = new System.Drawing.Size(116, 20);
            this.CommandB.Sorted = true;
            this.CommandB.TabIndex = 0;
            this.CommandB.SelectedIndexChanged += new System.EventHandler(this.CommandB_SelectedIndexChanged);
            this.CommandB.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommandB_KeyDown);
            // 
            // SkinLoadP
            // 
            this.SkinLoadP.Location = new System.Drawing.Point(DefaultComboLeft, 58);
            this.SkinLoadP.Name = "SkinLoadP";
            this.SkinLoadP.Size = new System.Drawing.Size(208, MasterHeight);
            this.SkinLoadP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.SkinLoadP.TabIndex = 3;
            this.SkinLoadP.TabStop = false;
            // 
            // BackyardP
            // 
            this.BackyardP.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.BackyardP.Location = new System.Drawing.Point(12, 92);
            this.BackyardP.Name = "BackyardP";
            this.BackyardP.Size = new System.Drawing.Size(252, 30);
            this.BackyardP.TabIndex = 4;
            this.BackyardP.TabStop = false;
            // 
            // SpreadP
            // 
            this.SpreadP.BackColor = System.Drawing.Color.Transparent;
            this.SpreadP.Location = new System.Drawing.Point(34, 40);
            this.SpreadP.Name = "SpreadP";
            this.SpreadP.Size = new System.Drawing.Size(26, 22);
            this.SpreadP.TabIndex = 2;
            this.SpreadP.TabStop = false;
            this.SpreadP.Click += new System.EventHandler(this.SpreadP_Click);
            // 
            // ExitP
            // 
            this.ExitP.BackColor = System.Drawing.Color.Transparent;
            this.ExitP.Location = new System.Drawing.Point(203, 40);
            this.ExitP.Name = "ExitP";
            this.ExitP.Size = new System.Drawing.Size(10, 10);
            this.ExitP.TabIndex = 5;
            this.ExitP.TabStop = false;
            this.ExitP.Click += new System.EventHandler(this.ExitP_Click);
            // 
            // PageL
            // 
            this.PageL.AutoSize = true;
            this.PageL.BackColor = System.Drawing.Color.Transparent;
            this.PageL.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.PageL.Location = new System.Drawing.Point(75, 40);
            this.PageL.Name = "PageL";
            this.PageL.Size = new System.Drawing.Size(41, 12);
            this.PageL.TabIndex = 6;
            this.PageL.Text = "label1";
            this.PageL.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PageL_MouseDown);
            // 
            // InformationL
            // 
            this.InformationL.AutoSize = true;
            this.InformationL.BackColor = System.Drawing.Color.Transparent;
            this.InformationL.Location = new System.Drawing.Point(146, 43);
            this.InformationL.Name = "InformationL";
            this.InformationL.Size = new System.Drawing.Size(35, 12);
            this.InformationL.TabIndex = 7;
            this.InformationL.Text = "label1";
            this.InformationL.Click += new System.EventHandler(this.InformationL_Click);
            // 
            // InfoTimer
            // 
            this.InfoTimer.Enabled = true;
            this.InfoTimer.Tick += new System.EventHandler(this.InfoTimer_Tick);
            // 
            // OptionP
            // 
            this.OptionP.BackColor = System.Drawing.Color.Transparent;
            this.OptionP.Location = new System.Drawing.Point(3, 40);
            this.OptionP.Name = "OptionP";
            this.OptionP.Size = new System.Drawing.Size(25, 21);
            this.OptionP.TabIndex = 8;
            this.OptionP.TabStop = false;
            this.OptionP.DragDrop += new System.Windows.Forms.DragEventHandler(this.ALLP_DragDrop);
            this.OptionP.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OptionP_MouseClick);
            this.OptionP.DragEnter += new System.Windows.Forms.DragEventHandler(this.ALLP_DragEnter);
            // 
            // IconList
            // 
            this.IconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.IconList.ImageSize = new System.Drawing.Size(16, 16);
            this.IconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // HoldL
            // 
            this.HoldL.BackColor = System.Drawing.Color.Transparent;
            this.HoldL.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HoldL.Location = new System.Drawing.Point(259, 24);
            this.HoldL.Name = "HoldL";
            this.HoldL.Size = new System.Drawing.Size(20, 10);
            this.HoldL.TabIndex = 9;
            this.HoldL.Text = "HT";
            this.HoldL.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.HoldL.MouseClick += new System.Windows.Forms.MouseEventHandler(this.HoldL_MouseClick);
            // 
            // DefaultSkinP
            // 
            this.DefaultSkinP.Image = global::Darjeeling2.Properties.Resources.solidPiano;
            this.DefaultSkinP.Location = new System.Drawing.Point(DefaultComboLeft, 144);
            this.DefaultSkinP.Name = "DefaultSkinP";
            this.DefaultSkinP.Size = new System.Drawing.Size(208, MasterHeight);
            this.DefaultSkinP.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.DefaultSkinP.TabIndex = 10;
            this.DefaultSkinP.TabStop = false;
            // 
            // MainF
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(304, 194);
            this.Controls.Add(this.DefaultSkinP);
            this.Controls.Add(this.HoldL);
            this.Controls.Add(this.OptionP);
            this.Controls.Add(this.InformationL);
            this.Controls.Add(this.PageL);
            this.Controls.Add(this.ExitP);
            this.Controls.Add(this.BackyardP);
            this.Controls.Add(this.SkinLoadP);
            this.Controls.Add(this.SpreadP);
            this.Controls.Add(this.CommandB);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MainF";
            this.ShowInTaskbar = false;
            this.Text = "Darjeeling2.0";
            this.Deactivate += new System.EventHandler(this.MainF_Deactivate);
            this.Load += new System.EventHandler(this.MainF_Load);
            this.Click += new System.EventHandler(this.MainF_Click);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainF_MouseDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainF_FormClosing);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainF_MouseMove);
            ((System.ComponentModel.ISupportInitialize)(this.SkinLoadP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackyardP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpreadP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExitP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DefaultSkinP)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox CommandB;
        private System.Windows.Forms.PictureBox SkinLoadP;
        private System.Windows.Forms.PictureBox BackyardP;
        private System.Windows.Forms.PictureBox SpreadP;
        private System.Windows.Forms.PictureBox ExitP;
        private System.Windows.Forms.Label PageL;
        private System.Windows.Forms.Label InformationL;
        private System.Windows.Forms.Timer InfoTimer;
        private System.Windows.Forms.PictureBox OptionP;
        private System.Windows.Forms.ImageList IconList;
        private System.Windows.Forms.Label HoldL;
        private System.Windows.Forms.PictureBox DefaultSkinP;
    }
}
