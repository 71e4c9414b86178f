using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;
using Extensions.Collections;
using LanraTro.Rcb4.Ics;
using LanraTro.Rcb4.Ports;

namespace LanraTro.Rcb4
{
	/// <summary>
	/// The project: the board's settings, its servos and motions, and the port to the board.
	/// Saved and loaded as a project file with XmlSerializer.
	/// </summary>
	[XmlInclude(typeof(ServoItem))]
	[XmlInclude(typeof(Motion))]
	[XmlInclude(typeof(PriorityMotion))]
	public class Rcb4
	{
		/// <summary>
		/// Peripheral values a priority motion can watch: the AD entries are PIO bit masks, the
		/// ICS3 entries RAM addresses with bit 14 set, None means no port.
		/// </summary>
		public enum PeripheralPorts
		{
			AD0 = 0x001,
			AD1 = 0x002,
			AD2 = 0x004,
			AD3 = 0x008,
			AD4 = 0x010,
			AD5 = 0x020,
			AD6 = 0x040,
			AD7 = 0x080,
			AD8 = 0x100,
			AD9 = 0x200,
			ICS3PowerVoltage_4000 = 0x4022,
			ICS3PowerTemperature_4004 = 0x4024,
			ICS3Servo_4008 = 0x4026,
			ICS3Servo_400C = 0x4028,
			ICS3Servo_4010 = 0x402A,
			ICS3Servo_4014 = 0x402C,
			ICS3Servo_4018 = 0x402E,
			ICS3Servo_401C = 0x4030,
			ICS3Servo_4020 = 0x4032,
			ICS3Servo_4024 = 0x4034,
			ICS3Servo_4028 = 0x4036,
			None = 0xFFFF,
		}

		/// <summary>Servo slots of the board, ids 0 to 34.</summary>
		public const int ServoCount = 35;
		/// <summary>RAM address of the AD reference words; the AD values follow at 0x22.</summary>
		public const int AdReferenceAddress = 0x0C;
		/// <summary>RAM address of the AD value words.</summary>
		public const int AdValueAddress = 0x22;
		/// <summary>ROM address of the final Return, the startup target when no motion is set.</summary>
		public const int NoMotionAddress = 0x3CB80;
		/// <summary>ROM address of motion slot 0; slot i is at FirstMotionAddress + MotionSlotSize * i.</summary>
		public const int FirstMotionAddress = 0xB80;
		/// <summary>Bytes of ROM per motion slot.</summary>
		public const int MotionSlotSize = 0x800;
		/// <summary>Read timeout (ms) of the port the project makes for itself.</summary>
		public const int DefaultReadTimeout = 1000;

		private static readonly string[] adPortNames = { "BAT", "AD1", "AD2", "AD3", "AD4", "AD5", "AD6", "AD7", "AD8", "AD9", "AD10" };
		private static readonly string[] timerNames = { "Timer0", "Timer1", "Timer2", "Timer3" };

		private SerialPort comPort;
		private CONFIG config = new CONFIG(0, 2);
		private string name = "Project";
		private string projectTitle = string.Empty;
		private string path = string.Empty;
		private string pictureFileName = string.Empty;
		private Point dialogLocation = Point.Empty;
		private Font displayFont = Control.DefaultFont;
		private bool useExitButtonAsOkButton;
		private bool isModified;
		private bool isSynchronize;
		private NameObjectCollection servoConfigParams = new NameObjectCollection();
		private NameObjectCollection motionDataCollection = new NameObjectCollection();
		private NameObjectCollection priorityMotionCollection = new NameObjectCollection();
		private StringList linkFileList = new StringList();
		private Dictionary<int, int> homePosition = new Dictionary<int, int>();
		private Image backgroundImage;
		private PIO pioPort = new PIO(0x38, 2);
		private PortBase adcReference = new PortBase("AdcReference", AdReferenceAddress, 22);
		private KRI3 kri3 = new KRI3(0x34C, 11);
		private int startupMotionAddress;

		/// <summary>
		/// New project with the 35 servo slots unused.
		/// </summary>
		public Rcb4()
		{
			for (int i = 0; i < ServoCount; i++)
			{
				ServoItem servo = new ServoItem("Servo" + i.ToString("00"), (byte)i);
				servo.Mode = ICSBase.Modes.Stop;
				servoConfigParams.Add(servo.Name, servo);
			}
		}

