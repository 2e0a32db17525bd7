/*
 * Shows a dialog for choosing and testing the serial port of the foot device. On load the combo
 * box is filled with the machine's port names and the caller's PortName is preselected. The test
 * button opens the chosen port with RTS raised, and a 50 ms timer then shows that port's CTS
 * state. Changing the selection or closing the window closes the test port. OK copies the
 * selection back into PortName, while Cancel leaves it unchanged.
 */
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Windows;
using System.Windows.Media;
using System.Windows.Threading;
using TorbeVik.Voice.NDMessageBox;
using TorbeVik.Voice.ValdaTo.ThemeSelector;

namespace TorbeVik.Voice.HID
{
	public partial class ConfigWin : Window
	{
		public AuthType AuthType { get; set; }
		
		/// <summary>
		/// Set by the caller before the dialog is shown so the selection can be restored. On OK it
		/// becomes the selected port, or "" when nothing is selected.
		/// </summary>
		public string PortName = "";

		private DispatcherTimer InfoTimer;

		/// <summary>
		/// Shared by the test button, which opens it, and the timer, which reads it; it is closed
		/// on failure, on a new selection and on closing.
		/// </summary>
		protected SerialPort Test = new SerialPort();

		public ConfigWin()
		{
			InitializeComponent();
			InfoTimer = new DispatcherTimer();
			// 50 ms is 500,000 ticks, at 10,000 ticks per millisecond.
			InfoTimer.Interval = new TimeSpan(50 * TimeSpan.TicksPerMillisecond);
			InfoTimer.Tick += InfoTimerTick;
		}
		
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Get a list of port names and fill the combo box
			foreach (String Port in SerialPort.GetPortNames())
			{
				PortComboBox.Items.Add(Port);
			}
			// Set the selected one
			PortComboBox.SelectedItem = PortName;
			// Start the timer
			InfoTimer.Start();
		}
		
		private void button1_Click(object sender, RoutedEventArgs e)
		{
			// Return OK
			DialogResult = true;
			// Save the ID
			PortName = PortComboBox.SelectedItem is String ? PortComboBox.SelectedItem as String : "";
			// Close the window
			Close();
		}

		private void button2_Click(object sender, RoutedEventArgs e)
		{
			// Return Cancel
			DialogResult = false;
			// Close the window
			Close();
		}

		/// <summary>
		/// While the test port is open, clicking again does nothing; changing the selection closes
		/// it so another test can run.
		/// </summary>
		private void button3_Click(object sender, RoutedEventArgs e)
		{
			// Test the configuration a little
			if (!Test.IsOpen)
			{
				bool Success = false;
				// Connect the current port, just for testing
				try
				{
					Test.PortName = PortComboBox.SelectedItem is String ? PortComboBox.SelectedItem as String : "";
					
					Test.Open();
					Test.RtsEnable = true;
					
					Success = true;
				}
				catch (System.IO.IOException)
				{
				}
				catch (InvalidOperationException)
				{
				}
				catch (ArgumentException)
				{
				}
				catch (UnauthorizedAccessException)
				{
				}
				catch (System.Security.SecurityException)
				{
				}
				// Disconnect if failing
				if (!Success && Test.IsOpen) Test.Close();
				// Show the result
				if (Success)
				{
					MsgBox.Show(AuthType, Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Message_Pripojeno, Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Message_Testovani);
				}
				else
				{
					MsgBox.Show(AuthType, Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Message_Nepripojeno, Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Message_Testovani);
				}
			}
		}
		
		/// <summary>
		/// Closing here makes the timer show the no-signal state until the new port is tested.
		/// </summary>
		private void comboBox1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Disconnect the test
			if (Test.IsOpen) Test.Close();
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// Stop the signal refresh started on load
			InfoTimer.Stop();
			// Disconnect the test
			if (Test.IsOpen) Test.Close();
		}

		/// <summary>
		/// Gray means no test port is open, red means CTS is held and light green means it is not.
		/// </summary>
		private void InfoTimerTick(object sender, EventArgs e)
		{
			if (Test.IsOpen)
			{
				if (Test.CtsHolding)
				{
					SignalTextBox.Background = Brushes.Red;
					SignalTextBox.Text = Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Signal_On;
				}
				else
				{
					SignalTextBox.Background = Brushes.LightGreen;
					SignalTextBox.Text = Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Signal_Off;
				}
			}
			else
			{
				SignalTextBox.Background = Brushes.LightGray;
				SignalTextBox.Text = Properties.Resources.FootHIDDeviceSerialRTSCTS_ConfigWin_Signal_None;
			}
		}
	}
}
