/*
 * Runs a hidden tray window that turns button codes from a remote client into calls on the native
 * OALXServerVD.dll interface. On load it reads an XML configuration, then either only watches
 * client drives (manual mode) or opens a virtual channel, through VirtualChannel for mode "ica" or
 * the Windows WTS API for mode "rdp", and starts two worker threads. transmit_codes polls that
 * channel, dispatches each changed code through one large switch to the Notify* functions and
 * records the connected device group in act_hardware. check_drv and the drive-based connect
 * helpers find a recorder root with check_drives, and every thread logs through LogTextEvent.
 */
using System;
using System.Threading;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using Obrotro.Cps.Wfapi;
using VelvodorConnection = Obrotro.Cps.Wfapi.VelvodorConnection;
using System.Xml;
using System.IO;

namespace LinuxServerVD_for_AudioSDK
{
	/// <summary>
	/// The constructor brings up the native interface; the Load handler picks the transport and
	/// starts the worker threads. The fields below are shared by the UI thread, thread_codes and
	/// thread_drv with no locking: only thread_codes writes act_hardware and the button-code
	/// strings, and the configuration fields are written on the UI thread before either worker
	/// starts. Closing the window through its frame only minimises it. Only the tray menu's exit
	/// item or window message 0x0700 sets f_close and really ends the process.
	/// </summary>
	public class OALXSVD_WND : Form
	{
        #region "Global structures/variables"
      	/// <summary>
      	/// Windows base value for private window messages, 0x400 = 1024. Every WM_DVR_* value below
      	/// is an offset from it, so WM_DVR_BUTTON_STOP is 1024 + 504 = 1528 and WM_DVR_BUTTON_PLAY
      	/// is 1529. This class never posts these numbers as window messages. It passes them as the
      	/// dwButtonType argument of NotifyButtonEvent, so only the number matters, not the message
      	/// range.
      	/// </summary>
      	private const int WM_USER = 0x400;

		private const int WM_DVR_STATUS_NOTIFY	= (WM_USER+500);

        /// <summary>
        /// Button identifiers handed to NotifyButtonEvent. Declaration order is not value order,
        /// and the offsets have gaps: 504–519 run in sequence (1528–1543), FUNC_C jumps to 523
        /// (1547), and FUNC_D to FUNC_H sit at 530, 531, 535, 536 and 537 (1554, 1555, 1559, 1560,
        /// 1561). A new button needs an offset that no other constant uses, or two buttons would
        /// send the same value to the native side.
        /// </summary>
        private const int WM_DVR_BUTTON_STOP = (WM_USER + 504);
        private const int WM_DVR_BUTTON_PLAY = (WM_USER + 505);
        private const int WM_DVR_BUTTON_REW = (WM_USER + 506);
        private const int WM_DVR_BUTTON_FF = (WM_USER + 507);
        private const int WM_DVR_BUTTON_REC = (WM_USER + 508);
        private const int WM_DVR_BUTTON_ERASE = (WM_USER + 509);
        private const int WM_DVR_BUTTON_INDEX = (WM_USER + 510);
        private const int WM_DVR_BUTTON_MENU = (WM_USER + 511);
        private const int WM_DVR_BUTTON_FOLDER = (WM_USER + 512);
        private const int WM_DVR_BUTTON_DISP = (WM_USER + 513);
        private const int WM_DVR_BUTTON_NEW = (WM_USER + 514);
        private const int WM_DVR_BUTTON_REV = (WM_USER + 515);
        private const int WM_DVR_BUTTON_VOL_DN = (WM_USER + 516);
        private const int WM_DVR_BUTTON_VOL_UP = (WM_USER + 517);
        private const int WM_DVR_BUTTON_FUNC_A = (WM_USER + 518);
        private const int WM_DVR_BUTTON_FUNC_B = (WM_USER + 519);
        /// <summary>
        /// 1024 + 523 = 1547. The index codes of the 300, 600, 1000, 1100 and 1200 groups (311/312,
        /// 611/612, 1011/1012 and so on) send this value, while the DR-style groups send
        /// WM_DVR_BUTTON_INDEX (1534) for their index codes.
        /// </summary>
        private const int WM_DVR_BUTTON_FUNC_C = (WM_USER + 523);
        private const int WM_DVR_BUTTON_FUNC_D = (WM_USER + 530);
        private const int WM_DVR_BUTTON_FUNC_E = (WM_USER + 531);
        private const int WM_DVR_BUTTON_FUNC_F = (WM_USER + 535);
        private const int WM_DVR_BUTTON_FUNC_G = (WM_USER + 536);
        private const int WM_DVR_BUTTON_FUNC_H = (WM_USER + 537);
        /// <summary>
        /// FS_REW, FS_LISTEN and FS_FF are 1544, 1545 and 1546, and FS_TOP is 1558. Among the
        /// switch cases, only the 200 group (device 49206) and the 900 group (device 49214) send
        /// FS_* values. Every other group sends the plain REW (1530) and FF (1531) values instead.
        /// </summary>
        private const int WM_DVR_BUTTON_FS_REW = (WM_USER + 520);
        private const int WM_DVR_BUTTON_FS_LISTEN = (WM_USER + 521);
        private const int WM_DVR_BUTTON_FS_FF = (WM_USER + 522);
        private const int WM_DVR_BUTTON_FS_TOP = (WM_USER + 534);
        /// <summary>
        /// PRIORITY 1548, INSERT 1549, MS_L 1550, MS_R 1551, MS_W 1552, APL 1553, BARCODE 1556,
        /// MUTE 1557. INSERT, MS_L and MS_R are sent by many groups. The RM groups (1700–2100) send
        /// WM_DVR_BUTTON_INSERT for the codes whose case comments say MUTE, so a receiver that
        /// waits for 1557 from those codes would never see it.
        /// </summary>
        private const int WM_DVR_BUTTON_PRIORITY = (WM_USER + 524);
        private const int WM_DVR_BUTTON_INSERT = (WM_USER + 525);
        private const int WM_DVR_BUTTON_MS_L = (WM_USER + 526);
        private const int WM_DVR_BUTTON_MS_R = (WM_USER + 527);
        private const int WM_DVR_BUTTON_MS_W = (WM_USER + 528);
        private const int WM_DVR_BUTTON_APL = (WM_USER + 529);
        private const int WM_DVR_BUTTON_BARCODE = (WM_USER + 532);
        private const int WM_DVR_BUTTON_MUTE = (WM_USER + 533);

		/// <summary>
		/// Third argument of NotifyButtonEvent. Many codes come in press/release pairs that send ON
		/// (1) and then OFF (2) for the same button, for example 101 and 102. Some codes send only
		/// ON with no matching release code, for example 113–116, 807–812 and 2007–2010.
		/// </summary>
		private const int BUTTON_PUSH_UNKNOWN	=	0;
		private const int BUTTON_PUSH_ON		=	1;
		private const int BUTTON_PUSH_OFF		=	2;

		/// <summary>
		/// Product IDs passed as dwProductID to NotifyConnectHidDevice and NotifyConnectDvrDevice.
		/// PID_DR1000 and PID_DR2000 are both 534, and connect_DR1000_2000 passes PID_DR1000. Each
		/// helper pairs its product ID with its own fixed device ID. For example, connect_DR_1200
		/// sends product 597 with device 49210.
		/// </summary>
		private const int PID_DR1000 = 534;
		private const int PID_DR2000 = 534;
		private const int PID_RS2728=536;
		/// <summary>
		/// 551 is the product ID that connect_DS_5000 reports for device 49207. check_drv registers
		/// the same device ID 49207 with the literal product 556 when it sees a drive appear.
		/// Depending on which thread gets there first, the native side can receive either product
		/// ID for that device.
		/// </summary>
		private const int PID_DS5000=551;
        private const int PID_DS3400 = 564;
        private const int PID_DS2400 = 554;
		private const int PID_DR2100=595;
		private const int PID_DR2200=596;
		private const int PID_DR1200=597;
		private const int PID_DR2300=598;
		/// <summary>
		/// 591 is sent by connect_DS_7000, which the 1000, 1100 and 1200 groups all call. So all
		/// three groups register as the same product and the same device 49601.
		/// </summary>
		private const int PID_DS7000=591;
		private const int PID_DS3500=601;
		private const int PID_RS31=607;
		private const int PID_RS32=622;
		/// <summary>
		/// The RM product IDs 662–666 go with device IDs 49215–49219: connect_RM4000 registers 662
		/// as 49215, RM4010 registers 663 as 49216, RM4015 registers 664 as 49217, RM4100 registers
		/// 665 as 49218 and RM4110 registers 666 as 49219. The declaration order here runs 4100,
		/// 4110, 4015, 4010, 4000, which is not the numeric order.
		/// </summary>
		private const int PID_RM4100=665;
		private const int PID_RM4110=666;
		private const int PID_RM4015 = 664;
		private const int PID_RM4010 = 663;
        private const int PID_RM4000 = 662;

        /// <summary>
        /// Sent as dwVendorID by every registration in this class, both the HID and the drive-based
        /// ones, and including the check_drv watcher.
        /// </summary>
        private const int VENDOR_ID_MINOZA = 1972;

		/// <summary>
		/// Values for the dwDeviceType argument of NotifyConnectHidDevice. HID_DEVICE_DR2000 (1)
		/// goes with connect_DR1000_2000. HID_DEVICE_DRII (4) goes with connect_DR_1200, _2100,
		/// _2200 and _2300. HID_DEVICE_RS2728 (2) goes with connect_RS28, connect_RS31 and cases
		/// 200 and 900. HID_DEVICE_RM2 (7) goes with the five connect_RM* helpers.
		/// NotifyConnectDvrDevice takes a drive path in this position instead, so drive-based
		/// devices have no type code.
		/// </summary>
		private const int HID_DEVICE_DR1000 = 0;
		private const int HID_DEVICE_DR2000 = 1;
		private const int HID_DEVICE_RS2728 = 2;
		private const int DVR_DEVICE		= 3;	
    	private const int HID_DEVICE_DRII	= 4;		
		private const int HID_DEVICE_RS3132 = 5;		
		private const int HID_DEVICE_KBDFS	= 6;	
		private const int HID_DEVICE_RM2	= 7;		

        /// <summary>
        /// OlysvdInitialize is called in the constructor, before OALXSVD_WND_Load starts any thread that
        /// calls the Notify* functions.
        /// </summary>
        [DllImport("OALXServerVD.dll")]
        public static extern int OlysvdInitialize();
        /// <summary>
        /// In this class the only call is in the Remote Desktop path, when WTSVirtualChannelOpen
        /// fails. The exit menu handler and the 0x0700 handler abort the threads and close the form
        /// without calling it.
        /// </summary>
        [DllImport("OALXServerVD.dll")]
        public static extern int OlysvdTerminate();

        /// <summary>
        /// Registers a device with the native layer under dwDeviceID. Later NotifyButtonEvent and
        /// NotifyDisconnectDevice calls for that device must use the same ID. For example,
        /// connect_DR_1200 registers 49210, the 400 and 1300 groups send their buttons to 49210,
        /// and case 50 disconnects 49210 when act_hardware is 400.
        /// </summary>
        [DllImport("OALXServerVD.dll")]
        public static extern int NotifyConnectHidDevice(uint dwDeviceID, uint dwProductID, uint dwVendorID, uint dwDeviceType);
        /// <summary>
        /// CharSet.Unicode marshals pDriveName as a UTF-16 string. The path comes from
        /// check_drives, for example \\tsclient\E\ in rdp mode or \\Client\E$\ in ica mode. Those
        /// scan results end in a backslash. A configured client_device_path is passed exactly as
        /// written in the configuration.
        /// </summary>
        [DllImport("OALXServerVD.dll", CharSet = CharSet.Unicode)]
        public static extern int NotifyConnectDvrDevice(uint dwDeviceID, uint dwProductID, uint dwVendorID, string pDriveName);
        /// <summary>
        /// Takes only the device ID. Case 50 in transmit_codes calls it for whichever group
        /// act_hardware names. check_drv calls it for 49207 when the drive it reported goes away.
        /// </summary>
        [DllImport("OALXServerVD.dll")]
        public static extern int NotifyDisconnectDevice(uint dwDeviceID);
        /// <summary>
        /// dwButtonType is one of the WM_DVR_BUTTON_* values, and dwButtonCondition is
        /// BUTTON_PUSH_ON or BUTTON_PUSH_OFF. transmit_codes calls it at most once per changed
        /// code. When act_hardware is 0, the case runs its auto-connect first, so a registration
        /// normally comes before the event. If a different group is active, the event goes to this
        /// group's ID without any registration.
        /// </summary>
        [DllImport("OALXServerVD.dll")]
        public static extern int NotifyButtonEvent(uint dwDeviceID, uint dwButtonType, uint dwButtonCondition);

