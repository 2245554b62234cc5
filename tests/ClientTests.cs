/*
 * Checks client failures that need no server. Calls without a proxy and a refused connect give
 * NO_SERVER_CONNECTION, and bad arguments give error codes.
 */
using System.Net;
using System.Net.Sockets;
using DPhyGenCtlRPC;
using Xunit;

public class ClientTests
{
	[Fact]
	public void WithoutConnectionNothingIsSent()
	{
		var c=new DPhyGenCtlRPCClient();
		string err="",status="",val="";
		c.Disconnect();
		Assert.Equal(RPCBaseErr.NO_SERVER_CONNECTION,c.RPCCmdI(1,2,ref err,ref status));
		Assert.Equal(RPCBaseErr.NO_SERVER_CONNECTION,c.RPCQueryIRetS(1,2,ref val,ref err,ref status));
		// Takes a free port from the system and then closes it, so nothing is listening there.
		var l=new TcpListener(IPAddress.Loopback,0);
		l.Start();
		var port=((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		Assert.Equal(RPCBaseErr.NO_SERVER_CONNECTION,c.Connect("localhost",port));
	}

	[Fact]
	public void BadArgumentsGiveErrorCodes()
	{
		var c=new DPhyGenCtlRPCClient();
		string err="",status="s";
		Assert.Equal(-5000,c.RPCCmd(1,1L,ref err,ref status));
		Assert.Equal(-108,c.ImpairedMIPICmd(0x405,0,false,0,4,0,0,0,0,0,0,0,"",null,ref err,ref status));
		Assert.Equal("VC out of range (4)",err);
		// The failed call leaves status as it was.
		Assert.Equal("s",status);
	}
}
