/*
 * Lets one process on a machine host a remoting object over TCP and lets other processes on that
 * machine push name/value messages to it, which reach a registered owner callback. The host calls
 * RegisterND once: it stores the owner in a static field, opens a TCP channel on the port and
 * publishes NDRemoting as a singleton under a name. A sender calls SendMessageToND, which gets a
 * proxy for a localhost tcp URL and calls SendMessage on it. SendMessage then runs in the host and
 * forwards to the owner's MessageNotify. Failures come back as RemotingError codes rather than
 * exceptions.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace TorbeVik.Voice.ValdaToRemoting
{
    //Define Owner interface
    public interface IRemotingServerOwner
    {
        /// <summary>
        /// Called from the constructor when remoting creates the hosted singleton, so it gets the
        /// instance that later messages arrive on.
        /// </summary>
        void CreateNotify(NDRemoting Instance);
        /// <summary>
        /// Runs in the hosting process once for each message a sender delivers.
        /// </summary>
        void MessageNotify(NDRemoting Instance, string Name, string Value);
    }

    public class NDRemoting : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Set only after RegisterND succeeds and never cleared.
        /// </summary>
        protected static bool registered;

        /// <summary>
        /// The Reg values come only from RegisterND; the rest come from GetRemoteObject and
        /// SendMessageToND.
        /// </summary>
        public enum RemotingError { None, RegWrongArgument, RegRemotingError, RegSecurityError, WrongArgument, RemotingError, Error, SecurityError, ErrorInitialization, ErrorSending}
        protected const int DefaultRemotingPort = 9893;
        protected const string DefaultRemotingName = "ValdaTo";
        //Owner if registered as server
        public static IRemotingServerOwner Owner;
        public static bool Registered
        {
            get { return registered; }
        }

        public static RemotingError RegisterND(int RemotingPort, string RemotingName, IRemotingServerOwner SetOwner, out string ErrorMessage)
        {
            // A null owner keeps whatever owner was set before.
            if (SetOwner != null) Owner = SetOwner;

            // Create the server channel. 
            BinaryServerFormatterSinkProvider serverProvider = new BinaryServerFormatterSinkProvider();
            // Low keeps deserialization to the basic types remoting needs.
            serverProvider.TypeFilterLevel = TypeFilterLevel.Low;

            System.Collections.IDictionary properties = new System.Collections.Hashtable();
            properties["port"] = RemotingPort;
            // The channel refuses calls from other machines, which matches the localhost URL
            // senders build.
            properties["rejectRemoteRequests"] = true;

            try
            {
                TcpChannel channel = new TcpChannel(properties, null, serverProvider);
                // Fails with SocketException if the port is taken, or with RemotingException if a
                // channel with the same name is already registered, as on a second call.
                ChannelServices.RegisterChannel(channel, false);
                // Expose an object for remote calls.
                RemotingConfiguration.RegisterWellKnownServiceType(typeof(NDRemoting), RemotingName, WellKnownObjectMode.Singleton);
            }
            catch (ArgumentException e)
            {
                ErrorMessage = e.Message;
                return RemotingError.RegWrongArgument;
            }
            catch (RemotingException e)
            {
                ErrorMessage = e.Message;
                return RemotingError.RegRemotingError;
            }
            catch (System.Security.SecurityException e)
            {
                ErrorMessage = e.Message;
                return RemotingError.RegSecurityError;
            }
            catch (System.Net.Sockets.SocketException e)
            {
                ErrorMessage = e.Message;
                return RemotingError.RegRemotingError;
            }
            // Reached only when all three registration steps succeeded.
            registered = true;
            ErrorMessage = null;
            return RemotingError.None;
        }

        /// <summary>
        /// Throws nothing and drops both the code and the message, so callers can only check
        /// Registered.
        /// </summary>
        public static void RegisterND(int RemotingPort, string RemotingName, IRemotingServerOwner SetOwner)
        {
            string ErrorMessage;
            RegisterND(RemotingPort, RemotingName, SetOwner, out ErrorMessage);
        }

        public static RemotingError RegisterND(IRemotingServerOwner SetOwner, out string ErrorMessage)
        {
            return RegisterND(DefaultRemotingPort, DefaultRemotingName, SetOwner, out ErrorMessage);
        }

        public override Object InitializeLifetimeService()
        {
            //Return a null lease so this MarshalByRefObject will never die.
            //Otherwise, the Remoting system will expect a renew call 
            //in order to extend the lease.
            return null;
        }

        /// <summary>
        /// Activator.GetObject only builds a proxy and does not contact the server, so an
        /// unreachable host shows up later at the first call.
        /// </summary>
        protected static object GetRemoteObject(Type Type, string ObjectURL, out RemotingError ErrorCode, out string ErrorMessage)
        {
            object remoteObject;
            try
            {
                remoteObject = Activator.GetObject(Type, ObjectURL);
            }
            catch (ArgumentException e)
            {
                ErrorMessage = e.Message;
                ErrorCode = RemotingError.WrongArgument;
                return null;
            }
            catch (RemotingException e)
            {
                ErrorMessage = e.Message;
                ErrorCode = RemotingError.RemotingError;
                return null;
            }
            catch (MemberAccessException e)
            {
                ErrorMessage = e.Message;
                ErrorCode = RemotingError.Error;
                return null;
            }
            catch (System.Security.SecurityException e)
            {
                ErrorMessage = e.Message;
                ErrorCode = RemotingError.SecurityError;
                return null;
            }
            ErrorMessage = null;
            ErrorCode = RemotingError.None;
            return remoteObject;
        }

        /// <summary>
        /// Remoting calls this when it creates the singleton on the first remote call.
        /// </summary>
        protected NDRemoting()
        {
            //initialize
            if (Owner != null) Owner.CreateNotify(this);
        }

        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Called through a proxy, so it runs in the host, where Owner is set; the sender's own
        /// static Owner is not used.
        /// </summary>
        public void SendMessage(string Name, string Value)
        {
            if (Owner != null) Owner.MessageNotify(this, Name, Value);
        }

        public static RemotingError SendMessageToND(int RemotingPort, string RemotingName, string Name, string Value, out string ErrorMessage)
        {
            RemotingError Error;
            object remoteObject = GetRemoteObject(typeof(NDRemoting), "tcp://localhost:" + RemotingPort.ToString() + "/" + RemotingName, out Error, out ErrorMessage);
            if (Error != RemotingError.None) return Error;
            // A proxy of any other type is reported as ErrorInitialization with an empty message.
            if (!(remoteObject is NDRemoting))
            {
                ErrorMessage = "";
                return RemotingError.ErrorInitialization;
            }
            NDRemoting NDRemote = (NDRemoting)remoteObject;
            // The connection is first used here, so refused connections, broken streams and errors
            // thrown by the owner are caught at this call.
            try
            {
                NDRemote.SendMessage(Name, Value);
            }
            catch (System.Net.Sockets.SocketException)
            {
                // Each send failure maps to ErrorSending, and the exception text is not passed on.
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (System.IO.IOException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (RemotingException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (System.Reflection.TargetInvocationException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (System.Reflection.TargetParameterCountException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (System.Reflection.TargetException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            catch (System.Reflection.ReflectionTypeLoadException)
            {
                ErrorMessage = "";
                return RemotingError.ErrorSending;
            }
            ErrorMessage = null;
            return RemotingError.None;
        }

        public static bool SendMessageToND(int RemotingPort, string RemotingName, string Name, string Value)
        {
            string ErrorMessage;
            // True only when the send returned None; the error details are dropped.
            return SendMessageToND(RemotingPort, RemotingName, Name, Value, out ErrorMessage) == RemotingError.None;
        }

        public static RemotingError SendMessageToND(string Name, string Value, out string ErrorMessage)
        {
            return SendMessageToND(DefaultRemotingPort, DefaultRemotingName, Name, Value, out ErrorMessage);
        }
        /// <summary>
        /// Uses the same default port and name that the parameterless form of RegisterND listens
        /// on.
        /// </summary>
        public static bool SendMessageToND(string Name, string Value)
        {
            return SendMessageToND(DefaultRemotingPort, DefaultRemotingName, Name, Value);
        }
    }
}
