/*
 * Tests FwStateTransitionManager's firmware route search and version classification. The
 * constructor loads Camera tables through the static LoadCsv before every fact, so state is global
 * and reloaded per test. Search turns each route into a string such as "1>2>3", which keeps the
 * asserts short.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lorvolin.Bus.AdminConsole.AcFileIO;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Xunit;

namespace AcSettingCtrl.Tests
{
    public class FwStateTransitionManagerTests
    {
        private const DevSettingData.eFirmUploadType Camera = DevSettingData.eFirmUploadType.Camera;
        private readonly FwStateTransitionManager manager = new FwStateTransitionManager();
        /// <summary>
        /// These receive the ref outputs of SearchRouteFirmware: the matched source and target
        /// numbers and the checkbox flag.
        /// </summary>
        private eVersionTypeNo fromNo;
        private eVersionTypeNo toNo;
        private bool isCheckBox;

        private static FwVersionData Version(int no, double min, double max, int priority, eFirmwareType type)
        {
            return new FwVersionData { No = (eVersionTypeNo)no, Min = min, Max = max, Priority = priority, FirmwareType = type };
        }

        private static FwStateTransitionData Step(int from, int to, eVersionUpDownType upDown)
        {
            return new FwStateTransitionData { From = (eVersionTypeNo)from, To = (eVersionTypeNo)to, UpDown = upDown };
        }

        /// <summary>
        /// Only Camera gets version and transition tables, so any other upload type finds nothing;
        /// the transitions give a direct step 1&gt;3, a two-step path 1&gt;2&gt;3, and a down step
        /// 3&gt;1 that upward searches do not use.
        /// </summary>
        private static bool Load(params FwVersionData[] versions)
        {
            return FwStateTransitionManager.LoadCsv(
                new Dictionary<DevSettingData.eFirmUploadType, List<FwVersionData>> { { Camera, versions.ToList() } },
                new Dictionary<DevSettingData.eFirmUploadType, List<FwStateTransitionData>>
                {
                    { Camera, new List<FwStateTransitionData> { Step(1, 2, eVersionUpDownType.Up), Step(2, 3, eVersionUpDownType.Up),
                                                                Step(1, 3, eVersionUpDownType.Up), Step(3, 1, eVersionUpDownType.Down) } },
                });
        }

        public FwStateTransitionManagerTests()
        {
            // Version 4 (2.50 to 2.60, priority 0) lies inside version 2's range (2.00 to 2.99,
            // priority 1); GetFirmwareType expects 4 for "2.55", so the priority decides
            // overlapping ranges.
            Assert.True(Load(Version(1, 1.00, 1.99, 1, eFirmwareType.Normal),
                             Version(2, 2.00, 2.99, 1, eFirmwareType.Intermediate),
                             Version(3, 3.00, 3.99, 1, eFirmwareType.Normal),
                             Version(4, 2.50, 2.60, 0, eFirmwareType.Intermediate_OS)));
        }

        private List<string> Search(DevSettingData.eFirmUploadType type, string from, string to)
        {
            List<List<FwVersionData>> routes = manager.SearchRouteFirmware(type, from, to, ref fromNo, ref toNo, ref isCheckBox);
            // A null result means no tables for the upload type, which is a different outcome from
            // an empty route list.
            return routes == null ? null : routes.Select(route => string.Join(">", route.Select(v => (int)v.No))).ToList();
        }

        [Fact]
        public void SearchRouteFirmware_GivesEveryRouteShortestFirst()
        {
            // 1.00 falls in number 1 and 3.50 in number 3; the direct step comes first as the
            // shorter route, and the checkbox flag is set.
            Assert.Equal(new[] { "1>3", "1>2>3" }, Search(Camera, "1.00", "3.50"));
            Assert.Equal((eVersionTypeNo)1, fromNo);
            Assert.Equal((eVersionTypeNo)3, toNo);
            Assert.True(isCheckBox);
        }

        [Fact]
        public void SearchRouteFirmware_SameVersionAndSameNumber()
        {
            // Identical version text gives the one-element route "1" with the flag off, but two
            // different versions inside number 1 give "1>1" with the flag on.
            Assert.Equal(new[] { "1" }, Search(Camera, "1.50", "1.50"));
            Assert.False(isCheckBox);

            Assert.Equal(new[] { "1>1" }, Search(Camera, "1.20", "1.50"));
            Assert.True(isCheckBox);
        }

        [Fact]
        public void SearchRouteFirmware_UnknownVersionOrUploadType()
        {
            // The flag is preset to true so the test shows a missing upload type clears it as well
            // as returning null.
            isCheckBox = true;
            Assert.Null(Search(DevSettingData.eFirmUploadType.Recorder, "1.00", "3.00"));
            Assert.False(isCheckBox);

            // 9.00 lies in no range, so the result is an empty list rather than null, and toNo
            // falls back to Default.
            Assert.Empty(Search(Camera, "1.00", "9.00"));
            Assert.Equal(eVersionTypeNo.Default, toNo);
        }

        [Fact]
        public void GetFirmwareType_ReadsVersionTextAndPriority()
        {
            // A leading "V" and a third version part are both accepted; text that does not parse,
            // or an upload type with no tables, gives Default.
            Assert.Equal(eFirmwareType.Intermediate, FwStateTransitionManager.GetFirmwareType(Camera, "V2.10"));
            Assert.Equal(eFirmwareType.Normal, FwStateTransitionManager.GetFirmwareType(Camera, "1.20.03"));
            Assert.Equal(eFirmwareType.Intermediate_OS, FwStateTransitionManager.GetFirmwareType(Camera, "2.55"));
            Assert.Equal(eFirmwareType.Default, FwStateTransitionManager.GetFirmwareType(Camera, "none"));
            Assert.Equal(eFirmwareType.Default, FwStateTransitionManager.GetFirmwareType(DevSettingData.eFirmUploadType.Recorder, "1.00"));
        }

        [Fact]
        public void LoadCsv_HandsIntermediateOsVersionsOn()
        {
            // Loading passes each Intermediate_OS entry's Min on to FirmUpFileManager, both as
            // two-decimal text and as a number.
            Assert.Equal(new[] { "2.50" }, FirmUpFileManager.IntermediateOSVersionList);
            Assert.Equal(new[] { 2.5 }, FirmUpFileManager.IntermediateOSVersionOrderList);
        }

        [Fact]
        public void LoadCsv_DuplicateNumberFailsAndLogsFatal()
        {
            // Console.Error is swapped for a StringWriter to capture the log and restored in
            // finally, since it is process-wide.
            TextWriter error = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                // Two entries with number 1 make the load fail and write a tab-separated FATAL
                // line that names LoadCsv.
                Assert.False(Load(Version(1, 1.00, 1.99, 1, eFirmwareType.Normal), Version(1, 2.00, 2.99, 1, eFirmwareType.Normal)));
            }
            finally
            {
                Console.SetError(error);
            }
            Assert.Contains("\tFATAL\t", log.ToString());
            Assert.Contains("LoadCsv", log.ToString());
        }
    }
}
