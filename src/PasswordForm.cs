/*
 * Shows a modal password prompt and reports the outcome through IsAuthenticated and DialogResult.
 * Clicking OK, or pressing Enter in the box, compares the text with clsShared.UtilityPassword,
 * while Cancel clears the flag. Texts are localized after the layout is built, and any missing
 * resource falls back to the built-in English text.
 */
using DataLink_.Properties;

namespace DataLink_;

public class PasswordForm : Form
{
    private System.Resources.ResourceManager _ResourceManager;
    private Label lblTitle;
    private Label lblDeveloperOnly;
    private Label lblPassword;
    private TextBox txtPassword;
    private Button btnOk;
    private Button btnCancel;

    public bool IsAuthenticated { get; private set; } = false;

    public PasswordForm()
    {
        // Resources are looked up by this form's type, and LocalizeForm needs this manager, so it
        // must be created first.
        _ResourceManager = new System.Resources.ResourceManager(typeof(PasswordForm));
        InitializeComponent();
        ConfigureForm();
        LocalizeForm();
    }

    private void InitializeComponent()
    {
        this.lblTitle = new Label();
        this.lblDeveloperOnly = new Label();
        this.lblPassword = new Label();
        this.txtPassword = new TextBox();
        this.btnOk = new Button();
        this.btnCancel = new Button();
        this.SuspendLayout();

        // lblTitle
        this.lblTitle.AutoSize = false;
        this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(66, 0, 153);
        this.lblTitle.Location = new System.Drawing.Point(40, 30);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new System.Drawing.Size(320, 40);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "Utility Access";
        this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // lblDeveloperOnly
        this.lblDeveloperOnly.AutoSize = false;
        this.lblDeveloperOnly.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
        this.lblDeveloperOnly.ForeColor = System.Drawing.Color.FromArgb(180, 0, 0);
        this.lblDeveloperOnly.Location = new System.Drawing.Point(40, 70);
        this.lblDeveloperOnly.Name = "lblDeveloperOnly";
        this.lblDeveloperOnly.Size = new System.Drawing.Size(320, 25);
        this.lblDeveloperOnly.TabIndex = 5;
        this.lblDeveloperOnly.Text = "⚠ Developer Only - Restricted Access";
        this.lblDeveloperOnly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

        // lblPassword
        this.lblPassword.AutoSize = true;
        this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        this.lblPassword.Location = new System.Drawing.Point(40, 110);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(70, 20);
        this.lblPassword.TabIndex = 1;
        this.lblPassword.Text = "Password";

        // txtPassword
        this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
        this.txtPassword.Location = new System.Drawing.Point(40, 135);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '●';
        this.txtPassword.Size = new System.Drawing.Size(320, 29);
        this.txtPassword.TabIndex = 2;
        this.txtPassword.KeyDown += TxtPassword_KeyDown;

        // btnOk
        this.btnOk.BackColor = System.Drawing.Color.FromArgb(66, 0, 153);
        this.btnOk.FlatAppearance.BorderSize = 0;
        this.btnOk.FlatStyle = FlatStyle.Flat;
        this.btnOk.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.btnOk.ForeColor = System.Drawing.Color.White;
        this.btnOk.Location = new System.Drawing.Point(40, 190);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(150, 40);
        this.btnOk.TabIndex = 3;
        this.btnOk.Text = "OK";
        this.btnOk.UseVisualStyleBackColor = false;
        this.btnOk.Click += BtnOk_Click;
        this.btnOk.MouseEnter += (s, e) => this.btnOk.BackColor = System.Drawing.Color.FromArgb(46, 0, 133);
        this.btnOk.MouseLeave += (s, e) => this.btnOk.BackColor = System.Drawing.Color.FromArgb(66, 0, 153);

        // btnCancel
        this.btnCancel.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);
        this.btnCancel.FlatAppearance.BorderSize = 0;
        this.btnCancel.FlatStyle = FlatStyle.Flat;
        this.btnCancel.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
        this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
        this.btnCancel.Location = new System.Drawing.Point(210, 190);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(150, 40);
        this.btnCancel.TabIndex = 4;
        this.btnCancel.Text = "Cancel";
        this.btnCancel.UseVisualStyleBackColor = false;
        this.btnCancel.Click += BtnCancel_Click;
        this.btnCancel.MouseEnter += (s, e) => this.btnCancel.BackColor = System.Drawing.Color.FromArgb(180, 180, 180);
        this.btnCancel.MouseLeave += (s, e) => this.btnCancel.BackColor = System.Drawing.Color.FromArgb(200, 200, 200);

        // PasswordForm
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = System.Drawing.Color.White;
        this.ClientSize = new System.Drawing.Size(400, 270);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOk);
        this.Controls.Add(this.txtPassword);
        this.Controls.Add(this.lblPassword);
        this.Controls.Add(this.lblDeveloperOnly);
        this.Controls.Add(this.lblTitle);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PasswordForm";
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Utility Access";
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private void ConfigureForm()
    {
        // Focus is set once the form is shown, because the box cannot take focus before the window
        // is visible.
        this.Shown += (s, e) => this.txtPassword.Focus();
    }

    private void LocalizeForm()
    {
        this.Text = _ResourceManager.GetString("FormTitle") ?? "Utility Access";
        this.lblTitle.Text = _ResourceManager.GetString("lblTitle.Text") ?? "Utility Access";
        this.lblDeveloperOnly.Text = _ResourceManager.GetString("lblDeveloperOnly.Text") ?? "⚠ Developer Only - Restricted Access";
        this.lblPassword.Text = _ResourceManager.GetString("lblPassword.Text") ?? "Password";
        this.btnOk.Text = _ResourceManager.GetString("btnOk.Text") ?? "OK";
        this.btnCancel.Text = _ResourceManager.GetString("btnCancel.Text") ?? "Cancel";
    }

    private void TxtPassword_KeyDown(object? sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter)
        {
            BtnOk_Click(sender, e);
        }
    }

    /// <summary>
    /// A match sets DialogResult, which ends ShowDialog with OK. A mismatch keeps the dialog open,
    /// then clears and refocuses the box for another try.
    /// </summary>
    private void BtnOk_Click(object? sender, EventArgs e)
    {
        if (this.txtPassword.Text == clsShared.UtilityPassword)
        {
            this.IsAuthenticated = true;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        else
        {
            MessageBox.Show(
                _ResourceManager.GetString("InvalidPassword") ?? "Invalid password!",
                this.Text,
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
            this.txtPassword.Clear();
            this.txtPassword.Focus();
        }
    }

    private void BtnCancel_Click(object? sender, EventArgs e)
    {
        this.IsAuthenticated = false;
        this.DialogResult = DialogResult.Cancel;
        this.Close();
    }
}
