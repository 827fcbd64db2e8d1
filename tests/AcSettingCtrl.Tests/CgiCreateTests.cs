/*
 * Each test fills values and change flags on a fresh CgiCreate, runs one H.264 builder and checks
 * the return code and the queued commands. The assembly attribute makes all tests here run one at
 * a time.
 */
using Lorvolin.Bus.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;
using Lorvolin.Bus.AdminConsole.AcProtocol;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Lorvolin.Bus.Common;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AcSettingCtrl.Tests
{
    public class CgiCreateTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test starts with empty tables
        /// and an empty queue.
        /// </summary>
        private readonly CgiCreate cgi = new CgiCreate();

        /// <summary>
        /// The two overloads write to the same shared arrays, through PARAMETER_POS or TableNoH264
        /// positions.
        /// </summary>
        private void Set(PARAMETER_POS pos, object value)
        {
            cgi.PropertyValue[(int)pos] = value;
            cgi.ValueChangeFlag[(int)pos] = true;
        }

        private void Set(TableNoH264 pos, object value)
        {
            cgi.PropertyValue[(int)pos] = value;
            cgi.ValueChangeFlag[(int)pos] = true;
        }

        /// <summary>
        /// Fails unless the builder returned COMPLETED and queued exactly one command.
        /// </summary>
        private string SingleParm(int ret)
        {
            Assert.Equal(CgiCreate.COMPLETED, ret);
            return Assert.Single(cgi.CgiSendTable).CGIParm;
        }

        [Fact]
        public void H264_1_QueuesSharedThenChannelCommand()
        {
            Set(PARAMETER_POS.GENZO, 1);
            // A value and flag on channel row 0 are what produce the second, channel-specific
            // command.
            cgi.PropertyValue_Ch[0, (int)PARAMETER_POS_CH.IVA_AREA_W_START_CH] = "10";
            cgi.ValueChangeFlag_Ch[0, (int)PARAMETER_POS_CH.IVA_AREA_W_START_CH] = true;

            // The shared command is queued first, starting with CT31=0, and the channel command
            // follows, starting with CT31=1.
            Assert.Equal((int)ACS_ERROR.ACS_OK, cgi.CreateCgiTextH264_1(2));

            Assert.Equal(2, cgi.CgiSendTable.Count);
            Assert.All(cgi.CgiSendTable, c => Assert.Equal((int)CGITEXT_TYPE.PICTURE, c.CGIType));
            Assert.Equal("PICTURE", cgi.CgiSendTable[0].CGIName);
            Assert.Equal("CT31=0&CT36=1", cgi.CgiSendTable[0].CGIParm);
            Assert.Equal("CT31=1&CT84=10", cgi.CgiSendTable[1].CGIParm);
        }

        [Fact]
        public void H264_1And2_RefuseNoChannel()
        {
            // A channel count of 0 is rejected by both builders.
            Assert.Equal((int)ACS_ERROR.COMMON_INVAL, cgi.CreateCgiTextH264_1(0));
            Assert.Equal((int)ACS_ERROR.COMMON_INVAL, cgi.CreateCgiTextH264_2(0));
        }

        [Fact]
        public void H264_1_ShutterAtFixSendsDetectionSensitivity()
        {
            // Only SHAT_GAIN is flagged. Its FIX value makes the builder send the unflagged
            // IVA_D_SENS value as CT39, while SHAT_GAIN itself is not sent.
            Set(PARAMETER_POS.SHAT_GAIN, (int)IVA_SENTYO_VALUE.FIX);
            cgi.PropertyValue[(int)PARAMETER_POS.IVA_D_SENS] = 7;

            Assert.Equal("CT39=7", SingleParm(cgi.CreateCgiTextH264_1(1)));
        }

        [Fact]
        public void H264_1_ColourTemperatureGoesOutAsCT47()
        {
            // The string value goes out unchanged as CT47.
            Set(PARAMETER_POS.WHITE_B_EXP, "5600");

            Assert.Equal("CT47=5600", SingleParm(cgi.CreateCgiTextH264_1(1)));
        }

        [Fact]
        public void H264_2_NetworkTextAndResolution22()
        {
            // '&' in the host name is escaped to %26. Resolution 22 makes the builder send the
            // unflagged SET_RESOLUTION_NUMBER as CT156.
            Set(PARAMETER_POS.HOST_NAME, "cam&1");
            Set(PARAMETER_POS.SET_RESOLUTION, 22);
            cgi.PropertyValue[(int)PARAMETER_POS.SET_RESOLUTION_NUMBER] = 3;

            Assert.Equal("CT141=cam%261&CT156=3", SingleParm(cgi.CreateCgiTextH264_2(1)));
            Assert.Equal("PICTURE_ENC", cgi.CgiSendTable[0].CGIName);
        }

        [Fact]
        public void H264_2_LiveRateAndFrameRateBothGoOut()
        {
            // Both flagged items appear in one command, CT143 before CT166.
            Set(PARAMETER_POS.LIVE_RATE, 2);
            Set(PARAMETER_POS.LIVE_FRAME_RATE, "30");

            Assert.Equal("CT143=2&CT166=30", SingleParm(cgi.CreateCgiTextH264_2(1)));
        }

        /// <summary>
        /// The camera interval picks the parameter: 5 goes out as FPS_INT_CAM2, 15 as USE_THINNING,
        /// and 25 queues nothing.
        /// </summary>
        [Theory]
        [InlineData(5, "FPS_INT_CAM2=5")]
        [InlineData(15, "USE_THINNING=15")]
        [InlineData(25, null)]
        public void H264_3_CameraIntervalChoosesParameter(int value, string expected)
        {
            Set(TableNoH264.FPS_INT_CAM, value);

            Assert.Equal(CgiCreate.COMPLETED, cgi.CreateCgiTextH264_3());

            if (expected == null)
            {
                Assert.Empty(cgi.CgiSendTable);
                return;
            }
            SendCGIText text = Assert.Single(cgi.CgiSendTable);
            Assert.Equal("CAM_ST2_H264_1", text.CGIName);
            Assert.Equal((int)CGI_TYPE.CAM_ST2_H264_1, text.CGIType);
            Assert.Equal(expected, text.CGIParm);
        }

        [Fact]
        public void H264_3_SdOffSendsPowerControlText()
        {
            // With SD at SUIKHAKAN_OFF, the unflagged POWER_CONTROL_BY_AC2 text is sent as
            // SD_HALF_CORRECT.
            Set(TableNoH264.TRANS_FRA_SHAPE_SD, (int)SD_SUIKHAKAN.SUIKHAKAN_OFF);
            cgi.PropertyValue[(int)TableNoH264.POWER_CONTROL_BY_AC2] = "AUTO";

            Assert.Equal("SD_HALF_CORRECT=AUTO", SingleParm(cgi.CreateCgiTextH264_3()));
        }

        [Fact]
        public void H264_3_LdOnlyChangeStillSendsSd()
        {
            // Only LD is flagged, yet the SD value 2 is sent alongside it.
            Set(TableNoH264.TRANS_FRA_SHAPE_LD, 1);
            cgi.PropertyValue[(int)TableNoH264.TRANS_FRA_SHAPE_SD] = 2;

            Assert.Equal("CAM2_LD_H264_SIZE=1&SD_HALF_CORRECT=2", SingleParm(cgi.CreateCgiTextH264_3()));
        }

        [Fact]
        public void H264_3_SkipsInitialValue()
        {
            Set(TableNoH264.FPS_INT_GW, 3);
            // A flagged value still equal to ENU_INIT_VAL (-1) is left out of the command.
            Set(TableNoH264.SSRC, PropertyParm.ENU_INIT_VAL);

            Assert.Equal("FPS_INT_GW2=3", SingleParm(cgi.CreateCgiTextH264_3()));
        }

        [Fact]
        public void H264_3_NothingChangedQueuesNothing()
        {
            // With no flags set, the builder still returns COMPLETED but queues nothing.
            Assert.Equal(CgiCreate.COMPLETED, cgi.CreateCgiTextH264_3());
            Assert.Empty(cgi.CgiSendTable);
        }

        [Fact]
        public void H264_4_QueuesThirdStreamCommand()
        {
            // A _SET2 entry maps to the "3" parameter name and is queued under the CAM_ST3_H264_1
            // command.
            Set(TableNoH264.FPS_INT_GW_SET2, 4);

            Assert.Equal("FPS_INT_GW3=4", SingleParm(cgi.CreateCgiTextH264_4()));
            Assert.Equal("CAM_ST3_H264_1", cgi.CgiSendTable[0].CGIName);
            Assert.Equal((int)CGI_TYPE.CAM_ST3_H264_1, cgi.CgiSendTable[0].CGIType);
        }
    }
}
