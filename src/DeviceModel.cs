/*
 * Holds observable state for a device and its profiles. A DeviceModel keeps a list of
 * DeviceProfileModel entries and the one currently selected, and each DeviceProfileModel wraps a
 * Contract.Common.Profile. Every setter stores the new value and then calls OnPropertyChanged with
 * the property's name. Assigning a profile also copies its Name into ProfileNameLocal, which
 * raises its own notification before the DeviceProfile one.
 */
using System.Collections.ObjectModel;
using Ixtelin.Synapse3.Common;

namespace Ixtelin.Synapse3.Model
{
    public class DeviceModel : ObservableObjectModel
    {
        private DeviceProfileModel selectedProfile;
        /// <summary>
        /// SelectedProfile is not checked against GetProfileList, so any instance, or null, is
        /// accepted.
        /// </summary>
        public DeviceProfileModel SelectedProfile
        {
            get => this.selectedProfile;
            set
            {
                this.selectedProfile = value;
                this.OnPropertyChanged<DeviceProfileModel>("SelectedProfile");
            }
        }

        private ObservableCollection<DeviceProfileModel> getProfileList;
        public ObservableCollection<DeviceProfileModel> GetProfileList
        {
            get => this.getProfileList;
            set
            {
                this.getProfileList = value;
                this.OnPropertyChanged<ObservableCollection<DeviceProfileModel>>("GetProfileList");
            }
        }

        public DeviceModel()
        {
            // The field is set directly, so construction raises no change notification, and the
            // list starts empty rather than null.
            this.getProfileList = new ObservableCollection<DeviceProfileModel>();
        }
    }

    public class DeviceProfileModel : ObservableObjectModel
    {
        private string profileName;
        public string ProfileName
        {
            get => this.profileName;
            set
            {
                this.profileName = value;
                this.OnPropertyChanged("ProfileName");
            }
        }
        
        private Contract.Common.Profile deviceProfile;
        public Contract.Common.Profile DeviceProfile
        {
            get => this.deviceProfile;
            set
            {
                this.deviceProfile = value;
                // Reads the new profile's Name before notifying, so a null profile throws here and
                // neither notification is raised. ProfileName is left untouched.
                this.ProfileNameLocal = this.deviceProfile.Name;
                this.OnPropertyChanged("DeviceProfile");
            }
        }

        private string profileNameLocal;
        public string ProfileNameLocal
        {
            get => this.profileNameLocal;
            set
            {
                this.profileNameLocal = value;
                this.OnPropertyChanged("ProfileNameLocal");
            }
        }

        public DeviceProfileModel(Contract.Common.Profile profile)
        {
            this.DeviceProfile = profile;
        }
    }
}
