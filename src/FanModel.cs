/*
 * Describes one fan's state: its id, name, detection status, mode, speed readings, name-editing
 * flag and an attached FanCurveViewModel. Each setter stores the value and calls OnPropertyChanged
 * with the property's name without comparing it to the old value, so assigning an equal value
 * still notifies. FAN_STATUS lists the detection states that FanStatus holds.
 */
using Ixtelin.Synapse3.Common;
using Ixtelin.Synapse3.FanCurveVM;

namespace Ixtelin.Synapse3.Model
{
    public enum FAN_STATUS
    {
        DETECTED = 0,       // Fan detected
        NOT_DETECTED,       // No fan detected
        FAN_SPEED_NOT_SUPPORTED, // Fan speed not supported
    }


    public class FanModel : ObservableObjectModel
    {
        public FanModel()
        {
            
        }

        private int fanIdentifier;
        public int FanIdentifier
        {
            get => this.fanIdentifier;
            set
            {
                this.fanIdentifier = value;
                this.OnPropertyChanged("FanIdentifier");
            }
        }

        private string fanName;
        public string FanName
        {
            get => this.fanName;
            set
            {
                this.fanName = value;
                this.OnPropertyChanged("FanName");
            }
        }

        /// <summary>
        /// Defaults to DETECTED, the enum's zero value, until it is set.
        /// </summary>
        private FAN_STATUS fanStatus;
        public FAN_STATUS FanStatus
        {
            get => this.fanStatus;
            set
            {
                this.fanStatus = value;
                this.OnPropertyChanged("FanStatus");
            }
        }

        /// <summary>
        /// This field is public, so writing it directly skips the FanModeStatus notification. It
        /// starts false.
        /// </summary>
        public bool fanModeStatus = false;
        public bool FanModeStatus
        {
            get => this.fanModeStatus;
            set
            {
                this.fanModeStatus = value;
                this.OnPropertyChanged("FanModeStatus");
            }
        }

        /// <summary>
        /// Current fan mode of the fan
        /// </summary>
        private FAN_MODE selectedFanMode = FAN_MODE.NORMAL;
        /// <summary>
        /// Starts at NORMAL rather than OFF, the enum's zero value.
        /// </summary>
        public FAN_MODE FanMode
        {
            get => this.selectedFanMode;
            set
            {
                this.selectedFanMode = value;
                this.OnPropertyChanged("FanMode");
            }
        }

        private int rpmPercentage;
        /// <summary>
        /// Stored as given, with no clamping to a 0 to 100 range. RPMValue below is likewise
        /// unchecked.
        /// </summary>
        public int RPMPercentage
        {
            get => this.rpmPercentage;
            set
            {
                this.rpmPercentage = value;
                this.OnPropertyChanged("RPMPercentage");
            }
        }

        private int rpmValue;
        public int RPMValue
        {
            get => this.rpmValue;
            set
            {
                this.rpmValue = value;
                this.OnPropertyChanged("RPMValue");
            }
        }
        private bool isEditingName;
        public bool IsEditingName
        {
            get => this.isEditingName;
            set
            {
                this.isEditingName = value;
                this.OnPropertyChanged("IsEditingName");
            }
        }

        private FanCurveViewModel fanCurveViewModel;
        /// <summary>
        /// Starts null until a view model is assigned, since nothing in this class creates one.
        /// </summary>
        public FanCurveViewModel FanCurveViewModel
        {
            get => this.fanCurveViewModel;
            set
            {
                this.fanCurveViewModel = value;
                this.OnPropertyChanged("FanCurveViewModel");
            }
        }
    }
}
