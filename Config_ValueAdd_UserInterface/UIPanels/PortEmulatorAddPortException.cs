/*
 * Exception whose Message property returns the string given to its constructor, stored in the
 * public message field, instead of the base message.
 */
using System;
using System.IO.Ports;

namespace Config_ValueAdd_UserInterface.UIPanels
{
    public class PortEmulatorAddPortException : Exception
    {
        public string message;
        public PortEmulatorAddPortException(string message)
        {
            this.message = message;
        }
        public override string Message
        {
            get
            {
                return message;
            }
        }
    }
}
