namespace Xuser.Bar
{
    partial class FrmActionBar
    {
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.PictureBox pctLogo;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem opzioniToolStripMenuItem;
        public System.Windows.Forms.Label lbl_Title;
        private System.Windows.Forms.Timer tmr_transazione_form;
        private System.Windows.Forms.Panel pnlButton;
        private System.Windows.Forms.Button btnEsc;
        private System.Windows.Forms.Button btnGestAcc;
        private System.Windows.Forms.Button btnAnagCentr;
        private System.Windows.Forms.Button btnGestConn;
        private System.Windows.Forms.Button btnOpzProg;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmActionBar));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pctLogo = new System.Windows.Forms.PictureBox();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.opzioniToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lbl_Title = new System.Windows.Forms.Label();
            this.tmr_transazione_form = new System.Windows.Forms.Timer(this.components);
            this.pnlButton = new System.Windows.Forms.Panel();
            this.btnEsc = new System.Windows.Forms.Button();
            this.btnGestAcc = new System.Windows.Forms.Button();
            this.btnAnagCentr = new System.Windows.Forms.Button();
            this.btnGestConn = new System.Windows.Forms.Button();
            this.btnOpzProg = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.pnlButton.SuspendLayout();
            this.SuspendLayout();
            // 
            // pctLogo
            // 
            this.pctLogo.ContextMenuStrip = this.contextMenuStrip;
            this.pctLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pctLogo.Location = new System.Drawing.Point(3, 1);
            this.pctLogo.Name = "pctLogo";
            this.pctLogo.Size = new System.Drawing.Size(132, 73);
            this.pctLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pctLogo.TabIndex = 8;
            this.pctLogo.TabStop = false;
            this.toolTip.SetToolTip(this.pctLogo, "Torna alla schermata iniziale");
            this.pctLogo.Click += new System.EventHandler(this.pctLogo_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opzioniToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(142, 26);
            // 
            // opzioniToolStripMenuItem
            // 
            this.opzioniToolStripMenuItem.Name = "opzioniToolStripMenuItem";
            this.opzioniToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
            this.opzioniToolStripMenuItem.Text = "Informazioni";
            this.opzioniToolStripMenuItem.Click += new System.EventHandler(this.opzioniToolStripMenuItem_Click);
            // 
            // lbl_Title
            // 
            this.lbl_Title.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Title.Location = new System.Drawing.Point(173, 1);
            this.lbl_Title.Name = "lbl_Title";
            this.lbl_Title.Size = new System.Drawing.Size(627, 23);
            this.lbl_Title.TabIndex = 10;
            this.lbl_Title.Text = "Titolo ";
            this.lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmr_transazione_form
            // 
            this.tmr_transazione_form.Interval = 33;
            this.tmr_transazione_form.Tick += new System.EventHandler(this.tmr_transazione_form_Tick);
            // 
            // pnlButton
            // 
            this.pnlButton.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlButton.Controls.Add(this.btnEsc);
            this.pnlButton.Controls.Add(this.btnGestAcc);
            this.pnlButton.Controls.Add(this.btnAnagCentr);
            this.pnlButton.Controls.Add(this.btnGestConn);
            this.pnlButton.Controls.Add(this.btnOpzProg);
            this.pnlButton.Location = new System.Drawing.Point(173, 26);
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Size = new System.Drawing.Size(630, 48);
            this.pnlButton.TabIndex = 11;
            this.pnlButton.Resize += new System.EventHandler(this.pnlButton_Resize);
            // 
            // btnEsc
            // 
            this.btnEsc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEsc.BackgroundImage")));
            this.btnEsc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnEsc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnEsc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnEsc.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnEsc.Location = new System.Drawing.Point(423, 1);
            this.btnEsc.Name = "btnEsc";
            this.btnEsc.Size = new System.Drawing.Size(99, 46);
            this.btnEsc.TabIndex = 11;
            this.btnEsc.TabStop = false;
            this.btnEsc.Tag = ":001005";
            this.btnEsc.Text = "Esci";
            this.btnEsc.UseVisualStyleBackColor = true;
            this.btnEsc.Click += new System.EventHandler(this.btnEsc_Click);
            // 
            // btnGestAcc
            // 
            this.btnGestAcc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGestAcc.BackgroundImage")));
            this.btnGestAcc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGestAcc.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGestAcc.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGestAcc.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGestAcc.Location = new System.Drawing.Point(318, 1);
            this.btnGestAcc.Name = "btnGestAcc";
            this.btnGestAcc.Size = new System.Drawing.Size(99, 46);
            this.btnGestAcc.TabIndex = 15;
            this.btnGestAcc.TabStop = false;
            this.btnGestAcc.Tag = ":001003";
            this.btnGestAcc.Text = "Gestione Account";
            this.btnGestAcc.UseVisualStyleBackColor = true;
            this.btnGestAcc.Click += new System.EventHandler(this.btnGestAcc_Click);
            // 
            // btnAnagCentr
            // 
            this.btnAnagCentr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAnagCentr.BackgroundImage")));
            this.btnAnagCentr.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAnagCentr.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAnagCentr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAnagCentr.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnAnagCentr.Location = new System.Drawing.Point(3, 1);
            this.btnAnagCentr.Name = "btnAnagCentr";
            this.btnAnagCentr.Size = new System.Drawing.Size(99, 46);
            this.btnAnagCentr.TabIndex = 10;
            this.btnAnagCentr.TabStop = false;
            this.btnAnagCentr.Tag = ":001000";
            this.btnAnagCentr.Text = "Anagrafica Centrali";
            this.btnAnagCentr.UseVisualStyleBackColor = true;
            this.btnAnagCentr.Click += new System.EventHandler(this.btnAnagCentr_Click);
            // 
            // btnGestConn
            // 
            this.btnGestConn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGestConn.BackgroundImage")));
            this.btnGestConn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGestConn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGestConn.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGestConn.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnGestConn.Location = new System.Drawing.Point(213, 1);
            this.btnGestConn.Name = "btnGestConn";
            this.btnGestConn.Size = new System.Drawing.Size(99, 46);
            this.btnGestConn.TabIndex = 14;
            this.btnGestConn.TabStop = false;
            this.btnGestConn.Tag = ":001002";
            this.btnGestConn.Text = "Gestione Connessioni";
            this.btnGestConn.UseVisualStyleBackColor = true;
            this.btnGestConn.Click += new System.EventHandler(this.btnGestConn_Click);
            // 
            // btnOpzProg
            // 
            this.btnOpzProg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpzProg.BackgroundImage")));
            this.btnOpzProg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnOpzProg.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpzProg.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpzProg.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnOpzProg.Location = new System.Drawing.Point(108, 1);
            this.btnOpzProg.Name = "btnOpzProg";
            this.btnOpzProg.Size = new System.Drawing.Size(99, 46);
            this.btnOpzProg.TabIndex = 13;
            this.btnOpzProg.TabStop = false;
            this.btnOpzProg.Tag = ":001001";
            this.btnOpzProg.Text = "Opzioni Programma";
            this.btnOpzProg.UseVisualStyleBackColor = true;
            this.btnOpzProg.Click += new System.EventHandler(this.btnOpzProg_Click);
            // 
            // FrmActionBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 75);
            this.Controls.Add(this.pctLogo);
            this.Controls.Add(this.lbl_Title);
            this.Controls.Add(this.pnlButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmActionBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FrmActionBar";
            this.Load += new System.EventHandler(this.FrmActionBar_Load);
            this.ResizeEnd += new System.EventHandler(this.FrmActionBar_ResizeEnd);
            ((System.ComponentModel.ISupportInitialize)(this.pctLogo)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.pnlButton.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
