/*
 * Keeps a remoting proxy to the RPCServerInterface at a host and port and forwards commands
 * through it, each tagged with a per-instance client ID. Disconnect only drops the proxy.
 */
using System;
using System.Net.Sockets;
using System.Threading;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace DPhyGenCtlRPC
{
	public class RPCClient
	{
		static readonly object channelLock=new object();
		static TcpChannel channel;
		static int lastClientID;
		readonly int clientID=Interlocked.Increment(ref lastClientID);
		RPCServerInterface server;

		public int Connect(string hostName,int port)
		{
			lock(channelLock)
			{
				if(channel==null)
				{
					channel=new TcpChannel();
					ChannelServices.RegisterChannel(channel,false);
				}
			}
			// Cleared first, so a failed connect leaves no proxy from an earlier one.
			Disconnect();
			try
			{
				// Activator.GetObject only builds a proxy, so this plain TCP connection checks
				// that something is listening before the proxy is made.
				using(new TcpClient(hostName,port))
				{
				}
			}
			catch
			{
				return RPCBaseErr.NO_SERVER_CONNECTION;
			}
			server=(RPCServerInterface)Activator.GetObject(typeof(RPCServerInterface),string.Format("tcp://{0}:{1}/RPCServerInterface",hostName,port));
			return 0;
		}
		public void Disconnect()
		{
			server=null;
		}
		protected int RPCCommand(int cmdCode,byte[] data,ref byte[] resp)
		{
			// A local copy, so a Disconnect on another thread cannot null the proxy between the
			// check and the call.
			var s=server;
			if(s==null)
				return RPCBaseErr.NO_SERVER_CONNECTION;
			try
			{
				return s.RPCCmd(clientID,cmdCode,data,ref resp);
			}
			catch
			{
				return RPCBaseErr.RPC_FAILED;
			}
		}
	}
}
