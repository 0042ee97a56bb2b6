namespace AvitoChecker
{
    partial class SettingsForm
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
            this.lblPeriod = new System.Windows.Forms.Label();
            this.numPeriod = new System.Windows.Forms.NumericUpDown();
            this.chkUseProxy = new System.Windows.Forms.CheckBox();
            this.txtProxyAddress = new System.Windows.Forms.TextBox();
            this.lblRelayUrl = new System.Windows.Forms.Label();
            this.txtRelayUrl = new System.Windows.Forms.TextBox();
            this.chkUseTelegram = new System.Windows.Forms.CheckBox();
            this.txtTelegramChatID = new System.Windows.Forms.TextBox();
            this.btnTestTelegram = new System.Windows.Forms.Button();
            this.chkUseViber = new System.Windows.Forms.CheckBox();
            this.txtViberID = new System.Windows.Forms.TextBox();
            this.btnTestViber = new System.Windows.Forms.Button();
            this.chkUsePushAll = new System.Windows.Forms.CheckBox();
            this.txtPushAllID = new System.Windows.Forms.TextBox();
            this.btnTestPushAll = new System.Windows.Forms.Button();
            this.lblPushAllKey = new System.Windows.Forms.Label();
            this.txtPushAllKey = new System.Windows.Forms.TextBox();
            this.chkUseEmail = new System.Windows.Forms.CheckBox();
            this.chkUseEmailSMTP = new System.Windows.Forms.CheckBox();
            this.btnTestMail = new System.Windows.Forms.Button();
            this.lblSmtpServer = new System.Windows.Forms.Label();
            this.txtSmtpServer = new System.Windows.Forms.TextBox();
            this.lblMailResult = new System.Windows.Forms.Label();
            this.lblMailFrom = new System.Windows.Forms.Label();
            this.txtMailFrom = new System.Windows.Forms.TextBox();
            this.chkIsSSLSMTP = new System.Windows.Forms.CheckBox();
            this.lblMailTo = new System.Windows.Forms.Label();
            this.txtMailTo = new System.Windows.Forms.TextBox();
            this.lblSMTPLogin = new System.Windows.Forms.Label();
            this.txtSMTPLogin = new System.Windows.Forms.TextBox();
            this.lblSMTPPassword = new System.Windows.Forms.Label();
            this.txtSMTPPassword = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 15);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Text = "Период проверки, мин:";
            // 
            // numPeriod
            // 
            this.numPeriod.Location = new System.Drawing.Point(190, 12);
            this.numPeriod.Name = "numPeriod";
            this.numPeriod.Size = new System.Drawing.Size(300, 20);
            this.numPeriod.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.numPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numPeriod.TabIndex = 0;
            // 
            // chkUseProxy
            // 
            this.chkUseProxy.AutoSize = true;
            this.chkUseProxy.Location = new System.Drawing.Point(12, 42);
            this.chkUseProxy.Name = "chkUseProxy";
            this.chkUseProxy.TabIndex = 1;
            this.chkUseProxy.Text = "Через прокси:";
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Location = new System.Drawing.Point(190, 42);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Size = new System.Drawing.Size(300, 20);
            this.txtProxyAddress.TabIndex = 2;
            // 
            // lblRelayUrl
            // 
            this.lblRelayUrl.AutoSize = true;
            this.lblRelayUrl.Location = new System.Drawing.Point(12, 75);
            this.lblRelayUrl.Name = "lblRelayUrl";
            this.lblRelayUrl.Text = "Сервис уведомлений:";
            // 
            // txtRelayUrl
            // 
            this.txtRelayUrl.Location = new System.Drawing.Point(190, 72);
            this.txtRelayUrl.Name = "txtRelayUrl";
            this.txtRelayUrl.Size = new System.Drawing.Size(300, 20);
            this.txtRelayUrl.TabIndex = 3;
            // 
            // chkUseTelegram
            // 
            this.chkUseTelegram.AutoSize = true;
            this.chkUseTelegram.Location = new System.Drawing.Point(12, 102);
            this.chkUseTelegram.Name = "chkUseTelegram";
            this.chkUseTelegram.TabIndex = 4;
            this.chkUseTelegram.Text = "Telegram, ID чата:";
            // 
            // txtTelegramChatID
            // 
            this.txtTelegramChatID.Location = new System.Drawing.Point(190, 102);
            this.txtTelegramChatID.Name = "txtTelegramChatID";
            this.txtTelegramChatID.Size = new System.Drawing.Size(300, 20);
            this.txtTelegramChatID.TabIndex = 5;
            // 
            // btnTestTelegram
            // 
            this.btnTestTelegram.Location = new System.Drawing.Point(500, 102);
            this.btnTestTelegram.Name = "btnTestTelegram";
            this.btnTestTelegram.Size = new System.Drawing.Size(130, 25);
            this.btnTestTelegram.TabIndex = 6;
            this.btnTestTelegram.Text = "Проверить";
            this.btnTestTelegram.Click += new System.EventHandler(this.btnTestTelegram_Click);
            // 
            // chkUseViber
            // 
            this.chkUseViber.AutoSize = true;
            this.chkUseViber.Location = new System.Drawing.Point(12, 132);
            this.chkUseViber.Name = "chkUseViber";
            this.chkUseViber.TabIndex = 7;
            this.chkUseViber.Text = "Viber, ID:";
            // 
            // txtViberID
            // 
            this.txtViberID.Location = new System.Drawing.Point(190, 132);
            this.txtViberID.Name = "txtViberID";
            this.txtViberID.Size = new System.Drawing.Size(300, 20);
            this.txtViberID.TabIndex = 8;
            // 
            // btnTestViber
            // 
            this.btnTestViber.Location = new System.Drawing.Point(500, 132);
            this.btnTestViber.Name = "btnTestViber";
            this.btnTestViber.Size = new System.Drawing.Size(130, 25);
            this.btnTestViber.TabIndex = 9;
            this.btnTestViber.Text = "Проверить";
            this.btnTestViber.Click += new System.EventHandler(this.btnTestViber_Click);
            // 
            // chkUsePushAll
            // 
            this.chkUsePushAll.AutoSize = true;
            this.chkUsePushAll.Location = new System.Drawing.Point(12, 162);
            this.chkUsePushAll.Name = "chkUsePushAll";
            this.chkUsePushAll.TabIndex = 10;
            this.chkUsePushAll.Text = "PushAll, ID:";
            // 
            // txtPushAllID
            // 
            this.txtPushAllID.Location = new System.Drawing.Point(190, 162);
            this.txtPushAllID.Name = "txtPushAllID";
            this.txtPushAllID.Size = new System.Drawing.Size(300, 20);
            this.txtPushAllID.TabIndex = 11;
            // 
            // btnTestPushAll
            // 
            this.btnTestPushAll.Location = new System.Drawing.Point(500, 162);
            this.btnTestPushAll.Name = "btnTestPushAll";
            this.btnTestPushAll.Size = new System.Drawing.Size(130, 25);
            this.btnTestPushAll.TabIndex = 12;
            this.btnTestPushAll.Text = "Проверить";
            this.btnTestPushAll.Click += new System.EventHandler(this.btnTestPushAll_Click);
            // 
            // lblPushAllKey
            // 
            this.lblPushAllKey.AutoSize = true;
            this.lblPushAllKey.Location = new System.Drawing.Point(12, 195);
            this.lblPushAllKey.Name = "lblPushAllKey";
            this.lblPushAllKey.Text = "PushAll, ключ:";
            // 
            // txtPushAllKey
            // 
            this.txtPushAllKey.Location = new System.Drawing.Point(190, 192);
            this.txtPushAllKey.Name = "txtPushAllKey";
            this.txtPushAllKey.Size = new System.Drawing.Size(300, 20);
            this.txtPushAllKey.TabIndex = 13;
            // 
            // chkUseEmail
            // 
            this.chkUseEmail.AutoSize = true;
            this.chkUseEmail.Location = new System.Drawing.Point(12, 222);
            this.chkUseEmail.Name = "chkUseEmail";
            this.chkUseEmail.TabIndex = 14;
            this.chkUseEmail.Text = "E-mail";
            // 
            // chkUseEmailSMTP
            // 
            this.chkUseEmailSMTP.AutoSize = true;
            this.chkUseEmailSMTP.Location = new System.Drawing.Point(190, 222);
            this.chkUseEmailSMTP.Name = "chkUseEmailSMTP";
            this.chkUseEmailSMTP.TabIndex = 15;
            this.chkUseEmailSMTP.Text = "Отправлять через SMTP";
            // 
            // btnTestMail
            // 
            this.btnTestMail.Location = new System.Drawing.Point(500, 222);
            this.btnTestMail.Name = "btnTestMail";
            this.btnTestMail.Size = new System.Drawing.Size(130, 25);
            this.btnTestMail.TabIndex = 16;
            this.btnTestMail.Text = "Проверить";
            this.btnTestMail.Click += new System.EventHandler(this.btnTestMail_Click);
            // 
            // lblSmtpServer
            // 
            this.lblSmtpServer.AutoSize = true;
            this.lblSmtpServer.Location = new System.Drawing.Point(12, 255);
            this.lblSmtpServer.Name = "lblSmtpServer";
            this.lblSmtpServer.Text = "SMTP сервер:";
            // 
            // txtSmtpServer
            // 
            this.txtSmtpServer.Location = new System.Drawing.Point(190, 252);
            this.txtSmtpServer.Name = "txtSmtpServer";
            this.txtSmtpServer.Size = new System.Drawing.Size(300, 20);
            this.txtSmtpServer.TabIndex = 17;
            // 
            // lblMailResult
            // 
            this.lblMailResult.AutoSize = true;
            this.lblMailResult.Location = new System.Drawing.Point(500, 255);
            this.lblMailResult.Name = "lblMailResult";
            // 
            // lblMailFrom
            // 
            this.lblMailFrom.AutoSize = true;
            this.lblMailFrom.Location = new System.Drawing.Point(12, 285);
            this.lblMailFrom.Name = "lblMailFrom";
            this.lblMailFrom.Text = "Отправитель:";
            // 
            // txtMailFrom
            // 
            this.txtMailFrom.Location = new System.Drawing.Point(190, 282);
            this.txtMailFrom.Name = "txtMailFrom";
            this.txtMailFrom.Size = new System.Drawing.Size(300, 20);
            this.txtMailFrom.TabIndex = 18;
            // 
            // chkIsSSLSMTP
            // 
            this.chkIsSSLSMTP.AutoSize = true;
            this.chkIsSSLSMTP.Location = new System.Drawing.Point(500, 282);
            this.chkIsSSLSMTP.Name = "chkIsSSLSMTP";
            this.chkIsSSLSMTP.TabIndex = 19;
            this.chkIsSSLSMTP.Text = "SSL";
            // 
            // lblMailTo
            // 
            this.lblMailTo.AutoSize = true;
            this.lblMailTo.Location = new System.Drawing.Point(12, 315);
            this.lblMailTo.Name = "lblMailTo";
            this.lblMailTo.Text = "Получатели:";
            // 
            // txtMailTo
            // 
            this.txtMailTo.Location = new System.Drawing.Point(190, 312);
            this.txtMailTo.Name = "txtMailTo";
            this.txtMailTo.Size = new System.Drawing.Size(300, 20);
            this.txtMailTo.TabIndex = 20;
            // 
            // lblSMTPLogin
            // 
            this.lblSMTPLogin.AutoSize = true;
            this.lblSMTPLogin.Location = new System.Drawing.Point(12, 345);
            this.lblSMTPLogin.Name = "lblSMTPLogin";
            this.lblSMTPLogin.Text = "SMTP логин:";
            // 
            // txtSMTPLogin
            // 
            this.txtSMTPLogin.Location = new System.Drawing.Point(190, 342);
            this.txtSMTPLogin.Name = "txtSMTPLogin";
            this.txtSMTPLogin.Size = new System.Drawing.Size(300, 20);
            this.txtSMTPLogin.TabIndex = 21;
            // 
            // lblSMTPPassword
            // 
            this.lblSMTPPassword.AutoSize = true;
            this.lblSMTPPassword.Location = new System.Drawing.Point(12, 375);
            this.lblSMTPPassword.Name = "lblSMTPPassword";
            this.lblSMTPPassword.Text = "SMTP пароль:";
            // 
            // txtSMTPPassword
            // 
            this.txtSMTPPassword.Location = new System.Drawing.Point(190, 372);
            this.txtSMTPPassword.Name = "txtSMTPPassword";
            this.txtSMTPPassword.Size = new System.Drawing.Size(300, 20);
            this.txtSMTPPassword.PasswordChar = '*';
            this.txtSMTPPassword.TabIndex = 22;
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 402);
            this.Controls.Add(this.lblPeriod);
            this.Controls.Add(this.numPeriod);
            this.Controls.Add(this.chkUseProxy);
            this.Controls.Add(this.txtProxyAddress);
            this.Controls.Add(this.lblRelayUrl);
            this.Controls.Add(this.txtRelayUrl);
            this.Controls.Add(this.chkUseTelegram);
            this.Controls.Add(this.txtTelegramChatID);
            this.Controls.Add(this.btnTestTelegram);
            this.Controls.Add(this.chkUseViber);
            this.Controls.Add(this.txtViberID);
            this.Controls.Add(this.btnTestViber);
            this.Controls.Add(this.chkUsePushAll);
            this.Controls.Add(this.txtPushAllID);
            this.Controls.Add(this.btnTestPushAll);
            this.Controls.Add(this.lblPushAllKey);
            this.Controls.Add(this.txtPushAllKey);
            this.Controls.Add(this.chkUseEmail);
            this.Controls.Add(this.chkUseEmailSMTP);
            this.Controls.Add(this.btnTestMail);
            this.Controls.Add(this.lblSmtpServer);
            this.Controls.Add(this.txtSmtpServer);
            this.Controls.Add(this.lblMailResult);
            this.Controls.Add(this.lblMailFrom);
            this.Controls.Add(this.txtMailFrom);
            this.Controls.Add(this.chkIsSSLSMTP);
            this.Controls.Add(this.lblMailTo);
            this.Controls.Add(this.txtMailTo);
            this.Controls.Add(this.lblSMTPLogin);
            this.Controls.Add(this.txtSMTPLogin);
            this.Controls.Add(this.lblSMTPPassword);
            this.Controls.Add(this.txtSMTPPassword);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Настройки";
            ((System.ComponentModel.ISupportInitialize)(this.numPeriod)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.NumericUpDown numPeriod;
        private System.Windows.Forms.CheckBox chkUseProxy;
        private System.Windows.Forms.TextBox txtProxyAddress;
        private System.Windows.Forms.Label lblRelayUrl;
        private System.Windows.Forms.TextBox txtRelayUrl;
        private System.Windows.Forms.CheckBox chkUseTelegram;
        private System.Windows.Forms.TextBox txtTelegramChatID;
        private System.Windows.Forms.Button btnTestTelegram;
        private System.Windows.Forms.CheckBox chkUseViber;
        private System.Windows.Forms.TextBox txtViberID;
        private System.Windows.Forms.Button btnTestViber;
        private System.Windows.Forms.CheckBox chkUsePushAll;
        private System.Windows.Forms.TextBox txtPushAllID;
        private System.Windows.Forms.Button btnTestPushAll;
        private System.Windows.Forms.Label lblPushAllKey;
        private System.Windows.Forms.TextBox txtPushAllKey;
        private System.Windows.Forms.CheckBox chkUseEmail;
        private System.Windows.Forms.CheckBox chkUseEmailSMTP;
        private System.Windows.Forms.Button btnTestMail;
        private System.Windows.Forms.Label lblSmtpServer;
        private System.Windows.Forms.TextBox txtSmtpServer;
        private System.Windows.Forms.Label lblMailResult;
        private System.Windows.Forms.Label lblMailFrom;
        private System.Windows.Forms.TextBox txtMailFrom;
        private System.Windows.Forms.CheckBox chkIsSSLSMTP;
        private System.Windows.Forms.Label lblMailTo;
        private System.Windows.Forms.TextBox txtMailTo;
        private System.Windows.Forms.Label lblSMTPLogin;
        private System.Windows.Forms.TextBox txtSMTPLogin;
        private System.Windows.Forms.Label lblSMTPPassword;
        private System.Windows.Forms.TextBox txtSMTPPassword;
    }
}
