/*
 * A single Windows Forms window captures the primary screen, opens and saves images, crops and
 * resizes them, and runs pixel filters on the current picture. Most operations read the bitmap in
 * pictureBox1, write their result back there and mirror it into the thumbnail pictureBox2, so
 * pictureBox1.Image is the working image they all share. Screen capture is split across two calls:
 * a button hides the form and starts timer2, and the tick does the GDI copy and shows the form
 * again. Cropping is a small state machine held in sq, rx1/ry1 and rec, driven by the crop button,
 * mouse moves and clicks on the picture. The per-pixel filters walk the image with GetPixel and
 * SetPixel, advance the progress bar once per column, and restore the window title when done.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;//用于绘图方面
using System.Runtime.InteropServices;//关于非托管的操作
using System.Drawing.Drawing2D;//进行截图；绘图方法
using ScreenShotassistant.Properties;



namespace ScreenShotassistant
{
    public class Form1 : Form
    {
        private Button button1;
        private PictureBox pictureBox1;
        private SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Set on load to the user's Pictures folder and used only as the save dialog's starting
        /// directory.
        /// </summary>
        private string path;
        /// <summary>
        /// Fade-in timer with a 10 ms interval: started on load and stopped by its own tick once
        /// Opacity reaches 1.
        /// </summary>
        private Timer timer1;
        private Label label2;
        private Label label3;
        private Button button3;
        private Button button4;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Label label5;
        private Label label4;
        private Button button5;
        private NumericUpDown numericUpDown2;
        private NumericUpDown numericUpDown1;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem16;
        private MenuItem menuItem17;
        private MenuItem menuItem18;
        private MenuItem menuItem2;
        private MenuItem menuItem7;
        private MenuItem menuItem8;
        private MenuItem menuItem24;
        private OpenFileDialog openFileDialog1;
        private IContainer components;
        private ProgressBar progressBar1;
        private Button button2;
        private Label label7;
        private Label label6;
        
        /// <summary>
        /// GDI functions used only by timer2_Tick: CreateDC opens a device context for the whole
        /// display, BitBlt copies pixels between two contexts, and DeleteDC frees the context that
        /// CreateDC made.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern bool BitBlt( IntPtr hdcDest, int nXDest, int nYDest, int nWidth,int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc,int dwRop);
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateDC(string lpszDriver, string lpszDevice,string lpszOutput, IntPtr lpInitData);
        [DllImport("gdi32.dll")]
        private static extern bool DeleteDC(IntPtr hdc);

       
        public int brightness;//亮度
        /// <summary>
        /// Set to 100 on load and on cancel, and to 0 by the crop button; only pictureBox1_Click
        /// moves it on to 1 and back to 100.
        /// </summary>
        public int sq;
        /// <summary>
        /// These are pictureBox1 client coordinates, which equal image pixels because the box
        /// auto-sizes to its image.
        /// </summary>
        public int x;        //鼠标进来时x坐标
        public int y;		//鼠标进来时y坐标
        /// <summary>
        /// First crop corner, copied from x and y on the first click; it is also the point the
        /// preview rectangle grows from.
        /// </summary>
        public int rx1;	//鼠标第一次进来时x坐标
        public int ry1;	//鼠标第一次进来时y坐标
        /// <summary>
        /// Second crop corner, written only by the click that completes the crop.
        /// </summary>
        public int rx2;	//鼠标第二次进来时x坐标
        public int ry2;	//鼠标第二次进来时坐标
        /// <summary>
        /// A bordered label reused as the crop preview; it is hidden until the first corner is set
        /// and hidden again when the crop finishes or is cancelled.
        /// </summary>
        private Label recl;//算是记录方框的标签
        private Panel panel1;
        private MenuItem menuItem3;
        private Label label8;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Label label1;
        private NumericUpDown numericUpDown3;
        private MenuItem menuItem4;
        private MenuItem menuItem5;
        private MenuItem menuItem6;
        private MenuItem menuItem9;
        private MenuItem menuItem10;
        private GroupBox groupBox3;
        private GroupBox groupBox4;
        private PictureBox pictureBox2;
        private Timer timer2;
        /// <summary>
        /// True from the first crop click until the completing click or a cancel; while it is true,
        /// mouse moves resize the preview.
        /// </summary>
        public bool rec;//是否允许截图



        /// <summary>
        /// Controls and event wiring come from InitializeComponent; opacity and crop state are set
        /// later, in Form1_Load.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// components owns both timers and the main menu because they were created with it as their
        /// container, so disposing it releases them too.
        /// </summary>
        protected  override void Dispose(bool disposing)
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
        /// <summary>
        /// Builds the controls and connects events: button1 starts capture, button2 toggles crop
        /// mode, button3 and button4 copy and save, button5 resizes, pictureBox1 gets Click and
        /// MouseMove, and the File and filter menu items get their handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            button1 = new Button();
            saveFileDialog1 = new SaveFileDialog();
            timer1 = new Timer(components);
            label2 = new Label();
            label3 = new Label();
            button3 = new Button();
            button4 = new Button();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            pictureBox2 = new PictureBox();
            groupBox4 = new GroupBox();
            button2 = new Button();
            label7 = new Label();
            label6 = new Label();
            groupBox3 = new GroupBox();
            tabPage2 = new TabPage();
            groupBox1 = new GroupBox();
            label5 = new Label();
            label4 = new Label();
            numericUpDown1 = new NumericUpDown();
            numericUpDown2 = new NumericUpDown();
            groupBox2 = new GroupBox();
            numericUpDown3 = new NumericUpDown();
            label1 = new Label();
            label8 = new Label();
            button5 = new Button();
            mainMenu1 = new MainMenu(components);
            menuItem1 = new MenuItem();
            menuItem16 = new MenuItem();
            menuItem17 = new MenuItem();
            menuItem18 = new MenuItem();
            menuItem2 = new MenuItem();
            menuItem7 = new MenuItem();
            menuItem10 = new MenuItem();
            menuItem8 = new MenuItem();
            menuItem24 = new MenuItem();
            menuItem3 = new MenuItem();
            menuItem4 = new MenuItem();
            menuItem5 = new MenuItem();
            menuItem6 = new MenuItem();
            menuItem9 = new MenuItem();
            openFileDialog1 = new OpenFileDialog();
            progressBar1 = new ProgressBar();
            recl = new Label();
            panel1 = new Panel();
            pictureBox1 = new PictureBox();
            timer2 = new Timer(components);
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            ((ISupportInitialize)(pictureBox2)).BeginInit();
            groupBox4.SuspendLayout();
            groupBox3.SuspendLayout();
            tabPage2.SuspendLayout();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)(numericUpDown1)).BeginInit();
            ((ISupportInitialize)(numericUpDown2)).BeginInit();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)(numericUpDown3)).BeginInit();
            panel1.SuspendLayout();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.BackColor = System.Drawing.SystemColors.Control;
            button1.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            button1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            button1.ForeColor = System.Drawing.SystemColors.ControlText;
            button1.Location = new Point(6, 22);
            button1.Name = "button1";
            button1.Size = new Size(63, 22);
            button1.TabIndex = 0;
            button1.Text = "捕捉屏幕";
            button1.UseVisualStyleBackColor = false;
            button1.Click += new EventHandler(this.button1_Click);
            // 
            // saveFileDialog1
            // 
            saveFileDialog1.DefaultExt = "bmp";
            saveFileDialog1.FileName = "screenshot";
            saveFileDialog1.Filter = "高质量位图文件(*.bmp)|*.bmp|压缩格式(*.jpg)|*.jpg|压缩格式(*.gif)|*.gif";
            // 
            // timer1
            // 
            timer1.Interval = 10;
            timer1.Tick += new EventHandler(this.timer1_Tick_1);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            label2.Location = new Point(8, 18);
            label2.Name = "label2";
            label2.Size = new Size(65, 12);
            label2.TabIndex = 5;
            label2.Text = "RGB颜色值:";
            // 
            // label3
            // 
            label3.AutoEllipsis = true;
            label3.AutoSize = true;
            label3.FlatStyle = FlatStyle.Popup;
            label3.ForeColor = System.Drawing.SystemColors.ControlLight;
            label3.Location = new Point(8, 49);
            label3.Name = "label3";
            label3.Size = new Size(137, 12);
            label3.TabIndex = 6;
            label3.Text = "请在图象上移动鼠标查看";
            // 
            // button3
            // 
            button3.BackColor = System.Drawing.SystemColors.Control;
            button3.ForeColor = System.Drawing.SystemColors.ControlText;
            button3.Location = new Point(25, 45);
            button3.Name = "button3";
            button3.Size = new Size(93, 25);
            button3.TabIndex = 7;
            button3.Text = "拷贝到剪贴板";
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(this.button3_Click);
            // 
            // button4
            // 
            button4.BackColor = System.Drawing.SystemColors.Control;
            button4.ForeColor = System.Drawing.SystemColors.ControlText;
            button4.Location = new Point(25, 18);
            button4.Name = "button4";
            button4.Size = new Size(93, 25);
            button4.TabIndex = 8;
            button4.Text = "保存到文件";
            button4.UseVisualStyleBackColor = false;
            button4.Click += new EventHandler(this.button4_Click);
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage1);
            tabControl1.Controls.Add(tabPage2);
            tabControl1.Location = new Point(554, 36);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new Size(174, 331);
            tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.Transparent;
            tabPage1.BackgroundImage = Resources.back1;
            tabPage1.Controls.Add(pictureBox2);
            tabPage1.Controls.Add(groupBox4);
            tabPage1.Controls.Add(groupBox3);
            tabPage1.Location = new Point(4, 21);
            tabPage1.Name = "tabPage1";
            tabPage1.Padding = new Padding(3);
            tabPage1.Size = new Size(166, 306);
            tabPage1.TabIndex = 0;
            tabPage1.Text = "快速操作";
            // 
            // pictureBox2
            // 
            pictureBox2.BorderStyle = BorderStyle.FixedSingle;
            pictureBox2.Location = new Point(9, 11);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(141, 82);
            pictureBox2.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox2.TabIndex = 14;
            pictureBox2.TabStop = false;
            // 
            // groupBox4
            // 
            groupBox4.Controls.Add(button1);
            groupBox4.Controls.Add(button2);
            groupBox4.Controls.Add(label7);
            groupBox4.Controls.Add(label6);
            groupBox4.ForeColor = System.Drawing.SystemColors.ButtonFace;
            groupBox4.Location = new Point(9, 98);
            groupBox4.Name = "groupBox4";
            groupBox4.Size = new Size(148, 112);
            groupBox4.TabIndex = 13;
            groupBox4.TabStop = false;
            groupBox4.Text = "获得图片";
            // 
            // button2
            // 
            button2.BackColor = System.Drawing.SystemColors.Control;
            button2.ForeColor = System.Drawing.SystemColors.ControlText;
            button2.Location = new Point(73, 22);
            button2.Name = "button2";
            button2.Size = new Size(68, 22);
            button2.TabIndex = 9;
            button2.Text = "部分选取";
            button2.UseVisualStyleBackColor = false;
            button2.Click += new EventHandler(this.button2_Click_1);
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Location = new Point(6, 83);
            label7.Name = "label7";
            label7.Size = new Size(137, 12);
            label7.TabIndex = 11;
            label7.Text = "请点击矩形区域第二点：";
            label7.Visible = false;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Location = new Point(6, 58);
            label6.Name = "label6";
            label6.Size = new Size(137, 12);
            label6.TabIndex = 10;
            label6.Text = "请点击矩形区域第一点：";
            label6.Visible = false;
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(button4);
            groupBox3.Controls.Add(button3);
            groupBox3.ForeColor = System.Drawing.SystemColors.ButtonFace;
            groupBox3.Location = new Point(10, 217);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new Size(141, 78);
            groupBox3.TabIndex = 12;
            groupBox3.TabStop = false;
            groupBox3.Text = "保存";
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.Transparent;
            tabPage2.BackgroundImage = Resources.back1;
            tabPage2.Controls.Add(groupBox1);
            tabPage2.Controls.Add(groupBox2);
            tabPage2.Controls.Add(label2);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(button5);
            tabPage2.ForeColor = System.Drawing.SystemColors.ButtonFace;
            tabPage2.Location = new Point(4, 21);
            tabPage2.Name = "tabPage2";
            tabPage2.Padding = new Padding(3);
            tabPage2.Size = new Size(166, 306);
            tabPage2.TabIndex = 1;
            tabPage2.Text = "进阶处理";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(label5);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(numericUpDown1);
            groupBox1.Controls.Add(numericUpDown2);
            groupBox1.ForeColor = System.Drawing.SystemColors.ControlLight;
            groupBox1.Location = new Point(13, 153);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(134, 91);
            groupBox1.TabIndex = 17;
            groupBox1.TabStop = false;
            groupBox1.Text = "按像素伸缩";
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(6, 64);
            label5.Name = "label5";
            label5.Size = new Size(65, 12);
            label5.TabIndex = 11;
            label5.Text = "图象高度：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new Point(6, 35);
            label4.Name = "label4";
            label4.Size = new Size(65, 12);
            label4.TabIndex = 10;
            label4.Text = "图象宽度：";
            // 
            // numericUpDown1
            // 
            numericUpDown1.Location = new Point(77, 33);
            numericUpDown1.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            numericUpDown1.Name = "numericUpDown1";
            numericUpDown1.Size = new Size(51, 21);
            numericUpDown1.TabIndex = 13;
            // 
            // numericUpDown2
            // 
            numericUpDown2.Location = new Point(77, 62);
            numericUpDown2.Maximum = new decimal(new int[] {
            50000,
            0,
            0,
            0});
            numericUpDown2.Name = "numericUpDown2";
            numericUpDown2.Size = new Size(51, 21);
            numericUpDown2.TabIndex = 14;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(numericUpDown3);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(label8);
            groupBox2.ForeColor = System.Drawing.SystemColors.ControlLight;
            groupBox2.Location = new Point(13, 78);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(134, 55);
            groupBox2.TabIndex = 18;
            groupBox2.TabStop = false;
            groupBox2.Text = "按百分比伸缩";
            // 
            // numericUpDown3
            // 
            numericUpDown3.Location = new Point(65, 20);
            numericUpDown3.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            numericUpDown3.Name = "numericUpDown3";
            numericUpDown3.Size = new Size(44, 21);
            numericUpDown3.TabIndex = 18;
            numericUpDown3.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(115, 24);
            label1.Name = "label1";
            label1.Size = new Size(11, 12);
            label1.TabIndex = 17;
            label1.Text = "%";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new Point(6, 24);
            label8.Name = "label8";
            label8.Size = new Size(53, 12);
            label8.TabIndex = 16;
            label8.Text = "请设置：";
            // 
            // button5
            // 
            button5.BackColor = System.Drawing.SystemColors.Control;
            button5.ForeColor = System.Drawing.SystemColors.ControlText;
            button5.Location = new Point(44, 261);
            button5.Name = "button5";
            button5.Size = new Size(90, 26);
            button5.TabIndex = 12;
            button5.Text = "应用伸缩";
            button5.UseVisualStyleBackColor = false;
            button5.Click += new EventHandler(this.button5_Click);
            // 
            // mainMenu1
            // 
            mainMenu1.MenuItems.AddRange(new MenuItem[] {
            menuItem1,
            menuItem2});
            // 
            // menuItem1
            // 
            menuItem1.Index = 0;
            menuItem1.MenuItems.AddRange(new MenuItem[] {
            menuItem16,
            menuItem17,
            menuItem18});
            menuItem1.Text = "文件";
            // 
            // menuItem16
            // 
            menuItem16.Index = 0;
            menuItem16.Text = "打开";
            menuItem16.Click += new EventHandler(this.menuItem16_Click_1);
            // 
            // menuItem17
            // 
            menuItem17.Index = 1;
            menuItem17.Text = "保存";
            menuItem17.Click += new EventHandler(this.menuItem17_Click_1);
            // 
            // menuItem18
            // 
            menuItem18.Index = 2;
            menuItem18.Text = "退出";
            menuItem18.Click += new EventHandler(this.menuItem18_Click_1);
            // 
            // menuItem2
            // 
            menuItem2.Index = 1;
            menuItem2.MenuItems.AddRange(new MenuItem[] {
            menuItem7,
            menuItem10,
            menuItem8,
            menuItem24,
            menuItem3,
            menuItem4,
            menuItem5,
            menuItem6,
            menuItem9});
            menuItem2.Text = "滤镜";
            // 
            // menuItem7
            // 
            menuItem7.Index = 0;
            menuItem7.Text = "灰度均衡";
            menuItem7.Click += new EventHandler(this.menuItem7_Click_1);
            // 
            // menuItem10
            // 
            menuItem10.Index = 1;
            menuItem10.Text = "浮雕处理";
            menuItem10.Click += new EventHandler(this.menuItem10_Click);
            // 
            // menuItem8
            // 
            menuItem8.Index = 2;
            menuItem8.Text = "边缘检测";
            menuItem8.Click += new EventHandler(this.menuItem8_Click_1);
            // 
            // menuItem24
            // 
            menuItem24.Index = 3;
            menuItem24.Text = "透明处理...";
            menuItem24.Click += new EventHandler(this.menuItem24_Click_1);
            // 
            // menuItem3
            // 
            menuItem3.Index = 4;
            menuItem3.Text = "反色处理";
            menuItem3.Click += new EventHandler(this.menuItem3_Click);
            // 
            // menuItem4
            // 
            menuItem4.Index = 5;
            menuItem4.Text = "黑白处理";
            menuItem4.Click += new EventHandler(this.menuItem4_Click);
            // 
            // menuItem5
            // 
            menuItem5.Index = 6;
            menuItem5.Text = "柔化处理";
            menuItem5.Click += new EventHandler(this.menuItem5_Click);
            // 
            // menuItem6
            // 
            menuItem6.Index = 7;
            menuItem6.Text = "锐化处理";
            menuItem6.Click += new EventHandler(this.menuItem6_Click);
            // 
            // menuItem9
            // 
            menuItem9.Index = 8;
            menuItem9.Text = "雾化处理";
            menuItem9.Click += new EventHandler(this.menuItem9_Click);
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "openFileDialog1";
            // 
            // progressBar1
            // 
            progressBar1.BackColor = System.Drawing.SystemColors.ControlLight;
            progressBar1.Location = new Point(554, 392);
            progressBar1.MarqueeAnimationSpeed = 50;
            progressBar1.Name = "progressBar1";
            progressBar1.Size = new Size(174, 23);
            progressBar1.Style = ProgressBarStyle.Continuous;
            progressBar1.TabIndex = 10;
            // 
            // recl
            // 
            recl.BackColor = Color.Transparent;
            recl.BorderStyle = BorderStyle.FixedSingle;
            recl.ForeColor = Color.Transparent;
            recl.Location = new Point(355, 53);
            recl.Name = "recl";
            recl.Size = new Size(119, 61);
            recl.TabIndex = 11;
            recl.Visible = false;
            // 
            // panel1
            // 
            panel1.AutoScroll = true;
            panel1.BackColor = Color.White;
            panel1.BorderStyle = BorderStyle.Fixed3D;
            panel1.Controls.Add(recl);
            panel1.Controls.Add(pictureBox1);
            panel1.Location = new Point(15, 16);
            panel1.Name = "panel1";
            panel1.Size = new Size(517, 435);
            panel1.TabIndex = 12;
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new Point(0, 0);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(401, 327);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
            pictureBox1.MouseMove += new MouseEventHandler(pictureBox1_MouseMove);
            // 
            // timer2
            // 
            timer2.Tick += new EventHandler(this.timer2_Tick);
            // 
            // Form1
            // 
            AutoScaleBaseSize = new Size(6, 14);
            AutoSize = true;
            BackColor = System.Drawing.SystemColors.Control;
            BackgroundImage = Resources.back;
            ClientSize = new Size(748, 473);
            Controls.Add(progressBar1);
            Controls.Add(tabControl1);
            Controls.Add(panel1);
            Icon = ((Icon)(resources.GetObject("$this.Icon")));
            MaximumSize = new Size(2000, 2000);
            Menu = mainMenu1;
            Name = "Form1";
            Text = "魔幻屏幕捕捉 V1";
            Load += new EventHandler(this.Form1_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ((ISupportInitialize)(pictureBox2)).EndInit();
            groupBox4.ResumeLayout(false);
            groupBox4.PerformLayout();
            groupBox3.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tabPage2.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)(numericUpDown1)).EndInit();
            ((ISupportInitialize)(numericUpDown2)).EndInit();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)(numericUpDown3)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// WinForms needs a single-threaded apartment for its clipboard and common dialogs, which
        /// rely on COM.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }

        /// <summary>
        /// The form is hidden first so it does not appear in the capture; timer2, left at its
        /// default interval, fires once and does the capture.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Hide();
            timer2.Enabled = true;
        }
        //主窗口运行程序进行
        private void Form1_Load(object sender, EventArgs e)
        {
            path = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
            saveFileDialog1.InitialDirectory = path;
            timer1.Enabled = true;
            // Opacity starts at 0 and timer1 adds 0.05 every 10 ms, so the form is fully visible
            // after about 20 ticks.
            this.Opacity=0.0;
            // Crop starts idle and shows no preview until the crop button is pressed.
            this.sq = 100;
            this.rec = false;
        }

        /// <summary>
        /// The else branch stops the timer once Opacity is no longer below 1, so the fade runs once
        /// per load.
        /// </summary>
        private void timer1_Tick_1(object sender, EventArgs e)
        {
            if (this.Opacity < 1)
            {
                this.Opacity = this.Opacity + 0.05;
            }
            else
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Closing the main form ends Application.Run in Main.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void pictureBox1_MouseMove(object sender, MouseEventArgs e)
        {
            #region 显示RGB值
            // The cast gives null when no image is loaded. GetPixel then throws, as it also does
            // for points outside the bitmap, and the empty catch absorbs both cases, leaving the
            // last readout on screen.
            Bitmap bmp = (Bitmap)this.pictureBox1.Image;//效率不高
            try
            {//这里解决了越界错误
                Color cr = bmp.GetPixel(e.X, e.Y);
                this.label3.Text = "(" + cr.R.ToString() + "," + cr.G.ToString() + "," + cr.B.ToString() + ")";
            }
            catch
            {
            }
            #endregion

            // Stored for pictureBox1_Click, whose event has no position, and for the preview
            // below.
            x = e.X;
            y = e.Y;
            if (rec)
            {
                // Parenting the preview label to pictureBox1 makes its Location use image pixels,
                // since the AutoSize box matches the image 1:1. The preview grows from (rx1, ry1)
                // by absolute distances, so the pointer never lies on the label and the second
                // click reaches pictureBox1.
                this.recl.Parent = pictureBox1;
                this.recl.Visible = true;
                this.recl.Location = new Point(rx1, ry1);
                // Example: with rx1 = 50 and the pointer at x = 20, the width is 30 while the
                // label stays anchored at 50.
                this.recl.Width = ((x > rx1) ? (x - rx1) : (rx1 - x));
                this.recl.Height = ((y > ry1) ? (y - ry1) : (ry1 - y));
            }

        }

        private void button3_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            // The clipboard receives a clone, which is a separate image from the one on screen.
            Clipboard.SetDataObject(pictureBox1.Image.Clone());
            MessageBox.Show("复制图像操作成功！");
        }

        private void button4_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            // Saves a new Bitmap copy of the displayed image. The filter is reset on every call
            // and opens on the JPEG entry, because FilterIndex counts from 1.
            Bitmap pic = new Bitmap(pictureBox1.Image);
            saveFileDialog1.Filter = "Bitmap文件(*.bmp)|*.bmp|Jpeg文件(*.jpg)|*.jpg|所有合适文件(*.bmp / *.jpg)|*.bmp / *.jpg";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                // The chosen name's extension sets the format: .bmp writes a bitmap, any other a JPEG.
                pic.Save(saveFileDialog1.FileName, saveFileDialog1.FileName.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Bmp : ImageFormat.Jpeg);
                // After a save, the next dialog offers "shot" as the default file name.
                saveFileDialog1.FileName = "shot";
            }
        }

        /// <summary>
        /// There are two resize modes. At 100 percent the pixel fields give the new size directly;
        /// any other percentage scales the current size, which pictureBox1 reports because it
        /// auto-sizes to its image.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            int fwidth = pictureBox1.Width;
            int fheight = pictureBox1.Height;

            if (numericUpDown3.Value == 100)
            {
                // Width and height are taken independently, so the aspect ratio changes when the
                // two fields do not match it.
                Bitmap btp = new Bitmap(pictureBox1.Image,(int)numericUpDown1.Value,(int)numericUpDown2.Value);
                pictureBox1.Image = btp;
                this.pictureBox2.Image = pictureBox1.Image;
            }
            else
            {
            // Example: an 800 x 600 image at 50 percent gives 800 * 0.5 = 400 and 600 * 0.5 = 300,
            // so the result is 400 x 300.
            Bitmap btp = new Bitmap(pictureBox1.Image,(int)(fwidth*((float)numericUpDown3.Value/100)),(int)(fheight * ((float)numericUpDown3.Value / 100)));
            pictureBox1.Image = btp;
            this.pictureBox2.Image = pictureBox1.Image;
            // The percentage returns to 100 and the pixel fields take the new size, so a second
            // click keeps 400 x 300 rather than halving again.
            this.numericUpDown3.Value = 100;
            this.numericUpDown1.Value = btp.Width;
            this.numericUpDown2.Value = btp.Height;
            }

        }

        /// <summary>
        /// Application.Exit ends the message loop for the whole application.
        /// </summary>
        private void menuItem18_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuItem13_Click(object sender, EventArgs e)
        {
            // Draws onto the form's own surface, not into pictureBox1. The matrix halves
            // horizontal scale, so the 200 x 200 target at (10, 250) appears as 100 x 200 at (5,
            // 250). A CreateGraphics drawing is not repainted by the form, so it is lost on the
            // next repaint.
            Graphics small = this.CreateGraphics();
            small.Clear(this.BackColor);

            Bitmap pic = new Bitmap(pictureBox1.Image);
            Matrix matrix = new Matrix();
            matrix.Scale(0.5f, 1.0f, MatrixOrder.Append);
            small.Transform = matrix;
            small.DrawImage(pic, new Rectangle(10, 250, 200, 200), 0,0,pic.Width, pic.Height, GraphicsUnit.Pixel);
            this.pictureBox2.Image = pictureBox1.Image;
            matrix.Dispose();
            small.Dispose();

        }

        private void menuItem16_Click_1(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "Bitmap文件(*.bmp)|*.bmp|Jpeg文件(*.jpg)|*.jpg";
            // FilterIndex 2 opens the dialog on the JPEG entry.
            openFileDialog1.FilterIndex = 2;
            openFileDialog1.RestoreDirectory = true;
            openFileDialog1.FileName = "";
            if (DialogResult.OK == openFileDialog1.ShowDialog())
            {
                // A copy is shown, so the file is closed at once instead of being held open, as
                // Image.FromFile does, for as long as the image is alive.
                using (Image file = Image.FromFile(openFileDialog1.FileName, false))
                    pictureBox1.Image = new Bitmap(file);
                this.pictureBox2.Image = pictureBox1.Image;
                // These reads rely on pictureBox1 having already auto-sized to the newly assigned
                // image.
                this.numericUpDown1.Value = pictureBox1.Width;
                this.numericUpDown2.Value = pictureBox1.Height;
            }
        }

        /// <summary>
        /// Menu counterpart of button4_Click, with the same filter, the same format choice by
        /// extension and the same default-name reset.
        /// </summary>
        private void menuItem17_Click_1(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            Bitmap pic = new Bitmap(pictureBox1.Image);
            saveFileDialog1.Filter = "Bitmap文件(*.bmp)|*.bmp|Jpeg文件(*.jpg)|*.jpg|所有合适文件(*.bmp / *.jpg)|*.bmp / *.jpg";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            if (DialogResult.OK == saveFileDialog1.ShowDialog())
            {
                pic.Save(saveFileDialog1.FileName, saveFileDialog1.FileName.EndsWith(".bmp", StringComparison.OrdinalIgnoreCase) ? ImageFormat.Bmp : ImageFormat.Jpeg);
                saveFileDialog1.FileName = "shot";
            }
        }

        /// <summary>
        /// Replaces each interior pixel, channel by channel, with the integer mean of its 3 x 3
        /// neighborhood. The outer one-pixel border keeps its color because the loops start at 1
        /// and stop one short of each edge.
        /// </summary>
        private void menuItem7_Click_1(object sender, EventArgs e)
        {//灰度均衡化
            if (pictureBox1.Image == null) return;

            // Paints the form's client area with its back color; small is used for nothing else
            // and is disposed after the loop.
            Graphics small = this.CreateGraphics();
            small.Clear(this.BackColor);
            Color a = new Color();
            Color b = new Color();
            Color c = new Color();
            Color d = new Color();
            Color center = new Color();
            Color f = new Color();
            Color g = new Color();
            Color h = new Color();
            Color i = new Color();

            Bitmap pic = new Bitmap(pictureBox1.Image);
            // The bar counts columns. Maximum is the image width, and the loop adds 1 for each
            // processed column; here that ends two short of the maximum because of the skipped
            // border columns, and the bar is then reset to 0.
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            // The title shows a wait message during the loop and is restored afterward. The loop
            // runs on the UI thread, so the picture is redrawn mid-run only by the Refresh call in
            // each column.
            this.Text = "图象处理中，请耐心等待！谢谢！";
            for (int x = 1; x < pictureBox1.Image.Width - 1; x++)//x不能为下边
            {
                for (int j = 1; j < pictureBox1.Image.Height - 1; j++)//y也不能为右面
                {
                    a = pic.GetPixel(x - 1, j - 1);
                    b = pic.GetPixel(x, j - 1);
                    c = pic.GetPixel(x + 1, j - 1);

                    d = pic.GetPixel(x - 1, j);
                    center = pic.GetPixel(x, j);
                    f = pic.GetPixel(x + 1, j);

                    g = pic.GetPixel(x - 1, j + 1);
                    h = pic.GetPixel(x, j + 1);
                    i = pic.GetPixel(x + 1, j + 1);
                    // Example: red values summing to 905 give 905 / 9 = 100 after integer
                    // division.
                    Int32 huidu = Math.Abs((a.R + b.R + c.R + d.R + center.R + f.R + g.R + h.R + i.R) / 9);
                    if (huidu < 0) huidu = 0;
                    if (huidu > 255) huidu = 255;
                    Int32 huidu1 = Math.Abs((a.G + b.G + c.G + d.G + center.G + f.G + g.G + h.G + i.G) / 9);
                    if (huidu1 < 0) huidu1 = 0;
                    if (huidu1 > 255) huidu1 = 255;
                    Int32 huidu2 = Math.Abs((a.B + b.B + c.B + d.B + center.B + f.B + g.B + h.B + i.B) / 9);
                    if (huidu2 < 0) huidu2 = 0;
                    if (huidu2 > 255) huidu2 = 255;
                    Color jm = Color.FromArgb(huidu, huidu1, huidu2);
                    pic.SetPixel(x, j, jm);
                }
                // Each column, the box is repainted and given pic again, so the partial result is
                // visible while the loop runs.
                pictureBox1.Refresh();
                pictureBox1.Image = pic;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;
            }

            small.Dispose();
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }

        /// <summary>
        /// A Roberts cross: for each pixel, the sum of the absolute differences across its two 2 x
        /// 2 diagonals, offset by 128. The last two columns and rows keep their original pixels
        /// because the loops stop at Width - 2 and Height - 2.
        /// </summary>
        private void menuItem8_Click_1(object sender, EventArgs e)
        {//边缘检测算法
            if (pictureBox1.Image == null) return;
            Graphics small = this.CreateGraphics();
            small.Clear(this.BackColor);
            Color a = new Color();
            Color b = new Color();
            Color c = new Color();
            Color d = new Color();

            Bitmap pic = new Bitmap(pictureBox1.Image);
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            for (int x = 0; x < pictureBox1.Image.Width - 2; x++)//x不能为下边
            {
                for (int j = 0; j < pictureBox1.Image.Height - 2; j++)//y也不能为右面
                {
                    // Writing into pic while reading it works here, because each step writes only
                    // (x, j) and reads neighbors to the right and below, which have not been
                    // written yet.
                    a = pic.GetPixel(x, j);
                    b = pic.GetPixel(x + 1, j + 1);
                    c = pic.GetPixel(x + 1, j);
                    d = pic.GetPixel(x, j + 1);
                    // Example: a flat area gives 0 + 0 + 128 = 128. With a.R = 200, b.R = 100 and
                    // c.R = d.R = 50, the result is 100 + 0 + 128 = 228, and any difference sum
                    // above 127 is clipped to 255.
                    Int32 huidu = Math.Abs(a.R - b.R) + Math.Abs(c.R - d.R) + 128;//差值在0-255之间选取合适的值置128
                    if (huidu < 0) huidu = 0;
                    if (huidu > 255) huidu = 255;
                    Int32 huidu1 = Math.Abs(a.G - b.G) + Math.Abs(c.G - d.G) + 128;
                    if (huidu1 < 0) huidu1 = 0;
                    if (huidu1 > 255) huidu1 = 255;
                    Int32 huidu2 = Math.Abs(a.B - b.B) + Math.Abs(c.B - d.B) + 128;
                    if (huidu2 < 0) huidu2 = 0;
                    if (huidu2 > 255) huidu2 = 255;
                    Color jm = Color.FromArgb(huidu, huidu1, huidu2);
                    pic.SetPixel(x, j, jm);
                }
                pictureBox1.Refresh();                
                this.pictureBox1.Image = pic;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;
              
            }
            small.Dispose();
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }

        /// <summary>
        /// Same diagonal emboss as menuItem10_Click, run after clearing the form surface; pic is a
        /// copy, and each step reads (i + 1, j + 1) before that pixel is written.
        /// </summary>
        private void menuItem20_Click_1(object sender, EventArgs e)
        {
            Graphics small = this.CreateGraphics();
            small.Clear(this.BackColor);
            Bitmap pic = new Bitmap(pictureBox1.Image);
            this.Text = "图象处理中，请耐心等待！谢谢！";
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            for (int i = 0; i < pictureBox1.Image.Width - 1; i++)
            {
                for (int j = 0; j < pictureBox1.Image.Height - 1; j++)
                {
                    Color once = pic.GetPixel(i, j);
                    Color once2 = pic.GetPixel(i + 1, j + 1);
                    int r = Math.Abs(once.R - once2.R + 128);
                    int g = Math.Abs(once.G - once2.G + 128);
                    int b = Math.Abs(once.B - once2.B + 128);
                    if (r > 255) r = 255;
                    if (r < 0) r = 0;
                    if (g > 255) g = 255;
                    if (g < 0) g = 0;
                    if (b > 255) b = 255;
                    if (b < 0) b = 0;
                    pic.SetPixel(i, j, Color.FromArgb(r, g, b));
                }
                pictureBox1.Refresh();
                this.pictureBox1.Image = pic;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;
            }

            small.Dispose();
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
      
        }

        private void menuItem24_Click_1(object sender, EventArgs e)
        {//设置透明度亮度调整
            if (pictureBox1.Image == null) return;
            Graphics small = this.CreateGraphics();
            small.Clear(this.BackColor);
            Bitmap pic = new Bitmap(pictureBox1.Image);
            // pic2 is sized from pictureBox1, which matches the image while it auto-sizes, and
            // starts fully transparent, so the result is the image drawn with scaled alpha over
            // nothing.
            Bitmap pic2 = new Bitmap(pictureBox1.Width, pictureBox1.Height);
            Graphics gs = Graphics.FromImage(pic2);
            // An identity color matrix except at row 3, column 3, which scales alpha; the 0.5 is
            // replaced below by the dialog's value.
            float[][] matrixItems = 
                {
                   new float[] {1, 0, 0, 0, 0},
                   new float[] {0, 1, 0, 0, 0},
                   new float[] {0, 0, 1, 0, 0},
                   new float[] {0, 0, 0, 0.5f, 0},
                   new float[] {0, 0, 0, 0, 1}   
                };

            // Form2 is used as a slider dialog with a range of 10 to 100 in steps of 10, starting
            // at 50. ShowDialog's result is not checked, so the slider value is applied however
            // the dialog is closed.
            Form2 f = new Form2();
            f.trackBar1.SetRange(10, 100);
            f.trackBar1.SmallChange = 10;
            f.label1.Text = "10";
            f.label3.Text = "100";
            f.trackBar1.Value = 50;
            f.label2.Text = "";
            f.Text = "设置透明度";
            f.ShowDialog(this);
            // The float cast prevents integer division, which would make 50 / 100 equal 0. A
            // slider value of 50 gives 0.5, halving every pixel's alpha; 100 leaves the image
            // unchanged.
            matrixItems[3][3] = (float)f.trackBar1.Value / 100;//实现半透明 
            ColorMatrix colorMatrix = new ColorMatrix(matrixItems);
            ImageAttributes attr = new ImageAttributes();
            // ColorAdjustType.Bitmap applies the matrix when bitmaps are drawn, which is what the
            // DrawImage call below does.
            attr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            gs.DrawImage(pic, new Rectangle(0, 0, pic.Width, pic.Height), 0, 0, pic.Width, pic.Height, GraphicsUnit.Pixel,attr);
            pictureBox1.Image = pic2;
            this.pictureBox2.Image = pictureBox1.Image;
            small.Dispose();
            gs.Dispose();
            attr.Dispose();
            f.Dispose();

            

        }

        private void menuItem9_Click_1(object sender, EventArgs e)
        {
            //平移图像
            Bitmap pic = new Bitmap(pictureBox1.Image);
            // Draws a copy onto the form surface. The translate adds (100, 100) and the target
            // starts at pictureBox1.Width, so with a 400-wide box the image lands at (500, 100) in
            // form client coordinates; pictureBox1 itself is not changed.
            Graphics ps = this.CreateGraphics();
            ps.Clear(this.BackColor);
            Matrix matrix = new Matrix();
            matrix.Translate(100, 100);
            ps.Transform = matrix;
            ps.DrawImage(pic, new Rectangle(pictureBox1.Width, 0, pic.Width, pic.Height), 0, 0, pic.Width, pic.Height, GraphicsUnit.Pixel);
            this.pictureBox2.Image = pictureBox1.Image;
            matrix.Dispose();
            ps.Dispose();
            
        }



        private void menuItem18_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Crop mode is toggled by reading the button's own caption, so the caption is also the
        /// mode flag.
        /// </summary>
        private void button2_Click_1(object sender, EventArgs e)
        {
            //部分选取请求的事件的按钮
            if (button2.Text.Equals("取消选取"))
            {
                // Cancel: sq returns to idle, rec is cleared, and the preview and prompts are
                // hidden, with the prompt texts reset for the next crop.
                label6.Visible = false;
                label7.Visible = false;
                label6.Text = "请点击矩形区域第一点：";
                label7.Text = "请点击矩形区域第二点：";
                sq = 100;
                rec = false;
                this.recl.Visible = false;
                this.button2.Text = "部分选取";
            }
            else if (button2.Text.Equals("部分选取"))
            {
                // Start: sq = 0 arms pictureBox1_Click for the first corner. rec stays false until
                // that corner is set, so no preview is drawn yet.
                label6.Visible = true;
                label7.Visible = true;
                sq = 0;
                this.button2.Text = "取消选取";
            }
        }

        /// <summary>
        /// Crop state machine: sq is 100 when idle, 0 while waiting for the first corner, and 1
        /// while waiting for the second. Click carries no coordinates, so the corners come from x
        /// and y as last stored by MouseMove. A second click on the first corner's row or column
        /// marks no area and is passed over, so the crop waits for another.
        /// </summary>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            //左键的事件
            int rw, rh;
            Bitmap tu, cropped;
            Graphics gs;
            Rectangle area;
            if (sq == 1 && x != rx1 && y != ry1)//当为剪切第二次点击
            {
                this.rx2 = x;
                this.ry2 = y;
                // Example: first corner (50, 80) and second corner (20, 100) give rw = 30 and rh =
                // 20, and the area below becomes (20, 80, 30, 20). The guard above keeps both
                // values at least 1, so the new bitmap has a valid size.
                rw = ((rx2 > rx1) ? (rx2 - rx1) : (rx1 - rx2));
                rh = ((ry1 > ry2) ? (ry1 - ry2) : (ry2 - ry1));
                this.label7.Text = "第二点为：" + "(" + x.ToString() + "," + y.ToString() + ")";
                sq = 100;
                // tu is the displayed image itself, not a copy; it is only read from here.
                tu = (Bitmap)this.pictureBox1.Image;
                cropped = new Bitmap(rw, rh);
                gs = Graphics.FromImage(cropped);
                // The back-color fill shows through wherever the copied source pixels are
                // transparent.
                gs.Clear(this.BackColor);
                // The rectangle is anchored at the smaller x and y of the two corners and extends
                // right and down by the absolute distances, so either corner order marks it.
                area = new Rectangle(Math.Min(rx1, rx2), Math.Min(ry1, ry2), rw, rh);
                gs.DrawImage(tu, new Rectangle(0, 0, cropped.Width, cropped.Height), area, GraphicsUnit.Pixel);
                this.pictureBox1.Image = cropped;
                this.pictureBox2.Image = pictureBox1.Image;
                this.recl.Visible = false;
                this.rec = false;
                // The pixel fields take the cropped size, so button5_Click's 100-percent path
                // keeps the current size.
                this.numericUpDown1.Value = rw;
                this.numericUpDown2.Value = rh;
                this.button2.Text = "部分选取";
                this.label6.Visible = false;
                this.label7.Visible = false;
                this.label6.Text = "请点击矩形区域第一点：";
                this.label7.Text = "请点击矩形区域第二点：";
                gs.Dispose();

            }
            // The first click stores the corner and sets rec, so mouse moves start drawing the
            // preview.
            if (sq == 0)//当为剪切第一次点击
            {
                this.label6.Text = "第一点为：" + "(" + x.ToString() + "," + y.ToString() + ")";
                sq = 1;//下一次点材质时归属于第二点
                this.rx1 = x;
                this.ry1 = y;
                this.rec = true;
            }

        }

        /// <summary>
        /// Writes into a new bitmap of the same size, so reads from bTemp2, the displayed image,
        /// never see earlier writes. Each channel becomes 255 minus itself, so (200, 30, 0) becomes
        /// (55, 225, 255); the three-argument FromArgb gives full alpha.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            int height = pictureBox1.Image.Height;
            int width = pictureBox1.Image.Width;
            Bitmap bTemp = new Bitmap(width, height);
            Bitmap bTemp2 = (Bitmap)pictureBox1.Image;
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            Color tmpColor;

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    tmpColor = bTemp2.GetPixel(x, y);
                    int r = 255 - tmpColor.R;
                    int gr = 255 - tmpColor.G;
                    int b = 255 - tmpColor.B;
                    bTemp.SetPixel(x, y, Color.FromArgb(r, gr, b));

                }
                pictureBox1.Refresh();
                // Assigning bTemp each column shows the partly built result; columns not yet
                // reached are still transparent.
                pictureBox1.Image = bTemp;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;
            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            int height = pictureBox1.Image.Height;
            int width = pictureBox1.Image.Width;
            Bitmap bTemp = new Bitmap(width, height);
            Bitmap bTemp2 = (Bitmap)pictureBox1.Image;
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            Color tmpColor;

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    tmpColor = bTemp2.GetPixel(x, y);
                    short R, G, B;
                    int gray = 0;
                    R = tmpColor.R;
                    G = tmpColor.G;
                    B = tmpColor.B;
                    int Flag = 2;
                    switch (Flag)
                    {
                        case 0:
                            //灰度均值法
                            gray = (R + G + B) / 3;
                            break;
                        case 1:
                            //最大值法
                            gray = R > G ? R : G;
                            gray = gray > B ? gray : B;
                            break;
                        case 2:
                            // Each weight is truncated separately. For pure white this gives 178 +
                            // 51 + 25 = 254, so the sum stays between 0 and 255, and it is written
                            // equally to all three channels.
                            gray = (int)(0.7 * R) + (int)(0.2 * G) + (int)(0.1 * B);
                            break;
                        default:
                            break;
                    }

                    bTemp.SetPixel(x, y, Color.FromArgb(gray, gray, gray));

                }
                pictureBox1.Refresh();
                pictureBox1.Image = bTemp;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;

            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";

        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;

            int height = pictureBox1.Image.Height;
            int width = pictureBox1.Image.Width;
            Bitmap bTemp = new Bitmap(width, height);
            Bitmap bTemp2 = (Bitmap)pictureBox1.Image;
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            Color tmpColor;
            // The weights sum to 16, so the division below leaves flat areas unchanged: nine
            // pixels of 100 give 1600 / 16 = 100.
            int[] Matrix = {1, 2, 1,
                             2, 4, 2,
                             1, 2, 1,};

            // Border pixels are skipped, so the outermost row and column on each side of bTemp
            // keep its initial transparent value.
            for (int x = 1; x < width - 1; x++)
            {
                for (int y = 1; y < height - 1; y++)
                {
                    int r = 0, gr = 0, b = 0, Index = 0;
                    // col is the vertical offset and row the horizontal one, so the neighborhood
                    // is read row by row, in the same order as the 3 x 3 table indexed by Index 0
                    // to 8.
                    for (int col = -1; col <= 1; col++)
                        for (int row = -1; row <= 1; row++)
                        {
                            tmpColor = bTemp2.GetPixel(x + row, y + col);
                            r += tmpColor.R * Matrix[Index];
                            gr += tmpColor.G * Matrix[Index];
                            b += tmpColor.B * Matrix[Index];
                            Index++;
                        }
                    r /= 16; gr /= 16; b /= 16;
                    //处理颜色值溢出
                    r = r > 255 ? 255 : r;
                    r = r < 0 ? 0 : r;
                    gr = gr > 255 ? 255 : gr;
                    gr = gr < 0 ? 0 : gr;
                    b = b > 255 ? 255 : b;
                    b = b < 0 ? 0 : b;
                    bTemp.SetPixel(x, y, Color.FromArgb(r, gr, b));
                }
                pictureBox1.Refresh();
                pictureBox1.Image = bTemp;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;

            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";

        }

        private void menuItem6_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            int height = pictureBox1.Image.Height;
            int width = pictureBox1.Image.Width;
            Bitmap bTemp = new Bitmap(width, height);
            Bitmap bTemp2 = (Bitmap)pictureBox1.Image;
            Color tmpColor;
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            //拉普拉斯的8结构元算子 Marray最中心的数值是抽样点 其余是抽样点周围的像素
            int[] Matrix = {-1,-1,-1,
                             -1,9,-1,
                             -1,-1,-1,};

            for (int x = 1; x < width - 1; x++)
            {
                for (int y = 1; y < height - 1; y++)
                {
                    // The weights sum to 1, so a flat area of 100 stays at 9 * 100 - 8 * 100 =
                    // 100. A center of 200 among neighbors of 100 gives 1800 - 800 = 1000, which
                    // is clamped to 255, and a center of 50 gives -350, which is clamped to 0.
                    int r = 0, gr = 0, b = 0, Index = 0;
                    for (int col = -1; col <= 1; col++)
                        for (int row = -1; row <= 1; row++)
                        {
                            tmpColor = bTemp2.GetPixel(x + row, y + col);
                            r += tmpColor.R * Matrix[Index];
                            gr += tmpColor.G * Matrix[Index];
                            b += tmpColor.B * Matrix[Index];
                            Index++;
                        }
                    //处理颜色值溢出
                    r = r > 255 ? 255 : r;
                    r = r < 0 ? 0 : r;
                    gr = gr > 255 ? 255 : gr;
                    gr = gr < 0 ? 0 : gr;
                    b = b > 255 ? 255 : b;
                    b = b < 0 ? 0 : b;
                    bTemp.SetPixel(x, y, Color.FromArgb(r, gr, b));
                }
                pictureBox1.Refresh();
                pictureBox1.Image = bTemp;
                pictureBox1.Refresh();
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;

            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }

        private void menuItem9_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            //雾化效果进行处理
            int height = pictureBox1.Image.Height;
            int width = pictureBox1.Image.Width;
            Bitmap bTemp = new Bitmap(width, height);
            Bitmap bTemp2 = (Bitmap)pictureBox1.Image;
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            Color tmpColor;
            // The default Random constructor seeds from the clock, so each run gives a different
            // pattern.
            Random ran = new Random();

            for (int x = 0; x < width; x++)
            {
                for (int y = 0; y < height; y++)
                {
                    //取随机数
                    int dX = ran.Next(123456);
                    // Each output pixel copies one from up to 18 pixels down and to the right,
                    // along the diagonal because both axes use the same offset. For x = 10, y = 5
                    // and dX = 40, 40 % 19 = 2 gives the source (12, 7); offsets past the last
                    // column or row are clamped to it.
                    int xp = x + dX % 19;
                    int yp = y + dX % 19;
                    if (xp >= width) xp = width - 1;
                    if (yp >= height) yp = height - 1;
                    tmpColor = bTemp2.GetPixel(xp, yp);
                    bTemp.SetPixel(x, y, tmpColor);
                }
                pictureBox1.Refresh();
                pictureBox1.Image = bTemp;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;

            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }


        private void menuItem10_Click(object sender, EventArgs e)
        {
            if (pictureBox1.Image == null) return;
            // Works in place on the copy tu. Each step writes (i, j) and reads (i + 1, j + 1),
            // which is written only later, so every difference uses original pixels; the last
            // column and row keep their colors.
            Bitmap tu = new Bitmap(pictureBox1.Image);
            progressBar1.Maximum = pictureBox1.Image.Width;
            progressBar1.Value = 0;
            this.Text = "图象处理中，请耐心等待！谢谢！";
            for (int i = 0; i < tu.Width - 1; i++)
            {
                for (int j = 0; j < tu.Height - 1; j++)
                {
                    Color once = tu.GetPixel(i, j);
                    Color once2 = tu.GetPixel(i + 1, j + 1);
                    // Adding 128 maps flat areas to mid gray: 100 - 30 + 128 = 198. Math.Abs folds
                    // large negative values back, so 0 - 255 + 128 = -127 becomes 127, while 255 -
                    // 0 + 128 = 383 is clamped to 255.
                    int r = Math.Abs(once.R - once2.R + 128);
                    int g = Math.Abs(once.G - once2.G + 128);
                    int b = Math.Abs(once.B - once2.B + 128);
                    if (r > 255) r = 255;
                    if (r < 0) r = 0;
                    if (g > 255) g = 255;
                    if (g < 0) g = 0;
                    if (b > 255) b = 255;
                    if (b < 0) b = 0;
                    tu.SetPixel(i, j, Color.FromArgb(r, g, b));
                }
                pictureBox1.Refresh();
                this.pictureBox1.Image = tu;
                this.pictureBox2.Image = pictureBox1.Image;
                progressBar1.Value += 1;
            }
            this.progressBar1.Value = 0;
            this.Text = "魔幻屏幕捕捉 V1";
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            // A DC on the "DISPLAY" driver covers the whole desktop. The bitmap takes its
            // resolution from that Graphics, is sized to the primary screen, and is copied from
            // origin (0, 0).
            IntPtr hdc = CreateDC("DISPLAY", null, null, IntPtr.Zero);
            Graphics graphics = Graphics.FromHdc(hdc);
            Bitmap image = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height, graphics);
            Graphics g = Graphics.FromImage(image);
            // BitBlt copies from hScreenDC, the display, into hBitmapDC, the bitmap's.
            IntPtr hScreenDC = graphics.GetHdc();
            IntPtr hBitmapDC = g.GetHdc();
            //要注意的是BitBlt操作的图象是设备相关的（与硬件设备和图形设备接口有关）
            BitBlt(hBitmapDC, 0, 0, Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height,
            hScreenDC, 0, 0, (int)CopyPixelOperation.SourceCopy);
            // Each handle from GetHdc must be released before its Graphics is disposed. The order
            // here releases both, disposes both, and then deletes the DC made by CreateDC.
            graphics.ReleaseHdc(hScreenDC);
            g.ReleaseHdc(hBitmapDC);
            g.Dispose();
            graphics.Dispose();
            DeleteDC(hdc);
            pictureBox1.Image = image;
            this.pictureBox2.Image = pictureBox1.Image;
            this.numericUpDown1.Value = image.Width;
            this.numericUpDown2.Value = image.Height;
            // Disabling the timer makes the capture one-shot; button1_Click re-enables it for the
            // next capture.
            this.timer2.Enabled = false;
            this.Show();
        }

       

       
    }
}
