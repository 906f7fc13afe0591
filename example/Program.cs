/*
 * Counts logins per online state the way a plug-in would, calling an after-login handler twice
 * with the same application guid.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.OnlineUI;

namespace PELTELOR.ElreVia.OnlineUI.Example
{
	/// <summary>
	/// Uses the library as a plug-in would: counts logins per online state.
	/// </summary>
	static class Program
	{
		static void Main()
		{
			Guid app = new Guid("6f1c2d3e-4a5b-4c6d-8e7f-9a0b1c2d3e4f");
			Dictionary<OnlineState, int> logins = new Dictionary<OnlineState, int>();

			AfterLoginEventHandler afterLogin = (sender, e) =>
			{
				// A fresh key per call means both calls share one entry only through OnlineState
				// equality.
				OnlineState state = new OnlineState { OnlineApplication = e.OnlineApplicationGuid, InstancePath = "PLC.Application" };
				int count;
				// A missing key leaves count 0, so the counts go 1 then 2.
				logins.TryGetValue(state, out count);
				logins[state] = count + 1;
				Console.WriteLine("After login of {0}: {1} login(s) for {2}", e.OnlineApplicationGuid, logins[state], state.InstancePath);
			};

			afterLogin(null, new OnlineUIServicesEventArgs(app));
			afterLogin(null, new OnlineUIServicesEventArgs(app));
			Console.WriteLine("Online states kept: {0}", logins.Count);
		}
	}
}
