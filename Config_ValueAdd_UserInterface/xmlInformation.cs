/*
 * Loads, queries and edits XML files for a printer setup tool: a settings file with PrinterList,
 * PortList and PrinterCurrentInfo sections under its root, JavaPOS entry files made of JposEntry
 * elements, and value files addressed by caller-supplied XPath. The two public XmlDocument fields
 * are shared state: the settings-file and JavaPOS methods and blExistence load into xmlConfig, the
 * XPath helpers load into xmlValueAddConfig, and cloneXmlNode loads into both. Most writers load
 * the file, edit the in-memory tree and save it back. A method that calls another reader, as
 * addPortInfoToXml and getPortSettings do, has xmlConfig replaced by that call, so any later edit
 * must follow a fresh Load.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Xml;

namespace Config_ValueAdd_UserInterface
{
    /// <summary>
    /// Reads and writes the printer settings file at UIPanels.StarPortEmpV.strconfigLocation through
    /// xmlConfig, and the JavaPOS and value-list files through the paths callers pass in. Every
    /// method reloads its file before it works on it, so no state carries over between calls. Most
    /// methods catch their own exceptions and either show the message or return an empty or default
    /// result.
    /// </summary>
    public class xmlInformation
    {
        /// <summary>
        /// These values are written into every JavaPOS entry that saveJavaDevInfo creates. The
        /// three control names are also passed into the entries that the get*Info readers build.
        /// </summary>
        public class MyConstants
        {
            /// <summary>
            /// The version attribute of every jpos element that saveJavaDevInfo writes takes this
            /// value, right after the category attribute. All three entry kinds are saved with this
            /// same version text, whatever version the file carried before it was rebuilt.
            /// </summary>
            public const string strjavaPOSVer = "1.9";
            /// <summary>
            /// Written twice into every saved entry: as the url attribute of the vendor element,
            /// and as the url attribute of the product element, where it is the third attribute
            /// after description and name.
            /// </summary>
            public const string strStarURL = "www.printer-vendor.example/eng/index.htm";
            /// <summary>
            /// Becomes the first attribute of the vendor element in each saved entry. The readers
            /// compare the first attribute of each child before jpos with the category they want,
            /// so this text must not equal POSPrinter, CashDrawer or MICR, or every entry would be
            /// taken for that category.
            /// </summary>
            public const string strVenderName = "Printer Vendor";
            /// <summary>
            /// Every saved entry, whether printer, drawer or MICR, gets this same factoryClass as
            /// the first attribute of its creation element. Only the serviceClass differs by kind.
            /// </summary>
            public const string strJavaPOSFactory  = "com.mivadex.starjavapos.ServiceInstanceFactory";
            /// <summary>
            /// The serviceClass for each entry built from the printer list. The drawer and MICR
            /// loops use the two constants that follow instead.
            /// </summary>
            public const string strJavaPOSDevService = "com.mivadex.starjavapos.POSPrinterService";
            public const string strJavaPOSCashService = "com.mivadex.starjavapos.CashDrawerService";
            public const string strJavaPOSMICRService = "com.mivadex.starjavapos.MICRService";
            /// <summary>
            /// getJavaDevInfo passes this as the second constructor argument of every
            /// POSPrinterSettings it builds, the Err entry included. So that argument never comes
            /// from the file.
            /// </summary>
            public const string strJavaPOSPrinterCtrl = "Star hybrid printer";
            /// <summary>
            /// getJavaCashInfo passes this to each CashDrawerSettings it builds. The drawer save
            /// writes the same words as a literal product name and does not read this constant, so
            /// editing the constant alone leaves saved drawer entries unchanged.
            /// </summary>
            public const string strJavaPOSCashCtrl = "Printer controlled cash drawer";
            /// <summary>
            /// Passed as the second argument of each MICRSettings that getJavaMICRInfo builds,
            /// including the Err entry.
            /// </summary>
            public const string strJavaPOSMICRCtrl = "Star MICR";

        }

        //getModelInfo
        public ArrayList getModelInfo()
        {
            // Builds one RalleMextList for each info node under a model under a type in
            // PrinterList, in document order. On an error the message is shown, and whatever was
            // collected before the failure is still returned, so the list may be partial.
            ArrayList modelList = new ArrayList();
            try
            {
                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

                //Get the information of each printer from the XML file
                string strPrinterType, strModelName, strSupportInfo;
                // Sections are found by walking the root's children by name. If no child is named
                // PrinterList, Item returns null once the index passes the end, and reading Name
                // throws into the general catch. The method then returns an empty list.
                XmlNode root = xmlConfig.DocumentElement;
                int parentNodeNo = 0;

                //Move to the "PrinterList" element
                while (root.ChildNodes.Item(parentNodeNo).Name != "PrinterList") { parentNodeNo++; }

                // The list is flattened as PrinterList/<type>/<model>/<info>. There is one entry
                // per info child, so a model with no children produces no entry.
                for (int ppCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count, i = 0; i < ppCount; i++)
                {
                    // Type and model are carried by element names, not by text, so both come from
                    // Name. They therefore have to be valid XML names in the file.
                    strPrinterType = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).Name;    //Printer type

                    for (int childCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Count, j = 0; j < childCount; j++)
                    {
                        // Example: a type with two models, each with three info children, gives
                        // six entries. Each model name is paired in turn with its own three texts.
                        strModelName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).Name;  //Model nmae

                        for (int gcCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).ChildNodes.Count, k = 0; k < gcCount; k++)
                        {
                            // InnerText joins the text of every descendant, so an info element
                            // with nested markup contributes only its text content.
                            strSupportInfo = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).ChildNodes.Item(k).InnerText; //Printer support information

                            // The three arguments are printer type, model and support text, in
                            // that order. They land in strDevName, strType and strModelName.
                            modelList.Add(new RalleMextList(strPrinterType, strModelName, strSupportInfo));
                        }
                    }
                }
            }
            catch (XmlException e)
            {
                // XmlException covers malformed XML reported by Load. The general catch below
                // covers a missing file and the null lookups. Both only show the message, so the
                // caller always gets a list back.
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch
            {
                MessageBox.Show(e.Message);
            }
            // An unreadable file gives an empty list, which looks the same to the caller as a
            // PrinterList with no entries.
            return modelList;
        }


        //getPortInfo
        public ArrayList getPortInfo()
        {
            // Reads the settings file's PortList into one StarPortSettings per child, in file
            // order. This overload walks the root by index and matches by Name, so it is tied to
            // the layout of the file at UIPanels.StarPortEmpV.strconfigLocation. The overloads
            // below take a path and use XPath instead.
            ArrayList portList = new ArrayList();
            try
            {
                //Error check
                string strportName = "" ;
                string strhostSettings = "" ;
                uint intTimeOut = 0 ;
                string strModelName = "";
                string strPortNo = "";
                string strFWPortName = "" ;

                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

                //Get each node (port information) from the XML file
                XmlNode root= xmlConfig.DocumentElement;
                int parentNodeNo = 0;

                // If PortList is missing, this scan runs past the last child, Item gives null and
                // the Name access throws. The message is shown and an empty list is returned.
                while (root.ChildNodes.Item(parentNodeNo).Name != "PortList") { parentNodeNo++; }

                // These locals are reset per port, so a field missing from one Port comes out
                // empty or 0. Child names are matched with Name, which includes any
                // prefix.
                for (int childCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count, i = 0; i < childCount; i++)
                {
                    strportName = "";
                    strhostSettings = "";
                    intTimeOut = 0;
                    strModelName = "";
                    strPortNo = "";
                    strFWPortName = "";

                    //Get port information
                    for (int gpCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Count, j = 0; j < gpCount; j++)
                    {
                        // Names outside these six are ignored. If one name occurs twice in a Port,
                        // the later value wins, because each case simply overwrites its local.
                        switch (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).Name)
                        {
                            case "portName":
                                 strportName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                 break ;
                            case "portSettings":
                                 strhostSettings = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                 break ;
                            case "TimeOut":
                                 // uint.Parse throws on empty, negative or non-numeric text. The
                                 // catch then returns the ports read so far, without the failing
                                 // one.
                                 intTimeOut = uint.Parse(root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText);
                                 break;
                            case "ModelName":
                                 strModelName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                 break;
                            case "portNumber":
                                 strPortNo = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                 break;
                            case "portForwarding":
                                 strFWPortName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                 break;
                        }
                    }
                    //Save the port information
                    portList.Add(new StarPortSettings(strportName, strhostSettings, intTimeOut, strModelName, strPortNo, strFWPortName));
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch
            {
                MessageBox.Show(e.Message);
            }
            return portList;
        }


        //getPortInfo
        public ArrayList getPortInfo(string strXMLFileName_)
        {
            // Reads the same six Port fields as the parameterless overload, but from any file
            // whose root is ConfigSetting. The list is found by a fixed XPath rather than by
            // scanning the root, so the other root children may come in any order.
            ArrayList portList = new ArrayList();
            try
            {
                //Error check
                string strportName = "" ;
                string strhostSettings = "" ;
                uint intTimeOut = 0 ;
                string strModelName = "";
                string strPortNo = "";
                string strFWPortName = "" ;

                //Load XML file
                xmlConfig.XmlResolver = null ;
                // This overload takes the file path and finds the list with the fixed path
                // ConfigSetting/PortList. If that path is missing, xmlnodePortList is null, and
                // the throw is caught.
                xmlConfig.Load(strXMLFileName_);
                XmlNode xmlnodePortList = xmlConfig.SelectSingleNode("ConfigSetting/PortList");
                // When ConfigSetting/PortList is missing, xmlnodePortList is null, and this Count
                // read is where the throw happens.
                int intCount_Port = xmlnodePortList.ChildNodes.Count;
                for (int j = 0; j < intCount_Port; j++)
                {
                    // Each field is reset per port, so missing children come out empty or 0 and no
                    // values carry over.
                    strportName = "";
                    strhostSettings = "";
                    intTimeOut = 0;
                    strModelName = "";
                    strPortNo = "";
                    strFWPortName = "";

                    //Get port information
                    for (int intCount2 = xmlnodePortList.ChildNodes[j].ChildNodes.Count, i = 0; i < intCount2; i++)
                    {
                        // LocalName ignores any namespace prefix, unlike the Name matching in the
                        // parameterless overload.
                        switch (xmlnodePortList.ChildNodes[j].ChildNodes[i].LocalName)
                        {
                            case "portName":
                                strportName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portSettings":
                                strhostSettings = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "TimeOut":
                                // As in the parameterless overload, a TimeOut that is not a number
                                // in the uint range ends the whole read. Ports after the failing
                                // one are not returned.
                                intTimeOut = uint.Parse(xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText);
                                break;
                            case "ModelName":
                                strModelName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portNumber":
                                strPortNo = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portForwarding":
                                strFWPortName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                        }
                    }
                    //Save the port information
                    portList.Add(new StarPortSettings(strportName, strhostSettings, intTimeOut, strModelName, strPortNo, strFWPortName));
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch
            {
                MessageBox.Show(e.Message);
            }
            return portList;
        }


        //getPortInfo
        public ArrayList getPortInfo(string strXMLFileName_, string strPortName_)
        {
            // Reads every Port the same way as the one-argument overload, then keeps those whose
            // portName text equals strPortName_ exactly, with case counted. Several Ports with
            // that name give several entries, and none gives an empty list.
            ArrayList portList = new ArrayList();
            try
            {
                //Error check
                string strportName = "";
                string strhostSettings = "";
                uint intTimeOut = 0;
                string strModelName = "";
                string strPortNo = "";
                string strFWPortName = "";

                //Load XML file
                xmlConfig.XmlResolver = null;
                xmlConfig.Load(strXMLFileName_);
                // The fixed path requires the document element to be named ConfigSetting. A file
                // that keeps PortList under another root gives an empty list after the message.
                XmlNode xmlnodePortList = xmlConfig.SelectSingleNode("ConfigSetting/PortList");
                int intCount_Port = xmlnodePortList.ChildNodes.Count;
                for (int j = 0; j < intCount_Port; j++)
                {
                    strportName = "";
                    strhostSettings = "";
                    intTimeOut = 0;
                    strModelName = "";
                    strPortNo = "";
                    strFWPortName = "";

                    //Get port information
                    for (int intCount2 = xmlnodePortList.ChildNodes[j].ChildNodes.Count, i = 0; i < intCount2; i++)
                    {
                        switch (xmlnodePortList.ChildNodes[j].ChildNodes[i].LocalName)
                        {
                            case "portName":
                                strportName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portSettings":
                                strhostSettings = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "TimeOut":
                                intTimeOut = uint.Parse(xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText);
                                break;
                            case "ModelName":
                                strModelName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portNumber":
                                strPortNo = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                            case "portForwarding":
                                strFWPortName = xmlnodePortList.ChildNodes[j].ChildNodes[i].InnerText;
                                break;
                        }
                    }
                    //Save the port information
                    if (strportName == strPortName_)
                    {
                        // The name test comes only after the whole Port is parsed. A Port with an
                        // unparsable TimeOut therefore ends the read through the catch even when
                        // its name is not the one asked for, and any later matches are lost.
                        portList.Add(new StarPortSettings(strportName, strhostSettings, intTimeOut, strModelName, strPortNo, strFWPortName));
                    }
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch
            {
                MessageBox.Show(e.Message);
            }
            return portList;
        }		



        //addPortInfoToXml
        public void addPortInfoToXml(string strPortType, string strportName, string strportSettings, uint intTimeOut, string strModelName, string strPortNo, string strPortForwarding)
        {
            // Adds a Port to the settings file's PortList, or replaces an existing one when
            // strPortType is "usbprn". strPortType only steers the flow: "com" forces the settings
            // string, "usbprn" allows replacement, and the type itself is never written to the
            // file.
            try
            {
                //Acquire the port setting information
                string strportSettings1 = "";
                // If no record matches, the update branch writes this 15000 timeout.
                uint intTimeOut1 = 15000;
                string strPortNo1 = "";

                // This reads any existing record for the port before the file is reloaded. Only
                // the usbprn update branch uses these values.
                ArrayList ptlst = new ArrayList();
                // getPortInfo loads the same file into the shared xmlConfig. The Load below then
                // starts the edit from a fresh tree, so these two steps must stay in this order.
                // Reversed, the edits would go into a tree that getPortInfo had already replaced.
                ptlst = getPortInfo(UIPanels.StarPortEmpV.strconfigLocation, strportName);
                foreach (StarPortSettings ptlstmem in ptlst)
                {
                    // getPortInfo has already filtered by name. When several records share that
                    // name, the loop keeps the last one's settings, timeout and port number.
                    if (ptlstmem.strPortName == strportName)
                    {
                        strportSettings1 = ptlstmem.strPortSettings;
                        intTimeOut1 = ptlstmem.intTimeOut;
                        strPortNo1 = ptlstmem.strPortNo;
                    }
                }

                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

                //Get given information to the XML file
                XmlNode root = xmlConfig.DocumentElement;

                // blFlag records that a Port with this name exists, and blDef that it is to be
                // replaced. defPortNo holds that Port's index among PortList's children.
                bool blFlag = false;
                bool blDef = false;
                int parentNodeNo = 0;
                int defPortNo = 0;

                //Move to the "PortList" element
                while (root.ChildNodes.Item(parentNodeNo).Name != "PortList") { parentNodeNo++; }

                //Loop count of the nodes in "PortList" element
                int pListCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count;

                //Check whether the same port name is registered or not
                for (int i = 0; i < pListCount; i++)
                {
                    // Every Port scanned here must contain a portName child. A Port without one,
                    // even a Port before the match, runs this scan off the end and throws, and the
                    // add ends with a message and no save.
                    int ChildNo = 0;
                    //Move to the "portName" element
                    while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).Name != "portName") { ChildNo++; }

                    // When names match, a "usbprn" port is marked for replacement. Any other type
                    // returns at once, so the file is neither changed nor saved.
                    if (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).InnerText == strportName)
                    {
                        // The comparison is exact and counts case, so "USBPRN" takes the other
                        // branch and leaves the existing Port untouched.
                        if (strPortType == "usbprn")
                        {
                            blFlag = true;
                            blDef = true;
                            // There is no break. With two Ports of the same name at indexes 1 and
                            // 4, defPortNo ends at 4, and only that Port is replaced while the one
                            // at 1 stays.
                            defPortNo = i;
                        }
                        else
                        {
                            blFlag = true;
                            return;
                        }
                    }
                }

                // This path adds a new port. It is appended as the last Port, so the list keeps
                // insertion order.
                if (blFlag == false)
                {
                    //Check the port type
                    if (strPortType == "com")
                    {
                        // A "com" port always gets this settings string, whatever the caller
                        // passed.
                        strportSettings = "9600,n,8,1,h";
                    }

                    //initialize
                    intTimeOut = 15000;

                    ////Write information to the XML file
                    root.ChildNodes.Item(parentNodeNo).AppendChild(xmlConfig.CreateElement("Port"));

                    // LastChild is the Port appended just above, and after each AppendChild,
                    // LastChild.LastChild is the field just added. Each group of four lines
                    // depends on running in this order.
                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portName"));
                    // The new element has just this one attribute, so Item(0) is the "type"
                    // attribute just appended.
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strportName;

                    // portSettings is the caller's string, or the fixed string for "com". An empty
                    // string gives an empty element, which the readers return as "".
                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portSettings"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strportSettings;

                    // TimeOut is marked with type "integer" in lower case, while the other fields
                    // are marked "String".
                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("TimeOut"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "integer";
                    // intTimeOut was set to 15000 just above, so a new Port's TimeOut is always
                    // 15000. uint.ToString gives plain digits, which uint.Parse in the readers
                    // reads back unchanged.
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = intTimeOut.ToString();

                    // Optional children are written only when the value is not empty. Readers then
                    // keep their own defaults for them.
                    if (strModelName != "")
                    {
                        // ModelName comes after TimeOut, so portName, portSettings and TimeOut
                        // stay the first three children. That is where setPortSettings looks for
                        // the two fields it updates.
                        root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("ModelName"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strModelName;
                    }

                    if (strPortNo != "")
                    {
                        // portNumber is optional in the same way. When it is absent, the readers
                        // report it as "".
                        root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portNumber"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strPortNo;
                    }

                    if (strPortForwarding != "")
                    {
                        // A Port written with all three optional values empty has exactly three
                        // children, and clearAllPort reads its name at index 0.
                        root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portForwarding"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                        root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strPortForwarding;
                    }
                }
                else if (blDef)
                {    //Update

                    // The usbprn replacement removes the old Port and appends a new one at the
                    // end, so the port's position in the list changes.
                    root.ChildNodes.Item(parentNodeNo).RemoveChild(root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(defPortNo));

                    xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);

                    ////Write information to the XML file
                    root.ChildNodes.Item(parentNodeNo).AppendChild(xmlConfig.CreateElement("Port"));

                    // The replacement is built in the same child order as a new Port.
                    // setPortSettings and clearAllPort depend on those positions, so they treat a
                    // replaced Port the same way as a new one.
                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portName"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strportName;

                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portSettings"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    // Settings, timeout and port number come from the record read before loading.
                    // The model name and forwarding value come from the arguments. All six
                    // children are always written here, even when empty.
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strportSettings1;

                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("TimeOut"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "integer";
                    // intTimeOut1 is the stored timeout when a record was found, and otherwise the
                    // 15000 default. The caller's intTimeOut is not read on this path.
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = intTimeOut1.ToString();

                    // ModelName comes from the argument, so an empty strModelName clears a model
                    // that the old Port had.
                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("ModelName"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strModelName;

                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portNumber"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    // strPortNo1 is the stored port number, or "" when no record matched. The
                    // caller's strPortNo is not read on this path.
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strPortNo1;

                    root.ChildNodes.Item(parentNodeNo).LastChild.AppendChild(xmlConfig.CreateElement("portForwarding"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.Attributes.Item(0).Value = "String";
                    root.ChildNodes.Item(parentNodeNo).LastChild.LastChild.InnerText = strPortForwarding;
                }

                // This saves for both the new-port branch and the update branch.
                xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);
            }
            catch (XmlException e)
            {
                // Errors are shown and swallowed, so the method returns normally whether or not
                // the Port was written.
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch 
            {
                MessageBox.Show(e.Message);
            }
        }

        //getCurrentInfo
        public ArrayList getCurrentInfo()
        {
            // Returns one StarCurrentList per child of PrinterCurrentInfo, in document order,
            // reading CurrentPort, Emulation, HardwareInfo and Model from each.
            ArrayList infoList = new ArrayList();

            try
            {
                //Error check
                string strPrntDevName = "";
                string strCurrentPort = "";
                string strEmulation = "";
                string strHardwareInfo = "";
                string strModel = "";

                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

                //Get each node (printer setting information) from the XML file
                XmlNode root = xmlConfig.DocumentElement;
                int parentNodeNo = 0;

                //Move to the "PrinterCurrentInfo" element
                while (root.ChildNodes.Item(parentNodeNo).Name != "PrinterCurrentInfo") { parentNodeNo++; }

                // Each child of PrinterCurrentInfo is one device, and its element name becomes
                // strPrntDevName. Fields are not reset between devices, so a missing child keeps
                // the previous device's value.
                for (int childCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count, i = 0; i < childCount; i++)
                {
                    // The device name is the element's own name, so names in PrinterCurrentInfo
                    // have to be valid XML names. setCurrentToXml and setCurrentToXmlE look
                    // devices up the same way.
                    strPrntDevName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).Name;

                    //Load each node
                    for (int gcCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Count, j = 0; j < gcCount; j++)
                    {
                        // Only these four child names are read, and any other child under a device
                        // is ignored. Because matching uses Name, a prefixed element does not
                        // match.
                        switch (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).Name)
                        {
                            case "CurrentPort":
                                strCurrentPort = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                break;
                            case "Emulation":
                                strEmulation = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                break;
                            case "HardwareInfo":
                                strHardwareInfo = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                break;
                            case "Model":
                                strModel = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                break;
                        }
                    }
                    // Example: if device A has CurrentPort "LPT1" and device B lists only
                    // Emulation, B's entry still reports "LPT1" as its port.
                    infoList.Add(new StarCurrentList(strPrntDevName, strCurrentPort, strEmulation, strHardwareInfo, strModel));
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch
            {
                MessageBox.Show(e.Message);
            }
            return infoList;
        }		


        //getPortSettings
        public ArrayList getPortSettings(string strDevName)
        {
            //Error check
            string str_1 = "";
            // Maps a device name to its current port through getCurrentInfo, then looks that port
            // up through getPortInfo, and returns one StarSendToStario. Both calls load the
            // settings file into xmlConfig in turn, so the file is read twice.
            string str_2 = "";
            uint int_1 = 0;
            string str_3 = "";

            ArrayList pnlst = new ArrayList();

            // When several devices share the name, the last one wins. If none match, str_1 stays
            // empty.
            pnlst = getCurrentInfo();

            foreach (StarCurrentList pnlstmem in pnlst)
            {
                if (pnlstmem.strPrntDevName == strDevName)
                {
                    // Example: device "X" with CurrentPort "COM1" sets str_1 to "COM1", which
                    // becomes the key for the port lookup below.
                    str_1 = pnlstmem.strCurrentPort;
                }
            }

            {
                // There is no try here. Read errors are already shown and swallowed inside
                // getCurrentInfo and getPortInfo.
                ArrayList pslst = new ArrayList();

                // When several ports share the name, the last one wins. The result always has
                // exactly one element, with empty strings and 0 when nothing matched.
                pslst = getPortInfo();

                foreach (StarPortSettings pslstmem in pslst)
                {
                    // When the device was not found, str_1 is "". Then only a Port whose portName
                    // is empty or missing matches, because getPortInfo reports a missing name as
                    // "".
                    if (pslstmem.strPortName == str_1)
                    {
                        str_2 = pslstmem.strPortSettings;
                        int_1 = pslstmem.intTimeOut;
                        str_3 = pslstmem.strFWPortName;
                    }
                }
                ArrayList result = new ArrayList();

                // The returned port name is the device's CurrentPort text even when no Port
                // carried that name. In that case settings and forwarding are "" and the timeout
                // is 0.
                result.Add(new xmlInformation.StarSendToStario(str_1, str_2, int_1, str_3));
                return result;
            }
        }


        //getSelectPortSettings
        public ArrayList getSelectPortSettings(string strPortName)
        {
            //Error check
            string str_1 = "";
            // Gives the same result shape as getPortSettings, but keyed directly by port name.
            // Only getPortInfo is called, and the device section is not read.
            uint int_1 = 0;
            string str_3 = "";


            //Acquire the port setting information
            ArrayList pslst = new ArrayList();
            pslst = getPortInfo();
            // The last matching port wins. If none match, the single result carries the requested
            // name with empty settings and a 0 timeout.
            foreach (StarPortSettings pslstmem in pslst)
            {
                if (pslstmem.strPortName == strPortName)
                {
                    str_1 = pslstmem.strPortSettings;
                    int_1 = pslstmem.intTimeOut;
                    str_3 = pslstmem.strFWPortName;
                }
            }

            ArrayList result = new ArrayList();

            // The name returned is the argument itself, so callers see the string they passed
            // whether or not a Port matched.
            result.Add(new xmlInformation.StarSendToStario(strPortName, str_1, int_1, str_3));
            return result;
        }


        //setPortSettings
        public void setPortSettings(string strportName, string strportSettings, uint intTimeOut)
        {
            // Overwrites only portSettings and TimeOut of the first Port whose portName equals
            // strportName. ModelName, portNumber and portForwarding keep their values.
            try
            {
                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);
                XmlNode root = xmlConfig.DocumentElement;

                int parentNodeNo = 0;
                // A missing PortList makes this scan throw. The message is shown and the file is
                // not saved.
                while (root.ChildNodes.Item(parentNodeNo).Name != "PortList") { parentNodeNo++; }

                //Change setting information
                //Loop count of the nodes in "PortList" element
                int pListCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count;

                //Set port information
                for (int i = 0; i < pListCount; i++)
                {
                    //Move to the "portName" element
                    int ChildNo = 0;	//Child node number
                    // A Port without a portName child, even one before the match, runs this scan
                    // off the end and ends the whole method in the catch, with nothing saved.
                    while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).Name != "portName") { ChildNo++; }

                    if (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).InnerText == strportName)
                    {
                        // Resetting ChildNo restarts the field search at the Port's first child,
                        // after the name search had moved it forward.
                        ChildNo = 0;
                        // Only the first three children of the Port are examined. portSettings and
                        // TimeOut must be among them to be updated, and a Port with fewer than
                        // three children throws.
                        for (; ChildNo < 3; ChildNo++)
                        {
                            // In the layout addPortInfoToXml writes, portSettings is at index 1
                            // and TimeOut at index 2. Both are therefore reached within the three
                            // positions checked.
                            if (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).Name == "portSettings")
                            {
                                root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).InnerText = strportSettings;
                            }
                            if (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).Name == "TimeOut")
                            {
                                // The timeout is stored as decimal digits. For example, 15000
                                // becomes "15000", which the readers' uint.Parse turns back into
                                // the same number.
                                root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(ChildNo).InnerText = intTimeOut.ToString();
                            }
                        }
                        //Save going change
                        xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);
                        // Only the first Port with this name is changed, and the file is saved
                        // only then. An unknown name returns without saving.
                        return;
                    }
                }
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch 
            {
                MessageBox.Show(e.Message);
            }
        }

		//setCurrentToXml
        public void setCurrentToXml(string strDevName, string strCurrentPort, string strEmulation, string strModel)
        {
            // Writes CurrentPort, Emulation and Model of the device element named strDevName under
            // PrinterCurrentInfo, then saves the settings file.
            try
            {
                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

                //Get each node (printer setting information) from the XML file
                XmlNode root = xmlConfig.DocumentElement;
                int parentNodeNo = 0;
                // ChildNo indexes the device among PrinterCurrentInfo's children. The scan stops
                // at the first element with that name, so a second device with the same name is
                // never updated here.
                int ChildNo = 0;

                //Move to corresponding printer in "PrinterCurrentInfo" element
                while (root.ChildNodes.Item(parentNodeNo).Name != "PrinterCurrentInfo") { parentNodeNo++; }
                // strDevName must name a child of PrinterCurrentInfo. Otherwise the lookup runs
                // past the end and throws, and the message is shown without saving.
                while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).Name != strDevName) { ChildNo++; }

                // HardwareInfo is never written here, and children absent from the device are not
                // created.
                for (int gcCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Count, j = 0; j < gcCount; j++)
                {
                    // If one field name appears twice under the device, both copies receive the
                    // new value, because the loop does not stop at a match.
                    switch (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(j).Name)
                    {
                        case "CurrentPort":
                            root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(j).InnerText = strCurrentPort;
                            break;
                        case "Emulation":
                            root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(j).InnerText = strEmulation;
                            break;
                        case "Model":
                            root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(j).InnerText = strModel;
                            break;
                    }
                }
                //Save printer setting change
                xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch 
            {
                MessageBox.Show(e.Message);
            }
        }

		public void setCurrentToXmlE(string strCurrentPort)
		{
			// Changes only the CurrentPort text of the device named by
			// UIPanels.StarPortEmpV.strDevName, leaving Emulation and Model as they are, then
			// saves.
			try
			{
				//Load XML file
				xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);

				//Get each node (printer setting information) from the XML file
				XmlNode root = xmlConfig.DocumentElement;
				int parentNodeNo = 0;
				int ChildNo = 0;
				// ChildNo2 indexes CurrentPort within that device. Only the first CurrentPort
				// child is changed.
				int ChildNo2 = 0;

				//Move to corresponding printer in "PrinterCurrentInfo" element
				while (root.ChildNodes.Item(parentNodeNo).Name != "PrinterCurrentInfo") { parentNodeNo++; }
				// The device comes from UIPanels.StarPortEmpV.strDevName, not from an argument, and
				// it must have a CurrentPort child.
				while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).Name != UIPanels.StarPortEmpV.strDevName) { ChildNo++; }
				while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(ChildNo2).Name != "CurrentPort") { ChildNo2++; }

				// Setting InnerText replaces every child node of CurrentPort with one text node
				// that holds strCurrentPort.
				root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo).ChildNodes.Item(ChildNo2).InnerText = strCurrentPort;
		
				//Save printer setting change
				xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
			catch (System.Exception e) 	//General catch 
			{
				MessageBox.Show(e.Message);
			}
		}

        //getJavaDevInfo
        public ArrayList getJavaDevInfo(string filename)
        {
            // Returns one POSPrinterSettings per JposEntry whose jpos category is POSPrinter.
            // Model, port name, port settings, timeout and the block-printing flag come from its
            // prop children, and entries of other categories are skipped.
            ArrayList DevInfoList = new ArrayList();

            try
            {
                //Load config.xml
                xmlConfig.XmlResolver = null ;
                // The file goes into the shared xmlConfig, which replaces any settings-file tree
                // loaded earlier.
                xmlConfig.Load(filename);
                XmlNode root = xmlConfig.DocumentElement;
                // Count covers every child node of the root. A comment placed directly under the
                // root has no children, so the jpos scan throws on it and the read ends in the Err
                // entry.
                int intCount_Entry = root.ChildNodes.Count;
                bool DevEntryFlag = false;

                for (int j = 0; j < intCount_Entry; j++)
                {
                    // These locals are declared inside the loop, so each entry starts from empty
                    // values and nothing carries over from the one before, unlike in
                    // getCurrentInfo.
                    string strLogicalName = "";
                    string strModel = "";
                    string strStarIOPortName = "";
                    string strStarIOPortSettings = "";
                    string strIoTimeoutMillis = "";
                    // This stays true when the entry has no doCheckedBlockPrinting prop.
                    bool blDoCheckedBlockPrinting = true;

                    DevEntryFlag = false;

                    int k = 0;
                    // Each entry must contain a child named "jpos". Past the last child Item
                    // returns null and .Name throws. The catch then adds one "Err" entry after any
                    // entries already read.
                    while (root.ChildNodes.Item(j).ChildNodes.Item(k).Name != "jpos")
                    {
                        // k is incremented before the test, so child 0 is never tested. The last
                        // node tested is the "jpos" element itself, whose first attribute is its
                        // category.
                        k++;
                        // A child before "jpos" that has no attributes throws here. This also ends
                        // the whole read in the catch.
                        if (root.ChildNodes.Item(j).ChildNodes.Item(k).Attributes.Item(0).Value == "POSPrinter")
                        {
                            // For an entry laid out by saveJavaDevInfo, the children are creation,
                            // vendor and jpos. k therefore takes 1 and then 2, and the category is
                            // matched on the jpos element at k = 2.
                            DevEntryFlag = true;
                        }
                    }

                    if (DevEntryFlag)
                    {
                        // The logical name is the first attribute of JposEntry, which matches the
                        // order saveJavaDevInfo writes in.
                        strLogicalName = root.ChildNodes.Item(j).Attributes.Item(0).Value;

                        // The prop scan restarts at index 0 and covers all children. creation,
                        // vendor, jpos and product are passed over by the name test.
                        for (int intCount2 = root.ChildNodes.Item(j).ChildNodes.Count, i = 0; i < intCount2; i++)
                        {
                            if (root.ChildNodes.Item(j).ChildNodes.Item(i).Name == "prop")
                            {
                                // A prop's attributes are read by position: 0 is name and 2 is
                                // value, the order saveJavaDevInfo writes. A prop whose attributes
                                // come in a different order is read wrongly or throws.
                                switch (root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(0).Value)
                                {
                                    case "model":
                                        // Each prop needs at least three attributes. Otherwise
                                        // Item(2) is null, reading Value throws, and the whole
                                        // read ends in the Err entry.
                                        strModel = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "portName":
                                        strStarIOPortName = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "portSettings":
                                        strStarIOPortSettings = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "ioTimeoutMillis":
                                        // The timeout stays text and is not parsed, so a
                                        // non-numeric value is returned as written.
                                        strIoTimeoutMillis = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "doCheckedBlockPrinting":
                                        // bool.Parse accepts "True" or "False" in any case, which
                                        // is what bool.ToString writes. Any other text throws into
                                        // the catch.
                                        blDoCheckedBlockPrinting = bool.Parse(root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value);
                                        break;
                                }
                            }
                        }

                        // The second argument is always the printer control constant, whatever the
                        // file holds. The product element's description and name are not read
                        // back.
                        DevInfoList.Add(new UIPanels.JavaPOSApp.POSPrinterSettings(strLogicalName,
                                                                                MyConstants.strJavaPOSPrinterCtrl,
                                                                                strModel,
                                                                                strStarIOPortName,
                                                                                strStarIOPortSettings,
                                                                                strIoTimeoutMillis,
                                                                                blDoCheckedBlockPrinting));
                    }
                }
            }
            catch
            {
                // Any failure, including a missing file, appends exactly one entry whose strings
                // are "Err", after the entries read so far. So the returned list is never empty
                // after an error.
                string strLogicalName = "Err";
                string strModel = "Err";
                string strStarIOPortName = "Err";
                string strStarIOPortSettings = "Err";
                string strIoTimeoutMillis = "Err";
                bool blDoCheckedBlockPrinting = true;

                DevInfoList.Add(new UIPanels.JavaPOSApp.POSPrinterSettings(strLogicalName,
                                                                        MyConstants.strJavaPOSPrinterCtrl,
                                                                        strModel,
                                                                        strStarIOPortName,
                                                                        strStarIOPortSettings,
                                                                        strIoTimeoutMillis,
                                                                        blDoCheckedBlockPrinting));
                return DevInfoList;
            }
            return DevInfoList;
        }


        //getJavaCashInfo
        public ArrayList getJavaCashInfo(string filename)
        {
            // Returns one CashDrawerSettings per JposEntry whose category is CashDrawer, reading
            // port name, port settings, timeout, three flags and two pulse widths from its props.
            ArrayList CashInfoList = new ArrayList();

            try
            {
                //Load config.xml
                xmlConfig.XmlResolver = null ;
                xmlConfig.Load(filename);
                XmlNode root = xmlConfig.DocumentElement;
                int intCount_Entry = root.ChildNodes.Count;
                bool CashEntryFlag = false;

                for (int j = 0; j < intCount_Entry; j++)
                {
                    string strLogicalName = "";
                    string strStarIOPortName = "";
                    string strStarIOPortSettings = "";
                    string strIoTimeoutMillis = "";
                    // The three flags default to false when their prop is absent, while the
                    // printer reader's doCheckedBlockPrinting defaults to true.
                    bool blStatus = false;
                    bool blActive = false;
                    bool blDraweNumber = false;
                    string strActivationPulseWidth = "";
                    string strPostActivationPause = "";

                    CashEntryFlag = false;

                    int k = 0;
                    // The same "jpos" lookup as in getJavaDevInfo, matched against the
                    // "CashDrawer" category.
                    while (root.ChildNodes.Item(j).ChildNodes.Item(k).Name != "jpos")
                    {
                        k++;
                        if (root.ChildNodes.Item(j).ChildNodes.Item(k).Attributes.Item(0).Value == "CashDrawer")
                        {
                            CashEntryFlag = true;
                        }
                    }

                    if (CashEntryFlag)
                    {
                        // The logical name is read by position, as the first attribute of
                        // JposEntry, just as in the printer reader.
                        strLogicalName = root.ChildNodes.Item(j).Attributes.Item(0).Value;

                        for (int intCount2 = root.ChildNodes.Item(j).ChildNodes.Count, i = 0; i < intCount2; i++)
                        {
                            if (root.ChildNodes.Item(j).ChildNodes.Item(i).Name == "prop")
                            {
                                switch (root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(0).Value)
                                {
                                    case "portName":
                                        strStarIOPortName = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "portSettings":
                                        strStarIOPortSettings = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "ioTimeoutMillis":
                                        strIoTimeoutMillis = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "controlPrimaryDrawer":
                                        // controlPrimaryDrawer is stored in the blDraweNumber
                                        // field, and the save writes it back under the same prop
                                        // name.
                                        blDraweNumber = bool.Parse(root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value);
                                        break;
                                    case "capStatus":
                                        // bool.Parse on capStatus and the other two flags throws
                                        // on any text but true or false, in any case. That ends
                                        // the read in the Err entry.
                                        blStatus = bool.Parse(root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value);
                                        break;
                                    case "signalLevelHighWhenDrawerOpen":
                                        blActive = bool.Parse(root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value);
                                        break;
                                    case "firePulseWidth":
                                        // The pulse widths are saved with type "Long", but here
                                        // they are kept as strings and not checked.
                                        strActivationPulseWidth = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "sleepPulseWidth":
                                        strPostActivationPause = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                }
                            }
                        }
                        // An entry is added even if none of these props is present. It then has
                        // empty strings and false flags.
                        CashInfoList.Add(new UIPanels.JavaPOSApp.CashDrawerSettings(strLogicalName,
                                                                                 MyConstants.strJavaPOSCashCtrl,
                                                                                 strStarIOPortName,
                                                                                 strStarIOPortSettings,
                                                                                 strIoTimeoutMillis,
                                                                                 blStatus,
                                                                                 blActive,
                                                                                 blDraweNumber,
                                                                                 strActivationPulseWidth,
                                                                                 strPostActivationPause));
                    }
                }
            }
            catch
            {
                // The Err entry uses false for all three flags, so only its "Err" strings mark it
                // as an error entry.
                string strLogicalName = "Err";
                string strStarIOPortName = "Err";
                string strStarIOPortSettings = "Err";
                string strIoTimeoutMillis = "Err";
                bool blStatus = false;
                bool blActive = false;
                bool blDraweNumber = false;
                string strActivationPulseWidth = "Err";
                string strPostActivationPause = "Err";

                CashInfoList.Add(new UIPanels.JavaPOSApp.CashDrawerSettings(strLogicalName,
                                                                         MyConstants.strJavaPOSCashCtrl,
                                                                         strStarIOPortName,
                                                                         strStarIOPortSettings,
                                                                         strIoTimeoutMillis,
                                                                         blStatus,
                                                                         blActive,
                                                                         blDraweNumber,
                                                                         strActivationPulseWidth,
                                                                         strPostActivationPause));
				return CashInfoList;
            }
			return CashInfoList;
        }


        //getJavaMICRInfo
        public ArrayList getJavaMICRInfo(string filename)
        {
            // Returns one MICRSettings per JposEntry whose category is MICR, reading model, port
            // name, port settings, timeout and format from its props.
            ArrayList MICRInfoList = new ArrayList();

            try
            {
                //Load config.xml
                xmlConfig.XmlResolver = null ;
                xmlConfig.Load(filename);
                XmlNode root = xmlConfig.DocumentElement;
                int intCount_Entry = root.ChildNodes.Count;
                bool DevEntryFlag = false;

                for (int j = 0; j < intCount_Entry; j++)
                {
                    string strLogicalName = "";
                    string strModel = "";
                    string strStarIOPortName = "";
                    string strStarIOPortSettings = "";
                    string strIoTimeoutMillis = "";
                    string strFormat = "";

                    DevEntryFlag = false;

                    int k = 0;
                    // The same "jpos" lookup as in getJavaDevInfo, matched against the "MICR"
                    // category.
                    while (root.ChildNodes.Item(j).ChildNodes.Item(k).Name != "jpos")
                    {
                        k++;
                        if (root.ChildNodes.Item(j).ChildNodes.Item(k).Attributes.Item(0).Value == "MICR")
                        {
                            DevEntryFlag = true;
                        }
                    }

                    if (DevEntryFlag)
                    {
                        strLogicalName = root.ChildNodes.Item(j).Attributes.Item(0).Value;

                        for (int intCount2 = root.ChildNodes.Item(j).ChildNodes.Count, i = 0; i < intCount2; i++)
                        {
                            if (root.ChildNodes.Item(j).ChildNodes.Item(i).Name == "prop")
                            {
                                switch (root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(0).Value)
                                {
                                    case "model":
                                        strModel = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "portName":
                                        strStarIOPortName = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "portSettings":
                                        strStarIOPortSettings = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "ioTimeoutMillis":
                                        strIoTimeoutMillis = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                    case "format":
                                        // format is passed through as text, without checks.
                                        strFormat = root.ChildNodes.Item(j).ChildNodes.Item(i).Attributes.Item(2).Value;
                                        break;
                                }
                            }
                        }

                        // MICR entries have no flag props, so every value is taken from the file
                        // as a string and no parse can fail here. Errors can still come from the
                        // jpos scan and from attribute positions.
                        MICRInfoList.Add(new UIPanels.JavaPOSApp.MICRSettings(strLogicalName,
                                                                        MyConstants.strJavaPOSMICRCtrl,
                                                                        strModel,
                                                                        strStarIOPortName,
                                                                        strStarIOPortSettings,
                                                                        strIoTimeoutMillis,
                                                                        strFormat));
                    }
                }
            }
            catch
            {
                // All six strings are "Err" in the error entry.
                string strLogicalName = "Err";
                string strModel = "Err";
                string strStarIOPortName = "Err";
                string strStarIOPortSettings = "Err";
                string strIoTimeoutMillis = "Err";
                string strFormat = "Err";

                MICRInfoList.Add(new UIPanels.JavaPOSApp.MICRSettings(strLogicalName,
                                                                MyConstants.strJavaPOSMICRCtrl,
                                                                strModel,
                                                                strStarIOPortName,
                                                                strStarIOPortSettings,
                                                                strIoTimeoutMillis,
                                                                strFormat));
                return MICRInfoList;
            }
            return MICRInfoList;
        }


        //saveJavaDevInfo
        public void saveJavaDevInfo(string filename, ArrayList DevInfo, ArrayList CashInfo, ArrayList MICRInfo)
        {
            // Rebuilds the JavaPOS file from the three lists. Each entry gets creation, vendor,
            // jpos and product elements followed by prop elements, with the class names, vendor
            // text and version taken from MyConstants.
            xmlConfig.XmlResolver = null ;
            // RemoveAll clears whatever tree the shared xmlConfig held, before LoadXml installs
            // the new skeleton.
            xmlConfig.RemoveAll();
            // The document is rebuilt from scratch, so the saved file holds only the entries in
            // the three lists. Entries written by other tools or of other categories are lost.
            xmlConfig.LoadXml("<?xml version=\"1.0\" encoding=\"UTF-8\" ?><!DOCTYPE JposEntries PUBLIC \"-//JavaPOS//DTD//EN\" \"jpos/res/jcl.dtd\">\r\n<JposEntries>\r\n</JposEntries>");

            // Entries are written as printers, then cash drawers, then MICR. Within each entry,
            // attributes are appended in name, type, value order, because the readers depend on
            // those positions.
            foreach (UIPanels.JavaPOSApp.POSPrinterSettings DevEntry in DevInfo)
            {
                // newElem is appended before its attribute is added, so from here on
                // DocumentElement.LastChild refers to this entry.
                XmlElement newElem = xmlConfig.CreateElement("JposEntry");

                XmlAttribute newAttrib = xmlConfig.CreateAttribute("logicalName");
                xmlConfig.DocumentElement.AppendChild(newElem);
                xmlConfig.DocumentElement.LastChild.Attributes.Append(newAttrib);
                // Item(0) is logicalName, which the readers take as the entry's name.
                xmlConfig.DocumentElement.LastChild.Attributes.Item(0).Value = DevEntry.strLogicalName;

                // creation, vendor, jpos and product come first, in this order. The readers scan
                // from index 1 up to jpos, so moving a child ahead of jpos changes which first
                // attribute is compared with the category.
                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("creation"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("factoryClass"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strJavaPOSFactory;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("serviceClass"));
                // serviceClass is the second attribute of creation, after factoryClass.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strJavaPOSDevService;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("vendor"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strVenderName;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strStarURL;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("jpos"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("category"));
                // category is the first attribute of jpos, which is exactly the position the
                // readers compare with the category they want.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "POSPrinter";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("version"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strjavaPOSVer;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("product"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("description"));
                // The description comes from the entry. The product name reuses strModel, the same
                // value that the model prop carries.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = DevEntry.strDescription;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = DevEntry.strModel;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = MyConstants.strStarURL;

                // This model prop is what getJavaDevInfo returns as the model, because the reader
                // does not look at product.
                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "model";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strModel;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portName";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strStarIOPortName;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portSettings";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strStarIOPortSettings;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "ioTimeoutMillis";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                // The timeout is written as text with type "Integer". Nothing here checks that
                // strIoTimeoutMillis is numeric.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Integer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strIoTimeoutMillis;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "doCheckedBlockPrinting";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Boolean";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                // bool.ToString writes "True" or "False", which bool.Parse in the readers accepts.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.blDoCheckedBlockPrinting.ToString();
            }

            // Drawer entries differ from printer entries in serviceClass, category, product name
            // and props. They carry no model prop.
            foreach (UIPanels.JavaPOSApp.CashDrawerSettings CashEntry in CashInfo)
            {
                XmlElement newElem = xmlConfig.CreateElement("JposEntry");

                XmlAttribute newAttrib = xmlConfig.CreateAttribute("logicalName");
                xmlConfig.DocumentElement.AppendChild(newElem);
                xmlConfig.DocumentElement.LastChild.Attributes.Append(newAttrib);
                xmlConfig.DocumentElement.LastChild.Attributes.Item(0).Value = CashEntry.strLogicalName;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("creation"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("factoryClass"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strJavaPOSFactory;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("serviceClass"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strJavaPOSCashService;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("vendor"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strVenderName;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strStarURL;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("jpos"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("category"));
                // This is the category text that getJavaCashInfo compares with.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "CashDrawer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("version"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strjavaPOSVer;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("product"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("description"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = CashEntry.strDescription;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                // The product name for drawers is fixed text, not a field of the entry. It matches
                // MyConstants.strJavaPOSCashCtrl.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Printer controlled cash drawer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = MyConstants.strStarURL;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portName";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.strStarIOPortName;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portSettings";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.strStarIOPortSettings;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "ioTimeoutMillis";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Integer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.strIoTimeoutMillis;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "controlPrimaryDrawer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Boolean";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.blDraweNumber.ToString();

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "firePulseWidth";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                // The pulse widths are labelled "Long" and written as whatever text the list
                // holds.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Long";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.strActivationPulseWidth;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "sleepPulseWidth";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Long";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.strPostActivationPause;

                // capStatus and signalLevelHighWhenDrawerOpen come after the pulse widths.
                // getJavaCashInfo matches props by name, so their order does not matter.
                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "capStatus";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Boolean";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.blStatus.ToString();

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "signalLevelHighWhenDrawerOpen";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Boolean";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = CashEntry.blActive.ToString();
            }

            // Each MICR entry reuses the printer layout with the MICR serviceClass and category,
            // and has a format prop where printers have doCheckedBlockPrinting.
            foreach (UIPanels.JavaPOSApp.MICRSettings DevEntry in MICRInfo)
            {
                XmlElement newElem = xmlConfig.CreateElement("JposEntry");

                XmlAttribute newAttrib = xmlConfig.CreateAttribute("logicalName");
                xmlConfig.DocumentElement.AppendChild(newElem);
                xmlConfig.DocumentElement.LastChild.Attributes.Append(newAttrib);
                xmlConfig.DocumentElement.LastChild.Attributes.Item(0).Value = DevEntry.strLogicalName;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("creation"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("factoryClass"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strJavaPOSFactory;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("serviceClass"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strJavaPOSMICRService;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("vendor"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = MyConstants.strVenderName;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strStarURL;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("jpos"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("category"));
                // This is the category text that getJavaMICRInfo compares with.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "MICR";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("version"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = MyConstants.strjavaPOSVer;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("product"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("description"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = DevEntry.strDescription;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                // As for printers, the product name is the model text.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = DevEntry.strModel;
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("url"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = MyConstants.strStarURL;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "model";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strModel;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portName";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strStarIOPortName;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "portSettings";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strStarIOPortSettings;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "ioTimeoutMillis";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "Integer";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strIoTimeoutMillis;

                xmlConfig.DocumentElement.LastChild.AppendChild(xmlConfig.CreateElement("prop"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("name"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(0).Value = "format";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("type"));
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(1).Value = "String";
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Append(xmlConfig.CreateAttribute("value"));
                // format is written with type "String" and read back by name.
                xmlConfig.DocumentElement.LastChild.LastChild.Attributes.Item(2).Value = DevEntry.strFormat;
            }
            // There is no try here, so save or cast failures reach the caller. A list element of
            // the wrong type throws InvalidCastException in its foreach.
            xmlConfig.Save(filename);
        }


        //getEthTroubleDoc
        public string getEthTroubleDoc(string strlocale)
        {
            //Error check
            string str_1 = "";

            // Returns the text stored for one locale under EthTroubleShooting of the current
            // device in PrinterList. When any step is missing, it shows a message and returns "".
            try
            {
                //Load XML file
                xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);
                XmlNode root = xmlConfig.DocumentElement;

                int parentNodeNo = 0;
                while (root.ChildNodes.Item(parentNodeNo).Name != "PrinterList") { parentNodeNo++; }

                int ChildNo1 = 0;
                // This walks PrinterList/<strDevName>/EthTroubleShooting/<strlocale>. Any missing
                // step throws, and the method returns an empty string after showing the message.
                while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo1).Name != UIPanels.StarPortEmpV.strDevName) { ChildNo1++; }

                int ChildNo2 = 0;
                while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo1).ChildNodes.Item(ChildNo2).Name != "EthTroubleShooting") { ChildNo2++; }

                int ChildNo3 = 0;
                // strlocale is compared against element names, so it has to be a valid XML name
                // exactly as written in the file.
                while (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo1).ChildNodes.Item(ChildNo2).ChildNodes.Item(ChildNo3).Name != strlocale) { ChildNo3++; }

                // Example: device "D" and locale "en" read PrinterList/D/EthTroubleShooting/en.
                // InnerText returns all descendant text, so a locale element that contains markup
                // comes out as plain text.
                str_1 = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(ChildNo1).ChildNodes.Item(ChildNo2).ChildNodes.Item(ChildNo3).InnerText;
            }
            catch (XmlException e)
            {
                MessageBox.Show(e.Message);
            }
            catch (System.Exception e) 	//General catch 
            {
                MessageBox.Show(e.Message);
            }
            return str_1;
        }

        //clearAllPort
		public void clearAllPort()
		{
			// Removes Ports from PortList except those the name test below keeps, then saves the
			// settings file.
			try
			{
				//Load XML file
				xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);
                XmlNode root = xmlConfig.DocumentElement;

                int parentNodeNo = 0;
                while (root.ChildNodes.Item(parentNodeNo).Name != "PortList") { parentNodeNo++; }

                // The count is taken first, and the loop runs from the last index down, so
                // removing Item(i) never shifts a Port not yet visited. With three Ports, indexes
                // 2, 1 and 0 are visited. A Port with no children makes Item(0) null, the
                // InnerText read throws, and nothing is saved.
                int portListCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count;
				
				//Remove All Port
				for (int i = portListCount - 1; i >= 0; i--)
				{
                    // This assumes portName is the first child of every Port element.
                    // addPortInfoToXml always writes portName first, but a hand-edited Port with
                    // another first child would be judged by that child's text.
                    string strportName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(0).InnerText;	//index 0 means portnam member												
                    // Ports whose name starts with "tcp" are kept, and so are exactly "LPT1" and
                    // "COM1". Every other port is removed.
                    if (!(strportName.StartsWith("tcp") || strportName == "LPT1" || strportName == "COM1"))
					{
                        // Example: of "tcpA", "COM1" and "USB001", only "USB001" is removed.
                        // "com1" in lower case would also be removed, because the checks count
                        // case.
                        root.ChildNodes.Item(parentNodeNo).RemoveChild(root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i));										
					}
				}
				// The file is saved even when no Port was removed.
				xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);	//Save change
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
			catch (System.Exception e) 	//General catch 
			{
				MessageBox.Show(e.Message);
			}
		}

		//clearEthNetPort
		public void clearEthNetPort()
		{
			// Removes every Port whose first child's text starts with "tcp", then saves. Other
			// Ports stay.
			try
			{
				//Load XML file
				xmlConfig.Load(UIPanels.StarPortEmpV.strconfigLocation);
				XmlNode root = xmlConfig.DocumentElement;

                int parentNodeNo = 0;
                while (root.ChildNodes.Item(parentNodeNo).Name != "PortList") { parentNodeNo++; }

                // The loop runs backward as in clearAllPort, so removals do not shift the Ports
                // still to be checked.
                int portListCount = root.ChildNodes.Item(parentNodeNo).ChildNodes.Count; 
				
				//Remove All Eth Port
				for (int i = portListCount - 1; i >= 0; i--) 
				{
                    string strportName = root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(0).InnerText;	//index 0 means portnam member
                    // Only names that start with "tcp" are removed. The comparison is
                    // case-sensitive, so "TCP..." stays.
                    if (root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i).ChildNodes.Item(0).InnerText.StartsWith("tcp"))
					{
                        root.ChildNodes.Item(parentNodeNo).RemoveChild(root.ChildNodes.Item(parentNodeNo).ChildNodes.Item(i));
					}
				}
				xmlConfig.Save(UIPanels.StarPortEmpV.strconfigLocation);	//Save change
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.Message);
			}
			catch (System.Exception e) 	//General catch 
			{
				MessageBox.Show(e.Message);
			}
		}
        //-----------------------------
        
        #region "StarSetting-XML操作関連"
        public XmlDocument xmlConfig = new XmlDocument() { XmlResolver = null };                //StarSettings.xmlファイル
        /// <summary>
        /// xmlValueAddConfig holds the document for the path-based helpers below. It is kept apart
        /// from xmlConfig, so those calls do not replace the settings tree. cloneXmlNode loads into
        /// both.
        /// </summary>
        public XmlDocument xmlValueAddConfig = new XmlDocument() { XmlResolver = null };

        //XML設定値読込
        public string getXMLValue(string strXMLFileName_, string strTagName_, string strTagAttrName_, string strAttrName_, string strType_)
        {
            // Selects strTagName_ and takes the first of it and its siblings whose first attribute
            // equals strTagAttrName_. It returns the text of that element's child whose first two
            // attributes equal strAttrName_ and strType_, or "" on no match or any error.
            string str = "";

            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                // strTagName_ must select an element whose siblings all have at least one
                // attribute. Item(0) on a text or comment node throws, and the method returns "".
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // Working from the parent lets strTagName_ point at any one group. The wanted
                // group is then chosen by its attribute.
                XmlNode parentNode = selectSingleNode.ParentNode;
                for (int i = 0; i < parentNode.ChildNodes.Count ; i++)
                {
                    // Only the first sibling whose first attribute matches is searched, because of
                    // the break. Within it, the last setting that matches both name and type wins.
                    if (parentNode.ChildNodes.Item(i).Attributes.Item(0).Value == strTagAttrName_)
                    {
                        for (int j = 0; j < parentNode.ChildNodes.Item(i).ChildNodes.Count ; j++)
                        {
                                // Children are read by position, 0 as name and 1 as type, the
                                // order add1LineToXML writes. Example: <setting name="A"
                                // type="int">5</setting> inside the matching group returns "5". A
                                // child with fewer than two attributes throws, and the catch
                                // returns "" even after a match.
                                if(parentNode.ChildNodes.Item(i).ChildNodes.Item(j).Attributes.Item(0).Value == strAttrName_ && parentNode.ChildNodes.Item(i).ChildNodes.Item(j).Attributes.Item(1).Value == strType_)
                                {
                                    str = parentNode.ChildNodes.Item(i).ChildNodes.Item(j).InnerText;
                                }
                        }
                        break;
                    }
                }
            }
            catch
            {
                str = "";
            }

            return str;
        }


        //XML設定値読込（タグ属性値なし）
        public string getXMLValue(string strXMLFileName_, string strTagName_, string strAttrName_, string strType_)
        {
            // Returns the text of the last node selected by strTagName_ whose first two attributes
            // equal strAttrName_ and strType_, or "".
            string str = "";

            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                // An XPath that matches nothing gives an empty list, so the result stays "".
                XmlNodeList vAddnodeList = xmlValueAddConfig.SelectNodes(strTagName_);
                foreach (XmlNode node1 in vAddnodeList)
                {
                    //Is the option?
                    if (node1.Attributes.Item(0).Value == strAttrName_ && node1.Attributes.Item(1).Value == strType_)
                    {
                        // There is no break, so a later match overwrites an earlier one.
                        str = node1.InnerText;
                    }
                }
            }
            catch
            {
                // A selected node with fewer than two attributes throws, and the result is "" even
                // if a match was found before it.
                str = "";
            }

            return str;
        }


        //XML設定値読込（属性値のみ）
        public string getXMLValue(string strXMLFileName_, string strTagName_, string strAttrName_)
        {
            // Works like the overload above but compares only the first attribute with
            // strAttrName_. The last matching node's text wins.
            string str = "";

            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNodeList vAddnodeList = xmlValueAddConfig.SelectNodes(strTagName_);
                foreach (XmlNode node1 in vAddnodeList)
                {
                    //Is the option?
                    if (node1.Attributes.Item(0).Value == strAttrName_)
                    {
                        str = node1.InnerText ;
                    }
                }
            }
            catch
            {
                str = "";
            }

            return str;
        }


        //XML設定値読込（タグ値のみ）
        public string getXMLValue(string strXMLFileName_, string strTagName_)
        {
            // Returns the text of the first node that strTagName_ selects, or "" when nothing
            // matches or the file cannot be loaded.
            string str = "";

            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                // SelectSingleNode returns the first match in document order.
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // If the path matches nothing, selectSingleNode is null. The
                // NullReferenceException is caught, and "" is returned.
                str = selectSingleNode.InnerText;
            }
            catch
            {
                str = "";
            }

            return str;
        }


        //XML設定値読込
        public ArrayList getSettingListFromXml(string strXMLFileName_, string strTagName_)
        {
            // Turns each child of the selected element into a DefaultConfigList1 made from its
            // first attribute, second attribute and text, in document order.
            ArrayList settingList = new ArrayList();

            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                int count = selectSingleNode.ChildNodes.Count;

                // An element with no children, a missing element, or a read error all give an
                // empty list. Each child needs at least two attributes, read as name then type.
                if (count != 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        // Example: <setting name="Speed" type="int">3</setting> becomes ("Speed",
                        // "int", "3"). A comment child has no attributes and makes this line
                        // throw.
                        settingList.Add(new DefaultConfigList1(selectSingleNode.ChildNodes.Item(i).Attributes.Item(0).Value, selectSingleNode.ChildNodes.Item(i).Attributes.Item(1).Value, selectSingleNode.ChildNodes.Item(i).InnerText));
                    }
                }
                else
                    settingList.Clear();
            }
            catch
            {
                // A failure on a later child clears the entries already added, so the result is
                // all or nothing.
                settingList.Clear();
            }
            return settingList;
        }


        //XML1行追加
        public void add1LineToXML(string strXMLFileName_, string strTagName_, string strXMLsettingName_, string strXMLsettingType_, string strXMLsettingValue_)
        {
            //ファイル読込み
            try
            {
                // Appends a setting element with name and type attributes and the value as its
                // text under the node that strTagName_ selects, then saves.
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // The new setting always goes last, and duplicates are not checked. Any failure,
                // including a missing tag, is swallowed and nothing is saved.
                selectSingleNode.AppendChild(xmlValueAddConfig.CreateElement("setting"));
                // name is appended before type, so the readers, which take attribute 0 as name and
                // 1 as type, find them in those positions.
                selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("name"));
                selectSingleNode.LastChild.Attributes.Item(0).Value = strXMLsettingName_ ;
                selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("type"));
                selectSingleNode.LastChild.Attributes.Item(1).Value = strXMLsettingType_;
                selectSingleNode.LastChild.InnerText = strXMLsettingValue_;

                //Save change
                xmlValueAddConfig.Save(strXMLFileName_);
            }
            catch
            {
            }
            return;
        }


        //XML1行追加（タグ属性あり）
        public void add1LineToXML(string strXMLFileName_, string strTagName_, string strAttrName_, string strXMLsettingName_, string strXMLsettingType_, string strXMLsettingValue_)
        {
            //ファイル読込み
            try
            {
                // Appends the setting under the first sibling group whose first attribute equals
                // strAttrName_. This is the same lookup the five-argument getXMLValue reads.
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                XmlNode parentNode = selectSingleNode.ParentNode;
                for (int i = 0; i < parentNode.ChildNodes.Count ; i++)
                {
                    // The setting is added only to the first sibling whose first attribute
                    // matches. If none matches, the file is saved unchanged.
                    if (parentNode.ChildNodes.Item(i).Attributes.Item(0).Value == strAttrName_)
                    {
                        // The setting gets name and type in the same positions that the other
                        // writers use.
                        parentNode.ChildNodes.Item(i).AppendChild(xmlValueAddConfig.CreateElement("setting"));
                        parentNode.ChildNodes.Item(i).LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("name"));
                        parentNode.ChildNodes.Item(i).LastChild.Attributes.Item(0).Value = strXMLsettingName_ ;
                        parentNode.ChildNodes.Item(i).LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("type"));
                        parentNode.ChildNodes.Item(i).LastChild.Attributes.Item(1).Value = strXMLsettingType_;
                        parentNode.ChildNodes.Item(i).LastChild.InnerText = strXMLsettingValue_;
                        break;
                    }
                }

                //Save change
                xmlValueAddConfig.Save(strXMLFileName_);
            }
            catch
            {
            }
            return;
        }


        //XML設定値追加（リスト）
        public void addSettingListToXml(string strXMLFileName_, string  strTagName_, ArrayList arrSettingList)
        {
            //ファイル読込み
            try
            {
                // Appends one setting per list item, in list order, under the selected node, and
                // saves once after the loop. An empty list saves the file unchanged.
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // Every element must be a DefaultConfigList1, or the cast throws. Elements already
                // appended are then not saved, because the save comes after the loop.
                foreach (DefaultConfigList1 xmlList in arrSettingList)
                {
                    selectSingleNode.AppendChild(xmlValueAddConfig.CreateElement("setting"));
                    selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("name"));
                    selectSingleNode.LastChild.Attributes.Item(0).Value = xmlList.strXMLsettingName;
                    selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("type"));
                    selectSingleNode.LastChild.Attributes.Item(1).Value = xmlList.strXMLsettingType;
                    selectSingleNode.LastChild.InnerText = xmlList.strXMLsettingValue;
                }

                //Save change
                xmlValueAddConfig.Save(strXMLFileName_);
            }
            catch
            {
            }
            return;
        }


        //XMLElement追加
        public void add1ElementToXML(string strXMLFileName_, string strTagName_, string strElementName_, string strAttrName_, string strType_)
        {
            //ファイル読込み
            try
            {
                // Appends an empty element named strElementName_ with a name attribute and then a
                // type attribute. Its name attribute comes first, which is what the sibling
                // matching in getXMLValue and add1LineToXML compares.
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // strElementName_ must be a valid XML name, or CreateElement throws and the
                // failure is swallowed.
                selectSingleNode.AppendChild(xmlValueAddConfig.CreateElement(strElementName_));
                selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("name"));
                selectSingleNode.LastChild.Attributes.Item(0).Value = strAttrName_;
                selectSingleNode.LastChild.Attributes.Append(xmlValueAddConfig.CreateAttribute("type"));
                selectSingleNode.LastChild.Attributes.Item(1).Value = strType_;

                //Save change
                xmlValueAddConfig.Save(strXMLFileName_);
            }
            catch
            {
            }
            return;
        }


        //XMElement追加
        public void add1ElementToXML(string strXMLFileName_, string strTagName_, string strElementName_)
        {
            //ファイル読込み
            try
            {
                // Appends an empty element without attributes under the selected node. If it sits
                // among groups that other methods match by first attribute, their scan throws when
                // it reaches this element.
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                selectSingleNode.AppendChild(xmlValueAddConfig.CreateElement(strElementName_));

                //Save change
                xmlValueAddConfig.Save(strXMLFileName_);
            }
            catch
            {
            }
            return;
        }


        //子要素数取得
        public int getChildNodeCnt(string strXMLFileName_, string strTagName_)
        {
            //Error check
            int int_1 = 0;

            // Returns the number of child nodes of the node that strTagName_ selects.
            try
            {
                xmlValueAddConfig.XmlResolver = null;
                xmlValueAddConfig.Load(strXMLFileName_);
                XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

                // The count includes every child node, comments included. A failed load or a
                // missing tag gives 0.
                int_1 = selectSingleNode.ChildNodes.Count;
            }
            catch
            {
                int_1 = 0;
            }

            return int_1;
        }


        //XML設定値全削除
        public void deleteListFromXml(string strXMLFileName_, string strTagName_, string strAttrName_)
        {
            //ファイル読込み
            xmlValueAddConfig.XmlResolver = null;
            // Empties the first sibling group whose first attribute equals strAttrName_, then
            // saves. There is no try, so a missing file, a missing node, or a sibling without
            // attributes before the match throws to the caller.
            xmlValueAddConfig.Load(strXMLFileName_);
            XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

            XmlNode parentNode = selectSingleNode.ParentNode;
            for (int i = 0; i < parentNode.ChildNodes.Count ; i++)
            {
                if (parentNode.ChildNodes.Item(i).Attributes.Item(0).Value == strAttrName_)
                {
                    // The child count is read once before the loop, and the first child is removed
                    // each time. After childCount passes the element is empty, whatever order its
                    // children had.
                    for (int childCount = parentNode.ChildNodes.Item(i).ChildNodes.Count, j = 0; j < childCount; j++)
                    {
                        parentNode.ChildNodes.Item(i).RemoveChild(parentNode.ChildNodes.Item(i).FirstChild);
                    }
                    break;
                }
            }
            // The file is saved even when no group matched.
            xmlValueAddConfig.Save(strXMLFileName_);

            return;
        }


        //XML設定値全削除
        public void deleteListFromXml(string strXMLFileName_, string strTagName_)
        {
            //ファイル読込み
            xmlValueAddConfig.XmlResolver = null;
            // Removes all children and attributes of the selected node and saves, leaving it as an
            // empty element. There is no try, so errors reach the caller.
            xmlValueAddConfig.Load(strXMLFileName_);
            XmlNode selectSingleNode = xmlValueAddConfig.SelectSingleNode(strTagName_);

            // RemoveAll also clears the element's own attributes, not only its children.
            selectSingleNode.RemoveAll();

            xmlValueAddConfig.Save(strXMLFileName_);
            return;
        }


        //XML設定値全削除
        public void delete1LineFromXml(string strXMLFileName_, string strTagName_, string strAttrName_)
        {
            // Removes each node that strTagName_ selects whose first attribute equals
            // strAttrName_, then saves. Load and selection are outside any try, so their errors
            // reach the caller.
            xmlValueAddConfig.XmlResolver = null;
            xmlValueAddConfig.Load(strXMLFileName_);
            XmlNodeList vAddnodeList = xmlValueAddConfig.SelectNodes(strTagName_);
            // Reading Count loads every match before any node is removed.
            int nodeCount = vAddnodeList.Count;
            int i = 0;

            //タグ以下を検索し、追加する
            foreach (XmlNode node1 in vAddnodeList)
            {
                // An exception for one node, such as a node without attributes, is swallowed. The
                // loop goes on, and i still advances.
                try
                {
                    // Only the first attribute is compared, so a node whose matching value sits in
                    // a later attribute is kept.
                    if (node1.Attributes.Item(0).Value == strAttrName_)
                    {
                        // The matching node itself is removed from its parent.
                        node1.ParentNode.RemoveChild(node1);
                    }
                }
                catch
                {
                }
                i++;
            }

            xmlValueAddConfig.Save(strXMLFileName_);
            return;
        }


        //XML要素(引数１)を引数５の要素へコピーする
        public void cloneXmlNode(string strXMLFileNameFrom_, string strTagNameFrom_, string strXMLFileNameTo_, string strTagNameTo_, string strImageNo_)
        {
            //ファイル読込み
            xmlConfig.XmlResolver = null;
            // Loads the source into xmlConfig and the target into xmlValueAddConfig, so both
            // shared documents are replaced. Only the target is saved.
            xmlConfig.Load(strXMLFileNameFrom_);
            xmlValueAddConfig.XmlResolver = null;
            xmlValueAddConfig.Load(strXMLFileNameTo_);

            XmlNode selectSingleNode = xmlConfig.SelectSingleNode(strTagNameFrom_) ;
            // ImportNode with deep set to true copies the source element and its subtree into the
            // target document, leaving the source tree untouched.
            XmlNode importNode = xmlValueAddConfig.ImportNode(selectSingleNode,true);

            // The target is strTagNameTo_ + "/" + strImageNo_. For example, "Root/Images" and "2"
            // select "Root/Images/2". If that path matches nothing, selectSingleNode2 is null and
            // the method throws, because there is no try here.
            XmlNode selectSingleNode2 = xmlValueAddConfig.SelectSingleNode(strTagNameTo_ + "/" + strImageNo_) ;

            // importNode.ChildNodes shrinks as each child is appended, because AppendChild moves
            // the node out of importNode. So the count is taken once, and FirstChild is always the
            // next one to move.
            for (int childCount = importNode.ChildNodes.Count, i = 0; i < childCount; i++)
            {
                // Only the children move. The imported element itself is never inserted, so its
                // own attributes are not carried over. Example: a source with three children moves
                // all three, in order, to the end of the target.
                selectSingleNode2.AppendChild(importNode.FirstChild);
            }

            xmlValueAddConfig.Save(strXMLFileNameTo_);
        }


        //XML設定値有無確認
        public bool blExistence(string strXMLFileName_, string strTagName_)
        {
            // Returns true when strTagName_ selects at least one node in the file.
            bool result = false;
            xmlConfig.XmlResolver = null ;
            // Load is outside the try, so a missing or malformed file throws to the caller. Only
            // the lookup errors give false.
            xmlConfig.Load(strXMLFileName_ );
            try
            {
                // An XPath syntax error throws XPathException here, and the catch turns it into
                // false.
                XmlNode selectSingleNode = xmlConfig.SelectSingleNode(strTagName_);
                if (selectSingleNode != null)
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }

            return result;
        }


        //XML属性値有無確認
        public bool blExistence(string strXMLFileName_, string strTagName_, string strAttrName_)
        {
            // Returns true when any node that strTagName_ selects has a first attribute equal to
            // strAttrName_.
            bool result = false;
            xmlConfig.XmlResolver = null ;
            // The load is outside the try, so a missing or malformed file throws to the caller.
            xmlConfig.Load(strXMLFileName_ );
            try
            {
                XmlNodeList attrnodeList = xmlConfig.SelectNodes(strTagName_);
                foreach (XmlNode node1 in attrnodeList)
                {
                    //Is the option?
                    if (node1.Attributes.Item(0).Value == strAttrName_)
                    {
                        result = true;
                    }
                }
            }
            catch
            {
                // A selected node without attributes throws, and the answer becomes false even if
                // an earlier node matched.
                result = false;
            }

            return result;
        }
        #endregion
        #region RalleMextList構造体
        /// <summary>
        /// One row of getModelInfo's flattened PrinterList: the type, the model and one info text.
        /// </summary>
        public class RalleMextList
        {
            public string strDevName; //Printer type
            public string strType; //Model name
            public string strModelName; //Printer support information

            //Constructor
            public RalleMextList(string setDevName, string setType, string setModelName)
            {
                strDevName = setDevName;
                strType = setType;
                strModelName = setModelName;
            }
        }
        #endregion

        #region StarPortSettings構造体
        /// <summary>
        /// One Port element as the getPortInfo overloads read it. Fields missing from the file hold
        /// "" or 0.
        /// </summary>
        public class StarPortSettings
        {
            public string strPortName;
            public string strPortSettings;
            /// <summary>
            /// This is unsigned, matching uint.Parse in the readers. A TimeOut text outside the
            /// uint range makes the parse throw instead of reaching this field.
            /// </summary>
            public uint intTimeOut;
            public string strModelName;
            public string strPortNo;
            /// <summary>
            /// Holds the portForwarding text.
            /// </summary>
            public string strFWPortName;

            //Constructor
            public StarPortSettings(string setPortName, string setPortSettings, uint setTimeOut, string setModelName, string setPortNo, string setFWPortName)
            {
                strPortName = setPortName;
                strPortSettings = setPortSettings;
                intTimeOut = setTimeOut;
                strModelName = setModelName;
                strPortNo = setPortNo;
                strFWPortName = setFWPortName;
            }
        }
        #endregion

        #region StarSendToStario構造体
        /// <summary>
        /// The record that getPortSettings and getSelectPortSettings return: the name, settings,
        /// timeout and forwarding value of one port.
        /// </summary>
        public class StarSendToStario
        {
            public string strPortName;
            public string strPortSettings;
            public uint intTimeOut;
            public string strFWPortName;

            public StarSendToStario(string setPortName, string setPortSettings, uint setTimeOut, string setFWPortName)
            {
                strPortName = setPortName;
                strPortSettings = setPortSettings;
                intTimeOut = setTimeOut;
                strFWPortName = setFWPortName;
            }
        }
        #endregion

        #region StarCurrentList構造体
        /// <summary>
        /// One device under PrinterCurrentInfo as getCurrentInfo reads it. strPrntDevName is the
        /// device element's name, not a child's text.
        /// </summary>
        public class StarCurrentList
        {
            public string strPrntDevName;
            public string strCurrentPort;
            public string strEmulation;
            public string strHardwareInfo;
            public string strModel;

            //Constructor
            public StarCurrentList(string setPrntDevName, string setCurrentPort, string setEmulation, string setHardwareInfo, string setModel)
            {
                strPrntDevName = setPrntDevName;
                strCurrentPort = setCurrentPort;
                strEmulation = setEmulation;
                strHardwareInfo = setHardwareInfo;
                strModel = setModel;
            }
        }
        #endregion

        #region DefaultConfigList構造体
        //DefaultConfigList構造体
        public class DefaultConfigList1
        {
            /// <summary>
            /// getSettingListFromXml fills these from the first attribute, the second attribute and
            /// the text of a setting element. addSettingListToXml writes them back in the same
            /// places.
            /// </summary>
            public string strXMLsettingName;							//Setting name
            public string strXMLsettingType;							//Type setting
            public string strXMLsettingValue;							//Setting value	

            //コンストラクタ
            public DefaultConfigList1(string setXMLsettingName, string setXMLsettingType, string setXMLsettingValue)
            {
                strXMLsettingName = setXMLsettingName;
                strXMLsettingType = setXMLsettingType;
                strXMLsettingValue = setXMLsettingValue;
            }
        }
        #endregion
    }
}
