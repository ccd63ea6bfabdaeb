using System;

namespace TelvoLor
{
  /// <summary>
  /// Serializable object defining the network settings: addresses, ports, serial numbers and
  /// configuration IDs of the sonars, the sims, the GUI and the data streams.
  /// </summary>
  [Serializable]
  public class NetworkSettings
  {
    /// <summary>
    /// Constructor. Every string starts non-null and every address on this machine's loopback:
    /// the GUI and its data streams on 127.0.0.1, head 1 and its sim on 127.0.0.2, head 2 and its
    /// sim on 127.0.0.3. The subnet mask 255.0.0.0 keeps the discovery broadcast on loopback.
    /// An empty serial number means no device is known yet, so no configuration is sent to it.
    /// </summary>
    public NetworkSettings()
    {
      Subnet_IP = "255.0.0.0";
      Gateway_IP = "127.0.0.1";
      INS_IP = "127.0.0.1";

      Sonar1_IP = "127.0.0.2";
      Sonar1_Port = 65500;
      Sonar1_SerialNumber = "";
      Sim1_IP = "127.0.0.2";
      Sim1_Port = 65520;
      Sim1_SerialNumber = "";
      Sonar2_IP = "127.0.0.3";
      Sonar2_Port = 65500;
      Sonar2_SerialNumber = "";
      Sim2_IP = "127.0.0.3";
      Sim2_Port = 65520;
      Sim2_SerialNumber = "";

      Gui1_IP = "127.0.0.1";
      Gui1_Port = 65400;
      Gui2_IP = "127.0.0.1";
      Gui2_Port = 65410;
      Bathy1_IP = "127.0.0.1";
      Bathy1_Port = 65420;
      Bathy2_IP = "127.0.0.1";
      Bathy2_Port = 65430;
      Snippets1_IP = "127.0.0.1";
      Snippets1_Port = 65440;
      Snippets2_IP = "127.0.0.1";
      Snippets2_Port = 65450;
      WC1_IP = "127.0.0.1";
      WC1_Port = 65460;
      WC2_IP = "127.0.0.1";
      WC2_Port = 65470;

      ISP_Head_IP = "127.0.0.2";
      ISP_Head_Port = 65300;
      ISP_Head_SerialNumber = "";
      ISP_Sim_IP = "127.0.0.2";
      ISP_Sim_Port = 65320;
      ISP_Sim_SerialNumber = "";
      ISP_Gui_IP = "127.0.0.1";
      ISP_Gui_Port = 65480;
    }

    /// <summary>
    /// Subnet mask
    /// </summary>
    public String Subnet_IP { get; set; }

    /// <summary>
    /// Gateway IP Address
    /// </summary>
    public String Gateway_IP { get; set; }

    /// <summary>
    /// INS IP Address
    /// </summary>
    public String INS_IP { get; set; }

    /// <summary>
    /// Sonar 1 IP Address, port, serial number and configuration ID
    /// </summary>
    public String Sonar1_IP { get; set; }
    public Int32 Sonar1_Port { get; set; }
    public String Sonar1_SerialNumber { get; set; }
    public Int32 Sonar1_ConfigID { get; set; }

    /// <summary>
    /// Sonar 2 IP Address, port, serial number and configuration ID
    /// </summary>
    public String Sonar2_IP { get; set; }
    public Int32 Sonar2_Port { get; set; }
    public String Sonar2_SerialNumber { get; set; }
    public Int32 Sonar2_ConfigID { get; set; }

    /// <summary>
    /// Sim 1 IP Address, port, serial number and configuration ID
    /// </summary>
    public String Sim1_IP { get; set; }
    public Int32 Sim1_Port { get; set; }
    public String Sim1_SerialNumber { get; set; }
    public Int32 Sim1_ConfigID { get; set; }

    /// <summary>
    /// Sim 2 IP Address, port, serial number and configuration ID
    /// </summary>
    public String Sim2_IP { get; set; }
    public Int32 Sim2_Port { get; set; }
    public String Sim2_SerialNumber { get; set; }
    public Int32 Sim2_ConfigID { get; set; }

    /// <summary>
    /// GUI IP Addresses and ports, one per head
    /// </summary>
    public String Gui1_IP { get; set; }
    public Int32 Gui1_Port { get; set; }
    public String Gui2_IP { get; set; }
    public Int32 Gui2_Port { get; set; }

    /// <summary>
    /// Bathy data IP Addresses and ports, one per head
    /// </summary>
    public String Bathy1_IP { get; set; }
    public Int32 Bathy1_Port { get; set; }
    public String Bathy2_IP { get; set; }
    public Int32 Bathy2_Port { get; set; }

    /// <summary>
    /// Snippets data IP Addresses and ports, one per head
    /// </summary>
    public String Snippets1_IP { get; set; }
    public Int32 Snippets1_Port { get; set; }
    public String Snippets2_IP { get; set; }
    public Int32 Snippets2_Port { get; set; }

    /// <summary>
    /// Water column data IP Addresses and ports, one per head
    /// </summary>
    public String WC1_IP { get; set; }
    public Int32 WC1_Port { get; set; }
    public String WC2_IP { get; set; }
    public Int32 WC2_Port { get; set; }

    /// <summary>
    /// ISP head, ISP sim and ISP GUI IP Addresses, ports and serial numbers
    /// </summary>
    public String ISP_Head_IP { get; set; }
    public Int32 ISP_Head_Port { get; set; }
    public String ISP_Head_SerialNumber { get; set; }
    public String ISP_Sim_IP { get; set; }
    public Int32 ISP_Sim_Port { get; set; }
    public String ISP_Sim_SerialNumber { get; set; }
    public String ISP_Gui_IP { get; set; }
    public Int32 ISP_Gui_Port { get; set; }
  }
}
