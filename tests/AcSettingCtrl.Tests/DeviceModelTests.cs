/*
 * Tests DeviceModel's camera-support check, the bounds on its class lookups, the CGI level check,
 * the firmware-upgrade route lookup and the model-name rewrite. Static checks are called right
 * after values are written through the instance, so those tables act as shared state rather than
 * per-object data.
 */
using System.Collections.Generic;
using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcCommon.SystemAdmin;
using Lorvolin.Bus.AdminConsole.AcSettingCtrl;
using Xunit;

namespace AcSettingCtrl.Tests
{
    public class DeviceModelTests
    {
        /// <summary>
        /// xUnit builds a new test-class instance for each fact, so this field is new every time;
        /// the tables the static checks read are not reset by it.
        /// </summary>
        private readonly DeviceModel model = new DeviceModel();

        [Fact]
        public void SupportedCameraCheck_FoldsModels()
        {
            // With only StandardModel and Bb enabled, the asserts expect BoxCamera to be answered
            // from the StandardModel entry and BbCamera from the Bb entry, while UniphierSCamera
            // stays off until its own entry is set.
            model.SupportedCameraLevel[(int)ModelCamera.StandardModel] = 1;
            model.SupportedCameraLevel[(int)ModelCamera.Bb] = 1;

            Assert.True(model.SupportedCameraCheck(ModelCamera.BoxCamera));
            Assert.True(model.SupportedCameraCheck(ModelCamera.BbCamera));
            Assert.False(model.SupportedCameraCheck(ModelCamera.UniphierSCamera));
            Assert.False(model.SupportedCameraCheck(ModelCamera.CameraType));

            model.SupportedCameraLevel[(int)ModelCamera.UniphierSCamera] = 1;
            Assert.True(model.SupportedCameraCheck(ModelCamera.UniphierSCamera));
        }

        [Fact]
        public void GetCameraAndDeviceClass_Bounds()
        {
            DevSettingData data = new DevSettingData();

            // CameraType and RecorderType are refused here, which marks them as the limits of the
            // camera and recorder ranges, while values inside those ranges succeed.
            Assert.True(model.GetCameraClass(ModelCamera.UniphierSCamera, ref data));
            Assert.False(model.GetCameraClass(ModelCamera.CameraType, ref data));
            Assert.True(model.GetDeviceClass((int)ModelCamera.BbCamera, eSaDeviceKinds.Device_Camera, ref data));
            Assert.False(model.GetDeviceClass((int)ModelCamera.CameraType, eSaDeviceKinds.Device_Camera, ref data));
            Assert.True(model.GetDeviceClass((int)ModelRecoder.StandardModel, eSaDeviceKinds.Device_Recorder, ref data));
            Assert.False(model.GetDeviceClass((int)ModelRecoder.RecorderType, eSaDeviceKinds.Device_Recorder, ref data));
        }

        [Fact]
        public void SendCameraCgiLevelCheck_AcceptsLevelsOneToThree()
        {
            // Index 10 holds an accepted level in every table (3, 1, 2) and index 11 a refused one
            // (4, 0, 5), so levels one to three pass for each device type; index 12 is never
            // written and also fails.
            model.SupportedCameraLevel[10] = 3;
            model.SupportedCameraLevel[11] = 4;
            model.SupportedRecorderLevel[10] = 1;
            model.SupportedRecorderLevel[11] = 0;
            model.SupportedDecorderLevel[10] = 2;
            model.SupportedDecorderLevel[11] = 5;

            foreach (DevSettingData.DeviceType type in new[] { DevSettingData.DeviceType.Camera, DevSettingData.DeviceType.Recorder, DevSettingData.DeviceType.Decorder })
            {
                Assert.True(DeviceModel.SendCameraCgiLevelCheck((int)type, 10));
                Assert.False(DeviceModel.SendCameraCgiLevelCheck((int)type, 11));
                Assert.False(DeviceModel.SendCameraCgiLevelCheck((int)type, 12));
            }
            // A raw type value of 3 is refused even though index 10 passes for the listed types.
            Assert.False(DeviceModel.SendCameraCgiLevelCheck(3, 10));
        }

        [Fact]
        public void FirmVerUpVersionCheck_FindsCombination()
        {
            List<int> route = new List<int> { 400, 401 };
            // Tables are keyed first by the current version and then by the target version; each
            // holds the same route list, so Assert.Same proves the list is handed out, not copied.
            model.FirmverupCombination_999[100] = new Dictionary<int, List<int>> { { 200, route } };
            model.FirmverupCombination_40x[100] = new Dictionary<int, List<int>> { { 300, route } };
            List<int> found = null;

            Assert.True(DeviceModel.FirmVerUpVersionCheck999(100, 200, ref found));
            Assert.Same(route, found);
            found = null;
            // A miss on the inner key returns false and leaves found untouched, still null.
            Assert.False(DeviceModel.FirmVerUpVersionCheck999(100, 300, ref found));
            Assert.Null(found);
            Assert.True(DeviceModel.FirmVerUpVersionCheck40x(100, 300, ref found));
            Assert.Same(route, found);
            Assert.False(DeviceModel.FirmVerUpVersionCheck40x(100, 200, ref found));
            // An unknown outer key is not caught and surfaces as KeyNotFoundException.
            Assert.Throws<KeyNotFoundException>(() => DeviceModel.FirmVerUpVersionCheck40x(101, 300, ref found));
        }

        [Fact]
        public void ChangeModelName_ReplacesWordedModel()
        {
            // Words is shared wording state, so the entry is removed in finally; while it is set,
            // that exact text is rewritten to "NP24" and any other text comes back unchanged.
            SharedInstance.Wording.Words[110000842] = "Model NP-24";
            try
            {
                Assert.Equal("NP24", model.ChangeModelName("Model NP-24"));
                Assert.Equal("Other", model.ChangeModelName("Other"));
            }
            finally
            {
                SharedInstance.Wording.Words.Remove(110000842);
            }
        }
    }
}
