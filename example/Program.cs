using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;
using Ixtelin.Synapse3.Contract.Common;
using Ixtelin.Synapse3.Model;

namespace Ixtelin.Synapse3.Example
{
    /// <summary>
    /// Does the settings screen's part: reads one fan-status message from a JSON file, fills one
    /// FanModel per reported fan and a DeviceModel with the profile names given, and prints each
    /// change notice as it comes, then the final state.
    /// Usage: dotnet run --project example -- FILE PROFILE [PROFILE ...]
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var options = new JsonSerializerOptions { Converters = { new JsonStringEnumConverter() } };
            var message = JsonSerializer.Deserialize<PWMStatusCallback>(File.ReadAllText(args[0]), options);

            var fans = new List<FanModel>();
            foreach (var info in message.FanInfo)
            {
                var fan = new FanModel();
                fan.PropertyChanged += (sender, e) => Console.WriteLine($"notice: fan {info.FanId} {e.PropertyName}");
                fan.FanIdentifier = info.FanId;
                fan.FanStatus = (FAN_STATUS)info.FanStatus;
                fan.RPMValue = info.RPMValue;
                fans.Add(fan);
            }

            var device = new DeviceModel();
            device.PropertyChanged += (sender, e) => Console.WriteLine($"notice: device {e.PropertyName}");
            var profiles = new ObservableCollection<DeviceProfileModel>();
            for (int i = 1; i < args.Length; i++)
            {
                profiles.Add(new DeviceProfileModel(new Profile { Name = args[i] }));
            }
            device.GetProfileList = profiles;
            device.SelectedProfile = profiles[0];

            foreach (var profile in device.GetProfileList)
            {
                Console.WriteLine($"profile: {profile.ProfileNameLocal}");
            }
            Console.WriteLine($"selected: {device.SelectedProfile.ProfileNameLocal}");
            foreach (var fan in fans)
            {
                Console.WriteLine($"fan {fan.FanIdentifier}: {fan.FanStatus}, {fan.RPMValue} rpm");
            }
        }
    }
}
