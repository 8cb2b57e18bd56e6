/*
 * Starts the monitor window. It returns at once if more than one process with that name is
 * running, and it reads an optional --position argument for the window's location and height. It
 * then builds the controller and the device interface, and shows a localized error box and quits
 * if device authentication failed. Only after that check does it enable visual styles and run the
 * form, with the custom position and height if the argument was given and with the form's default
 * placement otherwise.
 */
namespace meldanix.systemmonitor.ui
{
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Text.RegularExpressions;

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // check if there is another program running
            if (System.Diagnostics.Process.GetProcessesByName("talribex").Length > 1)
                return;

            Point position = new Point(0, 0);
            int height = 500;
            bool bCustomPosition = false;
            if (args.Length > 0)
            {
                string[] temp;
                for (int i = 0; i < args.Length; ++i)
                {
                    // Each argument starting with --position must split on ':' into exactly two
                    // parts, and the second part must be three decimal numbers joined by 'x'; for
                    // example, --position:100x200x600 gives X=100, Y=200 and height=600. Any other
                    // shape throws and ends startup, and a later --position overrides an earlier
                    // one.
                    if (args[i].StartsWith("--position"))
                    {
                        temp = Regex.Split(args[i], ":");
                        if (temp.Length != 2)
                            throw new System.Exception("Invalid arguments to command line option --position, it should be --position:AAABxBBBBxHHHH, where AAAA and BBBB are the coordinates of the window position and HHHH is the heigth");

                        Regex re = new Regex(@"\A(\d+)x(\d+)x(\d+)\Z");
                        Match m = re.Match(temp[1]);
                        if (!m.Success)
                            throw new System.Exception("Invalid arguments to command line option --position, it should be --position:AAABxBBBB, where AAAA and BBBB are the coordinates of the window position");

                        bCustomPosition = true;

                        position.X = Convert.ToInt32(m.Groups[1].ToString());
                        position.Y = Convert.ToInt32(m.Groups[2].ToString());
                        height = Convert.ToInt32(m.Groups[3].ToString());
                    }

                }
            }

            Controller controller = new Controller();

            DevicesInterface devicesInterface = new DevicesInterface();
            // check if the authentication in the devices interface have failed
            if (devicesInterface.authenticationFailed())
            {
                MessageBox.Show(controller.Localization.getLocalizedString("authfailed"),
                                controller.Localization.getLocalizedString("licenseAuthenticationFailed"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (bCustomPosition == true)
            {
                Application.Run(new SystemMonitorForm(controller, position, height));
                return;
            }

            Application.Run(new SystemMonitorForm(controller));
        }
    }
}
