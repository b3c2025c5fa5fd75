/*
 * Builds a window at load time from a text script whose path is the first command-line argument.
 * The constructor stores the arguments, and Form1_Load checks them and the file, then reads the
 * file line by line and hands each line to Command. Command splits a line on '#' and, by its first
 * field, adds a label or button, sets the title, or resizes the form. A problem with the arguments
 * or the file is shown in the error label, and the script is not read.
 */
namespace Window
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the first element, the script path, is ever read.
        /// </summary>
        public string[] values;
        public string line;
        /// <summary>
        /// A window line sets this to "window" and it is never cleared, so every later size line
        /// applies.
        /// </summary>
        public string nearest;
        /// <summary>
        /// Holds the most recently created label; each text line replaces it, and bu works the same
        /// way for button lines.
        /// </summary>
        public System.Windows.Forms.Label la;
        public System.Windows.Forms.Button bu;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// With no arguments values becomes the empty array and Form1_Load shows the error text.
        /// </summary>
        public Form1(string[] args)
        {
            values = args;
            // Creates the error label and subscribes Form1_Load, so both exist before the Load
            // event fires.
            this.InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            if (values.Length == 0)
            {
                this.error.Text = "错误:无效参数";
                return;
            }
            if (!File.Exists(values[0]))
            {
                this.error.Text = "错误:无效输入文件";
                return;
            }
            using (StreamReader sr = new StreamReader(new FileStream(values[0], FileMode.Open, FileAccess.Read)))
            {
                // The body runs once more at end of file with line null, and Command returns at
                // once for null.
                do
                {
                    line = sr.ReadLine();
                    Command(line);
                }
                while (line != null);
            }
        }

        private void Command(string com)
        {
            if (com == null)
            {
                return;
            }
            // For example "text#t1#Hi#100#20#5#5" gives name, text, width, height, x and y after
            // the keyword. A text or button line with fewer fields throws
            // IndexOutOfRangeException, and a non-numeric size or position makes int.Parse throw
            // FormatException.
            string[] pas = com.Split('#');
            switch (pas[0])
            {
                // Lines starting with "~", like unknown keywords, change nothing.
                case "~":
                    {
                        break;
                    }
                case "window":
                    {
                        nearest = "window";
                        break;
                    }
                case "text":
                    {
                        la = new Label();
                        la.Name = pas[1];
                        la.Text = pas[2];
                        la.Width = int.Parse(pas[3]);
                        la.Height = int.Parse(pas[4]);
                        la.Location = new Point
                        {
                            X = int.Parse(pas[5]),
                            Y = int.Parse(pas[6])
                        };
                        // Adding the label to Controls places it on the form, which then disposes
                        // it along with itself.
                        this.Controls.Add(la);
                        break;
                    }
                case "button":
                    {
                        bu = new Button();
                        bu.Name = pas[1];
                        bu.Text = pas[2];
                        bu.Width = int.Parse(pas[3]);
                        bu.Height = int.Parse(pas[4]);
                        bu.Location = new Point
                        {
                            X = int.Parse(pas[5]),
                            Y = int.Parse(pas[6])
                        };
                        this.Controls.Add(bu);
                        break;
                    }
                case "size":
                    {
                        // A size line before any window line is ignored; after one, "size#400#300"
                        // makes the form 400 by 300 pixels.
                        if (nearest == "window")
                        {
                            this.Width = int.Parse(pas[1]);
                            this.Height = int.Parse(pas[2]);
                        }
                        break;
                    }
                case "title":
                    {
                        // Fields after the second are ignored.
                        this.Text = pas[1];
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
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
            this.error = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // error
            // 
            this.error.AutoSize = true;
            this.error.Location = new System.Drawing.Point(13, 13);
            this.error.Name = "error";
            this.error.Size = new System.Drawing.Size(0, 12);
            this.error.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 262);
            this.Controls.Add(this.error);
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Stays empty unless an argument or file check fails.
        /// </summary>
        private System.Windows.Forms.Label error;
    }
}
