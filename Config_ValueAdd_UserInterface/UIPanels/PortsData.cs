using System;
using System.Collections.Generic;
using System.Windows;
using System.Xml;

namespace Config_ValueAdd_UserInterface.UIPanels
{
	/// <summary>
	/// 仮想ポート情報を管理するクラス
	/// </summary>
	public class PortsData : System.Xml.XmlDocument
	{
		/// <summary>
		/// XMLの開始点となる要素の指定
		/// </summary>
		private const string xml_top_element = "/configuration/PortEmulator";
		private StatusRequestType settingsTxt;
		
		/// <summary>
		/// 仮想ポート情報
		/// </summary>
		public List<PortData> nodes = new List<PortData>();

		/// <summary>
		/// constructor
		/// </summary>
		public PortsData()
		{
		}
		
		/// <summary>
		/// 設定ファイル読み込み
		/// </summary>
		/// <param name="filename">ファイル名</param>
		public override void Load(string filename)
		{		
			// Any failure while loading or parsing is swallowed, so a missing or corrupt file
			// leaves nodes empty (or partly filled) with no error reported.
			try
			{
				base.Load(filename);
				PutPortsData();
			}
			catch
			{
			}
		}

		/// <summary>
		/// 設定ファイル保存
		/// </summary>
		/// <param name="filename">ファイル名</param>
		public override void Save(string filename)
		{
			// 現バージョンの設定ファイルを作成しなおす
			try
			{
                // Reuse the existing PortEmulator element when the loaded document has one, so any
                // other content of the loaded file is written back as it was.
                XmlNode pe = this.SelectSingleNode(xml_top_element);
				if (pe == null)
				{
					// XMLファイル(document)ヘッダ生成
					XmlDeclaration xmldecl;
					xmldecl = CreateXmlDeclaration("1.0", "UTF-8", "yes");

					// XMLファイル(document)要素
					XmlElement top = CreateElement("configuration");

					// 上位のエレメント生成
					pe = CreateElement("PortEmulator");
					top.AppendChild(pe);			// 親エレメントに接続

					// Only reached when no PortEmulator element exists: the whole document is
					// discarded and rebuilt from a fresh configuration root.
					RemoveAll();
					AppendChild(top);
					// The declaration goes in front of the root because an XML declaration must be
					// the first node of the document.
					InsertBefore(xmldecl, top);
				}
				// Elementのクリア
				pe.RemoveAll();			// PortEmuratorの情報をクリア

				// エレメントの作成
				for (int i = 0; i < nodes.Count; i++)
				{
					// エレメントノードの作成
					XmlNode node = CreateNode(i, nodes[i]);
					// エレメントの追加
					pe.AppendChild(node);
				}
				// Write failures are passed on to the caller, so it can tell whether the file
				// was saved.
				base.Save(filename);
			}
			catch (Exception)
			{
				throw;
			}
		}
		
