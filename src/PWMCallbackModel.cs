/*
 * Defines data shapes for PWM controller callbacks. A PWMCallback names the event and carries a
 * handle, PWMStatusCallback adds per-fan readings as FanInfo entries, and RPMValueModel pairs a
 * string command with a FanInfo list.
 */
using System.Collections.Generic;

namespace Ixtelin.Synapse3.Model
{
    public enum PWM_CONTROLLER_CALLBACK_NAME
    {
        pwm_event_fanstatus
    }

    public class PWMCallback
    {
        public PWM_CONTROLLER_CALLBACK_NAME command { get; set; }
        public uint Handle { get; set; }
    }

    public class PWMStatusCallback : PWMCallback
    {
        public List<FanInfo> FanInfo { get; set; }
    }

    public class FanInfo
    {
        public int FanId { get; set; }
        public int FanStatus { get; set; }
        public int RPMValue { get; set; }
    }

    public class RPMValueModel
    {
        public string command { get; set; }
        public List<FanInfo> FanInfo { get; set; }

    }
}