        /// <summary>
        /// Transport selector taken from the configuration's mode tag. "ica" uses VirtualChannel
        /// and "rdp" uses the WTS virtual channel; check_drives also recognises "none" and then
        /// tests local drive letters. transmit_codes polls nothing for any value other than "ica"
        /// or "rdp". The Load handler overwrites this field with "rdp" when the "ica" attempt
        /// throws, and the new value also changes how check_drives builds paths.
        /// </summary>
        private string mode="ica";
        /// <summary>
        /// Session ID of this process, taken in the Load handler and passed to VirtualChannel so
        /// the channel belongs to the session this program runs in.
        /// </summary>
        private int sessionId;
        /// <summary>
        /// Assigned only in the "ica" path of the Load handler. transmit_codes writes to it and
        /// reads from it on every pass while mode is "ica".
        /// </summary>
        private VirtualChannel velvodorCom_Channel;
        /// <summary>
        /// Request packet built once in the Load handler with PacketLength 6 and Signature 0x4849.
        /// transmit_codes only sets its Content before each write, so every request carries the
        /// same header.
        /// </summary>
        private VelvodorConnection.VelvodorComDataPacket packet;
        /// <summary>
        /// Reply object, refilled from responseAsBytes on every ica poll. Its Content is used only
        /// when its Signature and PacketLength equal those of packet.
        /// </summary>
        private VelvodorConnection.VelvodorComDataPacket response;
        /// <summary>
        /// Replaced with a new 0x34-byte (52-byte) array before each ReadData, so every read starts
        /// from a fresh, zero-filled buffer rather than the previous reply.
        /// </summary>
        private byte[] responseAsBytes;
        /// <summary>
        /// The device group transmit_codes last connected. 0 means none; otherwise it holds the
        /// group's first code: 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1700, 1800, 1900,
        /// 2000 or 2100. A button case calls its connect_* helper only while this is 0. Case 50
        /// reads it to choose the ID to disconnect and then resets it to 0. All writes happen on
        /// thread_codes.
        /// </summary>
        private int act_hardware = 0;
        /// <summary>
        /// Number of check_drives attempts, one second apart, that connect_DS_5000,
        /// connect_DS_3400, connect_DS_7000 and connect_RM4015 make before giving up. With 5
        /// attempts, a failed search costs about 5 s of polling on thread_codes, plus any sleeps
        /// the helper adds around it.
        /// </summary>
        private int max_dvr_attempt = 5;
        /// <summary>
        /// Runs transmit_codes. It is created in the "ica" path before the channel is opened. It is
        /// started at the end of that path, or by the rdp block once the WTS channel is open. The
        /// exit paths abort it if it is not null.
        /// </summary>
        private Thread thread_codes;
        /// <summary>
        /// Runs check_drv. A new Thread object is assigned each time it is started: in manual mode,
        /// at the end of the "ica" path, or in the rdp block. The exit paths abort whichever object
        /// it holds last.
        /// </summary>
        private Thread thread_drv;
        /// <summary>
        /// Handle returned by WTSVirtualChannelOpen. It stays IntPtr.Zero until the rdp block opens
        /// the channel. transmit_codes writes to and reads from it only while mode is "rdp".
        /// </summary>
        private IntPtr rdpChannelHandle = IntPtr.Zero;

        /// <summary>
        /// True only when the manual tag holds exactly "true". In that case the Load handler starts
        /// only check_drv, no button codes are ever received, and act_hardware stays 0 for the life
        /// of the process.
        /// </summary>
        private bool manual = false;
        /// <summary>
        /// Exact "true" in the debug tag turns on extra logging. In ica mode every valid reply's
        /// code is logged, and in both modes each changed code is logged before dispatch. At a 50
        /// ms poll rate the ica logging can add many lines per second.
        /// </summary>
        private bool debug = false;
        /// <summary>
        /// Latest received code as decimal text. buttoncode_old holds the last code that was
        /// dispatched. A code is dispatched only when it differs from buttoncode_old, so a client
        /// that reports the same code on every poll produces one event, not one per poll.
        /// </summary>
        private string buttoncode = "";
        private string buttoncode_old = "";
        /// <summary>
        /// Recorder root taken from the path tag. When it is longer than one character,
        /// check_drives tests only this path and check_drv polls every 2 s. When it is shorter,
        /// check_drives scans the letters A to Z in the form the current mode needs, and check_drv
        /// polls every 5 s.
        /// </summary>
        private string client_device_path = "";
        #endregion


		/// <summary>
		/// Creates the controls, then initialises the native interface. A missing OALXServerVD.dll
		/// is caught and logged, and a nonzero OlysvdInitialize result is simply not logged; in
		/// both cases OALXSVD_WND_Load still runs.
		/// </summary>
		public OALXSVD_WND()
		{
			try
			{
				// Must run before any LogTextEvent call, because LogTextEvent writes into
				// richtextbox_console and InitializeComponent is what creates that box.
				InitializeComponent();

                LogTextEvent(richtextbox_console, Color.White, "Welcome .. starting Linux ServerVD Engine ... successfull");


                if (OlysvdInitialize() == 0)
                {
                    LogTextEvent(richtextbox_console, Color.White, "Minoza ServerVD Interface initialized!");
                }


			}
			catch (Exception e) {
				LogTextEvent(richtextbox_console, Color.Red,"ERROR: "+e.Message);
			}
		}

        #region "Form itself"		

		/// <summary>
		/// Runs on the UI thread when the form loads. It reads the settings. In manual mode it
		/// starts check_drv alone and returns. Otherwise it tries the "ica" channel, switches to
		/// the rdp block when that attempt throws, and starts transmit_codes and check_drv once a
		/// channel is open. Every failure is only logged, and the form stays alive in the tray
		/// whatever happens.
		/// </summary>
		private void OALXSVD_WND_Load(object sender, System.EventArgs e)
		{

			try
			{
                    LogTextEvent(richtextbox_console, Color.White, "Checking for configuration files");

                    // The custom file takes priority over the default one. Both are looked up
                    // relative to the process's current directory, not the executable's folder.
                    // Both branches read the same four tags, mode, manual, path and debug, with
                    // identical rules, so a change to one branch should be copied to the other.
                    if (File.Exists("OAVelvodorComServerAppCustom.config"))
                    {
                        LogTextEvent(richtextbox_console, Color.White, "Found Custom Configuration File .. reading configuration items now");
                        XmlDocument doc = new XmlDocument();
                        doc.Load("OAVelvodorComServerAppCustom.config");
                        // GetElementsByTagName searches the whole document, so element[0] is the
                        // first mode element wherever it sits. If the tag is absent, element[0] is
                        // null, the resulting exception goes to the outer catch, and nothing after
                        // that point runs: no later tag is read and no worker thread starts.
                        XmlNodeList element = doc.GetElementsByTagName("mode");

                        // InnerXml returns the raw content of the element, so the mode text must
                        // be bare, such as ica, rdp or none, with no spaces or markup. Later
                        // comparisons are case-sensitive, so "ICA" matches no branch in
                        // transmit_codes and no case in check_drives.
                        mode = element[0].InnerXml.ToString();
                        LogTextEvent(richtextbox_console, Color.White, "Mode: " + mode);

                        element = doc.GetElementsByTagName("manual");
                        // Only the exact lowercase text "true" enables manual mode. "True", "
                        // true" or "1" all count as false.
                        if (element[0].InnerXml.ToString() == "true")
                        {
                            manual = true;
                            
                        }
                        else
                        {
                            manual = false;
                        }

                        LogTextEvent(richtextbox_console, Color.White, "Manual Mode: " + manual.ToString());

                        // Read without trimming, so stray spaces or line breaks inside the tag
                        // become part of the path. Those characters also make the length exceed
                        // one, which turns off the drive-letter scan.
                        element = doc.GetElementsByTagName("path");
                        client_device_path= element[0].InnerXml.ToString();
                        if (client_device_path == "")
                        {
                            LogTextEvent(richtextbox_console, Color.White, "Client Device Path (for Manual Mode): not defined .. setting to automatic detection");
                        }
                        else
                        {
                            LogTextEvent(richtextbox_console, Color.White, "Client Device Path (for Manual Mode):" + client_device_path);
                        }


                        // Same exact-match rule as the manual tag. The flag only affects how much
                        // transmit_codes writes to the log.
                        element = doc.GetElementsByTagName("debug");
                        if (element[0].InnerXml.ToString() == "true")
                        {
                            debug = true;

                        }
                        else
                        {
                            debug = false;
                        }
                        LogTextEvent(richtextbox_console, Color.White, "Debug Mode: " + debug.ToString());
                    }
                    else
                    {
                        // Fallback file, read only when the custom file does not exist. The same
                        // tag rules and the same missing-tag behaviour apply.
                        if (File.Exists("OAVelvodorComServerAppDefault.config"))
                        {
                            LogTextEvent(richtextbox_console, Color.White, "Found Default Configuration File .. reading configuration items now");
                            XmlDocument doc = new XmlDocument();
                            doc.Load("OAVelvodorComServerAppDefault.config");
                            XmlNodeList element = doc.GetElementsByTagName("mode");

                            mode = element[0].InnerXml.ToString();
                            LogTextEvent(richtextbox_console, Color.White, "Mode: " + mode);

                            element = doc.GetElementsByTagName("manual");
                            if (element[0].InnerXml.ToString() == "true")
                            {
                                manual = true;
                                
                            }
                            else
                            {
                                manual = false;
                            }
                       
                            LogTextEvent(richtextbox_console, Color.White, "Manual Mode: " + manual.ToString());

                            element = doc.GetElementsByTagName("path");
                            client_device_path = element[0].InnerXml.ToString();
                            if (client_device_path == "")
                            {
                                LogTextEvent(richtextbox_console, Color.White, "Client Device Path (for Manual Mode): not defined .. setting to automatic detection");
                            }
                            else
                            {
                                LogTextEvent(richtextbox_console, Color.White, "Client Device Path (for Manual Mode):" + client_device_path);
                            }


                            element = doc.GetElementsByTagName("debug");
                            if (element[0].InnerXml.ToString() == "true")
                            {
                                debug = true;
                              
                            }
                            else
                            {
                                debug = false;
                            }
                            LogTextEvent(richtextbox_console, Color.White, "Debug Mode: " + debug.ToString());
                    

                        }
                        else
                        {
                           
                            // With neither file present, the fields keep their declared values:
                            // mode "ica", manual false, debug false and an empty
                            // client_device_path. The four lines below print fixed text and do not
                            // read those fields.
                            LogTextEvent(richtextbox_console, Color.Orange, "Warning, found no Configuration File .. using standard configuration");
                          
                            LogTextEvent(richtextbox_console, Color.Orange, "Mode: ICA");
                            LogTextEvent(richtextbox_console, Color.Orange, "Manual Mode: False");
                            LogTextEvent(richtextbox_console, Color.Orange, "Debug Mode: True");
                            LogTextEvent(richtextbox_console, Color.Orange, "Client Device Path (for Manual Mode): not defined .. setting to automatic detection ");
                        

                        }
                    }

                    // Manual mode skips every channel. Only check_drv runs, so drive changes are
                    // reported but no button code is ever received or dispatched.
                    if (manual == true)
                    {
                        try
                        {
                            thread_drv = new Thread(new ThreadStart(check_drv));
                            thread_drv.Start();

                        }
                        catch (Exception ex)
                        {
                            LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + ex.Message);

                        }
                       
                        // Returning here keeps the ica and rdp code below from running, so
                        // rdpChannelHandle and velvodorCom_Channel stay unset in manual mode.
                        return;
                    }
                    else
                    {
                        // manual Mode not active -> check the ICA connection
                        try
                        {
                            // SessionId of the current process. VirtualChannel uses it to open the
                            // channel for this program's session.
                            sessionId = Process.GetCurrentProcess().SessionId;
                            LogTextEvent(richtextbox_console, Color.White, "Detected Session ID: "+sessionId.ToString());

                            // Created before the channel is opened but started only after packet
                            // and response exist, because transmit_codes uses both of them on its
                            // first pass.
                            thread_codes = new Thread(new ThreadStart(transmit_codes));
                            LogTextEvent(richtextbox_console, Color.White, "Opening ICA Minoza virtual channel!");

                            // Any exception from this line to the end of the try block, for
                            // example a missing library or a channel that cannot be opened, goes
                            // to the catch below. That catch switches mode to "rdp", and neither
                            // worker thread has been started at that point.
                            velvodorCom_Channel = new VirtualChannel(sessionId, "VelvodorCom");

                            // QueryClientData returns the client's data block. Its header is
                            // parsed at offset 0 only so that the client version can be logged;
                            // nothing else here depends on that version.
                            byte[] thinwireClientData = velvodorCom_Channel.QueryClientData();
                            VelvodorConnection.VelvodorComHeader velvodorHdr = new VelvodorConnection.VelvodorComHeader();
                            packet = new VelvodorConnection.VelvodorComDataPacket();
                            response = new VelvodorConnection.VelvodorComDataPacket();
                            // VelvodorConnecton packet constants
                            packet.PacketLength = 6;
                            // transmit_codes compares each reply's Signature and PacketLength with
                            // the values set on packet. That check only works because these values
                            // are set once here and never changed afterwards.
                            packet.Signature = 0x4849;
                            velvodorHdr.InitByByteArray(thinwireClientData, 0);
                            LogTextEvent(richtextbox_console, Color.White, "Client-Version: "+velvodorHdr.VelvodorClientVersion.ToString());

                            // Both threads start only after the channel and both packet objects
                            // are ready. thread_drv gets a new Thread object here, as it does in
                            // every start path.
                            thread_codes.Start();
                            thread_drv = new Thread(new ThreadStart(check_drv));
                            thread_drv.Start();
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the "ica" attempt is logged and hands over to the
                            // Remote Desktop block below. mode stays "rdp" from now on, so
                            // check_drives also switches to \\tsclient paths.
                            LogTextEvent(richtextbox_console, Color.Red, "ERROR: "+ex.Message);
                            mode = "rdp";
                        }

                        // Reached with mode "rdp" either from the catch above or directly from the
                        // configuration. The ica block above runs whatever mode was configured;
                        // only an exception inside it changes mode here.
                        if (mode == "rdp")
                        {
                            // check for RDP connection
                            LogTextEvent(richtextbox_console, Color.White, "Opening RDP Minoza virtual channel!");
                            // IntPtr.Zero and -1 are the WTS API values for the current server and
                            // the current session. "olyvc" is the name of the static virtual
                            // channel being opened in this session.
                            rdpChannelHandle = WtsApi32.WTSVirtualChannelOpen(IntPtr.Zero, -1, "olyvc");
                            // A zero handle means the open failed. Converting to Int64 and testing
                            // for a positive value counts any positive handle as success.
                            if (rdpChannelHandle.ToInt64() > 0)
                            {
                                LogTextEvent(richtextbox_console, Color.White, "Virtual channel olyvc opened!");
                                thread_codes.Start();
                                thread_drv = new Thread(new ThreadStart(check_drv));
                                thread_drv.Start();
                            }
                            else
                            {
                                LogTextEvent(richtextbox_console, Color.Orange,"Warning: Cannot open virtual channel olyvc!");
                                // Waits 2 s on the UI thread, then shuts down the native
                                // interface. No worker thread is started, and the window stays
                                // available from the tray.
                                System.Threading.Thread.Sleep(2000);
                                OlysvdTerminate();
                            }
                        }
                    }
			}
			catch (Exception ex)
			{
				// Catches whatever the branches above did not handle, such as a missing
				// configuration tag or a failed File or XmlDocument call. The error is logged and
				// the form keeps running with whatever had been set up before the failure.
				LogTextEvent(richtextbox_console, Color.Red,"ERROR: "+ex.Message);
			}
		}
        #endregion


