using System;

namespace MivaDex.StarIO
{
	/**
	 * Printer Status class.
	 */
	public class StarPrinterStatus : MarshalByRefObject
	{
		/** Cover between open and close. */
		private bool m_coverOpen;
		/** Offline status. */
		private bool m_offline;
		/** Compulsion switch pressed. */
		private bool m_compulsionSwitch;
		/** Abnormal inside temperature. */
		private bool m_overTemp;
		/** Unrecoverable error occurred. */
		private bool m_unrecoverableError;
		/** In cutter error status. */
		private bool m_cutterError;
		/** In mechanical error status. */
		private bool m_mechanicalError;
		/** In page mode command error. */
		private bool m_pageModeCommandError;
		/** In paper size error. */
		private bool m_paperSizeError;
		/** In presenter paper jam error. */
		private bool m_presenterPaperJamError;
		/** In head up error status. */
		private bool m_headUpError;
		/** In black mark detect error */
		private bool m_blackMarkDetectError;
		/** Paper empty. */
		private bool m_paperEmpty;
		/** Inner paper coil nearly end. */
		private bool m_paperNearEmptyInner;
		/** Outer paper coil nearly end */
		private bool m_paperNearEmptyOuter;
		/** In stacker full status. */
		private bool m_stackerFull;
		/** ETB is available, ETBCounter is valid */
		private bool m_etbAvailable;
		/** Electronic Transaction Log Counter(from '0' to '9') */
		private byte m_etbCounter;
		/** Presenter paper present. */
		private byte m_presenterState;
		/** Raw response status */
		private byte[]	m_rawStatus;


		/**
		 * Constructor.
		 */
		public StarPrinterStatus()
		{
		}


		/**
		 * Property.
		 */
		public bool CoverOpen
		{
			// Set from the nonzero CoverOpen flag in the native status.
			get { return m_coverOpen; }
			set { m_coverOpen = value; }
		}


		/**
		 * Property.
		 */
		public bool Offline
		{
			// Set from the nonzero Offline flag in the native status.
			get { return m_offline; }
			set { m_offline = value; }
		}


		/**
		 * Property.
		 */
		public bool CompulsionSwitch
		{
			get { return m_compulsionSwitch; }
			set { m_compulsionSwitch = value; }
		}


		/**
		 * Property.
		 */
		public bool OverTemp
		{
			get { return m_overTemp; }
			set { m_overTemp = value; }
		}


		/**
		 * Property.
		 */
		public bool UnrecoverableError
		{
			get { return m_unrecoverableError; }
			set { m_unrecoverableError = value; }
		}
		
		
		/**
		 * Property.
		 */
		public bool CutterError
		{
			get { return m_cutterError; }
			set { m_cutterError = value; }
		}


		/**
		 * Property.
		 */
		public bool MechanicalError
		{
			// Filled from the native MechError field.
			get { return m_mechanicalError; }
			set { m_mechanicalError = value; }
		}


		/**
		 * Property.
		 */
		public bool PageModeCommandError
		{
			// Filled from the native PageModeCmdError field.
			get { return m_pageModeCommandError; }
			set { m_pageModeCommandError = value; }
		}


		/**
		 * Property.
		 */
		public bool PaperSizeError
		{
			get { return m_paperSizeError; }
			set { m_paperSizeError = value; }
		}


		/**
		 * Property.
		 */
		public bool PresenterPaperJamError
		{
			get { return m_presenterPaperJamError; }
			set { m_presenterPaperJamError = value; }
		}


		/**
		 * Property.
		 */
		public bool HeadUpError
		{
			get { return m_headUpError; }
			set { m_headUpError = value; }
		}


		/**
		 * Property.
		 */
		public bool BlackMarkDetectError
		{
			get { return m_blackMarkDetectError; }
			set { m_blackMarkDetectError = value; }
		}


		/**
		 * Property.
		 */
		public bool PaperEmpty
		{
			get { return m_paperEmpty; }
			set { m_paperEmpty = value; }
		}


		/**
		 * Property.
		 */
		public bool PaperNearEmptyInner
		{
			get { return m_paperNearEmptyInner; }
			set { m_paperNearEmptyInner = value; }
		}


		/**
		 * Property.
		 */
		public bool PaperNearEmptyOuter
		{
			get { return m_paperNearEmptyOuter; }
			set { m_paperNearEmptyOuter = value; }
		}
		

		/**
		 * Property.
		 */
		public bool StackerFull
		{
			get { return m_stackerFull; }
			set { m_stackerFull = value; }
		}
		

		/**
		 * Property.
		 */
		public bool ETBAvailable
		{
			// When this is false, ETBCounter holds no meaningful value.
			get { return m_etbAvailable; }
			set { m_etbAvailable = value; }
		}
		
		
		/**
		 * Property.
		 */
		public Byte ETBCounter
		{
			// Copied unchanged from the native byte, with no range check.
			get { return m_etbCounter; }
			set { m_etbCounter = value; }
		}
		

		/**
		 * Property.
		 */
		public byte PresenterState
		{
			// Copied unchanged from the native byte, with no decoding.
			get { return m_presenterState; }
			set { m_presenterState = value; }
		}


		/**
		 * Property.
		 */
		public byte[] RawStatus
		{
			// Holds only the RawLength bytes the driver reported and is null on an instance built
			// with the public constructor; the array is returned itself, so callers can change its
			// contents.
			get { return m_rawStatus; }
			set { m_rawStatus = value; }
		}
	}
};
