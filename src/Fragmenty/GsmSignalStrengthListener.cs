/*
 * Relays GSM signal-strength updates from the telephony service to subscribers of
 * SignalStrengthChanged.
 */
using Android.Telephony;

namespace uk.co.tech.ixdalix.cpu.Fragmenty
{
	class GsmSignalStrengthListener : PhoneStateListener
	{
		public delegate void SignalStrengthChangedDelegate(int strength);
		public event SignalStrengthChangedDelegate SignalStrengthChanged;


		public override void OnSignalStrengthsChanged(SignalStrength newSignalStrength)
		{
			// Non-GSM updates, and updates that arrive with no subscriber, are dropped silently.
			if (newSignalStrength.IsGsm && SignalStrengthChanged != null)
			{
				SignalStrengthChanged(newSignalStrength.GsmSignalStrength);
			}
		}
	}
}