        #region "working threads"

        /// <summary>
        /// Drive watcher on thread_drv. Every 2 or 5 s it asks check_drives for a recorder root.
        /// When a path appears it registers device 49207 with product 556, and when the path
        /// becomes empty it disconnects that device. devicefound holds the last reported state, so
        /// each transition is sent once. The loop ends only when a call throws, such as a missing
        /// native library, or when the thread is aborted.
        /// </summary>
        private void check_drv()
        {
            bool stop = false;
            bool devicefound = false;
            string dvrDrivePath = "";
            while (!stop)
            {
                try
                {
                    // check_drives catches its own exceptions and returns an empty result, so a
                    // failing drive check looks the same here as no recorder being present.
                    dvrDrivePath = check_drives();

                    // Length > 1 rules out the empty result. A path from the scan is at least
                    // three characters, for example E:\.
                    if ((!devicefound) && (dvrDrivePath.Length > 1))
                    {

                        // Uses the literal product 556 with device ID 49207, the same device ID
                        // that connect_DS_5000 and case 50 use. The two threads can therefore
                        // register and drop the same ID independently of each other.
                        NotifyConnectDvrDevice(49207, 556, VENDOR_ID_MINOZA, dvrDrivePath);
                        LogTextEvent(richtextbox_console, Color.White, "Found Minoza mobile Device on " + dvrDrivePath);

                        devicefound = true;
                    }

                    // A path that changes from one drive to another without an empty poll in
                    // between is not reported again. devicefound stays true, and the first path
                    // remains the registered one.
                    if ((devicefound) && (dvrDrivePath == ""))
                    {
                        NotifyDisconnectDevice(49207);
                        LogTextEvent(richtextbox_console, Color.White, "Disconnected Minoza mobile Device on " + dvrDrivePath);
                        devicefound = false;
                    }

                    // A configured path is polled every 2 s, and the full A–Z scan runs every 5 s,
                    // because the scan tests up to 52 paths on every pass.
                    if (client_device_path.Length > 1)
                    {
                        System.Threading.Thread.Sleep(2000);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(5000);
                    }
                }
                catch
                {
                    // Any exception ends the watcher permanently. Nothing in the class restarts
                    // thread_drv, so later drive changes go unreported until the process restarts.
                    stop = true;
                }
            }

        }

