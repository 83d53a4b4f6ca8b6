using System;
using System.Text;
using Microsoft.Win32;
using MessageBox = Debloater.Utilities.OtherStyles.CustomMessageBox;

namespace Debloater.Installation
{
    /// <summary>
    /// Each method carries out one step a page offers, after the page has closed the app. A
    /// delete removes what its SizeCheck twin counts, and a switch writes what its CheckClass twin
    /// reads, so a refreshed page shows the step done. Nothing to remove is no error; any other
    /// failure is shown to the user.
    /// </summary>
    internal static class InstallationClass
    {
        private static void ShowError(Exception ex)
        {
            MessageBox.Show(Encoding.UTF8.GetString(Convert.FromBase64String(Module.InstallationErrorPrefix1())) + ex.Message);
        }

        public static void AutoUpdateOn()
        {
            try
            {
                // The same key, value name and text that CheckClass.AutoUpdate compares.
                using (RegistryKey regCU = Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUnVu"))))
                {
                    regCU.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0ICBFZGdnZUF1dG9MYXVuY2hfezJFQUY2OTJFLUUyN0MtNDJEOS1CRDQyLTAzRDFFNTFEMDYzMH0=")), Encoding.UTF8.GetString(Convert.FromBase64String("U29mdHdhcmVcTWljcm9zb2Z0XE9mZmljZVxDbGljay10by1SdW5cQ29tbW9uXCJz")));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        public static void AutoUpdateOff()
        {
            try
            {
                using (RegistryKey regCU = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cUnVu")), true))
                {
                    // A missing key or value is already off.
                    regCU?.DeleteValue(Encoding.UTF8.GetString(Convert.FromBase64String("TWljcm9zb2Z0ICBFZGdnZUF1dG9MYXVuY2hfezJFQUY2OTJFLUUyN0MtNDJEOS1CRDQyLTAzRDFFNTFEMDYzMH0=")), false);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        public static void DiscordRPCOn()
        {
            try
            {
                // The same key, value name and text that CheckClass.DiscordRPC compares.
                using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xkaXNjb3Jkc3RhcnQ="))))
                {
                    regKey.SetValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s")), Encoding.UTF8.GetString(Convert.FromBase64String("cnVuZG9sbDMyLmV4ZSB1cmwsZGlzY29yZC1zdGFydA==")));
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        public static void DiscordRPCOff()
        {
            try
            {
                using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(Encoding.UTF8.GetString(Convert.FromBase64String("U09GVFdBUkVcQ2xhc3Nlc1xkaXNjb3Jkc3RhcnQ=")), true))
                {
                    regKey?.DeleteValue(Encoding.UTF8.GetString(Convert.FromBase64String("VVJMIFByb3RvY29s")), false);
                }
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }
    }
}
