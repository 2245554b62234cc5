/*
 * Runs the RPCServer program as a separate mono process on a free port and exercises the client
 * against it. The fixture starts the server once for the class and kills it afterwards. xUnit
 * builds a new ServerTests, and so a new connected client, for each test, so payloads kept by the
 * server persist across tests. Queries read values back because the server returns the tail of an
 * earlier payload that begins with the query's own payload.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DPhyGenCtlRPC;
using Xunit;

public class ServerFixture:IDisposable
{
	public readonly int Port;
	readonly Process server;

	public ServerFixture()
	{
		var l=new TcpListener(IPAddress.Loopback,0);
		l.Start();
		Port=((IPEndPoint)l.LocalEndpoint).Port;
		l.Stop();
		var info=new ProcessStartInfo("mono","RPCServer.exe "+Port);
		info.WorkingDirectory=AppDomain.CurrentDomain.BaseDirectory;
		info.UseShellExecute=false;
		// The output is read asynchronously so that the server's console writes cannot fill the
		// pipe and block it.
		info.RedirectStandardOutput=true;
		server=Process.Start(info);
		server.BeginOutputReadLine();
		// Waits up to about ten seconds for the port to accept connections. If it never does,
		// Connect in the test constructor fails its assertion.
		for(var i=0;i<100;i++)
		{
			try
			{
				using(new TcpClient("localhost",Port))
					return;
			}
			catch(SocketException)
			{
				Thread.Sleep(100);
			}
		}
	}
	public void Dispose()
	{
		server.Kill();
	}
}

public class ServerTests:IClassFixture<ServerFixture>
{
	readonly DPhyGenCtlRPCClient c=new DPhyGenCtlRPCClient();
	string err="x",status="";

	public ServerTests(ServerFixture f)
	{
		Assert.Equal(0,c.Connect("localhost",f.Port));
	}

	[Fact]
	public void ConnectAndDisconnect()
	{
		Assert.Equal(0,c.RPCCmd(1,ref err,ref status));
		c.Disconnect();
		Assert.Equal(RPCBaseErr.NO_SERVER_CONNECTION,c.RPCCmd(1,ref err,ref status));
		var b=new byte[0];
		Assert.Equal(RPCBaseErr.NO_SERVER_CONNECTION,c.RPCQueryRetBA(1,ref b,ref err,ref status));
	}

	[Fact]
	public void PlainCommand()
	{
		Assert.Equal(0,c.RPCCmd(2,ref err,ref status));
		Assert.Equal("",err);
		Assert.Equal("cmd 2: 0 bytes",status);
	}

	[Fact]
	public void CommandWithArguments()
	{
		Assert.Equal(0,c.RPCCmdII(3,1,2,ref err,ref status));
		Assert.Equal("cmd 3: 8 bytes",status);
	}

	[Fact]
	public void QueriesReadBackWhatWasSet()
	{
		var s="";
		c.RPCCmdIS(20,3,"three",ref err,ref status);
		Assert.Equal(0,c.RPCQueryIRetS(20,3,ref s,ref err,ref status));
		Assert.Equal("three",s);
		c.RPCCmd(21,"a","five",ref err,ref status);
		c.RPCQuerySRetS(21,"a",ref s,ref err,ref status);
		Assert.Equal("five",s);
		// The status reports the query's own payload: the string "a" is one length byte plus one
		// character.
		Assert.Equal("cmd 21: 2 bytes",status);
		var b=new byte[0];
		c.RPCCmd(22,new byte[]{1,2,3},ref err,ref status);
		Assert.Equal(0,c.RPCQueryRetBA(22,ref b,ref err,ref status));
		Assert.Equal(new byte[]{1,2,3},b);
		var ia=new int[0];
		c.RPCCmd(23,new[]{4,5},ref err,ref status);
		c.RPCQueryRetIA(23,ref ia,ref err,ref status);
		Assert.Equal(new[]{4,5},ia);
		var f=0f;
		// Both payloads for 24 begin with 1 and 2. The server searches newest first, so the query
		// gets the float rather than the string.
		c.RPCCmdIIS(24,1,2,"x",ref err,ref status);
		c.RPCCmd(24,1,2,0.5f,ref err,ref status);
		Assert.Equal(0,c.RPCQuery(24,1,2,ref f,ref err,ref status));
		Assert.Equal(0.5f,f);
		// Nothing was kept for 25, so the reply carries no value. The query fails and s keeps
		// "five", yet the status still arrives.
		Assert.True(c.RPCQuery(25,ref s,ref err,ref status)<0);
		Assert.Equal("five",s);
		Assert.Equal("cmd 25: 0 bytes",status);
	}

	[Fact]
	public void MIPICommand()
	{
		Assert.Equal(0,c.MIPICmd(0x405,0,false,0,2,0,0,0,"abc",null,ref err,ref status));
		Assert.Equal(string.Format("cmd {0}: 32 bytes",(int)AWG.RPCCommands.MIPICmd),status);
		var code=0;
		Assert.Equal(0,c.RPCQuery((int)AWG.RPCCommands.MIPICmd,ref code,ref err,ref status));
		Assert.Equal(0x485,code);
	}

	[Fact]
	public void ImpairedAndStoredMIPICommands()
	{
		c.ImpairedMIPICmd(0x405,0,true,0,3,0,0,0,1,2,3,4,"ab",new byte[4],ref err,ref status);
		Assert.Equal(string.Format("cmd {0}: 51 bytes",(int)AWG.RPCCommands.ImpairedMIPICmd),status);
		c.AddMIPICmd("n",0x405,0,false,0,1,0,0,0,"abc",new byte[2],ref err,ref status);
		Assert.Equal(string.Format("cmd {0}: 36 bytes",(int)AWG.RPCCommands.AddMIPICmd),status);
		c.AddImpairedMIPICmd("nm",0x100,0,false,0,9,0,0,0,1,2,3,4,"",null,ref err,ref status);
		Assert.Equal(string.Format("cmd {0}: 48 bytes",(int)AWG.RPCCommands.AddImpairedMIPICmd),status);
	}
}
