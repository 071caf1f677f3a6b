/*
 * Holds one port mapping: input and output port type and name, settings, timeout, emulation, port
 * number, printer model and forwarding port. CopyTo transfers every field into another instance,
 * and Equals compares all ten fields by value.
 */
using System;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class PortData
    {
        /// <summary>
        /// 有効値が3つあります。
        /// New/Serial/TCPです。
        /// New は inputPortName に СOMxx が入ります。
        /// Serial は inputPortName に COMxx が入ります。
        /// TCP は inputPortName に IPアドレスが入ります。
        /// </summary>
        public String inputPortType;
        /// <summary>
        /// 有効値が3つあります。
        /// New/BT/LANです。
        /// New は outputPortName に СOMxx が入ります。
        /// BT は outputPortName に COMxx が入ります。
        /// LAN は outputPortName にIPアドレスが入ります。
        /// </summary>
        public String outputPortType;
        /// <summary>
        /// COMxx/IPアドレス を記録します。
        /// </summary>
        public String inputPortName;
        /// <summary>
        /// COMxx/IPアドレス を記録します。
        /// </summary>
        public String outputPortName;
        /// <summary>
        /// These fields carry no documented value set and may be null; CopyTo and Equals both
        /// accept null here.
        /// </summary>
        public String settings;
        public UInt32 timeout;
        public String emulation;
        public String portNumber;
        public String printerModel;
        public String forwardingPortName;

        /// <summary>
        /// The "New" value that the type fields above accept.
        /// </summary>
        public static String string_new = "New";

        /// <summary>
        /// inputPortType, inputPortName and outputPortName are cloned without a null check, while
        /// the other strings copy null as null. If one of those three is null, the exception is
        /// caught and every field of other is reset to an empty string and timeout to 0, discarding
        /// anything already copied.
        /// </summary>
        public void CopyTo(PortData other)
        {
            try
            {
                other.inputPortType = (String)this.inputPortType.Clone();
                other.inputPortName = (String)this.inputPortName.Clone();
                other.outputPortType = this.outputPortType != null ? (String)this.outputPortType.Clone() : null;
                other.outputPortName = (String)this.outputPortName.Clone();
                other.settings = this.settings != null ? (String)this.settings.Clone() : null;
                other.emulation = this.emulation != null ? (String)this.emulation.Clone() : null;
                other.timeout = this.timeout;
                other.portNumber = this.portNumber != null ? (String)this.portNumber.Clone() : null;
                other.printerModel = this.printerModel != null ? (String)this.printerModel.Clone() : null;
                other.forwardingPortName = this.forwardingPortName != null ? (String)this.forwardingPortName.Clone() : null;
            }
            catch (NullReferenceException)
            {
                // このへんでやっちまうと、整合性が取れない
                // 使い方を間違っています。テンプレートのPortDataをここに入れてくださいな
                other.inputPortType = other.inputPortName = other.outputPortType = "";
                other.outputPortName = other.settings = other.emulation = other.portNumber = "";
                other.timeout = 0;
                other.printerModel = "";
                other.forwardingPortName = "";
            }
        }

        /// <summary>
        /// Two null strings count as equal here, and a null argument returns false. This overload
        /// does not override Equals(object), so code that calls Equals(object) or GetHashCode does
        /// not use it.
        /// </summary>
        public bool Equals(PortData other)
        {
            if (other == null) { return false; }

            bool rt = false;
            if (this.inputPortType == other.inputPortType &&
                this.outputPortType == other.outputPortType &&
                this.inputPortName == other.inputPortName &&
                this.outputPortName == other.outputPortName &&
                this.settings == other.settings &&
                this.timeout == other.timeout &&
                this.emulation == other.emulation &&
                this.portNumber == other.portNumber &&
                this.printerModel == other.printerModel &&
                this.forwardingPortName == other.forwardingPortName)
            {
                rt = true;
            }
            return rt;
        }
    }
}
