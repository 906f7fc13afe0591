/*
 * Checks with xUnit that OnlineState equality and hashing depend on both application guid and
 * instance path, null paths included, and that login and logout delegates receive the guid carried
 * by their event args.
 */
using System;
using PELTELOR.ElreVia.OnlineUI;
using Xunit;

namespace PELTELOR.ElreVia.OnlineUI.Tests
{
	public class OnlineStateTests
	{
		static readonly Guid App = Guid.NewGuid();

		static OnlineState State(Guid app, string path)
		{
			return new OnlineState { OnlineApplication = app, InstancePath = path };
		}

		[Fact]
		public void EqualsComparesApplicationAndInstancePath()
		{
			Assert.True(State(App, "Device.App").Equals(State(App, "Device.App")));
			Assert.True(State(App, null).Equals(State(App, null)));
			Assert.False(State(App, "Device.App").Equals(State(App, "Device.Other")));
			Assert.False(State(App, "Device.App").Equals(State(Guid.NewGuid(), "Device.App")));
			// Comparing with a bare Guid of the same value must yield false, not throw.
			Assert.False(State(App, null).Equals(App));
		}

		[Fact]
		public void EqualStatesHaveEqualHashCodes()
		{
			Assert.Equal(State(App, "Device.App").GetHashCode(), State(App, "Device.App").GetHashCode());
			// Null paths must hash consistently without throwing.
			Assert.Equal(State(App, null).GetHashCode(), State(App, null).GetHashCode());
		}
	}

	public class OnlineUIServicesEventTests
	{
		[Fact]
		public void LoginAndLogoutHandlersGetTheApplicationGuid()
		{
			Guid app = Guid.NewGuid();
			// Starting from Guid.Empty makes the asserts fail if a handler never runs.
			Guid loggedIn = Guid.Empty, loggedOut = Guid.Empty;
			AfterLoginEventHandler afterLogin = (sender, e) => loggedIn = e.OnlineApplicationGuid;
			AfterLogoutEventHandler afterLogout = (sender, e) => loggedOut = e.OnlineApplicationGuid;

			afterLogin(this, new OnlineUIServicesEventArgs(app));
			afterLogout(this, new OnlineUIServicesEventArgs(app));

			Assert.Equal(app, loggedIn);
			Assert.Equal(app, loggedOut);
		}
	}
}
