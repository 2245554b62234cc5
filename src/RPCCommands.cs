/*
 * Command codes for the MIPI calls, sent as the RPC command code.
 */
namespace AWG
{
	public enum RPCCommands
	{
		MIPICmd=1000,
		AddMIPICmd=1001,
		ImpairedMIPICmd=1002,
		AddImpairedMIPICmd=1003,
	}
}
