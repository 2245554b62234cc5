/*
 * Sends numbered commands to a remote server and turns each reply into an error message, a status
 * message and, for queries, a returned value. The typed wrappers forward to generic RPCCmd and
 * RPCQuery overloads. Those overloads pack their arguments with Marshal.MarshalArgs, send the
 * bytes with the inherited RPCCommand, and read the reply back through ParseResponse. The MIPI
 * methods instead write a fixed field layout with BinaryWriter into a buffer sized in advance, and
 * send it under their own command code. A marshaling failure or a caught exception becomes -5000.
 * The file also holds a server-side class whose methods all return -1, and a set of negative error
 * codes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting;
using System.IO;
using System.Text;

namespace DPhyGenCtlRPC
{
	/// <summary>
	/// COM-visible contract for the client; the fixed Guid keeps its COM identity stable across
	/// builds. Every method returns an int status and fills errMsg and statusMsg from the server's
	/// reply.
	/// </summary>
	[ComVisible(true)]
	[Guid("28497F60-C3A9-4f98-9350-0F9A0991234A")]
	public interface IDPhyGenCtlRPCClientInterface
	{
		int Connect(string hostName,int port);
		void Disconnect();
		int RPCCmd(int cmdCode, ref string errMsg, ref string statusMsg);
		int RPCCmdI(int cmdCode, int arg1, ref string errMsg, ref string statusMsg);
		int RPCCmdF(int cmdCode, float arg1, ref string errMsg, ref string statusMsg);
		int RPCCmdS(int cmdCode, string arg1, ref string errMsg, ref string statusMsg);
		int RPCCmdII(int cmdCode, int arg1, int arg2, ref string errMsg, ref string statusMsg);
		int RPCCmdIF(int cmdCode, int arg1, float arg2, ref string errMsg, ref string statusMsg);
		int RPCCmdIS(int cmdCode, int arg1, string arg2, ref string errMsg, ref string statusMsg);
		int RPCCmdIII(int cmdCode, int arg1, int arg2, int arg3, ref string errMsg, ref string statusMsg);
		int RPCCmdIIS(int cmdCode, int arg1, int arg2, string arg3, ref string errMsg, ref string statusMsg);
		int RPCCmdSIS(int cmdCode, string arg1, int arg2, string arg3, ref string errMsg, ref string statusMsg);
		int RPCCmdIIBA(int cmdCode, int arg1, int arg2, byte[] arg3, ref string errMsg, ref string statusMsg);
		int RPCCmdIISS(int cmdCode, int arg1, int arg2, string arg3, string arg4, ref string errMsg, ref string statusMsg);
		int RPCCmdSISI(int cmdCode, string arg1, int arg2, string arg3, int arg4, ref string errMsg, ref string statusMsg);
		/// <summary>
		/// Query members hand the decoded reply value back through respVal, besides the two message
		/// strings.
		/// </summary>
		int RPCQueryIRetS(int cmdCode, int arg1, ref string respVal, ref string errMsg, ref string statusMsg);
		int RPCQuerySRetS(int cmdCode, string arg1, ref string respVal, ref string errMsg, ref string statusMsg);
		int RPCQueryRetBA(int cmdCode, ref byte[] respVal, ref string errMsg, ref string statusMsg);
		int RPCQueryRetIA(int cmdCode, ref int[] respVal, ref string errMsg, ref string statusMsg);
		int RPCCmd<T1>(int cmdCode, T1 arg1, ref string errMsg, ref string statusMsg);
		int RPCCmd<T1,T2>(int cmdCode, T1 arg1, T2 arg2, ref string errMsg, ref string statusMsg);
		int RPCCmd<T1,T2,T3>(int cmdCode, T1 arg1,T2 arg2,T3 arg3, ref string errMsg, ref string statusMsg);
		int RPCCmd<T1,T2,T3,T4>(int cmdCode, T1 arg1,T2 arg2,T3 arg3, T4 arg4, ref string errMsg, ref string statusMsg);
		int RPCQuery<T1>(int cmdCode, ref T1 respVal, ref string errMsg, ref string statusMsg);
		int RPCQuery<T1,T2>(int cmdCode, T1 arg1, ref T2 respVal, ref string errMsg, ref string statusMsg);
		int RPCQuery<T1,T2,T3>(int cmdCode, T1 arg1, T2 arg2, ref T3 respVal,  ref string errMsg, ref string statusMsg);
		/// <summary>
		/// VC is not sent as its own field; the implementation folds it into bits 6 and 7 of
		/// cmdCode.
		/// </summary>
		int MIPICmd(int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC,int arg1, int arg2, int arg3, string fn, byte[] data,ref string errMsg, ref string statusMsg);
		int AddMIPICmd(string cmdName, int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC,int arg1, int arg2, int arg3, string fn, byte[] data,ref string errMsg, ref string statusMsg);
		int ImpairedMIPICmd(int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, 
										int arg1, int arg2, int arg3, int customPHCRC, int customCRC, int errByteOff, int errByteMask, 
										string fn, byte[] data,ref string errMsg, ref string statusMsg);
		int AddImpairedMIPICmd(string cmdName, int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, 
										int arg1, int arg2, int arg3, int customECC, int customCRC, int errByteOff, int errByteMask, 
										string fn, byte[] data,ref string errMsg, ref string statusMsg);
	}

	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("875B8DA1-AD2D-4c5b-A428-73699D315626")]
	public class DPhyGenCtlRPCClient : RPCClient,
									IDPhyGenCtlRPCClientInterface
	{
		public DPhyGenCtlRPCClient()
		{
		}

		/// <summary>
		/// The finalizer calls Disconnect so an object dropped without an explicit Disconnect still
		/// closes its connection. It runs on the finalizer thread, at a time the caller does not
		/// control.
		/// </summary>
		~DPhyGenCtlRPCClient()
		{
			Disconnect();
		}

		/// <summary>
		/// Both strings are cleared first, so a reply that does not parse leaves them empty rather
		/// than holding the caller's earlier values. The result of ParseArgs is ignored.
		/// </summary>
		void ParseResponse(byte[] resp, ref string errMsg, ref string statusMsg)
		{
			errMsg = "";
			statusMsg = "";
			Marshal.ParseArgs<string,string>(resp,ref errMsg,ref statusMsg);
		}

		/// <summary>
		/// First tries to read the value followed by the two strings. If that fails, it rereads the
		/// reply as just the two strings, so a reply carrying only messages, such as an error,
		/// still delivers its text. The second parse is not given respVal.
		/// </summary>
		void ParseResponse<T>(byte[] resp, ref T respVal, ref string errMsg, ref string statusMsg)
		{
			errMsg = "";
			statusMsg = "";
			int r=Marshal.ParseArgs(resp,ref respVal,ref errMsg,ref statusMsg);
			if(r<0)
				Marshal.ParseArgs(resp,ref errMsg,ref statusMsg);
		}
		/// <summary>
		/// Counts the bytes BinaryWriter.Write(string) emits: the ASCII bytes plus a 7-bit-per-byte
		/// length prefix. For n=3 it returns 4. For n=200 the loop adds one byte, giving 202. For
		/// n=20000 it runs twice, giving 20003. A null string throws from GetByteCount.
		/// </summary>
		static int PrefixedLength(string s)
		{
			var n=Encoding.ASCII.GetByteCount(s);
			var l=n+1;
			for(;n>=128;n>>=7)
				l++;
			return l;
		}
		//
		// RPC commands
		//
		public int RPCCmd(int cmdCode,ref string errMsg,ref string statusMsg)
		{
			// With no arguments the payload is null. The reply is parsed even when r is negative,
			// so the server's error text still reaches the caller.
			var r=0;
			byte[] resp=null;
			r=RPCCommand(cmdCode,null,ref resp);
			ParseResponse(resp,ref errMsg,ref statusMsg);
			return r;
		}
		/// <summary>
		/// Each typed wrapper below only chooses the generic overload whose type parameters match
		/// its own parameters, in order. The wrappers exist so COM callers have non-generic entry
		/// points.
		/// </summary>
		public int RPCCmdI(int cmdCode, int arg1,  ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,ref errMsg,ref statusMsg);
		}
		public int RPCCmdF(int cmdCode, float arg1,  ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,ref errMsg,ref statusMsg);
		}
		public int RPCCmdS(int cmdCode, string arg1,  ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,ref errMsg,ref statusMsg);
		}
		public int RPCCmdII(int cmdCode, int arg1, int arg2, ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIF(int cmdCode,int arg1,float arg2, ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIS(int cmdCode, int arg1, string arg2,ref string errMsg,ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIII(int cmdCode, int arg1, int arg2, int arg3, ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIIS(int cmdCode, int arg1, int arg2, string arg3, ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,ref errMsg,ref statusMsg);
		}
		public int RPCCmdSIS(int cmdCode, string arg1, int arg2, string arg3,ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIIBA(int cmdCode, int arg1, int arg2, byte[] arg3, ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,ref errMsg,ref statusMsg);
		}
		public int RPCCmdIISS(int cmdCode, int arg1, int arg2, string arg3, string arg4, ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,arg4,ref errMsg,ref statusMsg);
		}
		public int RPCCmdSISI(int cmdCode, string arg1, int arg2, string arg3, int arg4, ref string errMsg, ref string statusMsg)
		{
			return RPCCmd(cmdCode,arg1,arg2,arg3,arg4,ref errMsg,ref statusMsg);
		}
		/// <summary>
		/// The query wrappers likewise forward to the generic RPCQuery overloads, fixing the reply
		/// type to string, byte array or int array.
		/// </summary>
		public int RPCQueryIRetS(int cmdCode, int arg1, ref string respVal, ref string errMsg, ref string statusMsg)
		{
			return RPCQuery(cmdCode,arg1,ref respVal,ref errMsg,ref statusMsg);
		}
		public int RPCQuerySRetS(int cmdCode, string arg1, ref string respVal, ref string errMsg, ref string statusMsg)
		{
			return RPCQuery(cmdCode,arg1,ref respVal,ref errMsg,ref statusMsg);
		}
		public int RPCQueryRetBA(int cmdCode, ref byte[] respVal,ref string errMsg,ref string statusMsg)
		{
			return RPCQuery(cmdCode,ref respVal,ref errMsg,ref statusMsg);
		}
		public int RPCQueryRetIA(int cmdCode, ref int[] respVal,ref string errMsg,ref string statusMsg)
		{
			return RPCQuery(cmdCode,ref respVal,ref errMsg,ref statusMsg);
		}
		//new interfaces with generic data types
		public int RPCCmd<T1>(int cmdCode, T1 arg1, ref string errMsg, ref string statusMsg)
		{
			byte[] data;
			byte[] resp=null;
			// If packing fails, the method returns -5000 before anything is sent, and errMsg and
			// statusMsg keep the caller's values.
			var r=Marshal.MarshalArgs(arg1,out data);
			if(r<0)
				return -5000;
			r=RPCCommand(cmdCode,data,ref resp);
			// Parsing happens whatever r is, and r from RPCCommand is returned unchanged.
			ParseResponse(resp,ref errMsg,ref statusMsg);
			return r;
		}
		public int RPCCmd<T1,T2>(int cmdCode, T1 arg1, T2 arg2, ref string errMsg, ref string statusMsg)
		{
			byte[] data;
			byte[] resp=null;
			var r=Marshal.MarshalArgs(arg1,arg2,out data);
			if(r<0)
				return -5000;
			r=RPCCommand(cmdCode,data,ref resp);
			ParseResponse(resp,ref errMsg,ref statusMsg);
			return r;
		}
		public int RPCCmd<T1,T2,T3>(int cmdCode, T1 arg1,T2 arg2,T3 arg3, ref string errMsg, ref string statusMsg)
		{
			byte[] data;
			byte[] resp=null;
			var r=Marshal.MarshalArgs(arg1,arg2,arg3,out data);
			if(r<0)
				return -5000;
			r=RPCCommand(cmdCode,data,ref resp);
			ParseResponse(resp,ref errMsg,ref statusMsg);
			return r;
		}
		public int RPCCmd<T1,T2,T3,T4>(int cmdCode, T1 arg1,T2 arg2,T3 arg3, T4 arg4, ref string errMsg, ref string statusMsg)
		{
			byte[] data;
			byte[] resp=null;
			var r=Marshal.MarshalArgs(arg1,arg2,arg3,arg4,out data);
			if(r<0)
				return -5000;
			r=RPCCommand(cmdCode,data,ref resp);
			ParseResponse(resp,ref errMsg,ref statusMsg);
			return r;
		}
		/// <summary>
		/// A negative RPCCommand result is returned before parsing, leaving respVal untouched.
		/// Otherwise the value returned is the result of parsing respVal.
		/// </summary>
		public int RPCQuery<T1>(int cmdCode, ref T1 respVal, ref string errMsg, ref string statusMsg)
		{
			int r;
			byte[] resp=null;
			r=RPCCommand(cmdCode,null,ref resp);
			if(r<0)
				return r;
			// data starts as an empty array, so the inner ParseArgs call below always gets a
			// non-null buffer. The reply is unpacked in two stages: first a byte array plus the
			// messages, then respVal from that byte array.
			var data=new byte[0];
			ParseResponse(resp,ref data,ref errMsg,ref statusMsg);
			r=Marshal.ParseArgs(data,ref respVal);

			return r;
		}
		/// <summary>
		/// Like the single-argument query, this one returns the command's negative result before
		/// parsing, leaving respVal untouched.
		/// </summary>
		public int RPCQuery<T1,T2>(int cmdCode, T1 arg1, ref T2 respVal, ref string errMsg, ref string statusMsg)
		{
			byte[] cmd;
			byte[] resp=null;
			// A failure to pack arg1 gives -5000, and nothing is sent.
			var r=Marshal.MarshalArgs(arg1,out cmd);
			if(r<0)
				return -5000;

			r=RPCCommand(cmdCode,cmd,ref resp);
			if(r<0)
				return r;
			byte[] data=new byte[0];
			ParseResponse(resp,ref data,ref errMsg,ref statusMsg);
			r=Marshal.ParseArgs(data,ref respVal);

			return r;
		}
		/// <summary>
		/// The same as the two-argument query, with both arguments sent.
		/// </summary>
		public int RPCQuery<T1,T2,T3>(int cmdCode, T1 arg1, T2 arg2, ref T3 respVal, ref string errMsg, ref string statusMsg){
			byte[] cmd;
			byte[] resp=null;
			// Both arguments go into one payload, in order.
			var r=Marshal.MarshalArgs(arg1,arg2,out cmd);
			if(r<0)
				return -5000;
			r=RPCCommand(cmdCode,cmd,ref resp);
			if(r<0)
				return r;
			byte[] data=new byte[0];
			ParseResponse(resp,ref data,ref errMsg,ref statusMsg);
			// On success the returned value comes from this parse, not from RPCCommand.
			r=Marshal.ParseArgs(data,ref respVal);
			return r;
		}
		//******custom commands
		public int MIPICmd(int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, int arg1, int arg2, int arg3, string fn, byte[] data,ref string errMsg, ref string statusMsg)
		{
			var r=0;
			byte[] resp=null;

			// When bit 0x400 of cmdCode is set, the low two bits of VC go into bits 6 and 7. For
			// cmdCode 0x405 and VC=2 this gives 0x485. VC=5 is masked to 1 rather than rejected.
			if((cmdCode & 0x400)==0x400 || (cmdCode & 0x500)==0x500)
				cmdCode|=((VC&3)<<6);

			// 28 bytes hold the seven 4-byte ints written below, with BTA written as an int.
			// BinaryWriter puts a length prefix in front of fn, one byte for each 7 bits of its
			// length. For example, fn="abc" with no data gives 28+3+1=32.
			var l=28 + PrefixedLength(fn);
			if(data!=null)
				l+=data.Length;
			// The buffer has a fixed size, so l must match the bytes written exactly. Writing past
			// it throws, and the catch turns that into -5000 with the messages untouched.
			try
			{
				var buffer=new byte[l];
			    using (var s=new MemoryStream(buffer))
			    using (var w=new BinaryWriter(s, Encoding.ASCII)) 
				{
					// The write order is the wire layout the server reads; BTA travels as a 4-byte
					// int.
					w.Write(cmdCode);
					w.Write(DCSCmdCode);
					w.Write(BTA?1:0);
					w.Write(DTMode);
					w.Write(arg1);
					w.Write(arg2);
					w.Write(arg3);
			        w.Write(fn);
					if(data!=null)
						w.Write(data);
			    }
			
				// The payload goes under the fixed MIPICmd code; the caller's cmdCode travels
				// inside the payload.
				r=RPCCommand((int)AWG.RPCCommands.MIPICmd,buffer,ref resp);
				ParseResponse(resp,ref errMsg,ref statusMsg);
				return r;
			}
			catch
			{
				return -5000;
			}
		}
		/// <summary>
		/// Same as MIPICmd, except that cmdName leads the payload with its own length prefix.
		/// </summary>
		public int AddMIPICmd(string cmdName, int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, int arg1, int arg2, int arg3, string fn, byte[] data,ref string errMsg, ref string statusMsg)
		{
			var r=0;
			byte[] resp=null;

			if((cmdCode & 0x400)==0x400 || (cmdCode & 0x500)==0x500)
				cmdCode|=((VC&3)<<6);

			// The same layout as MIPICmd, plus cmdName, which carries its own length prefix.
			var l=28 + PrefixedLength(fn);
			l+=PrefixedLength(cmdName);
			if(data!=null)
				l+=data.Length;
			try
			{
				var buffer=new byte[l];
			    using (var s=new MemoryStream(buffer))
			    using (var w=new BinaryWriter(s, Encoding.ASCII)) 
				{
			        // cmdName is written before cmdCode, ahead of the fields laid out as in
			        // MIPICmd.
			        w.Write(cmdName);
					w.Write(cmdCode);
					w.Write(DCSCmdCode);
					w.Write(BTA?1:0);
					w.Write(DTMode);
					w.Write(arg1);
					w.Write(arg2);
					w.Write(arg3);
			        w.Write(fn);
					if(data!=null)
						w.Write(data);
			    }
			
				
				// This fixed AddMIPICmd code is what tells the server the payload begins with
				// cmdName.
				r=RPCCommand((int)AWG.RPCCommands.AddMIPICmd,buffer,ref resp);
				ParseResponse(resp,ref errMsg,ref statusMsg);
				return r;
			}
			catch
			{
				return -5000;
			}
		}
		public int ImpairedMIPICmd(int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, 
										int arg1, int arg2, int arg3, int customECC, int customCRC, int errByteOff, int errByteMask, 
										string fn, byte[] data,ref string errMsg, ref string statusMsg)
		{
			var r=0;
			byte[] resp=null;

			// This check compares everything above the low byte, so 0x4C3 matches 0x400 but 0x1400
			// does not. Here VC must lie in 0..3.
			if((cmdCode & ~0xFF)==0x400 ||
			   (cmdCode & ~0xFF)==0x500)
			{
				if(VC<0 || VC>3)
				{
					// An out-of-range VC returns -108 before anything is sent. errMsg is set, and
					// statusMsg keeps the caller's value.
					errMsg=string.Format("VC out of range ({0})",VC);
					return -108;
				}
				cmdCode|=((VC&3)<<6);
			}

			// 44 bytes hold the eleven 4-byte ints written below, with BTA written as an int.
			var l=44 + PrefixedLength(fn);
			if(data!=null)
				l+=data.Length;
			try
			{
				var buffer=new byte[l];
			    using (var s=new MemoryStream(buffer))
			    using (var w=new BinaryWriter(s, Encoding.ASCII)) 
				{
					w.Write(cmdCode);
					w.Write(DCSCmdCode);
					w.Write(BTA?1:0);
					w.Write(DTMode);
					w.Write(arg1);
					w.Write(arg2);
					w.Write(arg3);
					// The four impairment fields follow arg3 and come before fn.
					w.Write(customECC);
					w.Write(customCRC);
					w.Write(errByteOff);
					w.Write(errByteMask);
			        w.Write(fn);
					if(data!=null)
						w.Write(data);
			    }
			
				// As in MIPICmd, the parsed reply's messages go back to the caller along with
				// RPCCommand's result.
				r=RPCCommand((int)AWG.RPCCommands.ImpairedMIPICmd,buffer,ref resp);
				ParseResponse(resp,ref errMsg,ref statusMsg);
				return r;
			}
			catch
			{
				return -5000;
			}
		}
		/// <summary>
		/// Combines the AddMIPICmd layout, with cmdName first, with the ImpairedMIPICmd fields and
		/// the VC check.
		/// </summary>
		public int AddImpairedMIPICmd(string cmdName, int cmdCode, int DCSCmdCode, bool BTA, int DTMode, int VC, 
										int arg1, int arg2, int arg3, int customECC, int customCRC, int errByteOff, int errByteMask, 
										string fn, byte[] data,ref string errMsg, ref string statusMsg)
		{
			var r=0;
			byte[] resp=null;

			if((cmdCode & ~0xFF)==0x400 ||
			   (cmdCode & ~0xFF)==0x500)
			{
				if(VC<0 || VC>3)
				{
					errMsg=string.Format("VC out of range ({0})",VC);
					return -108;
				}
				cmdCode|=((VC&3)<<6);
			}

			var l=44 + PrefixedLength(fn);
			// cmdName's prefixed length adds to the 44 fixed bytes and fn.
			l+=PrefixedLength(cmdName);
			if(data!=null)
				l+=data.Length;
			try
			{
				var buffer=new byte[l];
			    using (var s=new MemoryStream(buffer))
			    using (var w=new BinaryWriter(s, Encoding.ASCII)) 
				{
			        // cmdName leads, matching the order used by AddMIPICmd.
			        w.Write(cmdName);
					w.Write(cmdCode);
					w.Write(DCSCmdCode);
					w.Write(BTA?1:0);
					w.Write(DTMode);
					w.Write(arg1);
					w.Write(arg2);
					w.Write(arg3);
					w.Write(customECC);
					w.Write(customCRC);
					w.Write(errByteOff);
					w.Write(errByteMask);
			        w.Write(fn);
					if(data!=null)
						w.Write(data);
			    }
			
				
				// The reply handling is the same as for the other MIPI methods.
				r=RPCCommand((int)AWG.RPCCommands.AddImpairedMIPICmd,buffer,ref resp);
				ParseResponse(resp,ref errMsg,ref statusMsg);
				return r;
			}
			catch
			{
				return -5000;
			}
		}
	}
	#region server interface
	/// <summary>
	/// As a MarshalByRefObject, calls made on this class through .NET Remoting reach the hosting
	/// instance via a proxy. In this class every overload returns -1 and ignores its arguments.
	/// </summary>
	public class RPCServerInterface:MarshalByRefObject
	{
		public int RPCCmd(int clientID, int cmd, byte[] buf, ref byte[] resp)
		{
			//does nothing
			return -1;
		}
		public int RPCCmd(int clientID, int cmd, byte[] buf)
		{
			//does nothing
			return -1;
		}
		public int RPCCmd(int clientID, int cmd)
		{
			//does nothing
			return -1;
		}
	}
	#endregion

	#region RPCError
	/// <summary>
	/// These are negative status codes that can be compared with the int results above. Being
	/// const, their values are copied into any assembly that uses them when it is compiled, so
	/// changing one means rebuilding those users.
	/// </summary>
	public class RPCBaseErr
	{
		public const int RPC_FAILED                  =-100000;
		public const int NOT_LICENSED                =-100001;
		public const int SERVER_BUSY                 =-100002;
		public const int NO_CALLBACK                 =-100003;
		public const int NO_SERVER_CONNECTION        =-10004;
	};
	#endregion
}
