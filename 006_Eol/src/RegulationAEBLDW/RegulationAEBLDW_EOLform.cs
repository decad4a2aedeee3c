/*
 * Shows modal picture-and-text prompts that block the caller until OK is clicked or Enter is
 * pressed. CustomMessageBox2 stacks a wide image, a message, a second image and a second message.
 * CustomMessageBox shows one image above one message. In both classes the static Show loads the
 * images from file paths, builds the form through a private constructor and calls ShowDialog, so
 * these forms can only be created through Show.
 */
using System;
using RecGMInit;
using System.Drawing;
using System.Windows.Forms;
using Eol.Class;
using Eol.Configutil;

namespace Eol.RegulationAEBLDW
{
    public class CustomMessageBox2 : Form
    {
        private Label messageLabel1;
        private Label messageLabel2;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private Button okButton;

        /// <summary>
        /// 显示不同的提示图片
        /// </summary>
        /// <param name="message1"></param>
        /// <param name="imagePath1"></param>
        /// <param name="message2"></param>
        /// <param name="imagePath2"></param>
        public static void Show(string message1, string imagePath1, string message2, string imagePath2)
        {
            // Image.FromFile throws if either path is missing or is not a readable image, and in
            // that case no form is created.
            Image ss1 = Image.FromFile(imagePath1);
            Image ss2 = Image.FromFile(imagePath2);
            CustomMessageBox2 customMessageBox = new CustomMessageBox2(message1, ss1, message2, ss2);
            // Blocks the calling thread until the OK handler closes the form.
            customMessageBox.ShowDialog();
        }

        /// <summary>
        /// Places controls top to bottom at absolute pixel positions: the first image at y 10, the
        /// first message at 230, the second image at 280, the second message at 520 and the OK
        /// button at 575. Moving or resizing one element means rechecking every element below it.
        /// </summary>
        private CustomMessageBox2(string msg1, Image img1, string msg2, Image img2)
        {
            // Window settings
            this.Text = "提示";
            this.Size = new Size(800, 620);
            this.StartPosition = FormStartPosition.CenterParent;

            // PictureBox initialization
            pictureBox1 = new PictureBox
            {
                Image = img1,
                Size = new Size(780, 210),  // 设置图片大小
                Location = new Point(10, 10),  // 图片位置
                SizeMode = PictureBoxSizeMode.StretchImage
            };
            this.Controls.Add(pictureBox1);

            // Label initialization
            messageLabel1 = new Label
            {
                Text = msg1,
                AutoSize = true,
                Font = new Font("微软雅黑", 24),
                Location = new Point(10, 230)  // 位置在BOLD2下面
            };
            this.Controls.Add(messageLabel1);

            // PictureBox initialization
            pictureBox2 = new PictureBox
            {
                Image = img2,
                Size = new Size(280, 290),  // 设置图片大小
                Location = new Point(300, 280),  // 图片位置
                SizeMode = PictureBoxSizeMode.StretchImage
            };
            this.Controls.Add(pictureBox2);

            // Label initialization
            messageLabel2 = new Label
            {
                Text = msg2,
                AutoSize = true,
                Font = new Font("微软雅黑", 24),
                Location = new Point(10, 520)  // 文本位置放在下方
            };
            this.Controls.Add(messageLabel2);

            // Button initialization
            okButton = new Button
            {
                Text = "OK",
                Size = new Size(98, 43),
                Location = new Point(335, 575),
                Font = new Font("华文行楷", 16, FontStyle.Bold),
                BackColor = Color.LightGreen
            };
            okButton.Click += bjw;
            this.Controls.Add(okButton);
            // Pressing Enter raises the OK button's click, which closes the dialog the same way a
            // mouse click does.
            this.AcceptButton = okButton;  //设置回车键
        }
        private void bjw(object s, EventArgs e)
        {
            this.Close();
        }
    }

    public class CustomMessageBox : Form
    {
        private PictureBox pictureBox;
        private Label messageLabel;
        private Button okButton;

        public static void Show(string message, string imagePath)
        {
            Image ss = Image.FromFile(imagePath);
            CustomMessageBox customMessageBox = new CustomMessageBox(message, ss);
            customMessageBox.ShowDialog();
        }

        /// <summary>
        /// InitializeComponent must run first because it creates the picture box and label that the
        /// next two lines fill.
        /// </summary>
        private CustomMessageBox(string message, Image image)
        {
            InitializeComponent();
            pictureBox.Image = image;
            messageLabel.Text = message;
        }

        /// <summary>
        /// The picture box is 100 by 100 with StretchImage, so any image is scaled to that square
        /// whatever its proportions.
        /// </summary>
        private void InitializeComponent()
        {
            // Window settings
            this.Text = "提示";
            this.Size = new Size(800, 620);  // 设置窗口大小
            this.StartPosition = FormStartPosition.CenterScreen;

            // PictureBox initialization
            pictureBox = new PictureBox
            {
                Size = new Size(100, 100),  // 设置图片大小
                Location = new Point(10, 10),  // 图片位置
                SizeMode = PictureBoxSizeMode.StretchImage
            };

            // Label initialization
            messageLabel = new Label
            {
                AutoSize = true,
                Font = new Font("微软雅黑", 24),
                Location = new Point(10, 230)  // 位置在BOLD2下面
            };

            // Button initialization
            okButton = new Button
            {
                Text = "OK",
                Size = new Size(98, 43),
                Location = new Point(329, 566),  // 按钮位置
                Font = new Font("华文行楷", 16, FontStyle.Bold),
                BackColor = Color.LightGreen
            };
            okButton.Click += bjx;

            // Add controls to the form
            this.Controls.Add(pictureBox);
            this.Controls.Add(messageLabel);
            this.Controls.Add(okButton);
            this.AcceptButton = okButton;  //设置回车键

        }

        private void CustomMessageBox_Load(object sender, EventArgs e)
        {
        }
        private void bjx(object s, EventArgs e)
        {
            this.Close();
        }
    }
}
