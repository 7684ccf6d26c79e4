using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MELNEVAN.FGDDownloader.Forms
{
	public partial class LoginForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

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
			this.lblUserId = new Label();
			this.tbxUserId = new TextBox();
			this.lblPassword = new Label();
			this.tbxPassword = new TextBox();
			this.cboxRememberAccount = new CheckBox();
			this.btnLogin = new Button();
			this.btnCancel = new Button();
			this.SuspendLayout();
			//
			// lblUserId
			//
			this.lblUserId.AutoSize = true;
			this.lblUserId.Location = new Point(12, 15);
			this.lblUserId.Name = "lblUserId";
			this.lblUserId.Size = new Size(50, 12);
			this.lblUserId.TabIndex = 0;
			this.lblUserId.Text = "ユーザID:";
			//
			// tbxUserId
			//
			this.tbxUserId.Location = new Point(90, 12);
			this.tbxUserId.Name = "tbxUserId";
			this.tbxUserId.Size = new Size(200, 19);
			this.tbxUserId.TabIndex = 1;
			//
			// lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new Point(12, 43);
			this.lblPassword.Name = "lblPassword";
			this.lblPassword.Size = new Size(55, 12);
			this.lblPassword.TabIndex = 2;
			this.lblPassword.Text = "パスワード:";
			//
			// tbxPassword
			//
			this.tbxPassword.Location = new Point(90, 40);
			this.tbxPassword.Name = "tbxPassword";
			this.tbxPassword.PasswordChar = '*';
			this.tbxPassword.Size = new Size(200, 19);
			this.tbxPassword.TabIndex = 3;
			//
			// cboxRememberAccount
			//
			this.cboxRememberAccount.AutoSize = true;
			this.cboxRememberAccount.Location = new Point(90, 68);
			this.cboxRememberAccount.Name = "cboxRememberAccount";
			this.cboxRememberAccount.Size = new Size(150, 16);
			this.cboxRememberAccount.TabIndex = 4;
			this.cboxRememberAccount.Text = "アカウント情報を保存する";
			this.cboxRememberAccount.UseVisualStyleBackColor = true;
			//
			// btnLogin
			//
			this.btnLogin.Location = new Point(134, 95);
			this.btnLogin.Name = "btnLogin";
			this.btnLogin.Size = new Size(75, 23);
			this.btnLogin.TabIndex = 5;
			this.btnLogin.Text = "ログイン";
			this.btnLogin.UseVisualStyleBackColor = true;
			this.btnLogin.Click += this.btnLogin_Click;
			//
			// btnCancel
			//
			this.btnCancel.Location = new Point(215, 95);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "キャンセル";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += this.btnCancel_Click;
			//
			// LoginForm
			//
			this.AcceptButton = this.btnLogin;
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new Size(304, 130);
			this.Controls.Add(this.lblUserId);
			this.Controls.Add(this.tbxUserId);
			this.Controls.Add(this.lblPassword);
			this.Controls.Add(this.tbxPassword);
			this.Controls.Add(this.cboxRememberAccount);
			this.Controls.Add(this.btnLogin);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoginForm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "ログイン";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Label lblUserId;
		private TextBox tbxUserId;
		private Label lblPassword;
		private TextBox tbxPassword;
		private CheckBox cboxRememberAccount;
		private Button btnLogin;
		private Button btnCancel;
	}
}