        /// <summary>
        /// Polling loop on thread_codes. Each pass fetches one code from the active channel and, if
        /// it differs from buttoncode_old, dispatches it through the switch, which may register a
        /// device, send a button event or disconnect. Codes are decimal numbers: the hundreds part
        /// selects a device group, such as 3xx, and the rest selects a button. Connect helpers
        /// called from the switch can block this thread for seconds, so no code is polled during
        /// that time.
        /// </summary>
        private void transmit_codes()
        {
            bool stop = false;
            bool codechanged = false;
            // Five bytes are read in rdp mode, but only the first four are decoded, as a 32-bit
            // integer; the fifth byte is never looked at.
            byte[] rxbuffer = new byte[5];
            // One-byte request written before every rdp read. Nothing in this loop changes its
            // content.
            byte[] txbuffer = new byte[1];
            int bytesRead = 0;
            int bytesWritten = 0;

            // Starting with different values makes the first received code count as a change
            // unless it is 0. For example, a first reply of 300 is dispatched, while a first reply
            // of 0 only stays in buttoncode.
            buttoncode = "1";
            buttoncode_old = "0";

            // stop is never set inside the loop, so the thread runs until it is aborted or an
            // exception escapes. An exception thrown by the channel calls ends the thread.
            while (!stop)
            {
                // mode is read again on every pass, but nothing on this thread changes it, so in
                // practice the same branch runs for the life of the thread.
                if (mode == "ica")
                {
                    // Content 1 is the request value written before each read. The reply's Content
                    // field carries the code.
                    packet.Content = 1;
                    // getting the button press
                    velvodorCom_Channel.WriteData(packet.ToByteArray());
                    responseAsBytes = new byte[0x34];
                    // Waits up to 10000 ms. A 0 result is logged and codechanged is cleared, but
                    // the lines below still parse responseAsBytes. Whether that poll yields a code
                    // therefore depends on the signature check that follows.
                    if (velvodorCom_Channel.ReadData(10000, ref responseAsBytes) == 0)
                    {
                        LogTextEvent(richtextbox_console, Color.Red, "ERROR: Failed to get response from virtual channel");
                        codechanged = false;
                    }

                    response.InitByByteArray(responseAsBytes, 0);
                    // The client must echo the Signature and PacketLength set in OALXSVD_WND_Load. A
                    // reply where either differs is discarded and no code is taken from it for
                    // this poll.
                    if ((packet.Signature != response.Signature) || (packet.PacketLength != response.PacketLength))
                    {
                        LogTextEvent(richtextbox_console, Color.Red, "ERROR: Client sent back wrong data");
                        codechanged = false;
                    }
                    else
                    {
                        // The code is converted to decimal text so it can be compared with
                        // buttoncode_old and later passed to int.Parse for the switch.
                        buttoncode = response.Content.ToString();
                        if (debug == true)
                        {
                            LogTextEvent(richtextbox_console, Color.White, "Code: " + buttoncode);
                        }
                        // A repeated code is ignored. Two reports of 101 with no other code in
                        // between produce one FUNC_A press, not two.
                        if (buttoncode != buttoncode_old)
                        {
                            codechanged = true;
                        }
                        else
                        {
                            codechanged = false;
                        }
                    }
                }

                // In rdp mode, a failed write or an empty read does not end the loop. The next
                // attempt comes after the 50 ms sleep.
                if (mode == "rdp")
                {
                    bytesWritten = 0;
                    bytesRead = 0;
                    // txbuffer.Length is 1, so each pass writes a single byte before waiting for
                    // the reply.
                    if (WtsApi32.WTSVirtualChannelWrite(rdpChannelHandle, txbuffer, txbuffer.Length, ref bytesWritten))
                    {


                        // The timeout is 100 ms. rxbuffer is reused on every pass, so when the read
                        // writes nothing into it, the old bytes stay and decode to the previous
                        // code, which the change check below then ignores.
                        WtsApi32.WTSVirtualChannelRead(rdpChannelHandle, 100, rxbuffer, rxbuffer.Length, ref bytesRead);
                        // BitConverter uses the machine's byte order, which is little-endian on
                        // x86 Windows. Bytes 2C 01 00 00 decode to 0x012C = 300, which dispatches
                        // connect_DS_5000. Bytes 32 00 00 00 decode to 50, the disconnect code.
                        int buttoncodenum = BitConverter.ToInt32(rxbuffer, 0);
                        buttoncode = buttoncodenum.ToString();
                        if (buttoncode != buttoncode_old)
                        {
                            codechanged = true;
                        }
                        else
                        {
                            codechanged = false;
                        }
                    }
                    // A failed write takes no code from this poll.
                    else codechanged = false;
                }

                // Only a changed code reaches the switch. buttoncode_old is updated after the
                // switch, so a handler that blocks, such as a connect_DS_* drive search, still
                // counts its code as handled once it returns.
                if (codechanged == true)
                {
                    // Logs every dispatched code in both modes. In ica mode, the same code was
                    // already logged once above when debug is on.
                    if (debug == true)
                    {
                        LogTextEvent(richtextbox_console, Color.White,"code: "+ buttoncode);
                    }

                    // Cases are grouped by device. A group's first code, for example 300,
                    // registers the device, and the rest send button events. Each button case
                    // first connects its own device when act_hardware is 0, so a press still works
                    // if the registration code never arrived. If another group is already active,
                    // the event goes to this group's device ID without a registration.
                    switch (int.Parse(buttoncode))
                    {

                        #region "buttons & functions for Hardware

                        #region "disconnect -> 50"

                        // Disconnects whichever group act_hardware names, using the device ID that
                        // group's connect call registered. For example, act_hardware 400
                        // disconnects 49210 and act_hardware 1700 disconnects 49215.
                        case 50: // disconnect

                            // act_hardware holds one of the group codes set by the connect helpers
                            // or by cases 200 and 900. A value with no case here sends nothing,
                            // but it is still reset to 0 below.
                            switch (act_hardware)
                            {
                                case 100:
                                    NotifyDisconnectDevice(49208);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2000/1000 disconnected");
                                    break;
                                case 200:
                                    NotifyDisconnectDevice(49206);
                                    LogTextEvent(richtextbox_console, Color.White, "RS-28 disconnected");
                                    break;
                                case 300:
                                    NotifyDisconnectDevice(49207);
                                    LogTextEvent(richtextbox_console, Color.White, "DS-5000 disconnected");
                                    break;
                                case 400:
                                    NotifyDisconnectDevice(49210);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-1200 disconnected");
                                    break;
                                case 500:
                                    NotifyDisconnectDevice(49211);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2300 disconnected");
                                    break;
                                case 600:
                                    NotifyDisconnectDevice(49600);
                                    LogTextEvent(richtextbox_console, Color.White, "DS-3400 disconnected");
                                    break;
                                case 700:
                                    NotifyDisconnectDevice(49212);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2200 disconnected");
                                    break;
                                case 800:
                                    NotifyDisconnectDevice(49213);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2100 disconnected");
                                    break;
                                case 900:
                                    NotifyDisconnectDevice(49214);
                                    LogTextEvent(richtextbox_console, Color.White, "RS-31 disconnected");
                                    break;
                                case 1000:
                                    NotifyDisconnectDevice(49601);
                                    LogTextEvent(richtextbox_console, Color.White, "DS-7000 disconnected");
                                    break;
                                case 1100:
                                    NotifyDisconnectDevice(49601);
                                    LogTextEvent(richtextbox_console, Color.White, "DS-3500 disconnected");
                                    break;
                                case 1200:
                                    NotifyDisconnectDevice(49601);
                                    LogTextEvent(richtextbox_console, Color.White, "DS-5500 disconnected");
                                    break;
                                case 1300:
                                    NotifyDisconnectDevice(49210);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-1200L disconnected");
                                    break;
                                case 1400:
                                    NotifyDisconnectDevice(49213);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2100L disconnected");
                                    break;
                                case 1500:
                                    NotifyDisconnectDevice(49212);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2200L disconnected");
                                    break;
                                case 1600:
                                    NotifyDisconnectDevice(49211);
                                    LogTextEvent(richtextbox_console, Color.White, "DR-2300L disconnected");
                                    break;
                                case 1700:
                                    NotifyDisconnectDevice(49215);
                                    LogTextEvent(richtextbox_console, Color.White, "RM-4000 disconnected");
                                    break;
                                case 1800:
                                    NotifyDisconnectDevice(49216);
                                    LogTextEvent(richtextbox_console, Color.White, "RM-4010 disconnected");
                                    break;
                                case 1900:
                                    NotifyDisconnectDevice(49217);
                                    LogTextEvent(richtextbox_console, Color.White, "RM-4015 disconnected");
                                    break;
                                case 2000:
                                    NotifyDisconnectDevice(49218);
                                    LogTextEvent(richtextbox_console, Color.White, "RM-4100 disconnected");
                                    break;
                                case 2100:
                                    NotifyDisconnectDevice(49219);
                                    LogTextEvent(richtextbox_console, Color.White, "RM-4110 disconnected");
                                    break;
                            }

                            // Resetting to 0 makes the next button code from any group connect its
                            // own device first. This is how the client switches from one device
                            // group to another.
                            act_hardware = 0;
                            break;
                        #endregion


                        #region "dr-1000/2000"

                        // Registers the device every time code 100 arrives, even when act_hardware
                        // is already 100. Groups such as 400 instead skip registration while
                        // anything is connected.
                        case 100: // dr-2000/1000		
                            connect_DR1000_2000();
                            break;

                        // Sends WM_DVR_BUTTON_FUNC_A (1542) as a press to device 49208, and code
                        // 102 sends the matching release.
                        case 101: //DR-1000 Power Off
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 102: //DR-1000 Power Off
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 103: //DR-1000 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            // 103/104 send the WM_DVR_BUTTON_NEW (1538) press and release to
                            // 49208.
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 104: //DR-1000 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 105: //DR-1000 Memo
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            // 105/106 are the WM_DVR_BUTTON_FUNC_B (1543) pair.
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 106: //DR-1000 Memo
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 107: //DR-1000 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            // 107/108 are the REW (1530) pair, and 109/110 below are the FF (1531)
                            // pair, both to 49208.
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 108: //DR-1000 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 109: //DR-1000 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 110: //DR-1000 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 111: //DR-1000 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            // 111/112 send WM_DVR_BUTTON_INDEX (1534) here, where the 300 group
                            // sends FUNC_C for its index codes.
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 112: //DR-1000 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 113: //DR-1000 Record
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            // 113 to 116 are single codes that send only a press: REC 1532, STOP
                            // 1528, PLAY 1529 and REV 1539. Because a repeated code is ignored,
                            // pressing REC twice in a row needs some other code, such as 0, in
                            // between.
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 114: //DR-1000 Stop
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 115: //DR-1000 Play
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 116: //DR-1000 Rev
                            if (act_hardware == 0)
                            {
                                //DR-1000 automatically conected
                                connect_DR1000_2000();
                            }
                            NotifyButtonEvent(49208, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;
                        #endregion

                        #region "rs-28"

                        // Registers device 49206 directly instead of through connect_RS28. The
                        // result and act_hardware 200 are the same, but no "connected" line is
                        // logged.
                        case 200: //RS-28
                            NotifyConnectHidDevice(49206, PID_RS2728, VENDOR_ID_MINOZA, HID_DEVICE_RS2728);
                            act_hardware = 200;
                            break;

                        // 201–206 are press/release pairs for FS_REW (1544), FS_LISTEN (1545) and
                        // FS_FF (1546), all sent to 49206.
                        case 201: //RS-28 REW ON
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_REW, BUTTON_PUSH_ON);
                            break;

                        case 202: //RS-28 REW OFF
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_REW, BUTTON_PUSH_OFF);
                            break;

                        case 203: //RS-28 FS_FOOTSW_LISTEN ON
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_LISTEN, BUTTON_PUSH_ON);
                            break;

                        case 204: //RS-28 FS_FOOTSW_LISTEN OFF
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_LISTEN, BUTTON_PUSH_OFF);
                            break;

                        case 205: //RS-28 FS_FOOTSW_FF ON
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_FF, BUTTON_PUSH_ON);
                            break;

                        case 206: //RS-28 FS_FOOTSW_FF OFF
                            if (act_hardware == 0)
                            {
                                //RS-28 automatically conected
                                connect_RS28();
                            }
                            NotifyButtonEvent(49206, WM_DVR_BUTTON_FS_FF, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "ds-5000"

                        // Calls connect_DS_5000 unconditionally. That helper sleeps and searches
                        // drives for several seconds on this thread, and it sets act_hardware to
                        // 300 only if a drive is found.
                        case 300: //DS-5000
                            connect_DS_5000();
                            break;

                        case 301: //DS-5000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            // When the drive search fails, act_hardware stays 0. Each later code
                            // in this group then repeats the search: 1 s at the start plus 5 tries
                            // of 1 s, about 6 s, before its event is sent.
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 302: //DS-5000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 303: //DS-5000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 304: //DS-5000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 305: //DS-5000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 306: //DS-5000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 307: //DS-5000 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 308: //DS-5000 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 309: //DS-5000 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 310: //DS-5000 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 311: //DS-5000 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            // 311/312 send WM_DVR_BUTTON_FUNC_C (1547) to 49207, not
                            // WM_DVR_BUTTON_INDEX.
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 312: //DS-5000 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 313: //DS-5000 Record
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            // 313 to 316 are press-only codes, as in the 100 group: REC, STOP,
                            // PLAY and REV.
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 314: //DS-5000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 315: //DS-5000 Play
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 316: //DS-5000 Rev
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 317: //DS-5000 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            // 317/318 are the VOL_UP (1541) pair, and 319/320 the VOL_DN (1540)
                            // pair.
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 318: //DS-5000 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 319: //DS-5000 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 320: //DS-5000 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 321: //DS-5000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            // 321/322 are the MENU (1535) pair, and 323/324 below the ERASE (1533)
                            // pair.
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_MENU, BUTTON_PUSH_ON);
                            break;

                        case 322: //DS-5000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_MENU, BUTTON_PUSH_OFF);
                            break;

                        case 323: //DS-5000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_ON);
                            break;

                        case 324: //DS-5000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-5000 automatically conected
                                connect_DS_5000();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-1200"

                        // Registers only when nothing is connected. With another group active,
                        // this code is ignored, and case 50 has to arrive first before the group
                        // can change.
                        case 400: //DR-1200		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_1200();
                            break;

                        case 401: //DR-1200 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            // 401–430 are all press/release pairs on device 49210, in this order:
                            // VOL_DN, VOL_UP, NEW, REC, INSERT, REW, PLAY, FF, MS_L, MS_R, FUNC_A
                            // to FUNC_D, and INDEX. For example, 407 is the REC press and 408 the
                            // REC release.
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 402: //DR-1200 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 403: //DR-1200 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 404: //DR-1200 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 405: //DR-1200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 406: //DR-1200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 407: //DR-1200 Record
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 408: //DR-1200 Record
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 409: //DR-1200 INS
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            // 409/410 are the WM_DVR_BUTTON_INSERT (1549) pair.
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 410: //DR-1200 INS
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 411: //DR-1200 REW
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 412: //DR-1200 REW
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;

