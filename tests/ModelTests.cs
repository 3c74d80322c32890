/*
 * Checks the models' change notices and their JSON reading with xUnit facts. Each notice test
 * attaches the recorder from Record before setting properties, so the list holds only notices from
 * the later sets, in the order raised. Defaults asserted before that point add nothing to the
 * list. The JSON test reads the command field by its name through JsonStringEnumConverter, and
 * reads fan status as a number that the test casts to FAN_STATUS.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Text.Json;
using System.Text.Json.Serialization;
using Ixtelin.Synapse3.Contract.Common;
using Ixtelin.Synapse3.FanCurveVM;
using Xunit;

namespace Ixtelin.Synapse3.Model.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Collects the property names of the model's change notices, checking that the model is the sender.
        /// </summary>
        private static List<string> Record(INotifyPropertyChanged model)
        {
            var names = new List<string>();
            // A failed Assert.Same throws inside the handler, so the test fails at the set whose
            // notice carried the wrong sender.
            model.PropertyChanged += (sender, e) =>
            {
                Assert.Same(model, sender);
                names.Add(e.PropertyName);
            };
            return names;
        }

        [Fact]
        public void DeviceModelRaisesListAndSelectionNotices()
        {
            var device = new DeviceModel();
            Assert.Empty(device.GetProfileList);
            var names = Record(device);
            var profile = new DeviceProfileModel(new Profile { Name = "Gaming" });

            device.GetProfileList = new ObservableCollection<DeviceProfileModel> { profile };
            device.SelectedProfile = profile;
            // Setting the same profile again is still expected to raise a notice, so the list
            // holds SelectedProfile twice.
            device.SelectedProfile = profile;

            Assert.Equal(new[] { "GetProfileList", "SelectedProfile", "SelectedProfile" }, names);
            Assert.Same(profile, device.SelectedProfile);
        }

        [Fact]
        public void DeviceProfileModelCopiesNameFromEachProfile()
        {
            var first = new Profile { Name = "Gaming" };
            var model = new DeviceProfileModel(first);
            Assert.Equal("Gaming", model.ProfileNameLocal);
            var names = Record(model);

            var second = new Profile { Name = "Silent" };
            // Replacing the profile must copy the new name; a model that kept the first name would
            // fail the assert on the next line.
            model.DeviceProfile = second;
            Assert.Equal("Silent", model.ProfileNameLocal);
            // ProfileNameLocal is expected before DeviceProfile: the name notice comes first
            // within the same set.
            Assert.Equal(new[] { "ProfileNameLocal", "DeviceProfile" }, names);

            // This edits only the copied name; the Profile it came from keeps "Silent".
            model.ProfileNameLocal = "Edited";
            Assert.Equal("Silent", second.Name);
        }

        [Fact]
        public void DeviceProfileModelThrowsOnNullProfile()
        {
            // A null profile is expected to fail with NullReferenceException, not
            // ArgumentNullException.
            Assert.Throws<NullReferenceException>(() => new DeviceProfileModel(null));
        }

        [Fact]
        public void FanModelRaisesEachPropertyOnce()
        {
            var fan = new FanModel();
            // These defaults are read before Record subscribes, so they add no names to the list.
            Assert.Equal(FAN_MODE.NORMAL, fan.FanMode);
            Assert.Null(fan.FanCurveViewModel);
            var names = Record(fan);

            fan.FanIdentifier = 3;
            fan.FanName = "Rear";
            fan.FanStatus = FAN_STATUS.NOT_DETECTED;
            fan.FanModeStatus = true;
            fan.FanMode = FAN_MODE.MANUAL;
            fan.RPMPercentage = 40;
            fan.RPMValue = 800;
            fan.IsEditingName = true;
            fan.FanCurveViewModel = new FanCurveViewModel();

            // Nine sets must give exactly nine names in set order, with no repeated or extra
            // notice.
            Assert.Equal(new[]
            {
                "FanIdentifier", "FanName", "FanStatus", "FanModeStatus", "FanMode",
                "RPMPercentage", "RPMValue", "IsEditingName", "FanCurveViewModel",
            }, names);
        }

        [Fact]
        public void ControllerMessagesReadFromJson()
        {
            var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
            var status = JsonSerializer.Deserialize<PWMStatusCallback>(
                "{\"command\":\"pwm_event_fanstatus\",\"Handle\":7,\"FanInfo\":[{\"FanId\":1,\"FanStatus\":0,\"RPMValue\":1200},{\"FanId\":2,\"FanStatus\":2,\"RPMValue\":0}]}",
                options);

            Assert.Equal(PWM_CONTROLLER_CALLBACK_NAME.pwm_event_fanstatus, status.command);
            // Handle is compared as 7u because the expected value is unsigned.
            Assert.Equal(7u, status.Handle);
            Assert.Equal(2, status.FanInfo.Count);
            Assert.Equal((1, 1200), (status.FanInfo[0].FanId, status.FanInfo[0].RPMValue));
            Assert.Equal((2, 0), (status.FanInfo[1].FanId, status.FanInfo[1].RPMValue));
            // The raw numbers 0 and 2 are expected to cast to DETECTED and
            // FAN_SPEED_NOT_SUPPORTED.
            Assert.Equal(FAN_STATUS.DETECTED, (FAN_STATUS)status.FanInfo[0].FanStatus);
            Assert.Equal(FAN_STATUS.FAN_SPEED_NOT_SUPPORTED, (FAN_STATUS)status.FanInfo[1].FanStatus);

            var rpm = JsonSerializer.Deserialize<RPMValueModel>(
                "{\"command\":\"rpm\",\"FanInfo\":[{\"FanId\":1,\"RPMValue\":900}]}", options);
            // Here command is compared as the plain string "rpm", not an enum value.
            Assert.Equal("rpm", rpm.command);
            Assert.Equal((1, 900), (rpm.FanInfo[0].FanId, rpm.FanInfo[0].RPMValue));
        }
    }
}
