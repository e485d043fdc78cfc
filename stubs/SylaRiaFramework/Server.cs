// Stand-in for the framework's bind server: a bind is the environment variable of that name.
namespace SylaRiaFramework
{
	public static class Server
	{
		//バインド値（未設定ならnull）
		public static string GetBind(string key)
		{
			return System.Environment.GetEnvironmentVariable(key);
		}
	}
}