		/// <summary>
		/// エレメントを生成する
		/// </summary>
		/// <param name="no">組ナンバー</param>
		/// <param name="port">COMポートデータ</param>
		/// <returns></returns>
		private XmlNode CreateNode(int no, PortData port)
		{
			// 項目名の設定
			XmlText emulatedText	= CreateTextNode(port.inputPortName);			// Port Emulation name
			// With forwarding, "real" holds the forwarding port name and the output port moves to
			// the "forwarding" element; PutPortsData swaps them back on load.
			XmlText realText		= (port.forwardingPortName == "")			// Printer port  Forwarding
									? CreateTextNode(port.outputPortName)
									: CreateTextNode(port.forwardingPortName);
			XmlText emulationText	= CreateTextNode(port.emulation ?? "");			// Emulation
			// The settings value is read from the registry again for every pair rather than kept
			// from the loaded file; a name containing "tcp" also gets the zero-buffer flag.
			settingsTxt				= new StatusRequestType(port.outputPortName.Contains("tcp"));
			XmlText settingsText	= CreateTextNode(settingsTxt.Type);				// settings
			XmlText timeoutText		= CreateTextNode(port.timeout.ToString());		// timeout
			// portNumber is passed to CreateTextNode as a string.
			XmlText numberText		= CreateTextNode(port.portNumber);				// portNumber
			XmlText printerText		= CreateTextNode(port.printerModel);			// Printer moodel
			XmlText forwardText	= (port.forwardingPortName == "")			// forwarding Printer port
									? CreateTextNode("")
									: CreateTextNode(port.outputPortName);

			// "Settin"Element 作成
			XmlElement emulatedElement	= CreateElement("setting");
			emulatedElement.SetAttribute("name", "emulated");
			emulatedElement.SetAttribute("type", "string");
			emulatedElement.AppendChild(emulatedText);

			// "Settin"Element 作成
			XmlElement realElement		= CreateElement("setting");
			realElement.SetAttribute("name", "real");
			realElement.SetAttribute("type", "string");
			realElement.AppendChild(realText);

			// "Settin"Element 作成
			XmlElement emulationElement	= CreateElement("setting");
			emulationElement.SetAttribute("name", "emulation");
			emulationElement.SetAttribute("type", "string");
			emulationElement.AppendChild(emulationText);

			// "Settin"Element 作成
			XmlElement settingsElement	= CreateElement("setting");
			settingsElement.SetAttribute("name", "settings");
			settingsElement.SetAttribute("type", "string");
			settingsElement.AppendChild(settingsText);
			
			// "Settin"Element 作成
			XmlElement timeoutElement	= CreateElement("setting");
			timeoutElement.SetAttribute("name", "timeout");
			timeoutElement.SetAttribute("type", "uint32");
			timeoutElement.AppendChild(timeoutText);
			
			// "Settin"Element 作成
			XmlElement numberElement	= CreateElement("setting");
			numberElement.SetAttribute("name", "portNumber");
			numberElement.SetAttribute("type", "string");
			numberElement.AppendChild(numberText);

			// "Settin"Element 作成
			XmlElement printerElement	= CreateElement("setting");
			printerElement.SetAttribute("name", "printer model");
			printerElement.SetAttribute("type", "string");
			printerElement.AppendChild(printerText);
			
			// "Settin"Element 作成
			XmlElement forwardingElement	= CreateElement("setting");
			forwardingElement.SetAttribute("name", "forwarding");
			forwardingElement.SetAttribute("type", "string");
			forwardingElement.AppendChild(forwardText);
			
			// "Pair1" 等のElement 作成
			string pairName = "Pair" + no;
			XmlElement port_element = CreateElement(pairName);
			port_element.AppendChild(emulatedElement);
			port_element.AppendChild(realElement);
			port_element.AppendChild(emulationElement);
			port_element.AppendChild(settingsElement);
			port_element.AppendChild(timeoutElement);
			port_element.AppendChild(numberElement);
			port_element.AppendChild(printerElement);
			port_element.AppendChild(forwardingElement);

			return port_element;
		}

		/// <summary>
		/// 通信ポートの情報、エミュレーション、pollingの情報を取得する
		/// </summary>
		private void PutPortsData()
		{
			// 設定ファイルより読み込む値のデフォルト値の指定
			string emulated_		= "";
			string real_			= "";
			string emulation_		= "";
			string settings_		= "";
			string number_			= "";
			uint   timeout_			= 0;
			string printerModel_	= "";
			string forwardingPortName_		= "";
			string forwading_port_name_ = "";

			// Throws if the PortEmulator element is missing; Load catches that and the list stays
			// empty.
			XmlNodeList nodes = this.SelectNodes(xml_top_element).Item(0).ChildNodes;
			
			foreach (XmlNode nn in nodes)
			{
				try
				{
					// Only forwardingPortName_ is reset for each pair. The other fields keep the
					// previous pair's values when a pair lacks that setting.
					forwardingPortName_ = "";

					// Only the direct "setting" children of each pair are read, so the pair
					// element's own name (Pair0, Pair1, ...) is never checked.
					XmlNodeList elements = nn.SelectNodes("setting");

					foreach (XmlNode n in elements)
					{
						// A setting without a name attribute throws here, and the catch below
						// skips the whole pair.
						string name = n.Attributes["name"].InnerText;

						switch (name)
						{
							case "emulated":	// Port Emulation name
								emulated_ = n.InnerText;
								break;
							case "real":		// Printer port
								real_ = n.InnerText;
								break;
							case "emulation":	// Emulation
								emulation_ = n.InnerText;
								break;
							case "settings":	// polling type
								settings_ = n.InnerText;
								break;
							case "portNumber":	// USB port
								number_ = n.InnerText;
								break;
							case "timeout":		// *time_out*
								// A timeout that is not an unsigned number also throws, so that
								// pair is skipped.
								timeout_ = System.UInt32.Parse(n.InnerText);
								break;
							case "printer model":	// printer model
								printerModel_ = n.InnerText;
								break;
							case "forwarding":		
								forwading_port_name_ = n.InnerText;
								if (forwading_port_name_ != "")
								{
									// This depends on "forwarding" coming after "real", the order
									// CreateNode writes. The stored output port goes into the
									// forwarding slot and the forwarding name becomes the real
									// port. Example: real "COM3", forwarding "usbprn:x" gives
									// real_ = "usbprn:x" and forwarding "COM3".
									forwardingPortName_ = real_;
									real_ = forwading_port_name_;
								}
								break;
						}
					}
					
					// number_ is passed as the number argument and forwardingPortName_ as the
					// forwarding argument.
					this.nodes.Add(ToUiData(emulated_, real_, emulation_, settings_, timeout_, number_, printerModel_, forwardingPortName_));
				}
				catch (Exception)
				{
				  continue;
				}
			}
	  }
			
