/*
 * Packs up to four values into one payload byte array and reads up to three values back out of
 * one, for the RPC calls. Write and Parse do the work over object arrays. The generic MarshalArgs
 * and ParseArgs overloads pass their arguments on in order and, for parsing, cast the results back
 * to the caller's types. Failures come back as -1 instead of exceptions.
 */
using System;
using System.IO;
using System.Text;

namespace DPhyGenCtlRPC
{
	/// <summary>
	/// Values travel one after another as a BinaryWriter with ASCII writes them: int and float
	/// as 4 bytes, string with its length prefix, byte[] and int[] as an int count and then the
	/// elements. Other types and null arguments are not marshalled.
	/// </summary>
	public static class Marshal
	{
		static int Write(out byte[] data,params object[] args)
		{
			// Assigned first so that an unsupported argument leaves data null.
			data=null;
			using(var s=new MemoryStream())
			using(var w=new BinaryWriter(s,Encoding.ASCII))
			{
				foreach(var a in args)
				{
					if(a is int)
						w.Write((int)a);
					else if(a is float)
						w.Write((float)a);
					else if(a is string)
						w.Write((string)a);
					else if(a is byte[])
					{
						// The count goes first so that Read knows how many bytes to take.
						w.Write(((byte[])a).Length);
						w.Write((byte[])a);
					}
					else if(a is int[])
					{
						w.Write(((int[])a).Length);
						foreach(var i in (int[])a)
							w.Write(i);
					}
					else
						return -1;
				}
				w.Flush();
				data=s.ToArray();
			}
			return 0;
		}
		public static int MarshalArgs<T1>(T1 arg1,out byte[] data)
		{
			return Write(out data,arg1);
		}
		public static int MarshalArgs<T1,T2>(T1 arg1,T2 arg2,out byte[] data)
		{
			return Write(out data,arg1,arg2);
		}
		public static int MarshalArgs<T1,T2,T3>(T1 arg1,T2 arg2,T3 arg3,out byte[] data)
		{
			return Write(out data,arg1,arg2,arg3);
		}
		public static int MarshalArgs<T1,T2,T3,T4>(T1 arg1,T2 arg2,T3 arg3,T4 arg4,out byte[] data)
		{
			return Write(out data,arg1,arg2,arg3,arg4);
		}
		static object Read(BinaryReader r,Type t)
		{
			if(t==typeof(int))
				return r.ReadInt32();
			if(t==typeof(float))
				return r.ReadSingle();
			if(t==typeof(string))
				return r.ReadString();
			if(t==typeof(byte[]))
			{
				var n=r.ReadInt32();
				var a=r.ReadBytes(n);
				// ReadBytes returns a short array at the end of the stream instead of throwing, so
				// this check makes a truncated array fail like the other reads.
				if(a.Length<n)
					throw new EndOfStreamException();
				return a;
			}
			if(t==typeof(int[]))
			{
				var a=new int[r.ReadInt32()];
				for(var i=0;i<a.Length;i++)
					a[i]=r.ReadInt32();
				return a;
			}
			throw new NotSupportedException(t.Name);
		}
		/// <summary>
		/// Bytes left over after the last requested value are ignored.
		/// </summary>
		static int Parse(byte[] data,out object[] vals,params Type[] types)
		{
			vals=new object[types.Length];
			if(data==null)
				return -1;
			try
			{
				using(var r=new BinaryReader(new MemoryStream(data),Encoding.ASCII))
				{
					for(var i=0;i<types.Length;i++)
						vals[i]=Read(r,types[i]);
				}
				return 0;
			}
			catch
			{
				return -1;
			}
		}
		public static int ParseArgs<T1>(byte[] data,ref T1 val1)
		{
			object[] v;
			var r=Parse(data,out v,typeof(T1));
			if(r<0)
				return r;
			// The casts happen only after the whole parse has succeeded, so on any failure every
			// ref value keeps what the caller passed in.
			val1=(T1)v[0];
			return 0;
		}
		public static int ParseArgs<T1,T2>(byte[] data,ref T1 val1,ref T2 val2)
		{
			object[] v;
			var r=Parse(data,out v,typeof(T1),typeof(T2));
			if(r<0)
				return r;
			val1=(T1)v[0];
			val2=(T2)v[1];
			return 0;
		}
		public static int ParseArgs<T1,T2,T3>(byte[] data,ref T1 val1,ref T2 val2,ref T3 val3)
		{
			object[] v;
			var r=Parse(data,out v,typeof(T1),typeof(T2),typeof(T3));
			if(r<0)
				return r;
			val1=(T1)v[0];
			val2=(T2)v[1];
			val3=(T3)v[2];
			return 0;
		}
	}
}