                        case 413: //DR-1200 Play
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 414: //DR-1200 Play
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_OFF);
                            break;

                        case 415: //DR-1200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 416: //DR-1200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 417: //DR-1200 MS_L_ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            // 417–420 are the MS_L (1550) and MS_R (1551) pairs.
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 418: //DR-1200 MS_L_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 419: //DR-1200 MS_R_ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 420: //DR-1200 MS_R_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 421: //DR-1200 FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 422: //DR-1200 FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 423: //DR-1200 FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 424: //DR-1200 FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 425: //DR-1200 FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 426: //DR-1200 FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 427: //DR-1200 FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            // 427/428 send FUNC_D, whose value 1024 + 530 = 1554 is not next to
                            // FUNC_C (1547).
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 428: //DR-1200 FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 429: //DR-1200 INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 430: //DR-1200 INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion


                        #region "dr-1200 Linear"
                        // The 1300 group mirrors 400–430 button for button and uses the same
                        // connect_DR_1200 and device 49210. After it connects, act_hardware is
                        // therefore 400, not 1300.
                        case 1300: //DR-1200		
                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_1200();
                            break;

                        // Each 13xx code sends exactly what the 4xx code with the same last two
                        // digits sends; for example, 1301 acts like 401.
                        case 1301: //DR-1200 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1302: //DR-1200 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1303: //DR-1200 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1304: //DR-1200 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1305: //DR-1200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1306: //DR-1200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1307: //DR-1200 Record
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1308: //DR-1200 Record
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1309: //DR-1200 INS
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1310: //DR-1200 INS
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1311: //DR-1200 REW
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1312: //DR-1200 REW
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;

                        case 1313: //DR-1200 Play
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1314: //DR-1200 Play
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_OFF);
                            break;

                        case 1315: //DR-1200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1316: //DR-1200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1317: //DR-1200 MS_L_ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 1318: //DR-1200 MS_L_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 1319: //DR-1200 MS_R_ON
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 1320: //DR-1200 MS_R_OFF
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 1321: //DR-1200 FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1322: //DR-1200 FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1323: //DR-1200 FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1324: //DR-1200 FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1325: //DR-1200 FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1326: //DR-1200 FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1327: //DR-1200 FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1328: //DR-1200 FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1329: //DR-1200 INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1330: //DR-1200 INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-1200 automatically conected
                                connect_DR_1200();
                            }
                            NotifyButtonEvent(49210, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-2100"
                        // Same skip-if-connected rule as code 400. connect_DR_2100 registers
                        // device 49213 and sets act_hardware to 800.
                        case 800: //DR-2100
                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2100();
                            break;

                        case 801: //DR-2100 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 802: //DR-2100 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 803: //DR-2100 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 804: //DR-2100 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 805: //DR-2100 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 806: //DR-2100 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 807: //DR-2100 Record
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        // 807–812 are press-only: REC, then STOP on 808 and 810, PLAY on 809 and
                        // 812, and REW on 811. Two different codes therefore send each of STOP and
                        // PLAY.
                        case 808: //DR-2100 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 809: //DR-2100 PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 810: //DR-2100 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 811: //DR-2100 REW 
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 812: //DR-2100 PLAY 
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 813: //DR-2100 INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            // From 813 onward the codes are press/release pairs again: INSERT,
                            // REV, FF, MS_L, MS_R, FUNC_A to FUNC_D, and INDEX.
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 814: //DR-2100 INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 815: //DR-2100 REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 816: //DR-2100 REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 817: //DR-2100 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 818: //DR-2100 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 819: //DR-2100 MS_L_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 820: //DR-2100 MS_L_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 821: //DR-2100 MS_R_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 822: //DR-2100 MS_R_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 823: //DR-2100 FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 824: //DR-2100 FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 825: //DR-2100 FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 826: //DR-2100 FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 827: //DR-2100 FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 828: //DR-2100 FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 829: //DR-2100 FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 830: //DR-2100 FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 831: //DR-2100 INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 832: //DR-2100 INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2100 automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-2100linear"
                        // The 1400 group also registers through connect_DR_2100 and device 49213,
                        // which leaves act_hardware at 800.
                        case 1400: //DR-2100lin		
                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2100();
                            break;

                        case 1401: //DR-2100lin Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1402: //DR-2100lin Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1403: //DR-2100lin Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1404: //DR-2100lin Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1405: //DR-2100lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1406: //DR-2100lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        // 1407–1410 are press-only (REC, STOP, PLAY, REW), and 1411/1412 is the FF
                        // pair.
                        case 1407: //DR-2100lin Record
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1408: //DR-2100lin STOP
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1409: //DR-2100lin PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1410: //DR-2100lin REW
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1411: //DR-2100lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1412: //DR-2100lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        // Numbering jumps from 1412 to 1417. Codes 1413–1416 match no case, fall
                        // outside the default's 41–69 range and only update buttoncode_old. This
                        // group has no MS_L or MS_R codes.
                        case 1417: //DR-2100lin INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1418: //DR-2100lin INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1419: //DR-2100lin REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 1420: //DR-2100lin REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 1421: //DR-2100lin FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1422: //DR-2100lin FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1423: //DR-2100lin FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1424: //DR-2100lin FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1425: //DR-2100lin FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1426: //DR-2100lin FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1427: //DR-2100lin FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1428: //DR-2100lin FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1429: //DR-2100lin INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1430: //DR-2100lin INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2100lin automatically conected
                                connect_DR_2100();
                            }
                            NotifyButtonEvent(49213, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-2200"
                        // The 700 group uses the same layout as 800–832. It is sent to device
                        // 49212 after connect_DR_2200, which sets act_hardware to 700.
                        case 700: //DR-2200		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2200();
                            break;

                        case 701: //DR-2200 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 702: //DR-2200 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 703: //DR-2200 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 704: //DR-2200 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 705: //DR-2200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 706: //DR-2200 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 707: //DR-2200 Record
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        // 708 and 710 both send STOP, and 709 and 712 both send PLAY, all as
                        // presses only.
                        case 708: //DR-2200 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 709: //DR-2200 PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 710: //DR-2200 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 711: //DR-2200 REW 
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 712: //DR-2200 PLAY 
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 713: //DR-2200 INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 714: //DR-2200 INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 715: //DR-2200 REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 716: //DR-2200 REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 717: //DR-2200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 718: //DR-2200 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 719: //DR-2200 MS_L_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 720: //DR-2200 MS_L_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 721: //DR-2200 MS_R_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 722: //DR-2200 MS_R_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 723: //DR-2200 FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 724: //DR-2200 FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 725: //DR-2200 FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 726: //DR-2200 FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 727: //DR-2200 FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 728: //DR-2200 FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 729: //DR-2200 FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 730: //DR-2200 FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 731: //DR-2200 INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 732: //DR-2200 INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2200 automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion
                        #region "dr-2200 Linear"
                        // The 1500 group registers through connect_DR_2200 (device 49212,
                        // act_hardware 700).
                        case 1500: //DR-2200lin

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2200();
                            break;

                        case 1501: //DR-2200lin Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1502: //DR-2200lin Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1503: //DR-2200lin Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1504: //DR-2200lin Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1505: //DR-2200lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1506: //DR-2200lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1507: //DR-2200lin Record
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        // 1507–1510 are press-only. Unlike the 1400 group, 1513–1516 carry the
                        // MS_L/MS_R pairs, and INSERT is at 1517/1518.
                        case 1508: //DR-2200lin STOP
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1509: //DR-2200lin PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1510: //DR-2200lin REW
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1511: //DR-2200lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1512: //DR-2200lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1513: //DR-2200lin MS_L_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 1514: //DR-2200lin MS_L_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 1515: //DR-2200lin MS_R_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 1516: //DR-2200lin MS_R_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 1517: //DR-2200lin INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1518: //DR-2200lin INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1519: //DR-2200lin REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 1520: //DR-2200lin REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 1521: //DR-2200lin FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1522: //DR-2200lin FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1523: //DR-2200lin FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1524: //DR-2200lin FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1525: //DR-2200lin FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1526: //DR-2200lin FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1527: //DR-2200lin FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1528: //DR-2200lin FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1529: //DR-2200lin INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1530: //DR-2200lin INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2200lin automatically conected
                                connect_DR_2200();
                            }
                            NotifyButtonEvent(49212, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-2300"
                        // The 500 group mirrors the 800 layout on device 49211 and connects
                        // through connect_DR_2300.
                        case 500: //DR-2300		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2300();
                            break;

                        case 501: //DR-2300 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 502: //DR-2300 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 503: //DR-2300 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 504: //DR-2300 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 505: //DR-2300 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 506: //DR-2300 Mark
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 507: //DR-2300 Record
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 508: //DR-2300 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 509: //DR-2300 PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 510: //DR-2300 STOP
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 511: //DR-2300 REW 
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 512: //DR-2300 PLAY 
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 513: //DR-2300 INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 514: //DR-2300 INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 515: //DR-2300 REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 516: //DR-2300 REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 517: //DR-2300 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 518: //DR-2300 FF 
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 519: //DR-2300 MS_L_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 520: //DR-2300 MS_L_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 521: //DR-2300 MS_R_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 522: //DR-2300 MS_R_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 523: //DR-2300 FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 524: //DR-2300 FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 525: //DR-2300 FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 526: //DR-2300 FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 527: //DR-2300 FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 528: //DR-2300 FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 529: //DR-2300 FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 530: //DR-2300 FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 531: //DR-2300 INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 532: //DR-2300 INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2300 automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "dr-2300linear"
                        // The 1600 group mirrors the 1500 layout on device 49211 and leaves
                        // act_hardware at 500.
                        case 1600: //DR-2300lin		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_DR_2300();
                            break;

                        case 1601: //DR-2300lin Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1602: //DR-2300lin Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1603: //DR-2300lin Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1604: //DR-2300lin Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1605: //DR-2300lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1606: //DR-2300lin Mark
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1607: //DR-2300lin Record
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1608: //DR-2300lin STOP
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1609: //DR-2300lin PLAY
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1610: //DR-2300lin REW
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1611: //DR-2300lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1612: //DR-2300lin FF 
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1613: //DR-2300lin MS_L_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 1614: //DR-2300lin MS_L_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 1615: //DR-2300lin MS_R_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 1616: //DR-2300lin MS_R_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 1617: //DR-2300lin INS_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1618: //DR-2300lin INS_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1619: //DR-2300lin REV_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 1620: //DR-2300lin REV_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_REV, BUTTON_PUSH_OFF);
                            break;

                        case 1621: //DR-2300lin FUNC_A_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1622: //DR-2300lin FUNC_A_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1623: //DR-2300lin FUNC_B_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1624: //DR-2300lin FUNC_B_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1625: //DR-2300lin FUNC_C_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1626: //DR-2300lin FUNC_C_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1627: //DR-2300lin FUNC_D_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1628: //DR-2300lin FUNC_D_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1629: //DR-2300lin INDEX_on
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1630: //DR-2300lin INDEX_off
                            if (act_hardware == 0)
                            {
                                //DR-2300lin automatically conected
                                connect_DR_2300();
                            }
                            NotifyButtonEvent(49211, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "ds-3400"

                        // Like 300, this code registers unconditionally. connect_DS_3400 searches
                        // the drives, uses device 49600 and sets act_hardware to 600 only when the
                        // search succeeds.
                        case 600: //DS-3400
                            connect_DS_3400();
                            break;

                        case 601: //DS-3400 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 602: //DS-3400 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 603: //DS-3400 Mark
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 604: //DS-3400 Mark
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 605: //DS-3400 Memo
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 606: //DS-3400 Memo
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 607: //DS-3400 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 608: //DS-3400 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 609: //DS-3400 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 610: //DS-3400 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 611: //DS-3400 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 612: //DS-3400 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 613: //DS-3400 Record
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            // Unlike the 300 group, 613–616 are pairs: a REC press and release,
                            // then a STOP press and release. 617–624 follow as the VOL_UP, VOL_DN,
                            // MENU and ERASE pairs.
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 614: //DS-3400 Record
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 615: //DS-3400 Stop
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 616: //DS-3400 Stop
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_STOP, BUTTON_PUSH_OFF);
                            break;

                        case 617: //DS-3400 Vol_UP ON
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 618: //DS-3400 Vol_UP OFF
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 619: //DS-3400 Vol_DN ON
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 620: //DS-3400 Vol_DN OFF
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 621: //DS-3400 Menu
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_MENU, BUTTON_PUSH_ON);
                            break;

                        case 622: //DS-3400 Menu
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_MENU, BUTTON_PUSH_OFF);
                            break;

                        case 623: //DS-3400 Erase
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49600, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_ON);
                            break;

                        case 624: //DS-3400 Erase
                            if (act_hardware == 0)
                            {
                                //DS-3400 automatically conected
                                connect_DS_3400();
                            }
                            NotifyButtonEvent(49207, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "rs-31"

                        // Registers device 49214 with PID_RS31 and the HID_DEVICE_RS2728 type,
                        // without a log line. act_hardware becomes 900.
                        case 900: //RS-31
                            NotifyConnectHidDevice(49214, PID_RS31, VENDOR_ID_MINOZA, HID_DEVICE_RS2728);
                            act_hardware = 900;
                            break;

                        // 901/902 are the FS_LISTEN pair. 903 and 904 have no case, and 905–908
                        // are the FS_REW and FS_FF pairs.
                        case 901: //RS-31 LISTEN ON
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_LISTEN, BUTTON_PUSH_ON);
                            break;

                        case 902: //RS-31 LISTEN OFF
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_LISTEN, BUTTON_PUSH_OFF);
                            break;

                        case 905: //RS-31 REW ON
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_REW, BUTTON_PUSH_ON);
                            break;

                        case 906: //RS-31 REW OFF
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_REW, BUTTON_PUSH_OFF);
                            break;

                        case 907: //RS-31 FF ON
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_FF, BUTTON_PUSH_ON);
                            break;

                        case 908: //RS-31 FF OFF
                            if (act_hardware == 0)
                            {
                                //RS-31 automatically conected
                                connect_RS31();
                            }
                            NotifyButtonEvent(49214, WM_DVR_BUTTON_FS_FF, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "ds-7000"

                        // connect_DS_7000 searches the drives and then registers device 49601 with
                        // PID_DS7000. The 1100 and 1200 groups call the same helper.
                        case 1000: //DS-7000
                            connect_DS_7000();
                            break;

                        case 1001: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1002: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1003: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1004: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1005: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1006: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1007: //DS-7000 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1008: //DS-7000 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 1009: //DS-7000 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1010: //DS-7000 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1011: //DS-7000 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1012: //DS-7000 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1013: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1014: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1015: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1016: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_OFF);
                            break;

                        case 1017: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1018: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1019: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1020: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1021: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_ON);
                            break;

                        case 1022: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_OFF);
                            break;

                        case 1023: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_ON);
                            break;

                        case 1024: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "ds-3500"

                        // The 1100 group copies 1000–1024: same connect_DS_7000, same device
                        // 49601, and act_hardware 1000 after it connects.
                        case 1100: //DS-7000
                            connect_DS_7000();
                            break;

                        case 1101: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1102: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1103: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1104: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1105: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1106: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1107: //DS-7000 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1108: //DS-7000 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 1109: //DS-7000 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1110: //DS-7000 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1111: //DS-7000 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1112: //DS-7000 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1113: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1114: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1115: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1116: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_OFF);
                            break;

                        case 1117: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1118: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1119: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1120: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1121: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_ON);
                            break;

                        case 1122: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_OFF);
                            break;

                        case 1123: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_ON);
                            break;

                        case 1124: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "ds-5500"

                        // The 1200 group is another copy of the 1000 group, with identical events
                        // and the same device ID.
                        case 1200: //DS-7000
                            connect_DS_7000();
                            break;

                        case 1201: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1202: //DS-7000 Power Off
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1203: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1204: //DS-7000 Mark
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1205: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1206: //DS-7000 Memo
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1207: //DS-7000 DR_REW_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1208: //DS-7000 DR_REW_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;


                        case 1209: //DS-7000 DR_FF_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1210: //DS-7000 DR_FF_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1211: //DS-7000 DR_INDEX_ON
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1212: //DS-7000 DR_INDEX_OFF
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1213: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1214: //DS-7000 Record
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1215: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 1216: //DS-7000 Stop
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_STOP, BUTTON_PUSH_OFF);
                            break;

                        case 1217: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_ON);
                            break;

                        case 1218: //DS-7000 Vol_UP
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_UP, BUTTON_PUSH_OFF);
                            break;

                        case 1219: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_ON);
                            break;

                        case 1220: //DS-7000 Vol_DN
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_VOL_DN, BUTTON_PUSH_OFF);
                            break;

                        case 1221: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_ON);
                            break;

                        case 1222: //DS-7000 Menu
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_MENU, BUTTON_PUSH_OFF);
                            break;

                        case 1223: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_ON);
                            break;

                        case 1224: //DS-7000 Erase
                            if (act_hardware == 0)
                            {
                                //DS-7000 automatically conected
                                connect_DS_7000();
                            }
                            NotifyButtonEvent(49601, WM_DVR_BUTTON_ERASE, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "rm-4000"

                        // Skips when any group is connected. connect_RM4000 registers device 49215
                        // as HID_DEVICE_RM2.
                        case 1700: //RM-4000		
                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_RM4000();
                            break;

                        // The RM cases are listed by button, not in numeric order, so go by the
                        // constant each case sends. 1709/1710 send WM_DVR_BUTTON_INDEX (1534),
                        // 1711/1712 send NEW (1538), and 1707/1708 send REC (1532).
                        case 1709: //RM-4000 REC
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1710: //RM-4000 REC
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 1711: //RM-4000 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1712: //RM-4000 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1707: //RM-4000 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1708: //RM-4000 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1727: //RM-4000 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            // 1727/1728 send the WM_DVR_BUTTON_INSERT (1549) pair.
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1728: //RM-4000 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1703: //RM-4000 REV
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            // 1703/1704 send REW (1530), 1701/1702 send PLAY (1529) and 1705/1706
                            // send FF (1531).
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1704: //RM-4000 REV
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;

                        case 1701: //RM-4000 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1702: //RM-4000 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_OFF);
                            break;

                        case 1705: //RM-4000 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1706: //RM-4000 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1719: //RM-4000 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            // 1719/1720, 1731/1732 and 1721/1722 send FUNC_F, FUNC_G and FUNC_H
                            // (1559, 1560, 1561). Only the 1700 and 2000 groups send these three
                            // values.
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_F, BUTTON_PUSH_ON);
                            break;

                        case 1720: //RM-4000 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_F, BUTTON_PUSH_OFF);
                            break;

                        case 1731: //RM-4000 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_G, BUTTON_PUSH_ON);
                            break;

                        case 1732: //RM-4000 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_G, BUTTON_PUSH_OFF);
                            break;

                        case 1721: //RM-4000 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_H, BUTTON_PUSH_ON);
                            break;

                        case 1722: //RM-4000 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_H, BUTTON_PUSH_OFF);
                            break;

                        case 1713: //RM-4000 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            // 1713–1718 and 1723–1726 map in turn to FUNC_A, FUNC_B, FUNC_C,
                            // FUNC_D and FUNC_E. Codes 1729/1730 have no case.
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1714: //RM-4000 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1715: //RM-4000 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1716: //RM-4000 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1717: //RM-4000 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1718: //RM-4000 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1723: //RM-4000 < l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1724: //RM-4000 < l
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1725: //RM-4000 > r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_ON);
                            break;

                        case 1726: //RM-4000 > r
                            if (act_hardware == 0)
                            {
                                //RM-4000 automatically conected
                                connect_RM4000();
                            }
                            NotifyButtonEvent(49215, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "rm-4010"
                        // connect_RM4010 registers device 49216. The layout matches 1700, except
                        // that 1819–1822 send MS_L/MS_R where 1719–1722 send FUNC_F/FUNC_H, and
                        // there is no counterpart of 1731/1732.
                        case 1800: //RM-4010		
                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_RM4010();
                            break;

                        case 1809: //RM-4010 REC
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1810: //RM-4010 REC
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 1811: //RM-4010 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1812: //RM-4010 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1807: //RM-4010 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1808: //RM-4010 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1827: //RM-4010 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1828: //RM-4010 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1803: //RM-4010 REV
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1804: //RM-4010 REV
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;

                        case 1801: //RM-4010 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1802: //RM-4010 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_OFF);
                            break;

                        case 1805: //RM-4010 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1806: //RM-4010 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1819: //RM-4010 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 1820: //RM-4010 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 1821: //RM-4010 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 1822: //RM-4010 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 1813: //RM-4010 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1814: //RM-4010 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1815: //RM-4010 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1816: //RM-4010 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1817: //RM-4010 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1818: //RM-4010 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1823: //RM-4010 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1824: //RM-4010 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1825: //RM-4010 < l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_ON);
                            break;

                        case 1826: //RM-4010 < l
                            if (act_hardware == 0)
                            {
                                //RM-4010 automatically conected
                                connect_RM4010();
                            }
                            NotifyButtonEvent(49216, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "rm-4015"
                        // Registering through connect_RM4015 also searches for a drive for up to
                        // about 5 s. A found drive is reported with NotifyConnectDvrDevice under
                        // the same ID 49217.
                        case 1900: //RM-4015		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_RM4015();
                            break;

                        case 1909: //RM-4015 REC
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            // Each 19xx code sends the same event as the 18xx code with the same
                            // last two digits, but to device 49217.
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 1910: //RM-4015 REC
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 1911: //RM-4015 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 1912: //RM-4015 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 1907: //RM-4015 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 1908: //RM-4015 INDEX
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_REC, BUTTON_PUSH_OFF);
                            break;

                        case 1927: //RM-4015 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 1928: //RM-4015 MUTE
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 1903: //RM-4015 REV
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_REW, BUTTON_PUSH_ON);
                            break;

                        case 1904: //RM-4015 REV
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_REW, BUTTON_PUSH_OFF);
                            break;

                        case 1901: //RM-4015 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 1902: //RM-4015 PLAY
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_OFF);
                            break;

                        case 1905: //RM-4015 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 1906: //RM-4015 FWD
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 1919: //RM-4015 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 1920: //RM-4015 2 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 1921: //RM-4015 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 1922: //RM-4015 0 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 1913: //RM-4015 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 1914: //RM-4015 1 r
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 1915: //RM-4015 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 1916: //RM-4015 5 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 1917: //RM-4015 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 1918: //RM-4015 4 l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 1923: //RM-4015 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 1924: //RM-4015 3 r
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 1925: //RM-4015 < l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_ON);
                            break;

                        case 1926: //RM-4015 < l
                            if (act_hardware == 0)
                            {
                                //RM-4015 automatically conected
                                connect_RM4015();
                            }
                            NotifyButtonEvent(49217, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_OFF);
                            break;
                        #endregion

                        #region "rm-4100"
                        // connect_RM4100 registers device 49218 and sets act_hardware to 2000.
                        case 2000: //RM-4100		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_RM4100();
                            break;

                        case 2005: //RM-4100 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 2006: //RM-4100 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 2007: //RM-4100 FAST_FWD ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            // 2007–2010 are press-only and send REC, STOP, PLAY and REV in that
                            // order. 2011/2012 is the FF pair.
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 2008: //RM-4100 REW ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 2009: //RM-4100 PLAY ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 2010: //RM-4100 REC ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 2017: //RM-4100 Mute ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 2018: //RM-4100 Mute OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 2003: //RM-4100 Index ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 2004: //RM-4100 Index OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 2011: //RM-4100 REV ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 2012: //RM-4100 REV OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 2031: //RM-4100 2l ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            // 2031–2036 carry the FUNC_F, FUNC_G and FUNC_H pairs, and 2021–2030
                            // carry FUNC_A to FUNC_E. Codes 2001/2002, 2013–2016 and 2019/2020
                            // have no case.
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_F, BUTTON_PUSH_ON);
                            break;

                        case 2032: //RM-4100 2l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_F, BUTTON_PUSH_OFF);
                            break;

                        case 2033: //RM-4100 0l ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_G, BUTTON_PUSH_ON);
                            break;

                        case 2034: //RM-4100 0l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_G, BUTTON_PUSH_OFF);
                            break;

                        case 2035: //RM-4100 1r ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_H, BUTTON_PUSH_ON);
                            break;

                        case 2036: //RM-4100 1r OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_H, BUTTON_PUSH_OFF);
                            break;

                        case 2021: //RM-4100 5l ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 2022: //RM-4100 5l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 2023: //RM-4100 4l ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 2024: //RM-4100 4l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 2025: //RM-4100 3r ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 2026: //RM-4100 3r OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 2027: //RM-4100 <l ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 2028: //RM-4100 <l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 2029: //RM-4100 >r ON
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_ON);
                            break;

                        case 2030: //RM-4100 >r OFF
                            if (act_hardware == 0)
                            {
                                //RM-4100 automatically conected
                                connect_RM4100();
                            }
                            NotifyButtonEvent(49218, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_OFF);
                            break;
                        #endregion
                        #region "rm-4110"
                        // connect_RM4110 registers device 49219. Codes 2103–2112 and 2117/2118
                        // follow the 2000 layout, 2113–2116 carry MS_L/MS_R, and 2121–2130 carry
                        // FUNC_A to FUNC_E.
                        case 2100: //RM-4110		

                            if (act_hardware != 0)
                            {
                                break;
                            }
                            connect_RM4110();
                            break;

                        case 2105: //RM-4110 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_NEW, BUTTON_PUSH_ON);
                            break;

                        case 2106: //RM-4110 STOP
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_NEW, BUTTON_PUSH_OFF);
                            break;

                        case 2107: //RM-4110 FAST_FWD ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_REC, BUTTON_PUSH_ON);
                            break;

                        case 2108: //RM-4110 REW ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_STOP, BUTTON_PUSH_ON);
                            break;

                        case 2109: //RM-4110 PLAY ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_PLAY, BUTTON_PUSH_ON);
                            break;

                        case 2110: //RM-4110 REC ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_REV, BUTTON_PUSH_ON);
                            break;

                        case 2117: //RM-4110 Mute ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_ON);
                            break;

                        case 2118: //RM-4110 Mute OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_INSERT, BUTTON_PUSH_OFF);
                            break;

                        case 2103: //RM-4110 Index ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_ON);
                            break;

                        case 2104: //RM-4110 Index OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_INDEX, BUTTON_PUSH_OFF);
                            break;

                        case 2111: //RM-4110 REV ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FF, BUTTON_PUSH_ON);
                            break;

                        case 2112: //RM-4110 REV OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FF, BUTTON_PUSH_OFF);
                            break;

                        case 2113: //RM-4110 2l ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_ON);
                            break;

                        case 2114: //RM-4110 2l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_MS_L, BUTTON_PUSH_OFF);
                            break;

                        case 2115: //RM-4110 0l ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_ON);
                            break;

                        case 2116: //RM-4110 0l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_MS_R, BUTTON_PUSH_OFF);
                            break;

                        case 2121: //RM-4110 1r ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_ON);
                            break;

                        case 2122: //RM-4110 1r OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_A, BUTTON_PUSH_OFF);
                            break;

                        case 2123: //RM-4110 5l ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_ON);
                            break;

                        case 2124: //RM-4110 5l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_B, BUTTON_PUSH_OFF);
                            break;

                        case 2125: //RM-4110 4l ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_ON);
                            break;

                        case 2126: //RM-4110 4l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_C, BUTTON_PUSH_OFF);
                            break;

                        case 2127: //RM-4110 3r ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_ON);
                            break;

                        case 2128: //RM-4110 3r OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_D, BUTTON_PUSH_OFF);
                            break;

                        case 2129: //RM-4110 <l ON
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_ON);
                            break;

                        case 2130: //RM-4110 <l OFF
                            if (act_hardware == 0)
                            {
                                //RM-4110 automatically conected
                                connect_RM4110();
                            }
                            NotifyButtonEvent(49219, WM_DVR_BUTTON_FUNC_E, BUTTON_PUSH_OFF);
                            break;
                        #endregion
                        #endregion

                        #region "stop all"

                        // Code 0 sends nothing, but buttoncode_old still becomes "0", so the next
                        // code counts as new even if it repeats the one before. The sequence 101,
                        // 0, 101 sends two FUNC_A presses.
                        case 0:
                            break;

                        default:
                            // Codes 41–69 other than 50 only connect the 300 group's device
                            // through connect_DS_5000 when nothing is connected, and they send no
                            // button event. int.Parse cannot fail here, because buttoncode was
                            // produced from an integer.
                            if ((int.Parse(buttoncode) > 40) && (int.Parse(buttoncode) < 70))
                            {
                                if (act_hardware == 0)
                                {
                                    //DS-5000 automatically conected
                                    connect_DS_5000();
                                }
                            }
                            break;

                        #endregion

                    } 
                    // Stored only for dispatched codes. The comparison on the next pass uses it to
                    // decide whether the next reply is new.
                    buttoncode_old = buttoncode;
                }
                // 50 ms pause between polls. In ica mode the ReadData wait of up to 10 s adds to
                // it, and in rdp mode the 100 ms read timeout does.
                System.Threading.Thread.Sleep(50);
            }
        }

        // return the path to use
        private string check_drives()
        {
            // Returns the root of the first drive that looks like a recorder, or an empty result
            // when none is found or an error occurs. A configured client_device_path bypasses the
            // scan. Otherwise the letters are tried from A to Z in the form mode requires, and the
            // first match wins, so with matches on both E and G the result is for E.
            string[] drives = {"A","B","C","D","E","F","G","H","I","J","K","L","M","N","O","P",
                                "Q","R","S","T","U","V","W","X","Y","Z"};
            try
            {

                if (client_device_path.Length > 1)
                {
                    // A configured path counts only if it contains a DSS_FLDA folder. The
                    // SYSTEM\RMI.BIN test that the scan uses is not applied to it.
                    if (System.IO.Directory.Exists(client_device_path + @"\DSS_FLDA"))
                    {
                        return client_device_path;
                    }
                    else
                    {
                        return "";
                    }

                }
                else
                {
                    foreach (string s in drives)
                    {

                        // mode is checked inside the loop, so an unknown mode steps through all 26
                        // letters without testing anything and then returns the empty result.
                        switch (mode)
                        {
                            case "ica":
                                // A drive qualifies if it has a DSS_FLDA folder or a
                                // SYSTEM\RMI.BIN file. For letter E in ica mode, the paths tested
                                // are \\Client\E$\DSS_FLDA and \\Client\E$\SYSTEM\RMI.BIN, and a
                                // match returns \\Client\E$\.
                                if ((System.IO.Directory.Exists(@"\\Client\" + s + @"$\DSS_FLDA")) || (File.Exists(@"\\Client\" + s + @"$\SYSTEM\RMI.BIN")))
                                {
                                    return @"\\Client\" + s + @"$\";
                                }
                                break;
                            case "rdp":
                                // Remote Desktop redirected client drives appear as
                                // \\tsclient\<letter>. The folder name is tested in lower case
                                // here, which Windows file lookups normally treat the same as
                                // upper case.
                                if ((System.IO.Directory.Exists(@"\\tsclient\" + s + @"\dss_flda")) || (File.Exists(@"\\tsclient\" + s + @"\SYSTEM\RMI.BIN")))
                                {
                                    return @"\\tsclient\" + s + @"\";
                                }
                                break;
                            case "none":
                                // "none" tests local drive letters, for example E:\DSS_FLDA, and a
                                // match returns E:\.
                                if ((System.IO.Directory.Exists(s + @":\DSS_FLDA")) || (File.Exists(s + @":\SYSTEM\RMI.BIN")))
                                {
                                    return s + @":\";
                                }
                                break;
                        }
                    }
                }

                return "";
            }
            catch (Exception e)
            {
                // Directory.Exists and File.Exists return false instead of throwing for most
                // errors, so this handler is rarely reached. When it is, the error is logged and
                // the caller gets the same result as for no drive.
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return "";
            }
        }

        #endregion

        #region "Hardware Connecting"

        // DR-2000/1000
        private int connect_DR1000_2000()
        {
            // Each HID connect helper has this shape: register with NotifyConnectHidDevice, set
            // act_hardware to the group code, log, and return 1. An exception, for example from a
            // missing native library, is logged, returns -1 and leaves act_hardware unchanged. The
            // callers in transmit_codes do not read the return value.
            try
            {

                // Device 49208, PID_DR1000 (534), type HID_DEVICE_DR2000 (1). Case 50 disconnects
                // 49208 when act_hardware is 100.
                NotifyConnectHidDevice(49208, PID_DR1000, VENDOR_ID_MINOZA, HID_DEVICE_DR2000);
                act_hardware = 100;
                LogTextEvent(richtextbox_console, Color.White, "DR-2000/1000 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DR-1200
        private int connect_DR_1200()
        {
            try
            {
                // Device 49210, product 597, type HID_DEVICE_DRII (4). Both the 400 and the 1300
                // groups leave act_hardware at 400.
                NotifyConnectHidDevice(49210, PID_DR1200, VENDOR_ID_MINOZA, HID_DEVICE_DRII);
                act_hardware = 400;
                LogTextEvent(richtextbox_console, Color.White, "DR-1200 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DR-2300
        private int connect_DR_2300()
        {
            try
            {
                // Device 49211, product 598, shared by the 500 and 1600 groups.
                NotifyConnectHidDevice(49211, PID_DR2300, VENDOR_ID_MINOZA, HID_DEVICE_DRII);
                act_hardware = 500;
                LogTextEvent(richtextbox_console, Color.White, "DR-2300 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DR-2100
        private int connect_DR_2100()
        {
            try
            {
                // Device 49213, product 595, shared by the 800 and 1400 groups.
                NotifyConnectHidDevice(49213, PID_DR2100, VENDOR_ID_MINOZA, HID_DEVICE_DRII);
                act_hardware = 800;
                LogTextEvent(richtextbox_console, Color.White, "DR-2100 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DR-2200
        private int connect_DR_2200()
        {
            try
            {
                // Device 49212, product 596, shared by the 700 and 1500 groups.
                NotifyConnectHidDevice(49212, PID_DR2200, VENDOR_ID_MINOZA, HID_DEVICE_DRII);
                act_hardware = 700;
                LogTextEvent(richtextbox_console, Color.White, "DR-2200 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RS-28
        private int connect_RS28()
        {
            try
            {
                // Device 49206 with type HID_DEVICE_RS2728, the same registration that case 200
                // makes without a log line.
                NotifyConnectHidDevice(49206, PID_RS2728, VENDOR_ID_MINOZA, HID_DEVICE_RS2728);
                act_hardware = 200;
                LogTextEvent(richtextbox_console, Color.White, "RS-28 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RS-31
        private int connect_RS31()
        {
            try
            {
                // Device 49214 with PID_RS31 (607) and type HID_DEVICE_RS2728, matching case 900.
                NotifyConnectHidDevice(49214, PID_RS31, VENDOR_ID_MINOZA, HID_DEVICE_RS2728);
                act_hardware = 900;
                LogTextEvent(richtextbox_console, Color.White, "RS-31 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RM-4000
        private int connect_RM4000()
        {
            try
            {
                // Device 49215, PID_RM4000 (662), type HID_DEVICE_RM2 (7).
                NotifyConnectHidDevice(49215, PID_RM4000, VENDOR_ID_MINOZA, HID_DEVICE_RM2);
                act_hardware = 1700;
                LogTextEvent(richtextbox_console, Color.White, "RM4000 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RM-4010
        private int connect_RM4010()
        {
            try
            {
                // Device 49216, PID_RM4010 (663), type HID_DEVICE_RM2.
                NotifyConnectHidDevice(49216, PID_RM4010, VENDOR_ID_MINOZA, HID_DEVICE_RM2);
                act_hardware = 1800;
                LogTextEvent(richtextbox_console, Color.White, "RM4010 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RM-4015 
        private int connect_RM4015()
        {
            try
            {
                // act_hardware is set before the drive search, so it stays 1900 even when no drive
                // is found. Later 19xx codes then skip the connect and do not search again.
                NotifyConnectHidDevice(49217, PID_RM4015, VENDOR_ID_MINOZA, HID_DEVICE_RM2);
                act_hardware = 1900;
                LogTextEvent(richtextbox_console, Color.White, "RM4015 connected, try to map network drive now");
                int i = 0;
                string dvrDrivePath = "";
                // Up to max_dvr_attempt tries, 1 s apart. With 5 tries and no drive the loop takes
                // about 5 s, and a hit on the first try still costs the 1 s sleep.
                for (; i < max_dvr_attempt && (dvrDrivePath == ""); i++)
                {
                    dvrDrivePath = check_drives();
                    System.Threading.Thread.Sleep(1000);
                }
                if (dvrDrivePath != "")
                {
                    LogTextEvent(richtextbox_console, Color.White, "RM4015 network drive found: " + dvrDrivePath);
                    // Also reports the drive under the same ID 49217, so that ID receives both a
                    // HID and a drive registration. The 1 s sleep after it delays the button event
                    // that follows on this thread.
                    NotifyConnectDvrDevice(49217, PID_RM4015, VENDOR_ID_MINOZA, dvrDrivePath);
                    System.Threading.Thread.Sleep(1000);
                    return 1;
                }
                else
                {
                    LogTextEvent(richtextbox_console, Color.Orange, "Warning: no network drive could be found for connected RM4015, please check Client-Settings");
                    // -2 distinguishes a missing drive from the -1 returned for an exception,
                    // though no caller in this class reads the value.
                    return -2;
                }

            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RM-4100
        private int connect_RM4100()
        {
            try
            {
                // Device 49218, PID_RM4100 (665), type HID_DEVICE_RM2.
                NotifyConnectHidDevice(49218, PID_RM4100, VENDOR_ID_MINOZA, HID_DEVICE_RM2);
                act_hardware = 2000;
                LogTextEvent(richtextbox_console, Color.White, "RM4100 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // RM-4110
        private int connect_RM4110()
        {
            try
            {
                // Device 49219, PID_RM4110 (666), type HID_DEVICE_RM2.
                NotifyConnectHidDevice(49219, PID_RM4110, VENDOR_ID_MINOZA, HID_DEVICE_RM2);
                act_hardware = 2100;
                LogTextEvent(richtextbox_console, Color.White, "RM4110 connected");
                return 1;
            }
            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DS-5000
        private int connect_DS_5000()
        {
            try
            {

                // Waits 1 s before the first check_drives call, makes up to 5 tries 1 s apart, and
                // waits another 1 s after registering. That is about 3 s when the drive is found
                // at once and about 6 s when it never appears, all on thread_codes, so no other
                // code is polled meanwhile.
                System.Threading.Thread.Sleep(1000);
                LogTextEvent(richtextbox_console, Color.White, "DS-5000 connected .. checking client drives");
                int i = 0;
                string dvrDrivePath = "";
                for (; i < max_dvr_attempt && (dvrDrivePath == ""); i++)
                {
                    dvrDrivePath = check_drives();
                    System.Threading.Thread.Sleep(1000);
                }

                if (dvrDrivePath != "")
                {
                    LogTextEvent(richtextbox_console, Color.White, "DS-5000 connected on drive: " + dvrDrivePath);
                    // Registers device 49207 with PID_DS5000 and the found path. act_hardware is
                    // set to 300 only after this call, so a failed search leaves it at 0.
                    NotifyConnectDvrDevice(49207, PID_DS5000, VENDOR_ID_MINOZA, dvrDrivePath);
                    System.Threading.Thread.Sleep(1000);
                    act_hardware = 300;
                    return 1;
                }
                else
                {
                    LogTextEvent(richtextbox_console, Color.Orange, "Warning: DS-5000 connected but no drive could be found .. check Client-Settings");
                    // Nothing was registered, so the button event that follows, if any, goes to
                    // 49207 without a registration, and the next code of this group searches
                    // again.
                    return -2;
                }
            }

            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }

        // DS-3400
        private int connect_DS_3400()
        {

            try
            {

                // Same timing as connect_DS_5000: about 3 s on success and about 6 s on failure.
                System.Threading.Thread.Sleep(1000);
                LogTextEvent(richtextbox_console, Color.White, "DS-3400 connected .. checking client drives");
                int i = 0;
                string dvrDrivePath = "";
                for (; i < max_dvr_attempt && (dvrDrivePath == ""); i++)
                {
                    dvrDrivePath = check_drives();
                    System.Threading.Thread.Sleep(1000);
                }

                if (dvrDrivePath != "")
                {
                    LogTextEvent(richtextbox_console, Color.White, "DS-3400 connected on drive: " + dvrDrivePath);
                    // Device 49600, PID_DS3400 (564); act_hardware becomes 600.
                    NotifyConnectDvrDevice(49600, PID_DS3400, VENDOR_ID_MINOZA, dvrDrivePath);
                    System.Threading.Thread.Sleep(1000);
                    act_hardware = 600;
                    return 1;
                }
                else
                {
                    LogTextEvent(richtextbox_console, Color.Orange, "Warning: DS-3400 connected but no drive could be found .. check Client-Settings");
                    return -2;
                }
            }

            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }
        
        // DS-7000, DS-3500 and DS-5500
        private int connect_DS_7000()
        {
            try
            {

                // Same timing as connect_DS_5000. This helper is called for the 1000, 1100 and
                // 1200 groups.
                System.Threading.Thread.Sleep(1000);
                LogTextEvent(richtextbox_console, Color.White, "DS-7000 connected .. checking client drives");
                int i = 0;
                string dvrDrivePath = "";
                for (; i < max_dvr_attempt && (dvrDrivePath == ""); i++)
                {
                    dvrDrivePath = check_drives();
                    System.Threading.Thread.Sleep(1000);
                }

                if (dvrDrivePath != "")
                {
                    LogTextEvent(richtextbox_console, Color.White, "DS-7000 connected on drive: " + dvrDrivePath);
                    // Device 49601 and PID_DS7000 (591) for all three groups. act_hardware becomes
                    // 1000 whichever group made the call.
                    NotifyConnectDvrDevice(49601, PID_DS7000, VENDOR_ID_MINOZA, dvrDrivePath);
                    System.Threading.Thread.Sleep(1000);
                    act_hardware = 1000;
                    return 1;
                }
                else
                {
                    LogTextEvent(richtextbox_console, Color.Orange, "Warning: DS-7000 connected but no drive could be found .. check Client-Settings");
                    return -2;
                }
            }

            catch (Exception e)
            {
                LogTextEvent(richtextbox_console, Color.Red, "ERROR: " + e.Message);
                return -1;
            }
        }
        #endregion

        #region "some additional Stuff"
        #region "notification menu to close the application"

        /// <summary>
        /// Restores the minimised window from the tray menu. Because ShowInTaskbar is false, the
        /// tray icon is the way to bring the window back.
        /// </summary>
        private void showMessageWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Normal;
        }

        /// <summary>
        /// Set only by the exit menu handler and the 0x0700 handler. While it is false, every close
        /// request just minimises the window.
        /// </summary>
        private bool f_close;

        private void OALXSVD_WND_FormClosing(object sender, FormClosingEventArgs e)
        {


            // CloseReason is not checked, so every close that is not preceded by f_close = true is
            // cancelled and the window is minimised. The worker threads keep running.
            if (!f_close)
            {
                e.Cancel = true;
                WindowState = FormWindowState.Minimized;
            }

        }

        #endregion
        /// <summary>
        /// Appends a time-stamped, coloured line to the console box. It is called from the UI
        /// thread and from both worker threads. Off the UI thread it queues itself with BeginInvoke
        /// and returns at once, so the workers never wait for the UI. The text "Clear" empties the
        /// box instead of being logged.
        /// </summary>
        public void LogTextEvent(RichTextBox TextEventLog, Color TextColor, string EventText)
        {
            try
            {
                if (TextEventLog.InvokeRequired)
                {
                    // BeginInvoke needs the box's window handle. The worker threads start from
                    // Load, which runs only after the handle exists.
                    TextEventLog.BeginInvoke(new Action(() =>
                    {
                        LogTextEvent(TextEventLog, TextColor, EventText);
                    }));
                    return;
                }
                // 12-hour clock with an AM/PM marker, for example "03:07:42 PM - ". No date is
                // written.
                string strDate = DateTime.Now.ToString("hh:mm:ss tt") + " - ";

                // Moving the selection to the end makes SelectionColor apply to the text appended
                // next, so each line keeps its own colour.
                TextEventLog.SelectionStart = TextEventLog.Text.Length;
                TextEventLog.SelectionColor = TextColor;

                // Exact match only; "clear" in any other case is logged as ordinary text.
                if (EventText == "Clear")
                {
                    TextEventLog.Clear();
                }
                else if (TextEventLog.Lines.Length == 0)
                {
                    // The first line is written as text, scroll, then newline; later lines get the
                    // newline in the same append. Both orders leave the caret after a line break.
                    TextEventLog.AppendText(strDate + EventText);
                    TextEventLog.ScrollToCaret();
                    TextEventLog.AppendText(Environment.NewLine);
                }
                else
                {
                    TextEventLog.AppendText(strDate + EventText + Environment.NewLine);
                    TextEventLog.ScrollToCaret();
                }
            }
            catch (Exception ex)
                {
                    // Any failure while writing, for example a box that has been disposed, is
                    // shown in a message box instead of reaching the caller.
                    MessageBox.Show(ex.Message);
                }

        }
        #region "Exit Menu"
        /// <summary>
        /// Tray menu exit. It aborts both worker threads before closing, so neither keeps polling
        /// the channel or the drives while the form is torn down.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // A thread field is null when its start path never ran: thread_codes in manual mode,
            // and both fields after a failed rdp open. The null checks cover those cases.
            if (thread_drv != null) thread_drv.Abort();
            if (thread_codes != null) thread_codes.Abort();

            // f_close must be set before Close, or OALXSVD_WND_FormClosing cancels the close and only
            // minimises the window.
            f_close = true;
            this.Close();
            // Ends the message loop after Close. The aborted threads are not joined.
            Application.Exit();
        }

        /// <summary>
        /// Lets a window message numbered 0x0700 shut the program down the same way as the exit
        /// menu item. All other messages go straight to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case 0x0700:

                    if (thread_drv != null) thread_drv.Abort();
                    if (thread_codes != null) thread_codes.Abort();

                    f_close = true;
                    this.Close();
                    Application.Exit();

                    break;
            }
            // Also runs for 0x0700, after Close and Application.Exit have been requested.
            base.WndProc(ref m);
        }

        #endregion
        #endregion

        #region "Form designer code"

        /// <summary>
        /// Container that owns trayIcon and trayMenu; Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tray icon with trayMenu as its context menu. It is visible from start-up and is the way
        /// to reach the form, since the form starts minimised and does not appear on the taskbar.
        /// </summary>
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip trayMenu;
        private System.Windows.Forms.ToolStripMenuItem showMessageWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// Docked log view. LogTextEvent is the only method in this class that writes to it.
        /// </summary>
        private System.Windows.Forms.RichTextBox richtextbox_console;

        /// <summary>
        /// Disposes the designer container, which also removes the tray icon and its menu.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		/// <summary>
		/// Designer-built layout. The form starts minimised with ShowInTaskbar false, hooks
		/// FormClosing and Load, and wires the two tray menu items. Load is what starts the worker
		/// threads, so changes to this event wiring change start-up behaviour.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OALXSVD_WND));
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showMessageWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.richtextbox_console = new System.Windows.Forms.RichTextBox();
            this.trayMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // trayIcon
            // 
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "Minoza Linux ServerVD";
            this.trayIcon.Visible = true;
            // 
            // trayMenu
            // 
            this.trayMenu.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showMessageWindowToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.trayMenu.Name = "trayMenu";
            this.trayMenu.Size = new System.Drawing.Size(242, 56);
            // 
            // showMessageWindowToolStripMenuItem
            // 
            this.showMessageWindowToolStripMenuItem.Name = "showMessageWindowToolStripMenuItem";
            this.showMessageWindowToolStripMenuItem.Size = new System.Drawing.Size(241, 26);
            this.showMessageWindowToolStripMenuItem.Text = "Show Message Window";
            this.showMessageWindowToolStripMenuItem.Click += new System.EventHandler(this.showMessageWindowToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(241, 26);
            this.exitToolStripMenuItem.Text = "Close Application";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // richtextbox_console
            // 
            this.richtextbox_console.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.richtextbox_console.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richtextbox_console.Location = new System.Drawing.Point(0, 0);
            this.richtextbox_console.Name = "richtextbox_console";
            this.richtextbox_console.Size = new System.Drawing.Size(815, 337);
            this.richtextbox_console.TabIndex = 1;
            this.richtextbox_console.Text = "";
            this.richtextbox_console.UseWaitCursor = true;
            // 
            // OALXSVD_WND
            // 
            this.AccessibleName = "OALXSVD_WND";
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(815, 337);
            this.Controls.Add(this.richtextbox_console);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OALXSVD_WND";
            this.ShowInTaskbar = false;
            this.Text = "OALXSVD_WND";
            this.UseWaitCursor = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OALXSVD_WND_FormClosing);
            this.Load += new System.EventHandler(this.OALXSVD_WND_Load);
            this.trayMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
