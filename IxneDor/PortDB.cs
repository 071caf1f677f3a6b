using System.Xml;
using System.Collections.Generic;

namespace IxneDor{
  /// <summary>
  ///  規定するポートタイプの Flag
  /// </summary>
  public enum RalleMexPortsType{
    /// <summary>
    /// Each member is a single bit, so a set of port types is tested with a bitwise AND against
    /// these values.
    /// </summary>
    serialReal     = 0x00000001, //!< 本物のシリアルポート
    serialVirtual  = 0x00000002, //!< 仮想シリアルポート
    parallel       = 0x00000004, //!< パラレルポート
    tcp            = 0x00000008, //!< TCP
    usbPrinterClass= 0x00000010, //!< USB(プリンタクラス)ポート
    usbVender      = 0x00000020, //!< USB(ベンダークラス)ポート

    /// <summary>
    /// VPEで使われるポート
    /// </summary>
    vpeUse = tcp | usbPrinterClass | usbVender,

    /// <summary>
    /// ﾍﾞﾝﾀﾞｰｸﾗｽを外したPortType
    /// </summary>
    vpeUseWithoutVender = tcp | usbPrinterClass,

    none = 0, //!< なし
    allWithoutVender = serialReal | parallel | tcp | usbPrinterClass,
    /// <summary>
    /// Holds every bit from serialReal to usbVender except the virtual serial bit, 0x02, so 0xFF
    /// minus 0x02 gives 0xFD; allv adds that bit back.
    /// </summary>
    all = 0x000000FD,
    allv = 0x000000FF, //!< 全て（ベンダークラス、JPOS用に見えないポートも全て含む
    /// <summary>
    /// Sets bit 0x100, which no named port type uses, on top of all; CanShow compares this value
    /// for equality to apply the receipt-only rule.
    /// </summary>
    jposUse = 0x000001FD, //!< Jpos
    /// <summary>
    /// Lists the ports under the names the OPOS register reads (IxneDor.ToOposPortName). The names
    /// below that only the OPOS dialogs use (All, SERIAL, PARALLEL, OP...) carry this bit.
    /// </summary>
    oposNames = 0x00000200,

    /// <summary>
    /// The names below are the ones the port strip and the OPOS/JavaPOS dialogs use. Each one
    /// stands for the bits above that list the same ports; serialVirtual is the bit under which
    /// CanShow lists any port name the other bits do not take.
    /// </summary>
    None = none,
    LPT = parallel,
    COM = serialReal,
    USB = usbPrinterClass | usbVender,
    Bluetooth = serialVirtual,
    EthernetTCP = tcp,

    All = all | oposNames,
    Parallel = parallel,
    Serial = serialReal,
    LAN = tcp,
    TCPIP = tcp,
    TCPIPNoLPR = tcp,
    BluetoothSocket = serialVirtual,
    BluetoothRFCOMM = serialVirtual,

    SERIAL = serialReal | oposNames,
    PARALLEL = parallel | oposNames,
    /// <summary>
    /// The two bits of all (0x40 and 0x80) that no port kind above uses, so that
    /// All - IP_ThinClient - COM_NETWORK stays a subset of All. CanShow lists nothing for them.
    /// </summary>
    IP_ThinClient = 0x00000040,
    COM_NETWORK = 0x00000080,
    COMType = serialReal,
    TCPType = tcp,
    BluetoothType = serialVirtual,
    OPCOMType = serialReal | oposNames,
    OPUSBType = usbPrinterClass | oposNames, //!< USB printer class ports, which have no OPOS name; the vendor class is RalleMexPortsTypeEx.OPOSUSBType
    OPTCPType = tcp | oposNames,
    OPBluetoothType = serialVirtual | oposNames,
    FireWire = serialVirtual //!< shown like any other port name no bit above takes
  }

  public class PortDB : XmlDocument
  {
    private string configFilePath;
    private string modelName;
    private List<PortInfo> ports = new List<PortInfo>();

    public PortDB(){
      configFilePath = "";
      modelName = "";
    }

    /// <summary>
    /// An empty file name returns early and leaves configFilePath and modelName null, not empty.
    /// </summary>
    public PortDB(string filename, string model){
      if (filename == "")
        return;
      // This resolves to the one-argument Load, which has an empty body, so this constructor reads
      // no XML.
      this.Load(filename);
      configFilePath = filename;
      modelName = model;
    }

