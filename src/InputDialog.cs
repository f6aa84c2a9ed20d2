/*
 * Shows a fixed-size dialog with a prompt label, a text box and OK and Cancel buttons. Enter and
 * Escape press those buttons through AcceptButton and CancelButton, and InputText hands back the
 * typed text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Darjeeling2
{
    // 実行時オプションの入力ダイアログ
    public class InputDialog : Form
    {
        private Label PromptL;
        private TextBox InputT;
        private Button OKB;
        private Button CancelB;

        public InputDialog(string prompt, string title)
        {
            InitializeComponent();
            PromptL.Text = prompt;
            this.Text = title;
        }

        // 入力された文字列
        public string InputText
        {
            get { return InputT.Text; }
        }

        private void InitializeComponent()
        {
            this.PromptL = new Label();
            this.InputT = new TextBox();
            this.OKB = new Button();
            this.CancelB = new Button();
            this.SuspendLayout();
            // 
            // PromptL
            // 
            this.PromptL.AutoSize = true;
            this.PromptL.Location = new Point(12, 12);
            this.PromptL.Name = "PromptL";
            this.PromptL.TabIndex = 0;
            // 
            // InputT
            // 
            this.InputT.Location = new Point(14, 32);
            this.InputT.Name = "InputT";
            this.InputT.Size = new Size(296, 19);
            this.InputT.TabIndex = 1;
            // 
            // OKB
            // 
            this.OKB.DialogResult = DialogResult.OK;
            this.OKB.Location = new Point(154, 62);
            this.OKB.Name = "OKB";
            this.OKB.Size = new Size(75, 26);
            this.OKB.TabIndex = 2;
            this.OKB.Text = "OK";
            this.OKB.UseVisualStyleBackColor = true;
            // 
            // CancelB
            // 
            this.CancelB.DialogResult = DialogResult.Cancel;
            this.CancelB.Location = new Point(235, 62);
            this.CancelB.Name = "CancelB";
            this.CancelB.Size = new Size(75, 26);
            this.CancelB.TabIndex = 3;
            this.CancelB.Text = "キャンセル";
            this.CancelB.UseVisualStyleBackColor = true;
            // 
            // InputDialog
            // 
            this.AcceptButton = this.OKB;
            this.CancelButton = this.CancelB;
            this.ClientSize = new Size(324, 100);
            this.Controls.Add(this.PromptL);
            this.Controls.Add(this.InputT);
            this.Controls.Add(this.OKB);
            this.Controls.Add(this.CancelB);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
