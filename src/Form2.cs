/*
 * Builds a fixed-size modal dialog with a slider, three labels under it and an OK button.
 * InitializeComponent creates, places and adds the controls. Dispose frees the components
 * container when disposing.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScreenShotassistant
{
    /// <summary>
    /// Slider dialog for 透明处理. The caller sets the range, the labels and the title, shows it
    /// modally and reads trackBar1.Value afterwards.
    /// </summary>
    public class Form2 : Form
    {
        /// <summary>
        /// Public, like the labels, so the calling form can set the range, value and texts before
        /// showing the dialog and read the value afterwards.
        /// </summary>
        public TrackBar trackBar1;
        public Label label1;
        public Label label2;
        public Label label3;
        private Button button1;
        private IContainer components = null;

        public Form2()
        {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            trackBar1 = new TrackBar();
            label1 = new Label();
            label2 = new Label();
            label3 = new Label();
            button1 = new Button();
            ((ISupportInitialize)(trackBar1)).BeginInit();
            SuspendLayout();
            // 
            // trackBar1
            // 
            trackBar1.Location = new Point(12, 12);
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(260, 45);
            trackBar1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 60);
            label1.Name = "label1";
            label1.Size = new Size(17, 12);
            label1.TabIndex = 1;
            // 
            // label2
            // 
            label2.Location = new Point(92, 60);
            label2.Name = "label2";
            label2.Size = new Size(100, 16);
            label2.TabIndex = 2;
            label2.TextAlign = ContentAlignment.TopCenter;
            // 
            // label3
            // 
            label3.Location = new Point(222, 60);
            label3.Name = "label3";
            label3.Size = new Size(48, 16);
            label3.TabIndex = 3;
            label3.TextAlign = ContentAlignment.TopRight;
            // 
            // button1
            // 
            button1.DialogResult = DialogResult.OK;
            button1.Location = new Point(104, 84);
            button1.Name = "button1";
            button1.Size = new Size(75, 23);
            button1.TabIndex = 4;
            button1.Text = "确定";
            // 
            // Form2
            // 
            AcceptButton = button1;
            AutoScaleBaseSize = new Size(6, 14);
            ClientSize = new Size(284, 119);
            Controls.Add(button1);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(trackBar1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Form2";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)(trackBar1)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion
    }
}