    /// <summary>
    /// This hides XmlDocument.Load(string), so any call through a PortDB reference with one
    /// argument loads nothing.
    /// </summary>
    public void Load(string ignore)
    {
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="filename"></param>
    /// <param name="model"></param>
    public void Load(string filename, string model)
    {
      try	{
        configFilePath = filename;
        modelName = model;
        // Clearing the resolver stops the file from pulling in external DTDs or entities.
        XmlResolver = null;
        base.Load(filename);
      }
      catch (XmlException ){ }
    }

    public string GetForwardingPort(string portName){
      // Drops everything up to the first colon, so "usbprn:Q1" becomes "Q1"; with no colon,
      // IndexOf gives -1 and the whole name is kept.
      string target = portName.Substring(portName.IndexOf(':') + 1);
      string usbprn = "usbprn:";
      usbprn += target;
      string forwer = "";
      // This searches the list filled by the last LoadDisplayPortNames call; before that call it
      // always returns an empty string.
      foreach(PortInfo port in this.ports){
        if(port.portName == usbprn){
          return port.portForwardingName;
        }
      }
      return forwer;
    }

    public PortInfo GetLPT1Name(string modelName)
    {
      PortInfo info = null;

      //コンフィグファイルロード
      try{
        // Clears the earlier content before reloading, so repeated calls never stack up nodes.
        RemoveAll();
        this.Load(configFilePath, modelName);

        //ルートエレメントを取得
        XmlNodeList nodeList =
          this.SelectNodes("/ConfigSetting/PortList").Item(0).ChildNodes;
        foreach (XmlNode node in nodeList){

          //ポートの種類を取得
          try{
            XmlNode pnNode = node.SelectSingleNode("portName");
            if (pnNode == null)
              continue; //tcpなどのポートはportNameがない

            //INIの読み込みでlpt1を見つけられなかったので、小文字に変更して比較
            string text_ = pnNode.InnerText.ToLower();
            // Only the first match is used; "LPT10" would also match this prefix.
            if (text_.StartsWith("lpt1")){
              info = new PortInfo("lpt", pnNode.InnerText, "", "", "");
              break;
            }
          }
          catch (System.NullReferenceException){ }
        }
      }
      catch (System.NullReferenceException){ }
      catch (XmlException ){ }
      catch (System.ArgumentException){ }
      catch (System.IO.IOException){ }

      return info;
    }

    public List<PortInfo> GetEthernetPortNames(string modelName_)
    {
      List<PortInfo> etherPorts = new List<PortInfo>();

      //コンフィグファイルロード
      try
      {
        RemoveAll();
        this.Load(configFilePath, modelName_);

        //ルートエレメントを取得
        XmlNodeList nodeList =
          this.SelectNodes("/ConfigSetting/PortList").Item(0).ChildNodes;
        foreach (XmlNode node in nodeList)
        {
          //ポートの種類を取得
          try
          {
            XmlNode pnNode = node.SelectSingleNode("portName");
            XmlNode pmNode = node.SelectSingleNode("ModelName");
            if (pnNode == null || pmNode == null)
              continue; //tcpならportNameがないので。

            //INIの読み込みでlpt1を見つけられなかったので、小文字に変更して比較
            string text_ = pnNode.InnerText.ToLower();
            if (text_.StartsWith("tcp"))
            {
              //Pro224__Pr200などがあるので分「アンダーバー」で分目ないといけない。
              foreach (string name in modelName_.Split('_'))
              {
                if (pmNode.InnerText.Contains(name))
                {
                  etherPorts.Add(new PortInfo("tcp", pnNode.InnerText, "", modelName_, ""));
                  break;
                }
              }
            }
          }
          catch (System.NullReferenceException) { }
        }
      }
      catch (System.NullReferenceException) { ;}
      catch (XmlException) { }
      catch (System.ArgumentException) { }
      catch (System.IO.IOException) { }

      return etherPorts;
    }

    public List<PortInfo> LoadDisplayPortNames(RalleMexPortsType types_, string modelName_)
    {
      try
      {
        RemoveAll();
        ports.Clear();
        // This reloads with the modelName_ argument, which Load stores in the field that CanShow
        // filters on.
        this.Load(configFilePath, modelName_);

        //ルートエレメントを取得
        XmlNodeList nodeList =
          this.SelectNodes("/ConfigSetting/PortList").Item(0).ChildNodes;
        foreach (XmlNode node in nodeList)
        {
          //ポートの種類を取得
          try
          {
            XmlNode pnNode = node.SelectSingleNode("portName");
            XmlNode pnNumNode = node.SelectSingleNode("portNumber");
            // A missing portNumber or portForwarding node becomes an empty string. A missing
            // portName throws inside CanShow and the entry is skipped.
            string pnNum = (pnNumNode != null) ? pnNumNode.InnerText : "";
            XmlNode modelNode = node.SelectSingleNode("ModelName");
            string LoadModelName = (modelNode != null) ? modelNode.InnerText : "";
            XmlNode pfNode = node.SelectSingleNode("portForwarding");
            string pfName = (pfNode != null) ? pfNode.InnerText : "";
            //表示するポートか確認
            if (!CanShow(types_, pnNode.InnerText, LoadModelName))
              continue;
            // This is the six-argument PortInfo overload; the fifth value, the station, is always
            // empty here.
            ports.Add(new PortInfo("", pnNode.InnerText, pnNum, (modelNode == null) ? "" : modelNode.InnerText, "", pfName));
          }
          catch (System.NullReferenceException) { ;}
        }
      }
      catch (System.ArgumentException)
      {/*APA用にポートを選択させない*/; }
      catch (System.NullReferenceException) { ;}
      catch (XmlException) { /*ポートを表示させない*/ }
      catch (System.IO.IOException) { }

      // Returns the shared field itself, so later loads clear and refill the list the caller
      // holds.
      return ports;
    }


    /// <summary>
    /// The modelName_ argument is the ModelName text from the file entry. The field modelName is
    /// the model chosen in the UI.
    /// </summary>
    private bool CanShow(RalleMexPortsType types_, string name_, string modelName_)
    {
      string name = name_.ToLower();

      //パラレル
      if (((types_ & RalleMexPortsType.parallel) != 0) && (name.StartsWith("lpt")))
        return true;

      //TCP/IP
      if (((types_ & RalleMexPortsType.tcp) != 0) && (name.StartsWith("tcp"))){
        if (modelName == "")
          return true;

        //TSP600_300_IIでもモデル名は「TSP600_300_II_」なので分割も必要。
        foreach (string modelPart in modelName.Split('_'))
        {
          // The loop returns on its first pass, so only the part before the first underscore is
          // compared.
          return modelName_.Contains(modelPart);
        }
      }

      //USB（どらいばあポートは型式が含まれているもののみ）
      if (((types_ & RalleMexPortsType.usbPrinterClass) != 0) && (name.StartsWith("usbprn")))
      {
        if (modelName == "")
          return true;

        //TSP600_300_IIでもモデル名は「TSP600_300_II_」なので分割も必要。
        foreach (string modelPart in modelName.Split('_'))
        {
          //はじめの型名 and USB
          if (modelName_.Contains(modelPart))
          {
            // Equality rather than a bit test, so the receipt-only filter applies only when
            // exactly jposUse is passed.
            if (types_ == RalleMexPortsType.jposUse)
            {
              //JPOSの場合、レシート以外は弾く
              //ポート番号を取得
              string port = name_.Substring(name_.LastIndexOf(":") + 1);

              //対応ポートを取得
              PortInfo port2 = PrinterDriverPort.GetPortName(port, modelPart);
              return (port2.station == "receipt");
            }
            else
            {
              return true;
            }
          }
          // Returns after the first part too, so a later underscore segment is never tried.
          return false;
        }
      }

      //USB（ベンダークラスポート）
      if (((types_ & RalleMexPortsType.usbVender) != 0) && (name.StartsWith("usbven")))
        return true;

      //本物のシリアルポート
      if (((types_ & RalleMexPortsType.serialReal) != 0) && (name.StartsWith("com")))
        return true;

      //仮想のシリアルポート
      if ((types_ & RalleMexPortsType.serialVirtual) != 0)
      {
        // Any name not taken above is shown when this bit is set, with no prefix check.
        return true;
      }

      return false;
    }

    /// <summary>
    /// ポート名からポートのインデックスを取得する
    /// </summary>
    /// <param name="name_">ポート名</param>
    /// <returns>見つかった場合はポートのインデックスを、見つからなかった場合は-1を返す</returns>
    public int RetrievePortName(string name_, bool maskVirtualPorts)
    {
      List<string> virtualPortNames = new List<string>();
      // With masking on, virtual ports are skipped and not counted, so the index matches a list
      // with those ports left out.
      if (maskVirtualPorts)
      {//仮想ポートを検索対象から外す
        virtualPortNames = ExSerialPort.GetVirtualPortName();
      }

      bool isMatched;
      int count = 0;
      foreach (PortInfo info in ports)
      {
        isMatched = true;

        //仮装ポートを検索対象から外す
        if (maskVirtualPorts)
        {
          foreach (string portName in virtualPortNames)
          {
            if (portName == info.portName)
            {
              isMatched = false;//マッチしない
              break;
            }
          }
        }

        //ポートを見つける
        if (isMatched)
        {
          if (info.portName == name_)
          {
            return count;
          }
          count++;                  //引っかかったポートを数える
        }
      }
      return -1;
    }
  }
}
