using System.Windows.Forms;

/// <summary>
/// Registration dialog of both programs (MapEditor's Startup.Activate, AppDistributions' CreaArchivodePrograma):
/// user and key; Registrar closes with OK, Prueba with Yes (trial), Cancelar with Cancel.
/// </summary>
public class UpdateForm : Form
{
    private Label userLabel;
    private Label keyLabel;
    private TextBox userTextBox;
    private TextBox keyTextBox;
    private Button registerButton;
    private Button trialButton;
    private Button cancelButton;

    public UpdateForm()
    {
        InitializeComponent();
    }

    public string UserName => userTextBox.Text;
    public string UserKey => keyTextBox.Text;
    // Names MapEditor's Startup uses
    public string Account => UserName;
    public string Secret => UserKey;

    private void InitializeComponent()
    {
        userLabel = new Label();
        keyLabel = new Label();
        userTextBox = new TextBox();
        keyTextBox = new TextBox();
        registerButton = new Button();
        trialButton = new Button();
        cancelButton = new Button();
        SuspendLayout();
        userLabel.AutoSize = true;
        userLabel.Location = new System.Drawing.Point(12, 15);
        userLabel.Text = "Usuario";
        keyLabel.AutoSize = true;
        keyLabel.Location = new System.Drawing.Point(12, 43);
        keyLabel.Text = "Clave";
        userTextBox.Location = new System.Drawing.Point(80, 12);
        userTextBox.Size = new System.Drawing.Size(222, 20);
        keyTextBox.Location = new System.Drawing.Point(80, 40);
        keyTextBox.Size = new System.Drawing.Size(222, 20);
        keyTextBox.UseSystemPasswordChar = true;
        registerButton.Location = new System.Drawing.Point(65, 72);
        registerButton.Size = new System.Drawing.Size(75, 23);
        registerButton.Text = "Registrar";
        registerButton.DialogResult = DialogResult.OK;
        trialButton.Location = new System.Drawing.Point(146, 72);
        trialButton.Size = new System.Drawing.Size(75, 23);
        trialButton.Text = "Prueba";
        trialButton.DialogResult = DialogResult.Yes;
        cancelButton.Location = new System.Drawing.Point(227, 72);
        cancelButton.Size = new System.Drawing.Size(75, 23);
        cancelButton.Text = "Cancelar";
        cancelButton.DialogResult = DialogResult.Cancel;
        AcceptButton = registerButton;
        CancelButton = cancelButton;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(314, 107);
        Controls.Add(userLabel);
        Controls.Add(keyLabel);
        Controls.Add(userTextBox);
        Controls.Add(keyTextBox);
        Controls.Add(registerButton);
        Controls.Add(trialButton);
        Controls.Add(cancelButton);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = "UpdateForm";
        StartPosition = FormStartPosition.CenterScreen;
        Text = "Registro";
        ResumeLayout(false);
        PerformLayout();
    }
}
