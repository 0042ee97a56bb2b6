namespace AvitoChecker
{
    partial class MainForm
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
            this.lblUrl = new System.Windows.Forms.Label();
            this.txtUrl = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnSettings = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.gridParsers = new System.Windows.Forms.DataGridView();
            this.colSite = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSearchUrl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colState = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLastAccess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnStart = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblAdverts = new System.Windows.Forms.Label();
            this.gridAdverts = new System.Windows.Forms.DataGridView();
            this.colItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gridParsers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdverts)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUrl
            // 
            this.lblUrl.AutoSize = true;
            this.lblUrl.Location = new System.Drawing.Point(12, 15);
            this.lblUrl.Name = "lblUrl";
            this.lblUrl.Text = "Ссылка поиска:";
            // 
            // txtUrl
            // 
            this.txtUrl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUrl.Location = new System.Drawing.Point(115, 12);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Size = new System.Drawing.Size(515, 20);
            this.txtUrl.TabIndex = 0;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(640, 10);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(110, 25);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Добавить";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnSettings
            // 
            this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSettings.Location = new System.Drawing.Point(760, 10);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(120, 25);
            this.btnSettings.TabIndex = 2;
            this.btnSettings.Text = "Настройки";
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 42);
            this.lblStatus.Name = "lblStatus";
            // 
            // gridParsers
            // 
            this.gridParsers.AllowUserToAddRows = false;
            this.gridParsers.AllowUserToDeleteRows = false;
            this.gridParsers.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridParsers.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridParsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSite,
            this.colSearchUrl,
            this.colState,
            this.colLastAccess});
            this.gridParsers.Location = new System.Drawing.Point(12, 65);
            this.gridParsers.MultiSelect = false;
            this.gridParsers.Name = "gridParsers";
            this.gridParsers.ReadOnly = true;
            this.gridParsers.RowHeadersVisible = false;
            this.gridParsers.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridParsers.Size = new System.Drawing.Size(868, 220);
            this.gridParsers.TabIndex = 3;
            this.gridParsers.SelectionChanged += new System.EventHandler(this.gridParsers_SelectionChanged);
            // 
            // colSite
            // 
            this.colSite.FillWeight = 20F;
            this.colSite.HeaderText = "Сайт";
            this.colSite.Name = "colSite";
            // 
            // colSearchUrl
            // 
            this.colSearchUrl.FillWeight = 50F;
            this.colSearchUrl.HeaderText = "Ссылка поиска";
            this.colSearchUrl.Name = "colSearchUrl";
            // 
            // colState
            // 
            this.colState.FillWeight = 15F;
            this.colState.HeaderText = "Состояние";
            this.colState.Name = "colState";
            // 
            // colLastAccess
            // 
            this.colLastAccess.FillWeight = 20F;
            this.colLastAccess.HeaderText = "Последний доступ";
            this.colLastAccess.Name = "colLastAccess";
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(12, 292);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(110, 25);
            this.btnStart.TabIndex = 4;
            this.btnStart.Text = "Запустить";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // btnStop
            // 
            this.btnStop.Location = new System.Drawing.Point(130, 292);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(110, 25);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Остановить";
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(248, 292);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(110, 25);
            this.btnDelete.TabIndex = 6;
            this.btnDelete.Text = "Удалить";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblAdverts
            // 
            this.lblAdverts.AutoSize = true;
            this.lblAdverts.Location = new System.Drawing.Point(12, 330);
            this.lblAdverts.Name = "lblAdverts";
            this.lblAdverts.Text = "Объявления выбранного поиска:";
            // 
            // gridAdverts
            // 
            this.gridAdverts.AllowUserToAddRows = false;
            this.gridAdverts.AllowUserToDeleteRows = false;
            this.gridAdverts.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAdverts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gridAdverts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colItem,
            this.colPrice,
            this.colCity,
            this.colURL});
            this.gridAdverts.Location = new System.Drawing.Point(12, 350);
            this.gridAdverts.Name = "gridAdverts";
            this.gridAdverts.ReadOnly = true;
            this.gridAdverts.RowHeadersVisible = false;
            this.gridAdverts.Size = new System.Drawing.Size(868, 255);
            this.gridAdverts.TabIndex = 7;
            // 
            // colItem
            // 
            this.colItem.FillWeight = 40F;
            this.colItem.HeaderText = "Название";
            this.colItem.Name = "colItem";
            // 
            // colPrice
            // 
            this.colPrice.FillWeight = 15F;
            this.colPrice.HeaderText = "Цена";
            this.colPrice.Name = "colPrice";
            // 
            // colCity
            // 
            this.colCity.FillWeight = 15F;
            this.colCity.HeaderText = "Город";
            this.colCity.Name = "colCity";
            // 
            // colURL
            // 
            this.colURL.FillWeight = 30F;
            this.colURL.HeaderText = "Ссылка";
            this.colURL.Name = "colURL";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 617);
            this.Controls.Add(this.lblUrl);
            this.Controls.Add(this.txtUrl);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.gridParsers);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.btnStop);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.lblAdverts);
            this.Controls.Add(this.gridAdverts);
            this.Name = "MainForm";
            this.Text = "AvitoChecker";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridParsers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAdverts)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblUrl;
        private System.Windows.Forms.TextBox txtUrl;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.DataGridView gridParsers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSite;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSearchUrl;
        private System.Windows.Forms.DataGridViewTextBoxColumn colState;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLastAccess;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblAdverts;
        private System.Windows.Forms.DataGridView gridAdverts;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colURL;
    }
}
