/*
 * Sets up a small firmware version and transition table for the camera upload type, searches it
 * for update routes between two version strings and prints each route as a chain of Min values. It
 * then fills shared and per-channel values in a CgiCreate, always setting the matching change
 * flag, and runs the two H.264 builders. Both builders append to the same CgiSendTable, which is
 * printed in queue order. Loading the firmware tables must come before the route search.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;

namespace AcSettingCtrl.Example
{
    /// <summary>
    /// Shows the library as a calling program uses it: firmware update routes, then queued CGI commands.
    /// Usage: AcSettingCtrl.Example.exe [fromVersion toVersion]
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Used as the key in both loaded tables and in the search, so all three refer to the same
        /// upload type.
        /// </summary>
        private const DevSettingData.eFirmUploadType Camera = DevSettingData.eFirmUploadType.Camera;

        /// <summary>
        /// Every entry gets Priority 1, so the ranges below are kept apart (1.00–1.99, 2.00–2.49,
        /// 2.50–3.99) and any version inside them matches exactly one entry.
        /// </summary>
        private static FwVersionData Version(int no, double min, double max, eFirmwareType type)
        {
            // eVersionTypeNo declares only Default = 0, so table numbers from 1 upward are plain
            // casts of undeclared values.
            return new FwVersionData { No = (eVersionTypeNo)no, Min = min, Max = max, Priority = 1, FirmwareType = type };
        }

        private static FwStateTransitionData Step(int from, int to, eVersionUpDownType upDown)
        {
            return new FwStateTransitionData { From = (eVersionTypeNo)from, To = (eVersionTypeNo)to, UpDown = upDown };
        }

        /// <summary>
        /// Always returns 0; builder errors are printed, not returned.
        /// </summary>
        private static int Main(string[] args)
        {
            // Both versions come from the command line only when exactly two arguments are given;
            // one or three arguments fall back to both defaults.
            string from = args.Length == 2 ? args[0] : "1.00";
            string to = args.Length == 2 ? args[1] : "3.00";

            // 1. Firmware route
            var versions = new List<FwVersionData> { Version(1, 1.00, 1.99, eFirmwareType.Normal),
                                                     Version(2, 2.00, 2.49, eFirmwareType.Intermediate),
                                                     Version(3, 2.50, 3.99, eFirmwareType.Normal) };
            // From No 1 there are two upward paths to No 3, either direct or through the
            // intermediate No 2. The two Down rows give the reverse direction.
            var steps = new List<FwStateTransitionData> { Step(1, 2, eVersionUpDownType.Up), Step(2, 3, eVersionUpDownType.Up),
                                                          Step(1, 3, eVersionUpDownType.Up), Step(3, 1, eVersionUpDownType.Down),
                                                          Step(2, 1, eVersionUpDownType.Down) };
            // The search below runs on a new manager instance, so it depends on the tables this
            // static call loads.
            FwStateTransitionManager.LoadCsv(new Dictionary<DevSettingData.eFirmUploadType, List<FwVersionData>> { { Camera, versions } },
                                             new Dictionary<DevSettingData.eFirmUploadType, List<FwStateTransitionData>> { { Camera, steps } });

            // ref arguments must be definitely assigned, so the outputs start at Default and
            // false.
            eVersionTypeNo fromNo = eVersionTypeNo.Default;
            eVersionTypeNo toNo = eVersionTypeNo.Default;
            bool isCheckBox = false;
            List<List<FwVersionData>> routes = new FwStateTransitionManager().SearchRouteFirmware(Camera, from, to, ref fromNo, ref toNo, ref isCheckBox);
            Console.WriteLine("Routes from " + from + " to " + to + ":");
            // A null result is treated as no routes, and empty routes are skipped.
            foreach (List<FwVersionData> route in routes ?? new List<List<FwVersionData>>())
            {
                if (route.Count > 0)
                {
                    // Mins are printed with two decimals in invariant culture, for example "1.00
                    // -> 2.00 -> 2.50".
                    Console.WriteLine("  " + string.Join(" -> ", route.Select(v => v.Min.ToString("0.00", CultureInfo.InvariantCulture))));
                }
            }
            Console.WriteLine("Option box enabled: " + isCheckBox);

            // 2. CGI commands
            CgiCreate cgi = new CgiCreate();
            // Each value is paired with its change flag. The tests show that flagged items are the
            // ones the builders emit.
            SetShared(cgi, PARAMETER_POS.GENZO, 1);
            SetShared(cgi, PARAMETER_POS.WHITE_B_EXP, "5600");
            SetShared(cgi, PARAMETER_POS.HOST_NAME, "camera-1");
            // The channel tables have CH_MAX - 1 = 2 rows, and row 0 is indexed here.
            cgi.PropertyValue_Ch[0, (int)PARAMETER_POS_CH.SET_RESOLUTION_CH] = 3;
            cgi.ValueChangeFlag_Ch[0, (int)PARAMETER_POS_CH.SET_RESOLUTION_CH] = true;

            // Both builders run before the loop starts, each with a channel count of 2. A count of
            // 0 returns COMMON_INVAL.
            foreach (int ret in new[] { cgi.CreateCgiTextH264_1(2), cgi.CreateCgiTextH264_2(2) })
            {
                if (ret != CgiCreate.COMPLETED)
                {
                    Console.WriteLine("Error code: " + ret);
                }
            }
            Console.WriteLine("Queued CGI commands:");
            foreach (SendCGIText text in cgi.CgiSendTable)
            {
                Console.WriteLine("  " + text.CGIName + "?" + text.CGIParm);
            }
            return 0;
        }

        private static void SetShared(CgiCreate cgi, PARAMETER_POS pos, object value)
        {
            cgi.PropertyValue[(int)pos] = value;
            cgi.ValueChangeFlag[(int)pos] = true;
        }
    }
}
