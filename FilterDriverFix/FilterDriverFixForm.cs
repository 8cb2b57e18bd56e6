/*
 * Finds missing drivers in the UpperFilters and LowerFilters values of one device-class registry
 * key under HKLM, and removes them from the registry. The form's constructor does all of the work
 * before any window can appear. For each value, getFilterDrivers reads the names and
 * filterDriverChainVerified checks each one with isFilterDriverPresent. If any name fails that
 * check, fixBrokenChain hands the list to deleteMissingFilterDriverEntry. That method either
 * deletes the value or rewrites it with only the drivers that were found. If either value was
 * changed, a localized message box tells the user, and the form then hides and disposes itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using meldanix.models.properties;

namespace FilterDriverFix
{
    public class FilterDriverFixForm : Form
    {
        /// <summary>
        /// Set by the constructor when UpperFilters named at least one driver whose file was not
        /// found; only used to decide whether to show the message box.
        /// </summary>
        private bool uppperFilterBroken = false;
        /// <summary>
        /// Same as the upper flag, but for LowerFilters.
        /// </summary>
        private bool lowerFilterBroken = false;
        /// <summary>
        /// Created in InitializeComponent and released in Dispose(bool).
        /// </summary>
        private IContainer components = null;

        public FilterDriverFixForm()
        {

            // Hooked before anything else, so that any later attempt to show the form is reversed
            // by OnVisibleChanged.
            this.VisibleChanged += new System.EventHandler(this.OnVisibleChanged);

            // getFilterDrivers returns an empty list rather than null when the value is missing,
            // and an empty list passes verification.
            List<String> upperFilterDrivers = getFilterDrivers("UpperFilters");

            if (upperFilterDrivers != null)
            {
                if (!filterDriverChainVerified(upperFilterDrivers))
                {
                    uppperFilterBroken = true;
                    // The flag 1 selects UpperFilters in deleteMissingFilterDriverEntry; the 0
                    // below selects LowerFilters.
                    fixBrokenChain(1, upperFilterDrivers);
                }
            }

            List<String> lowerFilterDrivers = getFilterDrivers("LowerFilters");

            if (lowerFilterDrivers != null)
            {
                if (!filterDriverChainVerified(lowerFilterDrivers))
                {
                    lowerFilterBroken = true;
                    fixBrokenChain(0, lowerFilterDrivers);
                }
            }

            if (uppperFilterBroken || lowerFilterBroken)
            {
                String UIString = MeldanixLocalization.GetAlternateString("FilterDriverFix.p5p", "LocalizedString.FILTER-DRIVER_CORRUPTION_FIXED");
                MessageBoxOptions MBOptions = new MessageBoxOptions();
                // For right-to-left languages, the box is right-aligned with RTL reading order;
                // otherwise the options stay at their zero default.
                if (MeldanixLocalization.IsRTLLanguage)
                    MBOptions = MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
                MessageBox.Show(UIString, this.Text, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1,MBOptions);
            }

            // Runs only after the registry work and the message box are finished, so the check
            // does not depend on any form setup.
            InitializeComponent();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Resets Visible to false every time the form becomes visible, so this tool never shows a
        /// window of its own.
        /// </summary>
        private void OnVisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                this.Visible = false;
            }
        }

        /// <summary>
        /// Returns false at the first driver whose file cannot be found; an empty list returns
        /// true.
        /// </summary>
        private bool filterDriverChainVerified(List<String> filterDrivers)
        {
            foreach (String filter in filterDrivers)
            {
                if (!isFilterDriverPresent(filter))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Decides whether a named filter driver's binary exists on disk, by first looking at the
        /// ImagePath of its service key.
        /// </summary>
        private Boolean isFilterDriverPresent(String filterName)
        {

            Boolean result = false;

            try
            {
                RegistryKey serviceKey = Registry.LocalMachine;
                String path = @"SYSTEM\CurrentControlSet\services";
                path += @"\" + filterName;
                serviceKey = serviceKey.OpenSubKey(path);
                if (serviceKey != null)
                {
                    String imagepath = (String)serviceKey.GetValue("ImagePath");
                    if (imagepath != null && imagepath.Length > 0)
                    {
                        String windir = Environment.GetEnvironmentVariable("windir");
                        // If windir is null, this line throws, and the catch below then reports
                        // the driver as present.
                        if (windir.Length > 0)
                        {
                            // A non-empty ImagePath decides the result on its own, resolved
                            // against windir when relative; the system32\Drivers fallback below
                            // is not tried when that file is missing.
                            String resolved = Environment.ExpandEnvironmentVariables(imagepath);
                            // Example: with windir set to C:\Windows,
                            // \SystemRoot\System32\drivers\foo.sys is cut at index 11, which keeps
                            // the leading backslash, and becomes
                            // C:\Windows\System32\drivers\foo.sys. A path such as \??\C:\x.sys
                            // loses its four-character prefix.
                            if (resolved.StartsWith(@"\SystemRoot\", StringComparison.OrdinalIgnoreCase))
                                resolved = windir + resolved.Substring(11);
                            else if (resolved.StartsWith(@"\??\"))
                                resolved = resolved.Substring(4);
                            // A relative ImagePath such as System32\drivers\foo.sys is joined to
                            // windir with a backslash.
                            if (!Path.IsPathRooted(resolved))
                                resolved = windir + @"\" + resolved;
                            result = File.Exists(resolved);
                            return result;
                        }
                    }
                }
                // Reached when there is no service key or its ImagePath is empty. The driver is
                // then assumed to be a .sys file with the same name in the Drivers folder.
                String path1 = Environment.GetEnvironmentVariable("windir");
                String driver_driver_full_path = path1 + @"\system32\Drivers\" + filterName + ".sys";

                result = File.Exists(driver_driver_full_path);

                return result;
            }
            catch (Exception e)
            {
                Console.WriteLine("Debug::isFilterDriverPresent::exception: " + e.Message);
                // Any failure counts as present, so a driver that cannot be checked is kept in the
                // list and does not mark the chain as broken.
                return true;
            }
        }

        /// <summary>
        /// Checks whether a value with the given name exists in the class key. Names are compared
        /// case-insensitively, and the stored names are trimmed.
        /// </summary>
        private bool isDriverKeyPresent(String keyName)
        {
            try
            {
                RegistryKey regKey = Registry.LocalMachine;
                // Opened with write access even though it is only read here.
                regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                if (regKey != null)
                {
                    String dKey = keyName.ToLower();
                    String[] valueNames = regKey.GetValueNames();
                    for (int ii = 0; ii < valueNames.Length; ii++)
                    {
                        String d = valueNames[ii];
                        if (dKey.CompareTo(d.ToLower().Trim()) == 0)
                        {
                            regKey.Close();
                            return true;
                        }
                    }
                }

                regKey.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Debug::isFilterDriverPresent::exception: " + e.Message);
                // An exception counts as absent, which makes getFilterDrivers return an empty
                // list.
                return false;
            }
            return false;
        }

        private void fixBrokenChain(int upperFilter, List<String> filterDrivers)
        {
            deleteMissingFilterDriverEntry(upperFilter, filterDrivers);
        }

        /// <summary>
        /// Collects the non-empty strings of the named value in their stored order. The value must
        /// be a multi-string, because it is cast to String[].
        /// </summary>
        private List<String> getFilterDrivers(String filterName)
        {
            List<String> filterDriverList = new List<String>();

            if (isDriverKeyPresent(filterName))
            {
                RegistryKey regKey = Registry.LocalMachine;
                regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}");
                // The value is read twice: once to check for null, and again to get its contents.
                if (regKey.GetValue(filterName) != null)
                {
                    String[] keyValue = (String[])regKey.GetValue(filterName);
                    if (keyValue.Length > 0)
                    {
                        foreach (String str in keyValue)
                        {
                            if (str.Length > 0)
                            {
                                filterDriverList.Add(str);
                            }
                        }
                    }
                }
                regKey.Close();
            }
            return filterDriverList;
        }

        /// <summary>
        /// Keeps the drivers whose files are present, in their original order. If none are left,
        /// the value is deleted; otherwise it is overwritten with the survivors as a multi-string.
        /// </summary>
        private void deleteMissingFilterDriverEntry(int upperFilter, List<String> filterDrivers)
        {
            int count = 0;
            List<String> filterDriverListToBeReinserted = new List<String>();
            foreach (String str in filterDrivers)
            {
                // Each driver is checked again here, so a driver whose check throws is kept.
                if (isFilterDriverPresent(str))
                {
                    filterDriverListToBeReinserted.Add(str);
                }
            }
            // Example: if the list is [a, b] and neither file exists, the whole value is removed
            // and the write step below is skipped.
            if (filterDriverListToBeReinserted.Count < 1)
            {
                if (upperFilter == 1)
                {
                    RegistryKey regKey = Registry.LocalMachine;
                    regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                    if (regKey.GetValue("UpperFilters") != null)
                    {
                        regKey.DeleteValue("UpperFilters");
                    }
                }
                else
                {
                    RegistryKey regKey = Registry.LocalMachine;
                    regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                    if (regKey.GetValue("LowerFilters") != null)
                    {
                        regKey.DeleteValue("LowerFilters");
                    }
                }
            }
            // Copies the survivors into an array, because SetValue with MultiString needs a
            // String[].
            String[] driversToBeInserted = new String[filterDriverListToBeReinserted.Count];
            foreach (String str in filterDriverListToBeReinserted)
            {
                driversToBeInserted[count++] = str;
            }
            if (driversToBeInserted.Length > 0)
            {
                if (upperFilter == 1)
                {
                    RegistryKey regKey = Registry.LocalMachine;
                    regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                    // The value is only rewritten if it still exists, so a value that has gone
                    // missing is not created again.
                    if (regKey.GetValue("UpperFilters") != null)
                    {
                        if (driversToBeInserted[0] == null)
                        {
                            regKey.DeleteValue("UpperFilters");
                        }
                        else
                        {
                            regKey.SetValue("UpperFilters", driversToBeInserted, RegistryValueKind.MultiString);
                            regKey.Close();
                        }
                    }
                }
                else
                {
                    RegistryKey regKey = Registry.LocalMachine;
                    regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                    if (regKey.GetValue("LowerFilters") != null)
                    {
                        if (driversToBeInserted[0] == null)
                        {
                            regKey.DeleteValue("LowerFilters");
                        }
                        else
                        {
                            regKey.SetValue("LowerFilters", driversToBeInserted, RegistryValueKind.MultiString);
                            regKey.Close();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Deletes the named value from the class key. If the value does not exist, DeleteValue
        /// throws, and the exception is only logged.
        /// </summary>
        private void removeFilterDriver(String filterName)
        {
            try
            {
                RegistryKey regKey = Registry.LocalMachine;
                regKey = regKey.OpenSubKey(@"SYSTEM\\CurrentControlSet\\Control\\Class\\{4D36E965-E325-11CE-BFC1-08002BE10318}", true);
                if (regKey != null)
                {
                    regKey.DeleteValue(filterName);
                }
                regKey.Close();
            }
            catch (Exception e)
            {
                Console.WriteLine("Debug::isFilterDriverPresent::exception: " + e.Message);
            }

        }


        /// <summary>
        /// Disposes the designer container and then the base form. The constructor reaches this
        /// through its own Dispose call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container and sets basic form properties; the form has no controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "Form1";
        }
    }
}