		/// <summary>
		/// XMLデータをリストデータに変換する
		/// </summary>
		/// <param name="emulated_">エミュレーションの名称</param>
		/// <param name="real_">通信ポートの名称</param>
		/// <param name="emulation_">エミュレーション情報</param>
		/// <param name="settings_">polling情報</param>
		/// <returns>リストデータ</returns>
		public PortData ToUiData(string emulated_, string real_, string emulation_, string settings_, uint timeout_, string number_, string printerModel_, string forwarding_)
		{
			PortData port_data = new PortData();

			//エミュレーションポートのポート種別設定
			port_data.inputPortType = "Serial";
			//エミュレーションポートのポート名設定
			port_data.inputPortName = emulated_;

			// 文字列を取得
			string xml_check_str = real_.ToLower();
			// Order matters: "tcp:" and "lpt" are tested before the general ":" check, which would
			// otherwise class a "tcp:" name as USB. A name with no colon falls through to Serial.
			if (xml_check_str.StartsWith("tcp:"))
			{
				//出力ポートのポート種別設定
				port_data.outputPortType = "Ethernet";
				//出力ポートのポート名設定
				port_data.outputPortName = real_;
			}
			else if (xml_check_str.StartsWith("lpt"))
			{
				//出力ポートのポート種別設定
				port_data.outputPortType = "Parallel";
				//出力ポートのポート名設定
				port_data.outputPortName = real_;
			}
			else if (xml_check_str.Contains(":"))
			{
				//USBポートのポート種別設定
				port_data.outputPortType = "USB";
				//USBポートのポート名設定
				if (xml_check_str.StartsWith("usbprn:"))
				{
					// A port number is kept only for names starting with "usbprn:".
					port_data.portNumber = number_;
					port_data.outputPortName = real_;
				}
				else
				{
					//USBポートのポート名設定
					port_data.outputPortName = real_;
				}
			}
			else
			{
				//出力ポートのポート種別設定
				port_data.outputPortType = "Serial";
				//出力ポートのポート名設定
				port_data.outputPortName = real_;
			}
			
			// The settings field is set from the emulated name; the settings_ read from the file
			// is not used here.
			port_data.settings = "port emulator:" + emulated_;
			port_data.timeout = timeout_;

			//エミュレーションポートの設定
			port_data.emulation = emulation_;
			port_data.printerModel = printerModel_;
			port_data.forwardingPortName = forwarding_;

			return port_data;
		}

		#region リストXAML対応

		/// <summary>
		/// [n]での配列要素の参照を可能とする
		/// </summary>
		/// <param name="n">配列の番地</param>
		/// <returns>リストデータ</returns>
		public PortData Item(int n)
		{
			return nodes[n];
		}

		/// <summary>
		/// 要素追加
		/// </summary>
		/// <param name="newData">追加するエレメント</param>
		public void Add(PortData newData)
		{
			nodes.Add(newData);
		}

		/// <summary>
		/// 要素削除
		/// </summary>
		/// <param name="index">削除するエレメト番号</param>
		public void RemoveAt(int index)
		{
			nodes.RemoveAt(index);
		}

		/// <summary>
		/// 要素置換
		/// </summary>
		/// <param name="index">置換するエレメトの番地</param>
		/// <param name="data">挿入する要素</param>
		public void ReplaceAt(int index, PortData data)
		{
			// Throws ArgumentOutOfRangeException when index is outside the list. Removing and then
			// inserting at the same index keeps the order of the other items.
			nodes.RemoveAt(index);
			nodes.Insert(index, data);
		}
		
		/// <summary>
		/// ポート情報の数を取得
		/// </summary>
		public int Count
		{
			get
			{
				return nodes.Count;
			}
		}
		#endregion // リストXAML対応
	}
}
