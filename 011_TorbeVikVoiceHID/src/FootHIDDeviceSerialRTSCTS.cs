using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Windows;
using System.Windows.Media.Imaging;
using TorbeVik.Voice.Base.Helper;
using TorbeVik.Voice.NDMessageBox;
using TorbeVik.Voice.ValdaTo.ThemeSelector;

namespace TorbeVik.Voice.HID
{
	/// <summary>
	/// Polls the CTS line on its own thread and turns each change of state into one press or
	/// release event.
	/// </summary>
	public class FootHIDDeviceSerialRTSCTS : HIDDevice
	{
		public AuthType AuthType { get; set; }

		public override List<string> Actions
		{
			get { return ActionList; }
		}

		public override string Id
		{
			get {return "FootDevice-Serial-RTS/CTS";}
		}

		public override string Description
		{
			get { return Properties.Resources.FootHIDDeviceSerialRTSCTS_Description; }
		}

		public override string ActionName(string Action)
		{
			if (Action == "P_BUTTON") return Properties.Resources.FootHIDDeviceSerialRTSCTS_P_BUTTON;
			if (Action == "R_BUTTON") return Properties.Resources.FootHIDDeviceSerialRTSCTS_R_BUTTON;
			return Action;
		}

		public override BitmapSource Image(string ImageType)
		{
			return null;
		}

		public override SerializableDictionary<string, string> DefaultMapping
		{
			get { return DefaultKeyMapping; }
		}

		// Configuration
		
		protected string PortName = "";
		
		protected int DetectionSpeed = 50; // milliseconds

		// Runtime

		protected SerialPort Port;

		protected Thread Reader;
		
		protected bool ReaderQuitting;

		protected bool Pressed;

		// Lists

		protected List<string> ActionList = new List<string>();
		
		protected SerializableDictionary<string, string> DefaultKeyMapping = new SerializableDictionary<string, string>();

		// Functions

		public FootHIDDeviceSerialRTSCTS(HIDEventHandler Handler, AuthType type) : base(Handler)
		{
			AuthType = type;
			// Initialize the lists
			ActionList.Add("P_BUTTON");
			ActionList.Add("R_BUTTON");

			DefaultKeyMapping.Add("P_BUTTON", "ND_RecogStart");
			DefaultKeyMapping.Add("R_BUTTON", "ND_RecogStop");
		}

		public override bool Initialize()
		{
			// Set the variables
			Pressed = false;
			// Connect to the device
			try
			{
				// With no port name set, the SerialPort default port name is used.
				if (PortName != null && PortName != "")
				{
					Port = new SerialPort(PortName);
				}
				else
				{
					Port = new SerialPort();
				}
				
				Port.Open();
				// RTS is raised after opening because the pedal switch loops RTS back to CTS, so
				// pressing it makes CtsHolding true.
				Port.RtsEnable = true;
			}
			catch (System.IO.IOException)
			{
				Port = null;
				return false;
			}
			catch (InvalidOperationException)
			{
				Port = null;
				return false;
			}
			catch (ArgumentException)
			{
				Port = null;
				return false;
			}
			catch (UnauthorizedAccessException)
			{
				Port = null;
				return false;
			}
			catch (System.Security.SecurityException)
			{
				Port = null;
				return false;
			}

			// Start the reader
			ReaderQuitting = false;
			Reader = new Thread(ReaderProc);
			Reader.Start();
			return true;
		}

		public override void Deinitialize()
		{
			// Stop the reader
			ReaderQuitting = true;
			// Disconnect from the device
			if (Port != null && Port.IsOpen) Port.Close();
			Port = null;
			// Now wait for the reader to terminate
			if (Reader != null && Reader.IsAlive)
			{
				// The wait is twice the clamped poll interval plus 2 ms, so the reader gets about
				// two polls to see the quit flag; with the default 50 ms this is 102 ms.
				Reader.Join(2 + (2 * (DetectionSpeed < 5 ? 5 : (DetectionSpeed > 500 ? 500 : DetectionSpeed))));
				if (Reader.IsAlive)
				{
					// Didn't terminated in time, abort it
					Reader.Abort();
				}
			}
			Reader = null;
		}

		/// <summary>
		/// Reopens the port so a pedal plugged in after start-up, or a changed port name, is picked
		/// up.
		/// </summary>
		public override void CheckDevicePresent()
		{
			Deinitialize();
			Initialize();
		}

		public override bool? IsDevicePresent
		{
			get
			{
				// An open port only shows that the port opened, not that a pedal is plugged in, so
				// null is returned rather than true.
				if (Port != null && Port.IsOpen) return null;
				return false;
			}
		}
		
		/// <summary>
		/// Events are raised only on a change, so holding the pedal down gives a single P_BUTTON
		/// and letting go a single R_BUTTON.
		/// </summary>
		protected void ReaderProc()
		{
			while (!ReaderQuitting)
			{
				// Do the check, on this reader's own reference, as Deinitialize may clear Port
				SerialPort port = Port;
				if (port != null && port.IsOpen)
				{
					// Port can be closed by Deinitialize between the checks above and this read; a
					// closed port throws, and the state then stays as it was.
					bool Signal;
					try { Signal = port.CtsHolding; }
					catch (InvalidOperationException) { Signal = Pressed; }
					catch (System.IO.IOException) { Signal = Pressed; }
					if (Signal)
					{
						// Signal is active. Currently is it pressed?
						if (!Pressed)
						{
							// Button was NOT pressed, but signal is active. Raise the event now
							Pressed = true;
							// Raise the event for IsPressed
							if (Handler != null) Handler(this, new HIDEventArgs("P_BUTTON"));
						}
					}
					else
					{
						// Signal is not active. Currently is it pressed?
						if (Pressed)
						{
							// Button was pressed, but signal is none. Raise the event now
							Pressed = false;
							// Raise the event for IsReleased
							if (Handler != null) Handler(this, new HIDEventArgs("R_BUTTON"));
						}
					}
				}
				// Wait the time
				Thread.Sleep(DetectionSpeed < 5 ? 5 : (DetectionSpeed > 500 ? 500 : DetectionSpeed));
			}
		}

		public override bool CanBeConfigured { get { return true; } }

		public override void Configure(Window OwnerWindow)
		{
			// The port is closed while the dialog is open so the dialog's test connection can open
			// the same port; it is reopened afterwards only if it was open before.
			bool WasOpen = (Port != null && Port.IsOpen);
			if (WasOpen)
			{
				Deinitialize();
			}
			// Configure
			ConfigWin Config = new ConfigWin();
			Config.AuthType = AuthType;
			Config.Owner = OwnerWindow;
			Config.PortName = PortName;
			if (Config.ShowDialog() == true)
			{
				PortName = Config.PortName;
			}
			if (WasOpen)
			{
				Initialize();
			}
		}

		/// <summary>
		/// The whole configuration string is the port name.
		/// </summary>
		public override void LoadConfig(string Config)
		{
			PortName = Config;
		}

		public override string SaveConfig()
		{
			return PortName;
		}

		public override string DefaultConfig()
		{
			return "";
		}
	}
}
