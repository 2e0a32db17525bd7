using System;
using System.IO;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Obrotro.Cps.Wfapi
{
    /// <summary>
    /// This class provides functions to manage connection and transfer of data 
    /// between virtual channel driver and virtual channel host component.
    /// </summary>
    public sealed class VirtualChannel : IDisposable
    {
        #region Private variables

        /// <summary>
        /// Session Id
        /// </summary>
        private int m_sessionId = 0;

        /// <summary>
        /// virtualChannel name
        /// </summary>
        private String m_virtualChannelName;

        /// <summary>
        /// Channel handle
        /// </summary>
        private IntPtr m_channelHandle = IntPtr.Zero;

        /// <summary>
        /// Dispose flag
        /// </summary>
        private bool m_disposed;

        #endregion

        #region Constructor and destructor

        /// <summary>
        /// The native open takes a raw pointer, so the name is copied into unmanaged ANSI memory,
        /// which is freed once the call returns.
        /// </summary>
        public VirtualChannel(int sessionId, string virtualChannelName)
        {
            // The WF session id is used instead of a Winstation handle so
            // the same code works on both 3.x and 4.0.

            // Open the virtual channel
            int nResult = 0;
            m_sessionId = sessionId;

            if (virtualChannelName == null)
            {
                throw new ArgumentNullException("virtualChannelName");
            }
            // Name later reports this trimmed value, not the string that was passed in.
            m_virtualChannelName = virtualChannelName.Trim();

            IntPtr pointer = Marshal.StringToHGlobalAnsi(m_virtualChannelName);
            m_channelHandle = UnsafeNativeMethods.WFVirtualChannelOpen(IntPtr.Zero, sessionId, pointer);
            if (m_channelHandle == IntPtr.Zero)
            {
                // Read straight after the open and before FreeHGlobal, so the value reflects the
                // open call.
                nResult = Marshal.GetLastWin32Error();
            }
            Marshal.FreeHGlobal(pointer);

            if (nResult != 0)
            {
                throw new IOException(
                    string.Format(CultureInfo.CurrentCulture,
                                   "Failed to open virtual channel, error code {0}",
                                   nResult));
            }
        }

        /// <summary>
        /// Finalizer
        /// </summary>
        ~VirtualChannel()
        {
            // Runs only when Dispose was never called, since Dispose suppresses finalization. It
            // still closes the native handle.
            Dispose();
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Dispose this object
        /// </summary>
        public void Dispose()
        {
            // the client (external person/external junk) is calling this method to indicate that this class
            // is being discarded.
            if (!m_disposed)
            {
                // close the stream.
                if (m_channelHandle != IntPtr.Zero)
                {
                    // A repeated Dispose skips this block through m_disposed, and a zero handle is
                    // never passed to close.
                    UnsafeNativeMethods.WFVirtualChannelClose(m_channelHandle);
                    m_channelHandle = IntPtr.Zero;
                }
            }
            m_disposed = true;
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns the session id
        /// </summary>
        public int SessionId
        {
            get
            {
                return m_sessionId;
            }
        }

        /// <summary>
        /// Returns the virtual channel name
        /// </summary>
        public String Name
        {
            get
            {
                return m_virtualChannelName;
            }
        }

        /// <summary>
        /// Read the client data
        /// </summary>
        /// <returns>byte array of the data</returns>
        public byte[] QueryClientData()
        {
            // Two unmanaged slots receive the result pointer and its byte size from the native
            // query.
            IntPtr pointerResult = Marshal.AllocHGlobal(IntPtr.Size);
            IntPtr pointerSize = Marshal.AllocHGlobal(sizeof(int));

            int nResult = UnsafeNativeMethods.WFVirtualChannelQuery(
                m_channelHandle,
                0x00000000, // WFVirtualClientData
                pointerResult,
                pointerSize);
            // Captured at once so the exception reports the query's error rather than one from the
            // frees below.
            int lastError = Marshal.GetLastWin32Error();

            byte[] bytes = null;

            // A non-zero return means success; only then are the slots read and the data copied
            // out.
            if (nResult != 0)
            {
                int size = Marshal.ReadInt32(pointerSize);
                IntPtr pointer = Marshal.ReadIntPtr(pointerResult);
                bytes = new byte[size];

                Marshal.Copy(pointer, bytes, 0, size);
                Marshal.FreeHGlobal(pointer);
            }

            // Both slots are freed before either returning or throwing, so neither path leaks
            // them.
            Marshal.FreeHGlobal(pointerSize);
            Marshal.FreeHGlobal(pointerResult);

            if (nResult != 0)
                return bytes;

            throw new IOException(
                    string.Format(CultureInfo.CurrentCulture,
                                   "Failed to query virtual channel data, error code {0}",
                                   lastError));
        }

        /// <summary>
        /// Reads data from the virtual channel.
        /// </summary>
        /// <param name="timeoutInMilliseconds">This is the timeout for the operation in milliseconds. 
        /// Pass in 0 which is non-blocking and the method returns immidiately, -1 means wait forever.</param>
        /// <param name="buffer">The byte buffer which will be filled with data.</param>
        /// <returns>The number of bytes being read</returns>
        public int ReadData(int timeoutInMilliseconds, ref byte[] buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            IntPtr pointerResult = Marshal.AllocHGlobal(sizeof(int));
            // Unmanaged staging buffer the size of the caller's array. Its length is also the read
            // limit passed to the native call.
            IntPtr pointerBuffer = Marshal.AllocHGlobal(buffer.Length);

            int nResult = UnsafeNativeMethods.WFVirtualChannelRead(
                m_channelHandle, timeoutInMilliseconds,
                pointerBuffer, buffer.Length,
                pointerResult);
            int lastError = Marshal.GetLastWin32Error();

            int retVal = 0;

            if (nResult != 0)
            {
                retVal = Marshal.ReadInt32(pointerResult);
                // Only the bytes actually read are copied, to the start of buffer; anything after
                // them keeps its old content.
                Marshal.Copy(pointerBuffer, buffer, 0, retVal);
            }

            // Freed on both the success and the failure path, before returning or throwing.
            Marshal.FreeHGlobal(pointerResult);
            Marshal.FreeHGlobal(pointerBuffer);

            if (nResult != 0)
                return retVal;


            // All other cases are failure.
            throw new IOException(
                string.Format(CultureInfo.CurrentCulture,
                               "Failed to read virtual channel, error code {0}",
                               lastError));
        }

        /// <summary>
        /// Writes data to the virtual channel
        /// </summary>
        /// <param name="buffer">
        /// The byte buffer that contains the data.
        /// </param>
        /// <returns>
        /// The amout of data being written.
        /// </returns>
        public int WriteData(byte[] buffer)
        {
            if (buffer == null)
            {
                throw new ArgumentNullException("buffer");
            }

            int size = buffer.Length;
            IntPtr pointerResult = Marshal.AllocHGlobal(sizeof(int));
            IntPtr pointerBuffer = Marshal.AllocHGlobal(size);
            // The caller's bytes are staged in unmanaged memory because the native write takes a
            // raw pointer.
            Marshal.Copy(buffer, 0, pointerBuffer, size);

            int nResult = UnsafeNativeMethods.WFVirtualChannelWrite(
                m_channelHandle, pointerBuffer, size, pointerResult);
            // Captured before the frees so the exception reports the write's own error.
            int lastError = Marshal.GetLastWin32Error();

            int retVal = 0;
            if (nResult != 0)
            {
                retVal = Marshal.ReadInt32(pointerResult);
            }
            Marshal.FreeHGlobal(pointerResult);
            Marshal.FreeHGlobal(pointerBuffer);

            if (nResult != 0)
                return retVal;

			throw new IOException(
				string.Format(CultureInfo.CurrentCulture,
 			                   "Failed to write to virtual channel, error code {0}",
			                   lastError));
        }

        /// <summary>
        /// Purge the buffer
        /// </summary>
        /// <param name="input">
        /// Purge the input buffer if this parameter is true; 
        /// otherwise purge the output buffer.
        /// </param>
        public void PurgeBuffer(Boolean input)
        {
            if (input)
            {
                UnsafeNativeMethods.WFVirtualChannelPurgeInput(m_channelHandle);
            }
            else
            {
                UnsafeNativeMethods.WFVirtualChannelPurgeOutput(m_channelHandle);
            }
        }
        #endregion
    }
}