		#region Project file
		/// <summary>
		/// Writes the project to fileName.
		/// </summary>
		public void Save(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Rcb4));
			using (StreamWriter writer = new StreamWriter(fileName))
			{
				serializer.Serialize(writer, this);
			}
			path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(fileName));
			isModified = false;
		}

		/// <summary>
		/// Reads a project written by Save.
		/// </summary>
		public static Rcb4 Load(string fileName)
		{
			XmlSerializer serializer = new XmlSerializer(typeof(Rcb4));
			Rcb4 project;
			using (StreamReader reader = new StreamReader(fileName))
			{
				project = (Rcb4)serializer.Deserialize(reader);
			}
			project.path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(fileName));
			return project;
		}
		#endregion

		#region Board
		/// <summary>
		/// Port to the board, at the baud rate of Config unless one is set.
		/// </summary>
		[XmlIgnore]
		public SerialPort ComPort
		{
			get
			{
				if (comPort == null)
				{
					comPort = new SerialPort();
					comPort.BaudRate = (int)config.Baudrate;
					comPort.ReadTimeout = DefaultReadTimeout;
				}
				return comPort;
			}
			set { comPort = value; }
		}

		/// <summary>
		/// Copy of the board's CONFIG (RAM 0x0000-0x0001).
		/// </summary>
		public CONFIG Config
		{
			get { return config; }
			set { config = value; }
		}

		/// <summary>
		/// Command that stops the board's program: CONFIG with running from EEPROM switched off.
		/// </summary>
		public byte[] Suspend()
		{
			CONFIG cf = new CONFIG(config);
			cf.EnableRunEeprom = CONFIG.OptEnable.Disable;
			return Command.MoveComToRam(0, cf.Bytes);
		}

		/// <summary>
		/// Command that restarts it: CONFIG with running from EEPROM switched on.
		/// </summary>
		public byte[] Resume()
		{
			CONFIG cf = new CONFIG(config);
			cf.EnableRunEeprom = CONFIG.OptEnable.Enable;
			return Command.MoveComToRam(0, cf.Bytes);
		}

		/// <summary>
		/// PIO direction image (RAM 0x38).
		/// </summary>
		public PIO PioPort
		{
			get { return pioPort; }
			set { pioPort = value; }
		}

		/// <summary>
		/// The 11 AD reference words (RAM 0x0C).
		/// </summary>
		public PortBase AdcReference
		{
			get { return adcReference; }
			set { adcReference = value; }
		}

		/// <summary>
		/// Receiver block (RAM 0x34C).
		/// </summary>
		public KRI3 Kri3
		{
			get { return kri3; }
			set { kri3 = value; }
		}

		/// <summary>
		/// When set, edits are sent to the board at once.
		/// </summary>
		[XmlIgnore]
		public bool IsSynchronize
		{
			get { return isSynchronize; }
			set { isSynchronize = value; }
		}
		#endregion

		#region Project
		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		/// <summary>
		/// Title written to the board, at most 32 ASCII characters.
		/// </summary>
		public string ProjectTitle
		{
			get { return projectTitle; }
			set { projectTitle = value; }
		}

		/// <summary>
		/// Folder of the project file.
		/// </summary>
		[XmlIgnore]
		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		[XmlIgnore]
		public bool IsModified
		{
			get { return isModified; }
			set { isModified = value; }
		}

		/// <summary>
		/// Servos keyed by name; the order is the slot order.
		/// </summary>
		[XmlIgnore]
		public NameObjectCollection ServoConfigParams
		{
			get { return servoConfigParams; }
			set { servoConfigParams = value; }
		}

		/// <summary>
		/// ServoConfigParams in order, for the project file (a new project already holds servos,
		/// which the file's servos replace).
		/// </summary>
		public ServoItem[] Servos
		{
			get { return Array.ConvertAll(servoConfigParams.AllValues, v => (ServoItem)v); }
			set
			{
				servoConfigParams = new NameObjectCollection();
				foreach (ServoItem servo in value) servoConfigParams.Add(servo.Name, servo);
			}
		}

		public NameObjectCollection MotionDataCollection
		{
			get { return motionDataCollection; }
			set { motionDataCollection = value; }
		}

		/// <summary>
		/// Keys "0" to "2": low-voltage motions; "3" to "12": priority motions.
		/// </summary>
		public NameObjectCollection PriorityMotionCollection
		{
			get { return priorityMotionCollection; }
			set { priorityMotionCollection = value; }
		}

		/// <summary>
		/// Recently used link files.
		/// </summary>
		public StringList LinkFileList
		{
			get { return linkFileList; }
			set { linkFileList = value; }
		}

		/// <summary>
		/// Home pose: key -1 is the frame count, every other key a device number with its position.
		/// </summary>
		[XmlIgnore]
		public Dictionary<int, int> HomePosition
		{
			get { return homePosition; }
		}

		/// <summary>
		/// HomePosition as key, value pairs, for the project file.
		/// </summary>
		public int[] HomePositionData
		{
			get
			{
				List<int> l = new List<int>();
				foreach (KeyValuePair<int, int> p in homePosition)
				{
					l.Add(p.Key);
					l.Add(p.Value);
				}
				return l.ToArray();
			}
			set
			{
				homePosition.Clear();
				for (int i = 0; i + 1 < value.Length; i += 2) homePosition[value[i]] = value[i + 1];
			}
		}

		/// <summary>
		/// ROM address of the motion run at power-up: 0 unset, NoMotionAddress for none.
		/// </summary>
		public int StartupMotionAddress
		{
			get { return startupMotionAddress; }
			set { startupMotionAddress = value; }
		}

		/// <summary>
		/// ROM address the startup program calls.
		/// </summary>
		public int GetStartupMotionAddress()
		{
			return startupMotionAddress == 0 ? NoMotionAddress : startupMotionAddress;
		}

		/// <summary>
		/// ROM address of the first motion slot (0xB80 + 0x800 per slot) that no motion uses.
		/// </summary>
		public int GetFreeMotionAddress()
		{
			List<int> used = new List<int>();
			foreach (Motion motion in motionDataCollection.AllValues) used.Add(motion.Address);
			int address = FirstMotionAddress;
			while (used.Contains(address)) address += MotionSlotSize;
			return address;
		}

		/// <summary>
		/// The servo named name, or null.
		/// </summary>
		public ServoItem GetServoData(string name)
		{
			return servoConfigParams[name] as ServoItem;
		}
		#endregion

		#region Display
		/// <summary>
		/// Robot picture behind the servo panels.
		/// </summary>
		[XmlIgnore]
		public Image BackgroundImage
		{
			get { return backgroundImage; }
			set { backgroundImage = value; }
		}

		/// <summary>
		/// File of BackgroundImage, empty for none.
		/// </summary>
		public string PictureFileName
		{
			get { return pictureFileName; }
			set { pictureFileName = value; }
		}

		/// <summary>
		/// Where PositionDialog was last; Empty centres it.
		/// </summary>
		public Point DialogLocation
		{
			get { return dialogLocation; }
			set { dialogLocation = value; }
		}

		[XmlIgnore]
		public Font DisplayFont
		{
			get { return displayFont; }
			set { displayFont = value ?? Control.DefaultFont; }
		}

		/// <summary>
		/// When set, closing a dialog by any way but Cancel means OK.
		/// </summary>
		public bool UseExitButtonAsOkButton
		{
			get { return useExitButtonAsOkButton; }
			set { useExitButtonAsOkButton = value; }
		}
		#endregion

		#region Names and addresses
		/// <summary>
		/// AD port names; index i is reference word 0x0C + 2i and value word 0x22 + 2i.
		/// </summary>
		public string[] GetADPortNames()
		{
			return (string[])adPortNames.Clone();
		}

		/// <summary>
		/// Name of the AD port whose value word is at address, or Resources.None.
		/// </summary>
		public string GetADPortName(int address)
		{
			int i = address - AdValueAddress;
			if (i >= 0 && i % 2 == 0 && i / 2 < adPortNames.Length)
				return adPortNames[i / 2];
			return LanraTro.Properties.Resources.None;
		}

		/// <summary>
		/// Address of the value word of the AD port named name.
		/// </summary>
		public int GetADAddressByADPortName(string name)
		{
			int i = Array.IndexOf(adPortNames, name);
			if (i < 0)
				throw new ArgumentException(name);
			return AdValueAddress + 2 * i;
		}

		/// <summary>
		/// Address of the reference word of the AD port named name, or -1.
		/// </summary>
		public int GetADRefAddressByADPortName(string name)
		{
			int i = Array.IndexOf(adPortNames, name);
			return i < 0 ? -1 : AdReferenceAddress + 2 * i;
		}

		/// <summary>
		/// Timer names; index i is the timer word 0x3C + 2i.
		/// </summary>
		public string[] GetTimerNames()
		{
			return (string[])timerNames.Clone();
		}
		#endregion
	}
}
