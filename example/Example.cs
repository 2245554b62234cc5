/*
 * Connects a DPhyGenCtlRPCClient to the host and port given as the first two command-line
 * arguments, sends four commands and one query, and prints each result code with the error and
 * status strings that each call fills in by reference.
 */
using System;
using DPhyGenCtlRPC;

static class Example
{
	static void Main(string[] args)
	{
		var c=new DPhyGenCtlRPCClient();
		var r=c.Connect(args[0],int.Parse(args[1]));
		Console.WriteLine("Connect: {0}",r);
		// A negative code means the connect failed, so no commands are sent.
		if(r<0)
			return;
		string err="",status="",val="";
		r=c.RPCCmd(10,ref err,ref status);
		Console.WriteLine("RPCCmd: {0} '{1}' '{2}'",r,err,status);
		r=c.RPCCmdIF(11,1,0.5f,ref err,ref status);
		Console.WriteLine("RPCCmdIF: {0} '{1}' '{2}'",r,err,status);
		r=c.RPCCmdIS(20,3,"three",ref err,ref status);
		Console.WriteLine("RPCCmdIS: {0} '{1}' '{2}'",r,err,status);
		r=c.RPCQueryIRetS(20,3,ref val,ref err,ref status);
		Console.WriteLine("RPCQueryIRetS: {0} '{1}' '{2}' value '{3}'",r,err,status,val);
		r=c.MIPICmd(0x405,0x29,false,0,2,1,2,3,"abc",new byte[]{1,2},ref err,ref status);
		Console.WriteLine("MIPICmd: {0} '{1}' '{2}'",r,err,status);
		c.Disconnect();
	}
}
