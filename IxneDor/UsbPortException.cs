/*
 * Exception whose Message returns the text passed to its constructor.
 */
using System;

namespace IxneDor {
  public class UsbPortException : Exception {
    public string message;
    public UsbPortException(string message) {
      this.message = message;
    }
    public override string Message {
      get {
        return this.message;
      }
    }
  }
}
