/*
 * A borderless dialog that asks for a line or block of text under a header label. The constructor
 * sets the height from the multiline flag, then the length limit and the initial text. OK is
 * enabled only while the text is longer than three characters. AcceptButton and CancelButton map
 * Enter and Escape to OK and Cancel.
 */
namespace Solvotia.Prometheus.Infrastructure.Components
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /*
     * Окно ввода текстового комментария
     */
    public class InpStringDialog : Form
    {
        private IContainer components;
        private Panel pnButtons;
        private Button btCancel;
        private Button btOk;
        private Panel pnHeader;
        private Panel pnImage;
        private PictureBox pbTypeImage;
        private Panel pnWrap;
        private Panel pnMain;
        private TextBox tbComment;
        private Label lbHeader;

        public string Comment
        {
            get
            {
                return tbComment.Text;
            }
            set
            {
                tbComment.Text = value;
            }
        }

        public int MaxLength
        {
            get
            {
                return tbComment.MaxLength;
            }
            set
            {
                // A zero or negative value falls back to 32767 instead of being stored.
                tbComment.MaxLength = value <= 0 ? 32767 : value;
            }
        }

        public InpStringDialog(string header, string comment, int maxLength, bool multiLine)
        {
            InitializeComponent();

            // Sets the height to 180 in multiline mode and 110 in single-line mode.
            Height = multiLine ? 180 : 110;
            tbComment.Multiline = multiLine;

            lbHeader.Text = header;
            MaxLength = maxLength;
            // This assignment raises TextChanged, which sets the OK state. An empty comment
            // changes nothing, so OK keeps its designer-disabled state.
            Comment = comment;
        }

        private void tbComment_TextChanged(object sender, EventArgs e)
        {
            // For example, "abc" with three characters leaves OK disabled, while "abcd" enables
            // it.
            btOk.Enabled = tbComment.Text.Length > 3;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(InpStringDialog));
            this.pnButtons = new Panel();
            this.btCancel = new Button();
            this.btOk = new Button();
            this.pnHeader = new Panel();
            this.lbHeader = new Label();
            this.pnImage = new Panel();
            this.pbTypeImage = new PictureBox();
            this.pnWrap = new Panel();
            this.pnMain = new Panel();
            this.tbComment = new TextBox();
            this.pnButtons.SuspendLayout();
            this.pnHeader.SuspendLayout();
            this.pnImage.SuspendLayout();
            ((ISupportInitialize)(this.pbTypeImage)).BeginInit();
            this.pnMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnButtons
            // 
            this.pnButtons.BackColor = Color.White;
            this.pnButtons.Controls.Add(this.btCancel);
            this.pnButtons.Controls.Add(this.btOk);
            this.pnButtons.Dock = DockStyle.Bottom;
            this.pnButtons.Location = new Point(3, 73);
            this.pnButtons.Name = "pnButtons";
            this.pnButtons.Size = new Size(492, 32);
            this.pnButtons.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btCancel.Cursor = Cursors.Hand;
            this.btCancel.DialogResult = DialogResult.Cancel;
            this.btCancel.FlatStyle = FlatStyle.Flat;
            this.btCancel.Location = new Point(413, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new Size(75, 23);
            this.btCancel.TabIndex = 1;
            this.btCancel.Text = "Отмена";
            this.btCancel.UseVisualStyleBackColor = true;
            // 
            // btOk
            // 
            this.btOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btOk.Cursor = Cursors.Hand;
            this.btOk.Enabled = false;
            this.btOk.FlatStyle = FlatStyle.Flat;
            this.btOk.Location = new Point(327, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new Size(80, 23);
            this.btOk.TabIndex = 0;
            this.btOk.Text = "ОК";
            this.btOk.UseVisualStyleBackColor = true;
            this.btOk.Click += new EventHandler(this.btOk_Click);
            // 
            // pnHeader
            // 
            this.pnHeader.BackColor = Color.FromArgb(203, 228, 252);
            this.pnHeader.Controls.Add(this.lbHeader);
            this.pnHeader.Controls.Add(this.pnImage);
            this.pnHeader.Controls.Add(this.pnWrap);
            this.pnHeader.Dock = DockStyle.Top;
            this.pnHeader.Location = new Point(3, 3);
            this.pnHeader.Name = "pnHeader";
            this.pnHeader.Size = new Size(492, 43);
            this.pnHeader.TabIndex = 2;
            // 
            // lbHeader
            // 
            this.lbHeader.AutoEllipsis = true;
            this.lbHeader.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lbHeader.ForeColor = SystemColors.ControlText;
            this.lbHeader.Location = new Point(45, 1);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new Size(439, 40);
            this.lbHeader.TabIndex = 3;
            this.lbHeader.Text = "+";
            this.lbHeader.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnImage
            // 
            this.pnImage.Controls.Add(this.pbTypeImage);
            this.pnImage.Dock = DockStyle.Left;
            this.pnImage.Location = new Point(0, 0);
            this.pnImage.Name = "pnImage";
            this.pnImage.Size = new Size(44, 43);
            this.pnImage.TabIndex = 2;
            // 
            // pbTypeImage
            // 
            this.pbTypeImage.Image = ((Image)(resources.GetObject("pbTypeImage.Image")));
            this.pbTypeImage.Location = new Point(4, 5);
            this.pbTypeImage.Margin = new Padding(0);
            this.pbTypeImage.Name = "pbTypeImage";
            this.pbTypeImage.Size = new Size(33, 33);
            this.pbTypeImage.TabIndex = 1;
            this.pbTypeImage.TabStop = false;
            // 
            // pnWrap
            // 
            this.pnWrap.Dock = DockStyle.Right;
            this.pnWrap.Location = new Point(484, 0);
            this.pnWrap.Name = "pnWrap";
            this.pnWrap.Size = new Size(8, 43);
            this.pnWrap.TabIndex = 1;
            // 
            // pnMain
            // 
            this.pnMain.BorderStyle = BorderStyle.FixedSingle;
            this.pnMain.Controls.Add(this.tbComment);
            this.pnMain.Controls.Add(this.pnButtons);
            this.pnMain.Controls.Add(this.pnHeader);
            this.pnMain.Dock = DockStyle.Fill;
            this.pnMain.Location = new Point(0, 0);
            this.pnMain.Name = "pnMain";
            this.pnMain.Padding = new Padding(3);
            this.pnMain.Size = new Size(500, 110);
            this.pnMain.TabIndex = 8;
            // 
            // tbComment
            // 
            this.tbComment.BackColor = Color.WhiteSmoke;
            this.tbComment.Dock = DockStyle.Fill;
            this.tbComment.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.tbComment.ForeColor = SystemColors.InfoText;
            this.tbComment.Location = new Point(3, 46);
            this.tbComment.Multiline = true;
            this.tbComment.Name = "tbComment";
            this.tbComment.ScrollBars = ScrollBars.Vertical;
            this.tbComment.Size = new Size(492, 27);
            this.tbComment.TabIndex = 0;
            this.tbComment.TextChanged += new EventHandler(this.tbComment_TextChanged);
            // 
            // InpStringDialog
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btCancel;
            this.ClientSize = new Size(500, 110);
            this.ControlBox = false;
            this.Controls.Add(this.pnMain);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InpStringDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "InpStringDialog";
            this.pnButtons.ResumeLayout(false);
            this.pnHeader.ResumeLayout(false);
            this.pnImage.ResumeLayout(false);
            ((ISupportInitialize)(this.pbTypeImage)).EndInit();
            this.pnMain.ResumeLayout(false);
            this.pnMain.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
