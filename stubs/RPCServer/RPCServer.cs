// A plain stand-in for the pattern generator's control server, which drives the generator's
// hardware and is not here. It keeps each command's payload, answers a payload that is a strict
// prefix of a kept one with the rest of that one, and drives nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

namespace DPhyGenCtlRPC
{
	public class RPCServerInterface:MarshalByRefObject
	{
		readonly Dictionary<int,List<byte[]>> kept=new Dictionary<int,List<byte[]>>();

		public override object InitializeLifetimeService()
		{
			return null;
		}
		public int RPCCmd(int clientID,int cmd,byte[] buf,ref byte[] resp)
		{
			buf=buf??new byte[0];
			Console.WriteLine("client {0} cmd {1}: {2}",clientID,cmd,BitConverter.ToString(buf));
			byte[] rest=null;
			lock(kept)
			{
				List<byte[]> list;
				if(!kept.TryGetValue(cmd,out list))
					kept[cmd]=list=new List<byte[]>();
				for(var i=list.Count-1;i>=0 && rest==null;i--)
				{
					var k=list[i];
					if(k.Length<=buf.Length)
						continue;
					var n=0;
					while(n<buf.Length && k[n]==buf[n])
						n++;
					if(n==buf.Length)
					{
						rest=new byte[k.Length-n];
						Array.Copy(k,n,rest,0,rest.Length);
					}
				}
				if(rest==null)
					list.Add(buf);
			}
			using(var s=new MemoryStream())
			using(var w=new BinaryWriter(s,Encoding.ASCII))
			{
				if(rest!=null)
				{
					w.Write(rest.Length);
					w.Write(rest);
				}
				w.Write("");
				w.Write(string.Format("cmd {0}: {1} bytes",cmd,buf.Length));
				w.Flush();
				resp=s.ToArray();
			}
			return 0;
		}
	}

	static class Program
	{
		static void Main(string[] args)
		{
			ChannelServices.RegisterChannel(new TcpChannel(int.Parse(args[0])),false);
			RemotingConfiguration.RegisterWellKnownServiceType(typeof(RPCServerInterface),"RPCServerInterface",WellKnownObjectMode.Singleton);
			Console.WriteLine("listening on port {0}",args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
