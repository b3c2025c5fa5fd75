namespace Window.Tests
{
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// All tests stay in this one class: Windows Forms under Mono crashes when two threads draw at once.
    /// </summary>
    public class Form1Tests
    {
        private static string Script(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void ScriptLaysOutTheWindow()
        {
            string path = Script("~ comment\ntitle#My Window\nwindow\nsize#400#300\n\nbogus#1#2\n"
                + "text#lbl1#Hello#100#20#10#40\nbutton#btn1#Press#80#30#10#80\n~#end\n");
            using (Form1 form = new Form1(new[] { path }))
            {
                form.Show();
                Assert.Equal("My Window", form.Text);
                Assert.Equal(new Size(400, 300), form.Size);
                Assert.Equal(3, form.Controls.Count);
                Control label = form.Controls["lbl1"];
                Assert.IsType<Label>(label);
                Assert.Equal("Hello", label.Text);
                Assert.Equal(new Rectangle(10, 40, 100, 20), label.Bounds);
                Control button = form.Controls["btn1"];
                Assert.IsType<Button>(button);
                Assert.Equal("Press", button.Text);
                Assert.Equal(new Rectangle(10, 80, 80, 30), button.Bounds);
                // The script is closed once read, so it can be written again while the window is open.
                File.WriteAllText(path, "title#Again\n");
            }
            // size before any window line is ignored: the form keeps the size an empty script gives it.
            using (Form1 empty = new Form1(new[] { Script("") }))
            using (Form1 form = new Form1(new[] { Script("size#123#45\n") }))
            {
                empty.Show();
                form.Show();
                Assert.Equal(empty.Size, form.Size);
            }
        }

        [Fact]
        public void BadStartShowsErrorInOpenWindow()
        {
            string shown = null;
            Form1 form = new Form1(new string[0]);
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                timer.Stop();
                shown = form.Controls["error"].Text;
                form.Close();
            };
            timer.Start();
            Application.Run(form);
            timer.Dispose();
            Assert.Equal("错误:无效参数", shown);
            using (Form1 missing = new Form1(new[] { Path.Combine(Path.GetTempPath(), "no-such-script.txt") }))
            {
                missing.Show();
                Assert.Equal("错误:无效输入文件", missing.Controls["error"].Text);
            }
        }
    }
}
