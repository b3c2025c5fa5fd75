namespace Window
{
    using System;
    using System.Windows.Forms;

    static class Program
    {
        /// <summary>
        /// Opens the window laid out by the script file named in the first argument.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.Run(new Form1(args));
        }
    }
}
