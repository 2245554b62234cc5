/*
 * Round-trips all five supported types, including one payload nested inside another as a byte
 * array. Also checks that failures give negative codes and leave the ref values unchanged.
 */
using DPhyGenCtlRPC;
using Xunit;

public class MarshalTests
{
	[Fact]
	public void AllFiveTypesRoundTrip()
	{
		byte[] inner,data;
		Assert.Equal(0,Marshal.MarshalArgs(-7,2.5f,"abc",out inner));
		Assert.Equal(0,Marshal.MarshalArgs(inner,new[]{1,-2,3},"",out data));
		var b=new byte[0];
		var ia=new int[0];
		var s="x";
		Assert.Equal(0,Marshal.ParseArgs(data,ref b,ref ia,ref s));
		Assert.Equal(new[]{1,-2,3},ia);
		Assert.Equal("",s);
		var i=0;
		var f=0f;
		Assert.Equal(0,Marshal.ParseArgs(b,ref i,ref f,ref s));
		Assert.Equal(-7,i);
		Assert.Equal(2.5f,f);
		Assert.Equal("abc",s);
	}

	[Fact]
	public void FailuresLeaveValuesAlone()
	{
		byte[] data;
		Assert.True(Marshal.MarshalArgs(1L,out data)<0);
		Assert.True(Marshal.MarshalArgs(1,(string)null,out data)<0);
		Marshal.MarshalArgs(5,new byte[]{1,2,3},out data);
		var i=9;
		var b=new byte[0];
		Assert.True(Marshal.ParseArgs(new byte[]{1,2},ref i)<0);
		// data holds 11 bytes: int 5, count 3 and three bytes. The third value finds no bytes
		// left, so i stays 9 even though the first read succeeded.
		Assert.True(Marshal.ParseArgs(data,ref i,ref b,ref i)<0);
		Assert.Equal(9,i);
		var l=0L;
		Assert.True(Marshal.ParseArgs(data,ref l)<0);
		Assert.True(Marshal.ParseArgs(null,ref i)<0);
	}
}
